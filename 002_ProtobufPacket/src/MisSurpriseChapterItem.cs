using UnityEngine;

using Games;
using Games.GlobeDefine;

/// <summary>
/// A foldable chapter header in the surprise mission list. UpdateUI resets it and sets the name and
/// done flag. A click toggles the fold sprites and passes the section and chapter IDs to
/// MisSurpriseInfo.
/// </summary>
public class MisSurpriseChapterItem : MonoBehaviour {

	public UIGrid		m_ChildGrid;
	int					m_nSectionID;
	int					m_nChapterID;
	public UILabel		m_NameLabel;
	public GameObject	m_DoneFlag;
	public UIPlayTween	m_PlayTween;
	bool				m_bIsFold;
	public GameObject	m_FoldSprite;
	public GameObject	m_UpFoldSprite;

	public UIGrid ChildGrid
	{
		set { m_ChildGrid = value; }
		get { return m_ChildGrid; }
	}

	public bool IsFold
	{
		set { 
			m_bIsFold = value;
			m_UpFoldSprite.SetActive(value);
			m_FoldSprite.SetActive(!value);
		}
		get { return m_bIsFold; }
	}

	private void CleanUp()
	{
		// Both IDs are reset to -1 on every UpdateUI.
		m_nSectionID = -1;
		m_nChapterID = -1;
		m_NameLabel.text = string.Empty;
		m_DoneFlag.SetActive(false);
		IsFold = false;	
	}

	public void UpdateUI(string strName, bool bisDone)
	{
		CleanUp();
		m_NameLabel.text = strName;

		if (bisDone)
		{
			m_DoneFlag.SetActive(true);
		}
	}
	public void PlayUnfold()
	{
		if (m_PlayTween)
		{
			m_PlayTween.Play(true);
		}
	}

	public void ItemClick()
	{
		// The fold state is toggled before MisSurpriseInfo is told, so it is already updated when
		// SectionClick runs.
		IsFold = !IsFold;

		if( MisSurpriseInfo.Instance() )
		{
			MisSurpriseInfo.Instance().SectionClick( m_nSectionID, m_nChapterID );
		}
	}
}
