using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Auto-refine settings panel of the refine window: the level to stop at going down (-1 for
/// never) and going up, gold coin and bless use. Levels are picked with the centre number picker;
/// starting saves the settings (UserConfigData) and hands back to the refine window.
/// </summary>
public class AutoRefineSet : MonoBehaviour
{
	public UINumCentrePickUp m_NumPicker;
	public UILabel m_MinLevelLabel;
	public UILabel m_MaxLevelLabel;
	public UIToggle m_UseGoldCoin;
	public UIToggle m_UseBless;
	public UIToggle m_UseSupBless;

	private EquipRefine m_Refine = null;
	private int m_nCurLevel = 0;
	private int m_nMinLevel = -1;
	private int m_nMaxLevel = GlobeVar.REFINE_MAX_LEVEL;

	public void InitInfo(EquipRefine refine, int nCurLevel)
	{
		m_Refine = refine;
		m_nCurLevel = nCurLevel;
		m_nMinLevel = UserConfigData.GetAutoRefineMinLevel();
		m_nMaxLevel = UserConfigData.GetAutoRefineMaxLevel();
		// The target must lie above the current level, the floor below it.
		if (m_nMaxLevel <= nCurLevel || m_nMaxLevel > GlobeVar.REFINE_MAX_LEVEL)
		{
			m_nMaxLevel = GlobeVar.REFINE_MAX_LEVEL;
		}
		if (m_nMinLevel >= nCurLevel)
		{
			m_nMinLevel = -1;
		}
		m_UseGoldCoin.value = UserConfigData.IsAutoRefineUseGoldCoin();
		m_UseBless.value = UserConfigData.IsAutoRefineUseBless();
		m_UseSupBless.value = UserConfigData.IsAutoRefineUseSupBless();
		m_NumPicker.gameObject.SetActive(false);
		UpdateLabels();
	}

	private void UpdateLabels()
	{
		m_MinLevelLabel.text = m_nMinLevel < 0 ? StrDictionary.GetClientDictionaryString("#{3679}") : m_nMinLevel.ToString();
		m_MaxLevelLabel.text = m_nMaxLevel.ToString();
	}

	public void OnClickMinLevel()
	{
		m_NumPicker.gameObject.SetActive(true);
		m_NumPicker.InitNumAutoRefineSet(this, -1, m_nCurLevel - 1, UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOREFINE_MINLEVEL, m_nMinLevel);
	}

	public void OnClickMaxLevel()
	{
		m_NumPicker.gameObject.SetActive(true);
		m_NumPicker.InitNumAutoRefineSet(this, m_nCurLevel + 1, GlobeVar.REFINE_MAX_LEVEL, UINumCentrePickUp.NUMPICKERTYPE.TYPE_AUTOREFINE_MAXLEVEL, m_nMaxLevel);
	}

	public void SetRefineMinLevel(int nLevel)
	{
		m_nMinLevel = nLevel;
		CloseMinLevelSet();
	}

	public void SetRefineMaxLevel(int nLevel)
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

	// The bless is left to the refine window, which picks a usable one each round.
	public void OnClickStart()
	{
		UserConfigData.SetAutoRefineConfig(m_nMinLevel, m_nMaxLevel, m_UseGoldCoin.value, m_UseBless.value,
			(int)REFINE_BLESS_INDEX.BIND, m_UseSupBless.value);
		if (m_Refine != null)
		{
			m_Refine.AutoRefineSetCallBack(true, -1, true);
		}
	}

	public void OnClickCancel()
	{
		if (m_Refine != null)
		{
			m_Refine.AutoRefineSetCallBack(false, -1, false);
		}
	}
}
