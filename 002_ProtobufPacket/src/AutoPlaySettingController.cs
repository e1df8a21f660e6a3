/*
 * Shows and edits the auto fight settings. Each time the page is enabled it hides the pickers and
 * refills every label from the player data pool, AutoPlayerData and PlayerPrefs, then marks the
 * saved swatch of each item kind. The percent and minimum-level buttons open the shared centre
 * number picker, which answers through the On...NumBeSelected methods. Each of those stores the
 * value at once and hides the picker. Swatch clicks arrive through ColorBeSelect. The static
 * getters read the pickup choices without needing a window instance.
 */
using UnityEngine;

/// <summary>
/// Auto fight settings page of the system settings window: the HP and MP stores with the percent under which a potion is
/// drunk, the lowest level of equipment picked up, and per kind of item the lowest colour picked
/// up. The percents go to AutoPlayerData.PlayerAutoData; the pickup choices are kept in PlayerPrefs.
/// </summary>
public class AutoPlaySettingController : UIControllerBase<AutoPlaySettingController>
{
    /// <summary>
    /// The colour key gets the kind's integer value appended, so a kind whose value is 2 is stored
    /// under "AutoPickupColor_2", and each kind keeps its own choice.
    /// </summary>
    private const string PickupMinLevelKey = "AutoPickupMinLevel";
    private const string PickupColorKey = "AutoPickupColor_";

    public UILabel m_HPStoreLabel;
    public UILabel m_MPStoreLabel;
    public UILabel m_HPPercentLabel;
    public UILabel m_MPPercentLabel;
    public UILabel m_MinLevelLabel;
    public UINumCentrePickUp m_NumPicker;
    public GameObject m_ChooseLevelPanelOne;
    public AutoPickupColorItem[] m_EquipColorItems;
    public AutoPickupColorItem[] m_DrugColorItems;
    public AutoPickupColorItem[] m_MaterialColorItems;
    public AutoPickupColorItem[] m_OtherColorItems;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        // Clears the registration so the static instance never points at a destroyed window.
        SetInstance(null);
    }

    /// <summary>
    /// Runs on every opening, so the page always shows the current stores and settings, and a
    /// picker left open last time starts hidden.
    /// </summary>
    void OnEnable()
    {
        m_NumPicker.gameObject.SetActive(false);
        m_ChooseLevelPanelOne.SetActive(false);
        UpdateHPStore();
        UpdateMPStore();
        m_HPPercentLabel.text = AutoPlayerData.PlayerAutoData.m_AutoHpPercent + "%";
        m_MPPercentLabel.text = AutoPlayerData.PlayerAutoData.m_AutoMpPercent + "%";
        m_MinLevelLabel.text = GetPickupMinLevel().ToString();
        InitColorItems(m_EquipColorItems, AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Equip);
        InitColorItems(m_DrugColorItems, AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Drug);
        InitColorItems(m_MaterialColorItems, AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Material);
        InitColorItems(m_OtherColorItems, AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Ohter);
    }

    public static int GetPickupMinLevel()
    {
        // A device that never chose a level gets 0.
        return PlayerPrefs.GetInt(PickupMinLevelKey, 0);
    }

    /// <summary>
    /// Index of the lowest colour picked up for the kind, 0 (every colour) when never chosen.
    /// </summary>
    public static int GetPickupColor(AutoPickupColorItem.PickupItemTypeSet type)
    {
        return PlayerPrefs.GetInt(PickupColorKey + (int)type, 0);
    }

    /// <summary>
    /// Every swatch is given its index, kind and owner before the saved one is selected. A saved
    /// index outside the array (for example 5 with four swatches) selects nothing.
    /// </summary>
    void InitColorItems(AutoPickupColorItem[] items, AutoPickupColorItem.PickupItemTypeSet type)
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].InitData(i, type, this);
        }
        int nSelected = GetPickupColor(type);
        if (nSelected >= 0 && nSelected < items.Length)
        {
            items[nSelected].OnClickSelect();
        }
    }

    AutoPickupColorItem[] GetColorItems(AutoPickupColorItem.PickupItemTypeSet type)
    {
        switch (type)
        {
            case AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Equip: return m_EquipColorItems;
            case AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Drug: return m_DrugColorItems;
            case AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Material: return m_MaterialColorItems;
            case AutoPickupColorItem.PickupItemTypeSet.PickupItemTypeSet_Ohter: return m_OtherColorItems;
        }
        // Any other kind gets an empty array, so the loop in ColorBeSelect does nothing for it.
        return new AutoPickupColorItem[0];
    }

    /// <summary>
    /// The other swatches of the kind are cleared; the clicked one marks itself.
    /// </summary>
    public void ColorBeSelect(AutoPickupColorItem.PickupItemTypeSet type, int nIndex)
    {
        foreach (AutoPickupColorItem item in GetColorItems(type))
        {
            item.ReSetBackGround();
        }
        PlayerPrefs.SetInt(PickupColorKey + (int)type, nIndex);
        // Writes to disk at once, so the choice survives a crash.
        PlayerPrefs.Save();
    }

    public void UpdateHPStore()
    {
        m_HPStoreLabel.text = GameManager.PlayerDataPool.HPStore.ToString();
    }

    public void UpdateMPStore()
    {
        m_MPStoreLabel.text = GameManager.PlayerDataPool.MPStore.ToString();
    }

    /// <summary>
    /// Both percent buttons pass the range 0 to 100; the picker's type tells it which callback to
    /// answer.
    /// </summary>
    void OpenNumPicker(int nMin, int nMax, UINumCentrePickUp.NUMPICKERTYPE type)
    {
        m_NumPicker.gameObject.SetActive(true);
        m_NumPicker.InitNumPickDynamic(this, nMin, nMax, type);
    }

    public void OnClickHPPercent()
    {
        OpenNumPicker(0, 100, UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEPERCENTHP);
    }

    public void OnClickMPPercent()
    {
        OpenNumPicker(0, 100, UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEPERCENTMP);
    }

    /// <summary>
    /// Unlike the percents, the level picker is opened without a range and together with its panel;
    /// OnClickCloseChooseLevelPanelOne hides both.
    /// </summary>
    public void OnClickMinLevel()
    {
        m_ChooseLevelPanelOne.SetActive(true);
        m_NumPicker.gameObject.SetActive(true);
        m_NumPicker.InitNumPicker(this, UINumCentrePickUp.NUMPICKERTYPE.TYPE_CHOOSEMINLEVEL);
    }

    /// <summary>
    /// Answers the HP picker only. The value is written to the role's JSON file through
    /// SaveClientAutoData.
    /// </summary>
    public void OnPercentNumBeSelected(int nPercent)
    {
        AutoPlayerData.PlayerAutoData.m_AutoHpPercent = nPercent;
        AutoPlayerData.SaveClientAutoData();
        m_HPPercentLabel.text = nPercent + "%";
        m_NumPicker.gameObject.SetActive(false);
    }

    public void OnMPPercentNumBeSelected(int nPercent)
    {
        AutoPlayerData.PlayerAutoData.m_AutoMpPercent = nPercent;
        AutoPlayerData.SaveClientAutoData();
        m_MPPercentLabel.text = nPercent + "%";
        m_NumPicker.gameObject.SetActive(false);
    }

    /// <summary>
    /// Kept under a PlayerPrefs key with no role in it, unlike the percents, which go to the role's
    /// own file.
    /// </summary>
    public void OnMinLevelNumBeSelected(int nLevel)
    {
        PlayerPrefs.SetInt(PickupMinLevelKey, nLevel);
        PlayerPrefs.Save();
        m_MinLevelLabel.text = nLevel.ToString();
        OnClickCloseChooseLevelPanelOne();
    }

    public void OnClickCloseChooseLevelPanelOne()
    {
        m_ChooseLevelPanelOne.SetActive(false);
        m_NumPicker.gameObject.SetActive(false);
    }
}
