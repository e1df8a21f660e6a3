/*
 * Holds both levels only in its fields. InitInfo must be called with the current level before
 * either button is used, because the picker ranges are built from it. Each setter closes the
 * picker and refreshes the labels.
 */
using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Auto-polish settings panel: the level to stop at going down (-1 for never) and going up,
/// picked with the centre number picker. The panel's owner reads the levels when it starts.
/// </summary>
public class AutoPolishSet : MonoBehaviour
{
	public UINumCentrePickUp m_NumPicker;
	public UILabel m_MinLevelLabel;
	public UILabel m_MaxLevelLabel;
	public int m_nTopLevel = GlobeVar.REFINE_MAX_LEVEL;

	private int m_nCurLevel = 0;
	private int m_nMinLevel = -1;
	private int m_nMaxLevel = GlobeVar.REFINE_MAX_LEVEL;

	public int MinLevel { get { return m_nMinLevel; } }
	public int MaxLevel { get { return m_nMaxLevel; } }

	public void InitInfo(int nCurLevel)
	{
		m_nCurLevel = nCurLevel;
		// Bounds that no longer bracket the current level are reset. At current level 5, a floor
		// of 6 becomes -1 and a target of 5 becomes m_nTopLevel.
		if (m_nMinLevel >= nCurLevel)
		{
			m_nMinLevel = -1;
		}
		if (m_nMaxLevel <= nCurLevel)
		{
			m_nMaxLevel = m_nTopLevel;
		}
		m_NumPicker.gameObject.SetActive(false);
		UpdateLabels();
	}

	private void UpdateLabels()
	{
		// A floor of -1 shows the dictionary text instead of a number.
		m_MinLevelLabel.text = m_nMinLevel < 0 ? StrDictionary.GetClientDictionaryString("#{3679}") : m_nMinLevel.ToString();
		m_MaxLevelLabel.text = m_nMaxLevel.ToString();
	}

	public void OnClickMinLevel()
	{
		m_NumPicker.gameObject.SetActive(true);
		// The floor can be chosen from -1 up to one below the current level, and the target from
		// one above it up to m_nTopLevel.
		m_NumPicker.InitNumAutoPolishSet(this, -1, m_nCurLevel - 1, UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPOLISH_MINLEVEL, m_nMinLevel);
	}

	public void OnClickMaxLevel()
	{
		m_NumPicker.gameObject.SetActive(true);
		m_NumPicker.InitNumAutoPolishSet(this, m_nCurLevel + 1, m_nTopLevel, UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOPOLISH_MAXLEVEL, m_nMaxLevel);
	}

	public void SetPolishMinLevel(int nLevel)
	{
		m_nMinLevel = nLevel;
		CloseMinLevelSet();
	}

	public void SetPolishMaxLevel(int nLevel)
	{
		m_nMaxLevel = nLevel;
		CloseMaxLevelSet();
	}

	public void CloseMinLevelSet()
	{
		m_NumPicker.gameObject.SetActive(false);
		UpdateLabels();
	}

	public void CloseMaxLevelSet()
	{
		m_NumPicker.gameObject.SetActive(false);
		UpdateLabels();
	}
}
