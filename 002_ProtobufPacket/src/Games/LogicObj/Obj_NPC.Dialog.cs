using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

namespace Games.LogicObj
{
	/// <summary>
	/// Talking to an NPC: its row of the NpcDialog table lists its missions.
	/// </summary>
	public partial class Obj_NPC
	{
		/// <summary>
		/// Opens the mission dialog for the first of the NPC's missions the player can hand in
		/// here, else the first one it can take here.
		/// </summary>
		public void ShowDialog()
		{
			Tab_NpcDialog tabDialog = TableManager.GetNpcDialogByID(m_RoleBaseID, 0);
			if (null == tabDialog)
			{
				return;
			}
			int nAcceptMisID = -1;
			for (int i = 0; i < tabDialog.getMisIDCount(); i++)
			{
				int nMisID = tabDialog.GetMisIDbyIndex(i);
				Tab_MisDictionary misDic = TableManager.GetMisDictionaryByID(nMisID, 0);
				if (nMisID < 0 || null == misDic)
				{
					continue;
				}
				if (MissionManager.IsHaveMis(nMisID))
				{
					if (MissionManager.GetMisState(nMisID) == MISSTATE.MISSTATE_COMPLETED && misDic.ComitNpcDataID == m_RoleBaseID)
					{
						DialogController.ShowMissionUI(nMisID, m_RoleBaseID);
						return;
					}
				}
				else if (nAcceptMisID == -1 && misDic.AceptNpcDataID == m_RoleBaseID && MissionManager.CanAceptMis(nMisID))
				{
					nAcceptMisID = nMisID;
				}
			}
			if (nAcceptMisID != -1)
			{
				DialogController.ShowMissionUI(nAcceptMisID, m_RoleBaseID);
			}
		}
	}
}
