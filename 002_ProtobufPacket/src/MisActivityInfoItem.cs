/*
 * A list row for one mission: IntUI shows its name from the mission table and a doing flag, and a
 * click forwards the mission ID to MisActivityInfo.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

public class MisActivityInfoItem : MonoBehaviour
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
		// The ID is stored before the table lookup, so a click still reports it even when the row
		// is missing.
		m_nMisID = nMisID;
		Tab_MisDictionary dicMisInfo = TableManager.GetMisDictionaryByID(nMisID, 0);
		if (null == dicMisInfo)
		{
			return;
		}

		// Passing an empty string fills the name's {0} placeholder.
		m_NameLabel.text = string.Format(dicMisInfo.Name, string.Empty);

		MISSTATE misState = MissionManager.GetMisState(nMisID);
		// IntUI only turns the flag on; CleanUp is what turns it off.
		if (misState == MISSTATE.MISSTATE_ACCEPTED || misState == MISSTATE.MISSTATE_COMPLETED)
		{
			m_DoingFlag.SetActive(true);
		}
	}

	public void ItemClicK()
	{
		if (MisActivityInfo.Instance())
		{
			MisActivityInfo.Instance().MisItemClick(m_nMisID);
		}
	}
}
