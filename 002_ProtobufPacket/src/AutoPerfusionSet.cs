using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Auto-perfusion settings panel: the perfusion level to stop at, in steps of 10 up to
/// PERFUSION_MAX_LEVEL, picked with the centre number picker.
/// </summary>
public class AutoPerfusionSet : MonoBehaviour
{
	public UINumCentrePickUp m_NumPicker;
	public UILabel m_LevelLabel;

	private int m_nCurLevel = 0;
	private int m_nLevel = GlobeVar.PERFUSION_MAX_LEVEL;

	public int Level { get { return m_nLevel; } }

	public void InitInfo(int nCurLevel)
	{
		m_nCurLevel = nCurLevel;
		if (m_nLevel <= nCurLevel)
		{
			m_nLevel = GlobeVar.PERFUSION_MAX_LEVEL;
		}
		m_NumPicker.gameObject.SetActive(false);
		m_LevelLabel.text = m_nLevel.ToString();
	}

	// The picker offers the tens above the current level.
	public void OnClickLevel()
	{
		m_NumPicker.gameObject.SetActive(true);
		m_NumPicker.InitNumAutoPerfusion(this, (m_nCurLevel / 10 + 1) * 10, GlobeVar.PERFUSION_MAX_LEVEL, m_nLevel);
	}

	public void SetPerfusionLevel(int nLevel)
	{
		m_nLevel = nLevel;
		CloseLevelSet();
	}

	public void CloseLevelSet()
	{
		m_NumPicker.gameObject.SetActive(false);
		m_LevelLabel.text = m_nLevel.ToString();
	}
}
