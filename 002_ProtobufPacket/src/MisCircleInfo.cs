using System.Collections.Generic;
using UnityEngine;
using Games.Mission;

/// <summary>
/// Circle page of the quest log: the mission each scene's circle offers now (CircleData.CurMisID),
/// refreshed when the server updates the circles; clicking one shows it and offers or walks to it.
/// </summary>
public class MisCircleInfo : MonoBehaviour
{
	public UIGrid m_MisGrid;
	public GameObject m_MisItem;
	public UILabel m_NameLabel;
	public UILabel m_DescLabel;

	private static MisCircleInfo m_Instance = null;
	public static MisCircleInfo Instance()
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
		NotifyUI();
	}

	public void NotifyUI()
	{
		Utils.CleanGrid(m_MisGrid.gameObject);
		List<int> sceneIDs = new List<int>(MissionManager.CircleDataMap.Keys);
		sceneIDs.Sort();
		foreach (int nSceneID in sceneIDs)
		{
			int nMisID = MissionManager.CircleDataMap[nSceneID].CurMisID;
			if (nMisID < 0)
			{
				continue;
			}
			MisCircleInfoItem item = MisMainInfo.AddItem<MisCircleInfoItem>(m_MisItem, m_MisGrid.transform, nSceneID);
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
