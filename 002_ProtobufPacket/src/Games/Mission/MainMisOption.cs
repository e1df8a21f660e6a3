using System.Collections.Generic;
using Games.Table;

namespace Games.Mission
{
	/// <summary>
	/// Main-line missions. Some steps of the main line differ by profession: a row of the
	/// ProfessionConfigMis table lists that step's mission for each profession index.
	/// </summary>
	public class MainMisOption : MisOption
	{
		public MainMisOption(MissionList misList) : base(misList)
		{
		}

		// -1 when the row or the profession's column is missing.
		public int GetAllOwnedMisIDByProId(int nAllOwnedMisID, int nProfessionID)
		{
			Tab_ProfessionConfigMis tProMis = TableManager.GetProfessionConfigMisByID(nAllOwnedMisID, 0);
			if (tProMis == null || nProfessionID < 0 || nProfessionID >= tProMis.getMisIDCount())
			{
				return -1;
			}
			return tProMis.GetMisIDbyIndex(nProfessionID);
		}

		// Every profession's mission of the row, without the empty (-1) columns.
		public List<int> GetAllOwnedMisList(int nAllOwnedMisID)
		{
			List<int> misList = new List<int>();
			Tab_ProfessionConfigMis tProMis = TableManager.GetProfessionConfigMisByID(nAllOwnedMisID, 0);
			if (tProMis == null)
			{
				return misList;
			}
			for (int i = 0; i < tProMis.getMisIDCount(); ++i)
			{
				int nMisID = tProMis.GetMisIDbyIndex(i);
				if (nMisID >= 0)
				{
					misList.Add(nMisID);
				}
			}
			return misList;
		}
	}
}
