/*
 * A list row for one mission: IntUI shows its table name and a doing flag, and a click forwards
 * the mission ID to MisGuildInfo.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

public class MisGuildInfoItem : MonoBehaviour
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
		// The ID is stored before the lookup, so a click still reports it if the row is missing.
		m_nMisID = nMisID;

		Tab_MisDictionary dicMisInfo = TableManager.GetMisDictionaryByID(nMisID, 0);
		if (null == dicMisInfo)
		{
			return;
		}

		// The empty string fills the {0} placeholder in the name.
		m_NameLabel.text = string.Format(dicMisInfo.Name, string.Empty);

		MISSTATE misState = MissionManager.GetMisState(nMisID);
		if (misState == MISSTATE.MISSTATE_ACCEPTED || misState == MISSTATE.MISSTATE_COMPLETED)
		{
			m_DoingFlag.SetActive(true);
		}
	}
	
	public void ItemClicK()
	{
		if (MisGuildInfo.Instance())
		{
			MisGuildInfo.Instance().MisItemClick(m_nMisID);
		}
	}
}
