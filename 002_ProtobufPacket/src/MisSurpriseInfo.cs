using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Surprise page of the quest log: the surprise missions the player holds or can take, grouped
/// under one foldable header per chapter; clicking a mission shows it and offers or walks to it.
/// </summary>
public class MisSurpriseInfo : MonoBehaviour
{
	public UITable m_ChapterTable;
	public GameObject m_ChapterItem;
	public GameObject m_MisItem;
	public UILabel m_NameLabel;
	public UILabel m_DescLabel;

	private List<MisSurpriseChapterItem> m_Chapters = new List<MisSurpriseChapterItem>();

	private static MisSurpriseInfo m_Instance = null;
	public static MisSurpriseInfo Instance()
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
		Utils.CleanGrid(m_ChapterTable.gameObject);
		m_Chapters.Clear();
		Dictionary<int, MisSurpriseChapterItem> chapters = new Dictionary<int, MisSurpriseChapterItem>();
		foreach (int nMisID in MisBranchInfo.GetMisList(MISTYPE.MISTYPE_SURPRISE))
		{
			int nChapterID = TableManager.GetMisBaseByID(nMisID, 0).ChapterID;
			MisSurpriseChapterItem chapter;
			if (!chapters.TryGetValue(nChapterID, out chapter))
			{
				chapter = MisMainInfo.AddItem<MisSurpriseChapterItem>(m_ChapterItem, m_ChapterTable.transform, nChapterID);
				if (chapter == null)
				{
					continue;
				}
				chapter.ChildGrid = chapter.m_ChildGrid;
				chapter.UpdateUI(MisMainInfo.GetChapterName(nChapterID), false);
				chapters[nChapterID] = chapter;
				m_Chapters.Add(chapter);
			}
			MisInfoItem item = MisMainInfo.AddItem<MisInfoItem>(m_MisItem, chapter.ChildGrid.transform, nMisID);
			if (item != null)
			{
				item.IntUI(nMisID, MISTYPE.MISTYPE_SURPRISE);
			}
		}
		foreach (MisSurpriseChapterItem chapter in m_Chapters)
		{
			chapter.ChildGrid.Reposition();
		}
		m_ChapterTable.Reposition();
	}

	// A header was folded or unfolded: its missions show only while unfolded.
	public void SectionClick(int nSectionID, int nChapterID)
	{
		foreach (MisSurpriseChapterItem chapter in m_Chapters)
		{
			chapter.ChildGrid.gameObject.SetActive(!chapter.IsFold);
		}
		m_ChapterTable.Reposition();
	}

	public void MisItemClick(int nMisID)
	{
		MisMainInfo.ShowMisInfo(nMisID, m_NameLabel, m_DescLabel);
		MisMainInfo.OnMisClick(nMisID);
	}
}
