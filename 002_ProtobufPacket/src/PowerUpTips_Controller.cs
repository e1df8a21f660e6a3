/*
 * Fills the power-up tips window each time it is enabled: it hides the hint tabs whose logic class
 * says they do not apply, marks the tabs whose target is reached, and shows the recommended and
 * current combat values. Each tab name is sent through two switches, one for visibility and one
 * for the reach mark. Each switch calls the hint's own logic class. The talisman and spirit logic
 * classes take a type, because one class serves two tabs. OnTabWillChange is hooked to the tab
 * controller in Awake and sets that type before a tab is switched.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// Power-up tips window (UIInfo.PowerUpTips): the player's combat value, the combat value
/// recommended for the player's level and VIP, and one tab per power-up hint. A tab shows only when
/// its hint applies to the player, and carries a mark once its target is reached.
/// </summary>
public class PowerUpTips_Controller : MonoBehaviour
{
    // Tab object names, in the order of m_ReachMarks.
    public const string TAB_EQUIPGEM = "tabEquipGem";
    public const string TAB_GEM = "tabGem";
    public const string TAB_FABAO_JQ = "tabFaBaoJQ";
    public const string TAB_FABAO_XL = "tabFaBaoXL";
    public const string TAB_SPIRITS_ZF = "tabSpiritsZF";
    public const string TAB_SPIRITS_LN = "tabSpiritsLN";
    public const string TAB_SPIRITSMATRIX = "tabSpiritsMatrix";
    public const string TAB_GENE = "tabGene";
    public const string TAB_PSYCHIC = "tabPsychic";
    public const string TAB_PET = "tabPet";
    /// <summary>
    /// Both UpdateTabShow and UpdateTabName walk this array. Entry i is paired with
    /// m_ReachMarks[i], so a new tab needs an entry here at the matching index and a case in each
    /// switch.
    /// </summary>
    private static readonly string[] TabNames = { TAB_EQUIPGEM, TAB_GEM, TAB_FABAO_JQ, TAB_FABAO_XL, TAB_SPIRITS_ZF,
        TAB_SPIRITS_LN, TAB_SPIRITSMATRIX, TAB_GENE, TAB_PSYCHIC, TAB_PET };

    private static PowerUpTips_Controller m_Instance = null;
    public static PowerUpTips_Controller Instance()
    {
        return m_Instance;
    }

    public TabController m_TabController;
    public GameObject[] m_ReachMarks;
    public UILabel m_RecommendCombatLabel;
    public UILabel m_PlayerCombatLabel;

    void Awake()
    {
        m_Instance = this;
        // Awake runs before the first OnEnable, so the hook is already in place when UpdateTabShow
        // calls ChangeTab.
        m_TabController.delTabWillChange = OnTabWillChange;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        // The tabs are shown or hidden first, so that a fallback ChangeTab happens before the
        // marks and values are filled in.
        UpdateTabShow();
        UpdateTabName();
        UpdateRecommendCombatValue();
        UpdatePlayerCombatValue();
    }

    static bool IsShowTab(string name)
    {
        switch (name)
        {
            case TAB_EQUIPGEM: return PowerUpTips_EquipGemLogic.IsShowTab();
            case TAB_GEM: return PowerUpTips_GemLogic.IsShowTab();
            case TAB_FABAO_JQ: return PowerUpTips_FaBaoLogic.IsShowTab(PowerUpTips_FaBaoLogic.PowerUpType.TYPE_JQ);
            case TAB_FABAO_XL: return PowerUpTips_FaBaoLogic.IsShowTab(PowerUpTips_FaBaoLogic.PowerUpType.TYPE_XL);
            case TAB_SPIRITS_ZF: return PowerUpTips_SpiritsLogic.IsShowTab(PowerUpTips_SpiritsLogic.PowerUpType.TYPE_ZF);
            case TAB_SPIRITS_LN: return PowerUpTips_SpiritsLogic.IsShowTab(PowerUpTips_SpiritsLogic.PowerUpType.TYPE_LN);
            case TAB_SPIRITSMATRIX: return PowerUpTips_SpiritsMatrixLogic.IsShowTab();
            case TAB_GENE: return PowerUpTips_GeneLogic.IsShowTab();
            case TAB_PSYCHIC: return PowerUpTips_PsychicLogic.IsShowTab();
            case TAB_PET: return PowerUpTips_PetLogic.IsShowTab();
        }
        // A name with no case is treated as not applying, so its tab is hidden.
        return false;
    }

    static bool IsReachPower(string name)
    {
        switch (name)
        {
            case TAB_EQUIPGEM: return PowerUpTips_EquipGemLogic.IsReachPower();
            case TAB_GEM: return PowerUpTips_GemLogic.IsReachPower();
            case TAB_FABAO_JQ: return PowerUpTips_FaBaoLogic.IsReachPower(PowerUpTips_FaBaoLogic.PowerUpType.TYPE_JQ);
            case TAB_FABAO_XL: return PowerUpTips_FaBaoLogic.IsReachPower(PowerUpTips_FaBaoLogic.PowerUpType.TYPE_XL);
            case TAB_SPIRITS_ZF: return PowerUpTips_SpiritsLogic.IsReachPower(PowerUpTips_SpiritsLogic.PowerUpType.TYPE_ZF);
            case TAB_SPIRITS_LN: return PowerUpTips_SpiritsLogic.IsReachPower(PowerUpTips_SpiritsLogic.PowerUpType.TYPE_LN);
            case TAB_SPIRITSMATRIX: return PowerUpTips_SpiritsMatrixLogic.IsReachPower();
            case TAB_GENE: return PowerUpTips_GeneLogic.IsReachPower();
            case TAB_PSYCHIC: return PowerUpTips_PsychicLogic.IsReachPower();
            case TAB_PET: return PowerUpTips_PetLogic.IsReachPower();
        }
        // A name with no case never gets a reach mark.
        return false;
    }

    /// <summary>
    /// The talisman and spirit pages serve two hints each; their show type is set before the page
    /// is shown, since the page reads it when enabled.
    /// </summary>
    bool OnTabWillChange(TabButton tab)
    {
        switch (tab.name)
        {
            case TAB_FABAO_JQ: PowerUpTips_FaBaoLogic.SetShowType(PowerUpTips_FaBaoLogic.PowerUpType.TYPE_JQ); break;
            case TAB_FABAO_XL: PowerUpTips_FaBaoLogic.SetShowType(PowerUpTips_FaBaoLogic.PowerUpType.TYPE_XL); break;
            case TAB_SPIRITS_ZF: PowerUpTips_SpiritsLogic.SetShowType(PowerUpTips_SpiritsLogic.PowerUpType.TYPE_ZF); break;
            case TAB_SPIRITS_LN: PowerUpTips_SpiritsLogic.SetShowType(PowerUpTips_SpiritsLogic.PowerUpType.TYPE_LN); break;
        }
        // No change is refused here. Tabs other than the four shared ones leave the previously set
        // show types as they were.
        return true;
    }

    /// <summary>
    /// Marks each tab whose target is reached.
    /// </summary>
    public void UpdateTabName()
    {
        // The loop stops at the shorter of the two arrays, so extra names or extra marks are
        // skipped. Null marks are skipped as well.
        for (int i = 0; i < TabNames.Length && i < m_ReachMarks.Length; i++)
        {
            if (null != m_ReachMarks[i])
            {
                m_ReachMarks[i].SetActive(IsReachPower(TabNames[i]));
            }
        }
    }

    /// <summary>
    /// Hides the tabs that do not apply; when the highlighted tab is hidden the first shown tab is
    /// chosen instead.
    /// </summary>
    public void UpdateTabShow()
    {
        string szFirstShown = null;
        foreach (string name in TabNames)
        {
            TabButton tab = m_TabController.GetTabButton(name);
            if (null == tab)
            {
                continue;
            }
            bool bShow = IsShowTab(name);
            tab.gameObject.SetActive(bShow);
            // The fallback is the first shown tab in TabNames order. For example, if the two gem
            // tabs are hidden and tabFaBaoJQ shows, tabFaBaoJQ is the fallback.
            if (bShow && null == szFirstShown)
            {
                szFirstShown = name;
            }
        }
        TabButton curTab = m_TabController.GetHighlightTab();
        // activeSelf reads the tab's own flag, which was just set above. If no tab shows at all,
        // the highlight is left as it is.
        if ((null == curTab || !curTab.gameObject.activeSelf) && null != szFirstShown)
        {
            m_TabController.ChangeTab(szFirstShown);
        }
    }

    /// <summary>
    /// The first RecommendCombat row whose level and VIP ranges hold the player; empty when none.
    /// </summary>
    public void UpdateRecommendCombatValue()
    {
        // The label is cleared first, so a missing player or an unmatched table leaves it empty
        // rather than showing an old value.
        m_RecommendCombatLabel.text = string.Empty;
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        int nLevel = ObjManager.MainPlayer.Level;
        int nVip = ObjManager.MainPlayer.VipLevel;
        // The first match in the dictionary's enumeration order wins. Only the first row of each
        // list is checked.
        foreach (KeyValuePair<int, List<Tab_PowerUpTipsRecommendCombat>> pair in TableManager.GetPowerUpTipsRecommendCombat())
        {
            if (null == pair.Value || pair.Value.Count <= 0 || null == pair.Value[0])
            {
                continue;
            }
            Tab_PowerUpTipsRecommendCombat row = pair.Value[0];
            // All bounds are inclusive. Level 40 with VIP 3 matches a row with levels 30–49 and
            // VIP 0–5, and level 50 does not.
            if (nLevel < row.MinLevel || nLevel > row.MaxLevel || nVip < row.MinVip || nVip > row.MaxVip)
            {
                continue;
            }
            m_RecommendCombatLabel.text = row.CombatValue.ToString();
            return;
        }
    }

    public void UpdatePlayerCombatValue()
    {
        // With no data pool the label keeps whatever text it had before.
        if (null == GameManager.PlayerDataPool)
        {
            return;
        }
        m_PlayerCombatLabel.text = GameManager.PlayerDataPool.CombatValue.ToString();
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.PowerUpTips);
    }
}
