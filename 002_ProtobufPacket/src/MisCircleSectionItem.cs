/*
 * A section header that shows a name and a done flag. UpdateUI clears both before setting them,
 * and PlayUnfold plays its tween forward.
 */
using UnityEngine;

using Games;
using Games.GlobeDefine;

public class MisCircleSectionItem : MonoBehaviour {

	public UIGrid		m_ChildGrid;
	public UILabel		m_NameLabel;
	public GameObject	m_DoneFlag;
	public UIPlayTween	m_PlayTween;
	
	public UIGrid ChildGrid
	{
		set { m_ChildGrid = value; }
		get { return m_ChildGrid; }
	}
	
	private void CleanUp()
	{
		m_NameLabel.text = string.Empty;
		m_DoneFlag.SetActive(false);
	}
	
	public void UpdateUI(string strName, bool bisDone)
	{
		// Clearing first hides the done flag left over from earlier data.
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
}
