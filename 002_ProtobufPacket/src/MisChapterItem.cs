/*
 * A chapter header in the main mission list. UpdateUI stores the section and index IDs and reads
 * the chapter name from the mission chapter table. A click is passed to MisMainInfo with this
 * item, and SetChooseState swaps the normal and pressed sprites.
 */
using UnityEngine;

using Games;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;


public class MisChapterItem : MonoBehaviour {
	public UIGrid		m_ChildGrid;
	int					m_nSectionID;
	int					m_nIndexID;
	bool				m_bShowDec;
	public UILabel		m_NameLabel;
	public UIPlayTween	m_PlayTween;
	public UISprite		m_NomalSprit;
	public UISprite		m_PressSprit;

	public UIGrid ChildGrid
	{
		set { m_ChildGrid = value; }
		get { return m_ChildGrid; }
	}
	public int SectionID
	{
		set { m_nSectionID = value; }
		get { return m_nSectionID; }
	}

	public int IndexID
	{
		set { m_nIndexID = value; }
		get { return m_nIndexID; }
	}



	private void CleanUp()
	{
		m_nSectionID = -1;
		m_nIndexID = -1;
		m_NameLabel.text = string.Empty;
		// CleanUp puts the item back to unchosen, with the normal sprite showing and the pressed
		// sprite hidden.
		m_bShowDec = true;
		m_NomalSprit.gameObject.SetActive(true);
		m_PressSprit.gameObject.SetActive(false);
	}

	public void UpdateUI(int nSectionID ,int nIndexID, bool bisDone, bool bShowDec = true)
	{
		CleanUp();
		
		// The IDs are stored before the lookup, so a click still reports them if the chapter row
		// is missing; the label then stays empty from CleanUp.
		m_nSectionID = nSectionID;
		m_nIndexID = nIndexID;
		m_bShowDec = bShowDec;

		Tab_MisChapter ChapterInfo = TableManager.GetMisChapterByID(m_nSectionID, m_nIndexID);
		if (null == ChapterInfo)
		{
			return;
		}

		string strTitle = ChapterInfo.ChapterName;
		m_NameLabel.text = strTitle;
	}



	public void ItemClick()
	{
		// Clicks are ignored while the child grid is inactive in the hierarchy.
		if (!ChildGrid.gameObject.activeInHierarchy)
		{
			return;
		}

		if (MisMainInfo.Instance())
		{
			MisMainInfo.Instance().ChapterClick(this);
		}
	}

	public void PlayUnfold()
	{
		if (m_PlayTween)
		{
			m_PlayTween.Play(true);
		}
	}


	public void SetChooseState(bool bChoosed)
	{
		// Exactly one of the two sprites is active for either value.
		m_NomalSprit.gameObject.SetActive(!bChoosed);
		m_PressSprit.gameObject.SetActive(bChoosed);
	}
}
