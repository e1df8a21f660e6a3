using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

/// <summary>
/// Branch page of the quest log: the branch missions the player holds or can take; clicking one
/// shows it and offers or walks to it.
/// </summary>
public class MisBranchInfo : MonoBehaviour
{
	public UIGrid m_MisGrid;
	public GameObject m_MisItem;
	public UILabel m_NameLabel;
	public UILabel m_DescLabel;

	private static MisBranchInfo m_Instance = null;
	public static MisBranchInfo Instance()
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
		foreach (int nMisID in GetMisList(MISTYPE.MISTYPE_BRANCH))
		{
			MisBranchInfoItem item = MisMainInfo.AddItem<MisBranchInfoItem>(m_MisItem, m_MisGrid.transform, nMisID);
			if (item != null)
			{
				item.IntUI(nMisID);
			}
		}
		m_MisGrid.Reposition();
	}

	// Missions of one kind the player holds or can take, by id.
	public static List<int> GetMisList(MISTYPE misType)
	{
		List<int> misList = new List<int>();
		foreach (KeyValuePair<int, List<Tab_MisBase>> pair in TableManager.GetMisBase())
		{
			if ((MISTYPE)pair.Value[0].MisType == misType
				&& (MissionManager.IsHaveMis(pair.Key) || MissionManager.CanAceptMis(pair.Key)))
			{
				misList.Add(pair.Key);
			}
		}
		misList.Sort();
		return misList;
	}

	public void MisItemClick(int nMisID)
	{
		MisMainInfo.ShowMisInfo(nMisID, m_NameLabel, m_DescLabel);
		MisMainInfo.OnMisClick(nMisID);
	}
}
