using UnityEngine;
using Games.Item;
using Games.GlobeDefine;

/// <summary>
/// Equipment upgrade window: one tab per kind of upgrade. The tab to open and the item to select
/// are left in GameManager.PlayerDataPool (mEITabType, mEIEquip, ...) before the window is shown;
/// the refine and gem pages register themselves here when they are enabled.
/// </summary>
public class EquipIntensityController : UIControllerBase<EquipIntensityController>
{
    public enum CUR_TAB_TYPE
    {
        CUR_TAB_REFINE = 0,     // 强化
        CUR_TAB_PERFUSION,      // 附魔
        CUR_TAB_GEM,            // 宝石
        CUR_TAB_INHERIT,        // 继承
        CUR_TAB_POLISH,         // 打磨
        CUR_TAB_LEVELUP,        // 重铸
    }

    public enum TAB_GEM_TYPE
    {
        GEM_INVALID = -1,
        GEM_MAIN = 0,           // 宝石镶嵌
        GEM_LEVELUP,            // 宝石升级
    }

    /// <summary>
    /// An equipment shown in the lists of the pages, with whether it is worn.
    /// </summary>
    public class EquipPlayItem
    {
        public Item mItem = null;
        public bool mIsEquiped = false;
    }

    // Outline colours of the "have/need" counts: green text when enough, red when not.
    public static Color EnoughColor = new Color(0.06f, 0.25f, 0.0f, 1.0f);
    public static Color NotEnoughColor = new Color(0.4f, 0.04f, 0.04f, 1.0f);

    // Tab button names, in CUR_TAB_TYPE order.
    private static readonly string[] m_TabNames = { "tabRefine", "tabPurfusion", "tabGem", "tabInherit", "tabPolish", "tabLevelUp" };

    public TabController m_tabBtnController;
    public GameObject m_EffectSuc;
    public GameObject m_EffectFail;
    public UILabel m_PerfusionLevelLabel;
    public UILabel m_PolishLevelLabel;

    private EquipRefine m_Refine = null;
    public EquipRefine Refine
    {
        get { return m_Refine; }
        set { m_Refine = value; }
    }

    private GemLogic m_Gem = null;
    public GemLogic Gem
    {
        get { return m_Gem; }
        set { m_Gem = value; }
    }

    private CUR_TAB_TYPE m_CurSelectTab = CUR_TAB_TYPE.CUR_TAB_REFINE;
    public CUR_TAB_TYPE CurSelectTab
    {
        get { return m_CurSelectTab; }
        set { m_CurSelectTab = value; }
    }

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        m_EffectSuc.SetActive(false);
        m_EffectFail.SetActive(false);
        SwitchTabBySelectItem(GameManager.PlayerDataPool.mEITabType);
    }

    public static string GetTabName(CUR_TAB_TYPE tab)
    {
        int nIndex = (int)tab;
        if (nIndex < 0 || nIndex >= m_TabNames.Length)
        {
            return m_TabNames[0];
        }
        return m_TabNames[nIndex];
    }

    public void SwitchTabBySelectItem(CUR_TAB_TYPE tab)
    {
        m_CurSelectTab = tab;
        m_tabBtnController.ChangeTab(GetTabName(tab));
    }

    /// <summary>
    /// Set as UIManager.m_delAfterStart when the upgrade window sends the player to another window
    /// (shop, bag); it brings the open upgrade window back to the tab kept in mEITabType.
    /// </summary>
    public static void OnAfterOpenTab()
    {
        if (null != Instance() && Instance().gameObject.activeInHierarchy)
        {
            Instance().SwitchTabBySelectItem(GameManager.PlayerDataPool.mEITabType);
        }
    }

    bool IsPageShown(MonoBehaviour page)
    {
        return null != page && page.gameObject.activeInHierarchy;
    }

    public void EquipRefineResult(int success, int level)
    {
        if (IsPageShown(m_Refine))
        {
            m_Refine.RefineResultRet(success, level);
        }
    }

    public void EquipPerfusionResult(int result, int level)
    {
        PlayResult(result == 1);
        if (result == 1 && null != m_PerfusionLevelLabel)
        {
            m_PerfusionLevelLabel.text = level.ToString();
        }
    }

    /// <summary>
    /// isdec 1 means the failed polish took a level off; the new level is shown either way.
    /// </summary>
    public void EquipPolishResult(int success, int isdec, int level)
    {
        PlayResult(success == 1);
        if ((success == 1 || isdec == 1) && null != m_PolishLevelLabel)
        {
            m_PolishLevelLabel.text = level.ToString();
        }
    }

    void PlayResult(bool bSuccess)
    {
        if (GameManager.SoundManager != null)
        {
            GameManager.SoundManager.PlaySoundEffect((int)(bSuccess ? AUDIO_TYPE.EQUIPSUCCEED : AUDIO_TYPE.EQUIPFAILURE));
        }
        if (EffectCameraLogic.Instance() != null)
        {
            EffectCameraLogic.Instance().StopSceneEffect((int)SCENE_EFFECT.EQUIP_SUC, false);
            EffectCameraLogic.Instance().StopSceneEffect((int)SCENE_EFFECT.EQUIP_FAIL, false);
            EffectCameraLogic.Instance().PlaySceneEffect((int)(bSuccess ? SCENE_EFFECT.EQUIP_SUC : SCENE_EFFECT.EQUIP_FAIL), null, null, null);
        }
        // Turned off first so a quick second result restarts the effect.
        m_EffectSuc.SetActive(false);
        m_EffectFail.SetActive(false);
        (bSuccess ? m_EffectSuc : m_EffectFail).SetActive(true);
    }

    /// <summary>
    /// An item in the bag or the equip pack changed; bEquipPack with a new guid in the slot means
    /// another equipment was put on, which rebuilds the refine page.
    /// </summary>
    public void UpdateInterfaceInfo(Item item, bool bEquipPack, int oldDataID, bool bDirectBackpackSelect, ulong oldGuid)
    {
        if (IsPageShown(m_Refine))
        {
            m_Refine.UpdateItemInfo(item, bEquipPack, bDirectBackpackSelect);
        }
    }

    /// <summary>
    /// Stops an auto refine run, without a notice.
    /// </summary>
    public void StopAutoOp()
    {
        if (IsPageShown(m_Refine) && m_Refine.IsInAutoRefine(false))
        {
            m_Refine.StopAutoRefine(string.Empty);
        }
    }

    public void OnClickClose()
    {
        StopAutoOp();
        UIManager.CloseUI(UIInfo.EquipIntensity);
    }
}
