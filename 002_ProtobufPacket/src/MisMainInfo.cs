using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Mission;
using Games.Table;

/// <summary>
/// Main-line page of the quest log: sections (MisChapter table ids) holding the chapters of the
/// player's profession, each chapter holding the main missions of that chapter the player holds
/// or finished. Clicking a chapter picks and unfolds it and shows its description; clicking a
/// mission shows it and offers or walks to it. The other quest-log pages share the helpers below.
/// </summary>
public class MisMainInfo : MonoBehaviour
{
	public UIGrid m_SectionGrid;
	public GameObject m_SectionItem;
	public GameObject m_ChapterItem;
	public GameObject m_MisItem;
	public UILabel m_NameLabel;
	public UILabel m_DescLabel;

	private List<MisChapterItem> m_Chapters = new List<MisChapterItem>();

	private static MisMainInfo m_Instance = null;
	public static MisMainInfo Instance()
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
		UpdateMisList();
	}

	private static bool IsForPlayer(Tab_MisChapter chapter)
	{
		return chapter.IsInMain == 1 && (chapter.ProID == -1
			|| (ObjManager.MainPlayer != null && chapter.ProID == ObjManager.MainPlayer.Profession));
	}

	public void UpdateMisList()
	{
		Utils.CleanGrid(m_SectionGrid.gameObject);
		m_Chapters.Clear();
		int nCurChapterID = GetChapterID(MissionManager.GetCurMainMisID());
		foreach (KeyValuePair<int, List<Tab_MisChapter>> pair in TableManager.GetMisChapter())
		{
			MisSectionItem section = null;
			bool bSectionDone = true;
			for (int nIndex = 0; nIndex < pair.Value.Count; ++nIndex)
			{
				Tab_MisChapter chapter = pair.Value[nIndex];
				if (!IsForPlayer(chapter))
				{
					continue;
				}
				if (section == null)
				{
					section = AddItem<MisSectionItem>(m_SectionItem, m_SectionGrid.transform, pair.Key);
					if (section == null)
					{
						break;
					}
				}
				bool bDone = nCurChapterID < 0 || chapter.ChapterID < nCurChapterID;
				bSectionDone &= bDone;
				MisChapterItem chapterItem = AddItem<MisChapterItem>(m_ChapterItem, section.ChildGrid.transform, nIndex);
				if (chapterItem == null)
				{
					continue;
				}
				chapterItem.ChildGrid = chapterItem.m_ChildGrid;
				chapterItem.UpdateUI(pair.Key, nIndex, bDone);
				m_Chapters.Add(chapterItem);
				AddChapterMissions(chapterItem, chapter.ChapterID);
			}
			if (section != null)
			{
				section.UpdateUI(pair.Value[0].Section, bSectionDone);
				section.ChildGrid.Reposition();
			}
		}
		m_SectionGrid.Reposition();
	}

	// Main missions of a chapter that the player holds or finished.
	private void AddChapterMissions(MisChapterItem chapterItem, int nChapterID)
	{
		foreach (KeyValuePair<int, List<Tab_MisBase>> pair in TableManager.GetMisBase())
		{
			Tab_MisBase mis = pair.Value[0];
			if ((MISTYPE)mis.MisType != MISTYPE.MISTYPE_MAIN || mis.ChapterID != nChapterID)
			{
				continue;
			}
			if (!MissionManager.IsHaveMis(pair.Key) && !MissionManager.IsMisDone(pair.Key))
			{
				continue;
			}
			MisInfoItem item = AddItem<MisInfoItem>(m_MisItem, chapterItem.ChildGrid.transform, pair.Key);
			if (item != null)
			{
				item.IntUI(pair.Key, MISTYPE.MISTYPE_MAIN);
			}
		}
		chapterItem.ChildGrid.Reposition();
	}

	private static int GetChapterID(int nMisID)
	{
		Tab_MisBase mis = TableManager.GetMisBaseByID(nMisID, 0);
		return mis != null ? mis.ChapterID : -1;
	}

	// Name of a chapter (by its ChapterID column); the id itself when no row names it.
	public static string GetChapterName(int nChapterID)
	{
		foreach (KeyValuePair<int, List<Tab_MisChapter>> pair in TableManager.GetMisChapter())
		{
			foreach (Tab_MisChapter chapter in pair.Value)
			{
				if (chapter.ChapterID == nChapterID)
				{
					return chapter.ChapterName;
				}
			}
		}
		return nChapterID.ToString();
	}

	// A copy of the template under parent, named by the number given (1000 + n keeps the order).
	public static T AddItem<T>(GameObject template, Transform parent, int n) where T : Component
	{
		GameObject obj = AssetManager.InstantiateObjToParent(template, parent, (1000 + n).ToString());
		if (obj == null)
		{
			return null;
		}
		obj.SetActive(true);
		return obj.GetComponent<T>();
	}

	public void ChapterClick(MisChapterItem chapterItem)
	{
		foreach (MisChapterItem item in m_Chapters)
		{
			item.SetChooseState(item == chapterItem);
		}
		chapterItem.PlayUnfold();
		Tab_MisChapter chapter = TableManager.GetMisChapterByID(chapterItem.SectionID, chapterItem.IndexID);
		if (chapter != null)
		{
			m_NameLabel.text = chapter.ChapterName;
			m_DescLabel.text = chapter.ChapterDec;
		}
	}

	public void MisItemClick(int nMisID)
	{
		ShowMisInfo(nMisID, m_NameLabel, m_DescLabel);
		OnMisClick(nMisID);
	}

	// The mission's name, and what to do: the accept text before it is taken, the hand-in text
	// once it is completed, else the trace text.
	public static void ShowMisInfo(int nMisID, UILabel nameLabel, UILabel descLabel)
	{
		Tab_MisDictionary dic = TableManager.GetMisDictionaryByID(nMisID, 0);
		if (dic == null)
		{
			return;
		}
		nameLabel.text = string.Format(dic.Name, string.Empty);
		MISSTATE state = MissionManager.GetMisState(nMisID);
		if (state == MISSTATE.MISSTATE_NONE && dic.getAceptDescCount() > 0)
		{
			descLabel.text = dic.GetAceptDescbyIndex(0);
		}
		else if (state == MISSTATE.MISSTATE_COMPLETED && dic.getComitDescCount() > 0)
		{
			descLabel.text = dic.GetComitDescbyIndex(0);
		}
		else
		{
			descLabel.text = dic.TraceText;
		}
	}

	// A mission not taken yet is offered when it can be; otherwise the player walks to it.
	public static void OnMisClick(int nMisID)
	{
		if (nMisID < 0)
		{
			return;
		}
		if (!MissionManager.IsHaveMis(nMisID) && MissionManager.CanAceptMis(nMisID))
		{
			MissionManager.ShowMisAcptUI(nMisID);
			return;
		}
		MissionManager.MisItemClickOpt(nMisID);
	}
}
