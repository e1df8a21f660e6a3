/*
 * Drives the shopping mall window. Static entry points record where the player came from and set
 * the target sub-window's defaults, then ask UIManager to show the mall with a numeric tab index.
 * When the show succeeds, OnShoppingMallShow maps that index to a tab button name. Through the
 * live instance registered in OnEnable, it then shows or hides the other tabs and switches to the
 * chosen one. The instance keeps the red-dot indicators in sync, clearing a tab's daily tip when
 * that tab is selected. Close walks a fixed priority list of return destinations, clearing each
 * flag as it is used.
 */
using Games.Table;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ShoppingMallController : MonoBehaviour
{
    private const int TabPosionDiff = 0x87;
    public UIGrid m_ShoppingMallGrid;
    public TabController m_ShoppingMallTabController;

    public TabButton[] m_TabButton = new TabButton[6];
    public GameObject m_YuanBaoShopRed;
    public GameObject m_RechargeRed;

    public GameObject m_LimitShopRed;

    public UILabel m_SystemShopTitleLabel;

    /// <summary>
    /// Static so OpenShoppingMall can set it before the window exists; Close reads it, and
    /// OnDisable resets it to NONE, so it lasts for one opening.
    /// </summary>
    private static FromType m_fromType;

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null whenever the mall is
    /// not enabled.
    /// </summary>
    private static ShoppingMallController m_Instance = null;
    private void OnDisable()
    {
        m_fromType = FromType.NONE;
        m_Instance = null;
    }

    private void OnEnable()
    {
        m_Instance = this;
        StallWindowBuy.m_bOpenFirstTime = true;
        StallWindowPublic.m_bOpenFirstTime = true;
        UpdateYuanBaoShopRed();
        UpdateRechareRed();
        UpdateLimitShopRed();
        // Init assigns the tab handler instead of adding one, so enabling the window again does
        // not stack handlers.
        Init();
    }

    private void Init()
    {
        m_ShoppingMallTabController.delTabChanged = OnShopTabChanged;

        // A pending 3D touch event sends the mall straight to the stall tab; clearing it stops
        // later openings from being redirected again.
        if (!string.IsNullOrEmpty(GameManager.My3dTouchEnvent))
        {
            m_ShoppingMallTabController.ChangeTab("tabStall");
            GameManager.My3dTouchEnvent = null;
            return;
        }
    }

    public void Close()
    {
        // The stall root is hidden first, whichever destination follows.
        if (StallRootLogic.Instance() != null)
        {
            StallRootLogic.Instance().gameObject.SetActive(false);
        }
        // Checks run in this order and stop at the first match, so one Close shows one
        // destination; e.g. with NeedToBackToSystemset set and m_fromType == Charge, system
        // settings opens and m_fromType stays Charge.
        if (AutoPlayerData.NeedToBackToSystemset)
        {
            UIManager.ShowUI(UIInfo.SystemSet);
            AutoPlayerData.NeedToBackToSystemset = false;
            return;
        }
        if (AutoPlayerData.NeedToBackToFVE)
        {
            // The selected talisman is passed as the show parameter, and OnJingJinOpened unboxes
            // it as an int.
            UIManager.ShowUI(UIInfo.TalismanFVElement, OnJingJinOpened, AutoPlayerData.CurSelectedTalismanForFVE);
            AutoPlayerData.NeedToBackToFVE = false;
            return;
        }
        if (AutoPlayerData.NeedToBackToTalisman)
        {
            UIManager.ShowUI(UIInfo.MagicWeapon);
            AutoPlayerData.NeedToBackToTalisman = false;
            return;
        }

        if (AutoPlayerData.NeedToBackToPKOffLine)
        {
            UIManager.ShowUI(UIInfo.PKOffline);
            AutoPlayerData.NeedToBackToPKOffLine = false;
            return;
        }

        if (AutoPlayerData.NeedToBackToPKOnline)
        {
            UIManager.ShowUI(UIInfo.PKOnline);
            AutoPlayerData.NeedToBackToPKOnline = false;
            return;
        }

        if (m_fromType == FromType.Charge)
        {
            m_fromType = FromType.NONE;
            UIManager.ShowUI(UIInfo.Charge);
            return;
        }
        if (m_fromType == FromType.Skill || m_fromType == FromType.Talent)
        {
            // The enum's integer value is passed on: Skill is 2 and Talent is 3.
            SkillRootLogic.OpenFromShop((int)m_fromType);
            m_fromType = FromType.NONE;
            return;
        }
        if (AutoPlayerData.NeedToBackToShenWu)
        {
            UIManager.ShowUI(UIInfo.ShenWuTianJiTaRoot);
            AutoPlayerData.NeedToBackToShenWu = false;
            return;
        }

        if (AutoPlayerData.NeedToBackToBWPP)
        {
            UIManager.ShowUI(UIInfo.BWPPRoot);
            AutoPlayerData.NeedToBackToBWPP = false;
            return;
        }

        if (m_fromType == FromType.SoulBody)
        {
            m_fromType = FromType.NONE;
            SoulBodyController.ShowNormal();
            return;
        }

        if (m_fromType == FromType.SoulBodyGuiJie)
        {
            m_fromType = FromType.NONE;
            SoulBodyController.ShowGuiJieWindow();
            return;
        }

        // The mall closes itself only when no return destination applies.
        UIManager.CloseUI(UIInfo.ShoppingMall);
    }

    /// <summary>
    /// Selecting one of these three tabs marks its tip as seen today and then refreshes that tab's
    /// red dot; any other tab does nothing.
    /// </summary>
    public void OnShopTabChanged(TabButton tab)
    {
        if (tab.name == "tabShangCheng")
            {
                GameManager.PlayerDataPool.SetYuanBaoShopAlreadyTipToday();
            UpdateYuanBaoShopRed();
            return;
        }
        if (tab.name == "tabCharge")
            {
                RechargeData.SetAlreadyTipToday();
            UpdateRechareRed();
            return;
        }
        if (tab.name == "tabLimit")
        {
            GameManager.PlayerDataPool.SetLimitShopAlreadyTipToday();
            UpdateLimitShopRed();
            return;
        }
        return;
    }

    /// <summary>
    /// Loops over Tab_Num (6) slots. The excepted index is always activated and every other button
    /// takes bVisual; passing -1 matches no index, so all buttons take bVisual.
    /// </summary>
    public void SetOtherTabVisualable(int nExceptIndex, bool bVisual)
    {
        for (int i = 0; i < (int)ShoppingMallTabType.Tab_Num; ++i)
        {
            if (null != m_TabButton[i] && null != m_TabButton[i].gameObject)
            {
                if (nExceptIndex != i)
                {
                    m_TabButton[i].gameObject.SetActive(bVisual);
                }
                else
                {
                    m_TabButton[i].gameObject.SetActive(true);
                }
            }
        }
        // Repositioning the grid closes the gaps left by hidden buttons.
        m_ShoppingMallGrid.Reposition();
    }

    public void OnShopTabShow(string tabname)
    {
        if (tabname == "tabSystemShop")
        {
            // When the system shop is opened with shop ID 2, every other tab is hidden; any other
            // shop restores all tabs.
            if (SystemShopWindow.GetCurShopID() == 2)
            {
                SetOtherTabVisualable((int)ShoppingMallTabType.Tab_SystemShop, false);
            }
            else
            {
                SetOtherTabVisualable(-1, true);
            } 
        }
        else
        {
            SetOtherTabVisualable(-1, true);
        }
        
        m_ShoppingMallTabController.ChangeTab(tabname);
    }

    public static void OpenStallByItemID(int nItemID)
    {
        // Item IDs of zero or less are ignored; tab index 1 is Tab_Stall.
        if (nItemID > 0)
        {
            StallWindowBuy.m_OpenForItemID = nItemID;
            OpenShoppingMall(1, FromType.NONE);
        }
    }

    public static void OpenStallSearchByItemID(int nItemID)
    {
        if (nItemID > 0)
        {
            StallWindowBuy.m_OpenSearchForItemID = nItemID;
            OpenShoppingMall(1, FromType.NONE);
        }
    }

    /// <summary>
    /// The default 0 is FromType.NONE. m_fromType is stored before ShowUI so that Close later sees
    /// it.
    /// </summary>
    public static void OpenShoppingMall(int nTabID, FromType fromType = 0)
    {
        m_fromType = fromType;
        UIManager.ShowUI(UIInfo.ShoppingMall, OnShoppingMallShow, nTabID);
    }

    public static void OnShoppingMallShow(bool bSuccess, object param)
    {
        if (!bSuccess) return;

        int stabIndex = -1;

        // param is the tab index given to ShowUI, parsed from its string form; e.g. 3 gives
        // "tabLimit". An index outside 0–5 leaves stabname empty, and the Length check below then
        // skips the switch.
        if (int.TryParse(param.ToString(), out stabIndex))
        {
            string stabname = string.Empty;
            if (stabIndex == (int)ShoppingMallTabType.Tab_ShangCheng)
            {
                stabname = "tabShangCheng";
            }
            else if (stabIndex == (int)ShoppingMallTabType.Tab_Stall)
            {
                stabname = "tabStall";
            }
            else if (stabIndex == (int)ShoppingMallTabType.Tab_Limit)
            {
                stabname = "tabLimit";
            }
            else if (stabIndex == (int)ShoppingMallTabType.Tab_SystemShop)
            {
                stabname = "tabSystemShop";//铜钱商店
            }
            else if (stabIndex == (int)ShoppingMallTabType.Tab_Exchange)
            {
                stabname = "tabExchange";//骨币商店
            }
            else if (stabIndex == (int)ShoppingMallTabType.Tab_Charge)
            {
                stabname = "tabCharge";
            }

            // Uses Unity's object-to-bool test, so a missing or destroyed instance skips the tab
            // change.
            if (Instance() && stabname.Length > 0)
            {
                Instance().OnShopTabShow(stabname);
            }
        }
    }

    public static void ShowSystemShop(int nShopID, int nSelectImteID = -1)
    {
        // Shop IDs of zero or less are ignored. The shop data is stored before showing, so
        // OnShopTabShow's GetCurShopID check sees the new ID.
        if (nShopID <= 0) return;
        SystemShopWindow.SetCurShopData(nShopID, nSelectImteID);
        UIManager.ShowUI(UIInfo.ShoppingMall, OnShoppingMallShow, (int)ShoppingMallTabType.Tab_SystemShop);
    }

    public static void ShowShangCheng(FromType fromtype = 0)
    {
        // Each ShowShangCheng overload opens tab 0 (Tab_ShangCheng) after presetting defaults in
        // YuanBaoShopWindow.
        OpenShoppingMall(0, fromtype);
    }

    public static void ShowShangCheng(YuanBaoShopWindow.GoodsTab deftab, FromType fromtype = 0)
    {
        YuanBaoShopWindow.SetDefaultTab(deftab);
        OpenShoppingMall(0, fromtype);
    }

    public static void ShowShangCheng(int nBuyItemId, FromType fromtype = 0)
    {
        // An unknown item ID returns without opening anything. Otherwise the item's name becomes
        // the search words and its first goods ID is preselected.
        Tab_CommonItem pCommonItem = TableManager.GetCommonItemByID(nBuyItemId, 0);
        if (pCommonItem == null)
            {
                return;
            }

        YuanBaoShopWindow.SetDefaultSearchWords(pCommonItem.Name);
        YuanBaoShopWindow.SetDefaultGoodsId(YuanBaoShopTool.FindFirstGoodsIdByItemId(nBuyItemId));
        OpenShoppingMall(0, fromtype);
    }

    public static void ShowShangCheng(string szSearchWords, FromType fromtype = 0)
    {
        YuanBaoShopWindow.SetDefaultSearchWords(szSearchWords);
        OpenShoppingMall(0, fromtype);
    }

    public static void ShowLimitShop()
    {
        OpenShoppingMall((int)ShoppingMallTabType.Tab_Limit, FromType.NONE);
    }

    /// <summary>
    /// Each red dot mirrors a data-layer flag. These run on every enable and after the matching tab
    /// is selected.
    /// </summary>
    public void UpdateYuanBaoShopRed()
    {
        m_YuanBaoShopRed.SetActive(GameManager.PlayerDataPool.IsShowYuanBaoShopTimeFlag());
    }

    public void UpdateRechareRed()
    {
        m_RechargeRed.SetActive(RechargeData.IsNeedShowRechargeTipToday());
    }

    public void UpdateLimitShopRed()
    {
        m_LimitShopRed.SetActive(GameManager.PlayerDataPool.IsShowLimitShopRed());
    }

    /// <summary>
    /// Values are the indices used by OpenShoppingMall, OnShoppingMallShow and m_TabButton; Tab_Num
    /// is the tab count and matches the array size of 6.
    /// </summary>
    public enum ShoppingMallTabType
    {
        Tab_ShangCheng = 0,//商城
        Tab_Stall = 1,//摊位
        Tab_Charge = 2,//充值
        Tab_Limit = 3,//限时活动
        Tab_SystemShop = 4,//铜钱商店
        Tab_Exchange = 5,//骨币
        Tab_Num = 6,
    }

    /// <summary>
    /// Pages other windows open the mall on; buying yuanbao is the recharge tab.
    /// </summary>
    public enum Page
    {
        YUANBAO = (int)ShoppingMallTabType.Tab_Charge,
    }

    /// <summary>
    /// Order fixes the integer values; Close passes Skill (2) and Talent (3) to SkillRootLogic as
    /// ints.
    /// </summary>
    public enum FromType
    {
        NONE,
        Charge,
        Skill,
        Talent,
        SoulBody,
        SoulBodyGuiJie,
    }

    public static ShoppingMallController Instance()
    {
        return m_Instance;
    }

    public static void ShowExchange(int nExcType)
    {
        // Only exchange types 1 through 7 are accepted; anything else returns without opening the
        // mall.
        if (nExcType <= 0 || nExcType >= 8) return;
        TokensExchangeWindow.SetCurExcType(nExcType);
        UIManager.ShowUI(UIInfo.ShoppingMall, OnShoppingMallShow, (int)ShoppingMallTabType.Tab_Exchange);
    }

    /// <summary>
    /// Runs after Close reopens the talisman element window; the panel is filled only if its logic
    /// instance exists.
    /// </summary>
    private void OnJingJinOpened(bool bSuccess, object param)
    {
        if (TalismanFVElementsLogic.Instance() != null)
        {
            int id = (int)param;
            TalismanFVElementsLogic.Instance().InitPanelInfo(id);
        }
    }
}
