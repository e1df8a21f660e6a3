using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Event page of the quest log: the event missions the player holds or can take while the event
/// runs; clicking one shows it and offers or walks to it.
/// </summary>
public class MisActivityInfo : MonoBehaviour
{
	public UIGrid m_MisGrid;
	public GameObject m_MisItem;
	public UILabel m_NameLabel;
	public UILabel m_DescLabel;

	private static MisActivityInfo m_Instance = null;
	public static MisActivityInfo Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	void OnEnable()
	{
		Utils.CleanGrid(m_MisGrid.gameObject);
		foreach (int nMisID in MisBranchInfo.GetMisList(MISTYPE.MISTYPE_ACTIVITY))
		{
			MisActivityInfoItem item = MisMainInfo.AddItem<MisActivityInfoItem>(m_MisItem, m_MisGrid.transform, nMisID);
			if (item != null)
			{
				item.IntUI(nMisID);
			}
		}
		m_MisGrid.Reposition();
	}

	public void MisItemClick(int nMisID)
	{
		MisMainInfo.ShowMisInfo(nMisID, m_NameLabel, m_DescLabel);
		MisMainInfo.OnMisClick(nMisID);
	}
}
