/*
 * A list row for one mission: IntUI shows its table name and a doing flag for accepted or
 * completed missions, and a click forwards the ID to MisBranchInfo.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

public class MisBranchInfoItem : MonoBehaviour
{
	int m_nMisID;
	public UILabel m_NameLabel;
	public GameObject		m_DoingFlag;

	private void CleanUp()
	{
		m_nMisID = -1;
		m_NameLabel.text = string.Empty;
		m_DoingFlag.SetActive(false);
	}
	
	public void IntUI(int nMisID)
	{
		// The ID is stored first, so a click still reports it if the table lookup fails.
		m_nMisID = nMisID;

		Tab_MisDictionary dicMisInfo = TableManager.GetMisDictionaryByID(nMisID, 0);
		if (null == dicMisInfo)
		{
			return;
		}
		
		// The empty string argument fills the {0} placeholder in the table name.
		m_NameLabel.text = string.Format(dicMisInfo.Name, string.Empty);

		MISSTATE misState = MissionManager.GetMisState(nMisID);
		if (misState == MISSTATE.MISSTATE_ACCEPTED || misState == MISSTATE.MISSTATE_COMPLETED)
		{
			m_DoingFlag.SetActive(true);
		}
	}
	
	public void ItemClicK()
	{
		if (MisBranchInfo.Instance())
		{
			MisBranchInfo.Instance().MisItemClick(m_nMisID);
		}
	}
}
