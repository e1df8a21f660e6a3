/*
 * A mission row shared by two lists. IntUI records the mission ID and type and shows the table
 * name and a doing flag. A click goes to MisMainInfo or MisSurpriseInfo depending on the recorded
 * type.
 */
using UnityEngine;
using Games;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;


public class MisInfoItem : MonoBehaviour
{
	int m_nMisID;
	public UILabel m_NameLabel;
	public GameObject		m_DoingFlag;
	MISTYPE		m_misType;

	

	private void CleanUp()
	{
		m_nMisID = -1;
		m_misType = MISTYPE.MISTYPE_MAIN;
		m_NameLabel.text = string.Empty;
		m_DoingFlag.SetActive(false);
	}

	public void IntUI(int nMisID, MISTYPE misType = MISTYPE.MISTYPE_MAIN)
	{
		m_nMisID = nMisID;
		// The type defaults to main, so callers that omit it get the main-list behaviour.
		m_misType = misType;

		Tab_MisDictionary dicMisInfo = TableManager.GetMisDictionaryByID(nMisID, 0);
		if (null == dicMisInfo)
		{
			return;
		}

		m_NameLabel.text = string.Format(dicMisInfo.Name, string.Empty);

		MISSTATE misState = MissionManager.GetMisState(nMisID);
		// The flag is only ever turned on here; CleanUp is what turns it off.
		if (misState == MISSTATE.MISSTATE_ACCEPTED || misState == MISSTATE.MISSTATE_COMPLETED)
		{
			m_DoingFlag.SetActive(true);
		}
	}

	public void ItemClicK()
	{
		// Any type other than main or surprise matches no case, so the click does nothing.
		switch( m_misType )
		{
		case MISTYPE.MISTYPE_MAIN:
			if (MisMainInfo.Instance())
			{
				MisMainInfo.Instance().MisItemClick(m_nMisID);
			}
			break;
		case MISTYPE.MISTYPE_SURPRISE:
			if( MisSurpriseInfo.Instance() )
			{
				MisSurpriseInfo.Instance().MisItemClick( m_nMisID );
			}
			break;
		}
	}
}
