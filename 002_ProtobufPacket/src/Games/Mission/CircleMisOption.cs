using System.Collections.Generic;

namespace Games.Mission
{
	/// <summary>
	/// Circle (ring) missions: each scene offers one mission at a time, the CurMisID of its
	/// CircleData, and the same mission comes round again, so it is never marked done.
	/// </summary>
	public class CircleMisOption : MisOption
	{
		private Dictionary<int, CircleData> m_CircleDataMap;

		public CircleMisOption(MissionList misList, Dictionary<int, CircleData> circleDataMap) : base(misList)
		{
			m_CircleDataMap = circleDataMap;
		}

		public override bool CanAceptMis(int nMisID)
		{
			if (nMisID < 0 || m_MisList.IsMisInList(nMisID))
			{
				return false;
			}
			foreach (CircleData data in m_CircleDataMap.Values)
			{
				if (data.CurMisID == nMisID)
				{
					return true;
				}
			}
			return false;
		}

		public override bool OnMisCommitted(int nMisID)
		{
			if (!m_MisList.DelMis(nMisID))
			{
				return false;
			}
			UpdateTrace();
			return true;
		}
	}
}
