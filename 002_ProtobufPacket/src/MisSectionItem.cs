/*
 * A foldable section header: UpdateUI resets it and sets the name and done flag. ItemClick toggles
 * IsFold, whose setter keeps the up and fold sprites opposite.
 */
using UnityEngine;

using Games;
using Games.GlobeDefine;

public class MisSectionItem : MonoBehaviour {

	public UIGrid		m_ChildGrid;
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
			// Exactly one of the two fold sprites is active after each set.
			m_UpFoldSprite.SetActive(value);
			m_FoldSprite.SetActive(!value);
		}
		get { return m_bIsFold; }
	}

	private void CleanUp()
	{
		m_NameLabel.text = string.Empty;
		m_DoneFlag.SetActive(false);
		IsFold = false;	
	}

	public void UpdateUI(string strName, bool bisDone)
	{
		// CleanUp also resets IsFold to false, so each refresh unfolds the section.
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
		IsFold = !IsFold;
	}
}
