/*
 * A foldable section header: UpdateUI resets the header and then sets the name and the done flag.
 * ItemClick toggles IsFold, whose setter keeps the two fold sprites showing opposite states.
 */
using UnityEngine;

using Games;
using Games.GlobeDefine;

public class MisBranchSectionItem : MonoBehaviour {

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
		// The up sprite shows when the section is folded and the fold sprite when it is not, so
		// exactly one is active.
		set { 
			m_bIsFold = value;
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
		// CleanUp also resets IsFold to false, so every refresh leaves the section unfolded.
		CleanUp();
		m_NameLabel.text = strName;

		if (bisDone)
		{
			m_DoneFlag.SetActive(true);
		}
	}
	public void PlayUnfold()
	{
		// Plays forward only when a tween is assigned.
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
