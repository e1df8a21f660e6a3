/*
 * Runs the treasure window, which has two tabs. One lists the current treasures and the other
 * lists the player's own treasures. Each tab recycles a fixed pool of item widgets from
 * TreasureData lists and reopens the shared TreasureMenu for the last selected entry. The
 * selection is kept in the static m_LastGuid and m_LastTurn. TreasureMenu.OnShow sets them, while
 * OnCancel, tab switches and OnEnable clear them, so a refresh keeps its place in the list. While
 * the window is enabled it listens to TreasureData update delegates and rebuilds only the visible
 * tab. It also holds the static checks that decide whether the feature and its red dot appear at
 * all.
 */
using System;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;
using Games.Item;

public class TreasureController : MonoBehaviour
{
    public enum TreasureTab
    {
        BackTab_Treasure = 0,           //开始选中的宝物分页
        BackTab_MyTreasure = 1,         //开始选中的我的宝物分页
    };

    private static TreasureController m_Instance;
    /// <summary>
    /// Tab that OnEnable opens; OnDisable sets it back to the first tab for the next opening.
    /// </summary>
    private static TreasureTab m_DefaultTab = TreasureTab.BackTab_Treasure;

    /// <summary>
    /// Selection key for the open buy menu; ulong.MaxValue and -1 mean nothing is selected. Both
    /// the guid and the turn must match an entry before it counts as reselected.
    /// </summary>
    public static ulong m_LastGuid = ulong.MaxValue;
    public static int m_LastTurn = -1;

    public TabController m_TabController;
    public GameObject m_TreasureObj;                    // 宝物界面.
    public GameObject m_MyTreasureObj;                  // 我的界面.
    public GameObject m_Skip;                           // 不再提示

    public TreasureMenu m_Menu;

    public TreasureItem[] m_TreasureItems;
    public UIScrollView m_TreasureScrollView;

    public OwnTreasureItem[] m_OwnTreasureItems;
    public UIScrollView m_MyTreasureScrollView;

    public GameObject m_TreasureDot;                    // 宝物红点
    public GameObject m_MyTreasureDot;                  // 我的红点

    public UIPanel m_DescPanel;
    /// <summary>
    /// Static, so the description panel's visibility outlives this component and is reapplied on
    /// tab change and on data refresh.
    /// </summary>
    private static bool m_sbIsShowDescPanel = false;

    public static TreasureController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;

        if (null != m_TabController)
        {
            // Tab clicks are routed to OnTabChanged, which switches between the two views.
            m_TabController.delTabChanged = this.OnTabChanged;
        }
    }

    public static bool bIsShowDescPanel
    {
        get { return m_sbIsShowDescPanel; }
        set { m_sbIsShowDescPanel = value; }
    }

    void OnEnable()
    {
        m_Instance = this;

        // Clears any selection from a previous opening so the buy menu is not reopened for a stale
        // entry.
        m_LastGuid = ulong.MaxValue;
        m_LastTurn = -1;

        // Added here and removed in OnDisable; keeping the pair means reopening the window never
        // stacks duplicate handlers.
        TreasureData.delUpdateTreasure += UpdateTreasureWin;
        TreasureData.delUpdateMyTreasure += UpdateMyTreasureWin;

        UpdateTreasureResultSkip();
        ChangeBackTab(m_DefaultTab);
    }

    void OnDisable()
    {
        TreasureData.delUpdateTreasure -= UpdateTreasureWin;
        TreasureData.delUpdateMyTreasure -= UpdateMyTreasureWin;

        m_Instance = null;

        m_DefaultTab = TreasureTab.BackTab_Treasure;
    }

    private void ChangeBackTab(TreasureTab Tab)
    {
        if (m_TabController == null)
            return;

        // The strings are the names of the tab objects, and OnTabChanged compares against the same
        // names.
        switch (Tab)
        {
            case TreasureTab.BackTab_Treasure:
                m_TabController.ChangeTab("duobao");
                break;
            case TreasureTab.BackTab_MyTreasure:
                m_TabController.ChangeTab("wode");
                break;
        }
    }

    private void OnTabChanged(TabButton curButton)
    {
        if (m_TabController == null || m_TabController.GetHighlightTab() == null)
        {
            return;
        }
        
        // Applied before the null check below, so the panel state follows the flag even if the
        // highlighted object is missing.
        m_DescPanel.gameObject.SetActive(bIsShowDescPanel);

        GameObject highlightTab = m_TabController.GetHighlightTab().gameObject;
        if (null == highlightTab)
        {
            return;
        }

        // The other view is hidden first; both Enable calls reset the selection, so whichever runs
        // last decides the final state.
        if (highlightTab.name == "duobao")
        {
            EnableMyTreasureUI(false);
            EnableTreasureUI(true);
        }
        else if (highlightTab.name == "wode")
        {
            EnableTreasureUI(false);
            EnableMyTreasureUI(true);
        }
    }

    // 更新红点显示.
    public void UpdateRedDot()
    {
        if (m_TreasureDot)
        {
            // The dots mirror stored preference flags, which EnableTreasureUI and
            // EnableMyTreasureUI clear when their tab is opened.
            m_TreasureDot.SetActive(PlayerPreferenceData.TreasureTip);
        }

        if (m_MyTreasureDot)
        {
            m_MyTreasureDot.SetActive(PlayerPreferenceData.MyTreasureTip);
        }
    }

    public void UpdateTreasureResultSkip()
    {
        if (m_Skip)
        {
            // The skip object is visible only while the common flag is set.
            m_Skip.SetActive(PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_TREASURE_RESULT_SKIP));
        }
    }

    public void SetTresureResultSkip()
    {
        CG_SET_TREASURE_RESULT_IS_SEND_PAK pak = new CG_SET_TREASURE_RESULT_IS_SEND_PAK();
        // Sends the opposite of the current flag, 0 when it is set and 1 when it is not. The
        // server is asked to toggle it, and the local flag is not changed here.
        pak.data.isskip = PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_TREASURE_RESULT_SKIP) ? (byte)0 : (byte)1;
        pak.SendPacket();
    }

    #region 宝物信息界面
    // 显示、隐藏.
    private void EnableTreasureUI(bool bShow)
    {
        // Clearing the selection before InitTreasureWin means no item matches, so
        // ClickTreasureItem receives null and the menu stays closed after a tab switch.
        m_LastGuid = ulong.MaxValue;
        m_LastTurn = -1;

        if (bShow)
        {
            if(m_Menu)
            {
                // Closing the menu also clears the shared selection, for the same reason.
                m_Menu.OnCancel();                  // 关闭购买菜单.
            }

            // 红点提示取消.
            if (PlayerPreferenceData.TreasureTip)
            {
                // Opening the tab consumes its tip; the root window is told so its own dot can
                // update too.
                PlayerPreferenceData.TreasureTip = false;
                if (FuLiRootController.Instance() != null)
                    FuLiRootController.Instance().UpdateRedDot();
            }

            UpdateRedDot();

            InitTreasureWin();
        }

        if (m_TreasureObj)
        {
            m_TreasureObj.SetActive(bShow);
        }
    }

    // 初始化、刷新宝物信息界面.
    private void InitTreasureWin(bool bRetPosition = true)
    {
        // Hide every pooled widget, refill from the current list, then scroll to the selected
        // entry if one is still present.
        CleanUpTreasureItem(bRetPosition);
        InitTreasureItem();
        MoverelaiveTreasureItem();
    }

    private void CleanUpTreasureItem(bool bRetPosition)
    {
        // Only a fresh opening snaps back to the top; a data refresh passes false and keeps the
        // scroll where the player left it.
        if (m_TreasureScrollView && bRetPosition)
        {
            m_TreasureScrollView.ResetPosition();
        }

        for (int i = 0; i < m_TreasureItems.Length; ++i)
        {
            if (m_TreasureItems[i] != null && m_TreasureItems[i].gameObject != null)
            {
                m_TreasureItems[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Finds the list position whose guid and turn both match the remembered selection; returns -1
    /// when none does.
    /// </summary>
    private int GetCurSelTreasureItemIndex()
    {
        for(int i = 0; i < TreasureData.TreasureList.Count; ++i)
        {
            if (TreasureData.TreasureList[i].guid == m_LastGuid)
            {
                if (TreasureData.TreasureList[i].turn == m_LastTurn)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    private void MoverelaiveTreasureItem()
    {
        if (null == m_TreasureScrollView)
        {
            return;
        }

        int index = GetCurSelTreasureItemIndex();
        // An entry past the widget pool was never shown, so there is nothing to scroll to.
        if (index < 0 || index >= m_TreasureItems.Length)
        {
            return;
        }

        m_TreasureScrollView.ResetPosition();
        Vector3 vIndex = new Vector3();
        // Integer division puts two entries per step of 175. Index 5 gives (5 / 2) * 175 = 350,
        // the same offset as index 4.
        vIndex.y = (index / 2) * 175;
        m_TreasureScrollView.MoveRelative(vIndex);
    }

    // 初始化宝物物品列表.
    private void InitTreasureItem()
    {
        TreasureItem item = null;
        for (int i = 0; i < TreasureData.TreasureList.Count; ++i)
        {
            // Entries beyond the pool size are not displayed.
            if (i >= m_TreasureItems.Length)
            {
                break;
            }

            if (m_TreasureItems[i] == null || m_TreasureItems[i].gameObject == null)
            {
                // Missing slots are skipped, but later entries still fill their own slots, so the
                // indexes stay aligned with the list.
                continue;
            }

            m_TreasureItems[i].SetData(TreasureData.TreasureList[i]);
            m_TreasureItems[i].gameObject.SetActive(true);
            if (TreasureData.TreasureList[i].guid == m_LastGuid)
            {
                if (TreasureData.TreasureList[i].turn == m_LastTurn)
                {
                    item = m_TreasureItems[i];
                }
            }
        }

        // Reopens the buy menu with the refreshed data of the remembered entry. If it is sold out,
        // not in status 0 or gone, the call does nothing.
        ClickTreasureItem(item);
    }

    // 收到刷新宝物数据通知时刷新界面.
    public void UpdateTreasureWin()
    {
        if (m_TreasureObj == null)
        {
            return;
        }

        // Updates arriving while this tab is hidden are ignored; the tab rebuilds itself when it
        // is next shown.
        if (!m_TreasureObj.activeSelf)
        {
            return;
        }

        m_DescPanel.gameObject.SetActive(bIsShowDescPanel);
        // false keeps the current scroll position during a live refresh.
        InitTreasureWin(false);
    }
    #endregion

    #region 我的宝物界面
    // 显示、隐藏.
    private void EnableMyTreasureUI(bool bShow)
    {
        // Same reset as the treasure tab: switching tabs never reopens the menu for an old
        // selection.
        m_LastGuid = ulong.MaxValue;
        m_LastTurn = -1;

        if (bShow)
        {
            if (m_Menu)
            {
                m_Menu.OnCancel();                  // 关闭购买菜单.
            }

            // 红点提示取消.
            if (PlayerPreferenceData.MyTreasureTip)
            {
                // Opening this tab consumes the my-treasure tip and refreshes the root window's
                // dot.
                PlayerPreferenceData.MyTreasureTip = false;
                if (FuLiRootController.Instance() != null)
                    FuLiRootController.Instance().UpdateRedDot();
            }

            UpdateRedDot();

            InitMyTreasureWin();
        }

        if (m_MyTreasureObj)
        {
            m_MyTreasureObj.SetActive(bShow);
        }
    }

    // 收到刷新我的宝物数据通知时刷新界面.
    public void UpdateMyTreasureWin()
    {
        if (m_MyTreasureObj == null)
        {
            return;
        }

        if (!m_MyTreasureObj.activeSelf)
        {
            return;
        }

        InitMyTreasureWin(false);
    }

    // 初始化、刷新我的宝物信息界面.
    private void InitMyTreasureWin(bool bRetPosition = true)
    {
        // Same three steps as the treasure tab, using the own-treasure pool and list.
        CleanUpMyTreasureItem(bRetPosition);
        InitMyTreasureItem();
        MoverelaiveMyTreasureItem();
    }

    private void CleanUpMyTreasureItem(bool bRetPosition)
    {
        if (m_MyTreasureScrollView && bRetPosition)
        {
            m_MyTreasureScrollView.ResetPosition();
        }

        for (int i = 0; i < m_OwnTreasureItems.Length; ++i)
        {
            if (m_OwnTreasureItems[i] != null && m_OwnTreasureItems[i].gameObject != null)
            {
                m_OwnTreasureItems[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same guid-and-turn match as GetCurSelTreasureItemIndex, applied to the player's own list.
    /// </summary>
    private int GetCurSelOwnTreasureItemIndex()
    {
        for (int i = 0; i < TreasureData.MyTreasureList.Count; ++i)
        {
            if (TreasureData.MyTreasureList[i].guid == m_LastGuid)
            {
                if (TreasureData.MyTreasureList[i].turn == m_LastTurn)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    private void MoverelaiveMyTreasureItem()
    {
        if (null == m_MyTreasureScrollView)
        {
            return;
        }

        int index = GetCurSelOwnTreasureItemIndex();
        if (index < 0 || index >= m_OwnTreasureItems.Length)
        {
            return;
        }

        m_MyTreasureScrollView.ResetPosition();
        Vector3 vIndex = new Vector3();
        // One entry per step of 140. Index 3 scrolls by 420.
        vIndex.y = index * 140;
        m_MyTreasureScrollView.MoveRelative(vIndex);
    
    }
    // 初始化我的宝物物品列表.
    private void InitMyTreasureItem()
    {
        OwnTreasureItem item = null;
        for (int i = 0; i < TreasureData.MyTreasureList.Count; ++i)
        {
            if (i >= m_OwnTreasureItems.Length)
            {
                break;
            }

            if (m_OwnTreasureItems[i] == null || m_OwnTreasureItems[i].gameObject == null)
            {
                continue;
            }

            m_OwnTreasureItems[i].SetData(TreasureData.MyTreasureList[i]);
            m_OwnTreasureItems[i].gameObject.SetActive(true);

            if (TreasureData.MyTreasureList[i].guid == m_LastGuid)
            {
                if (TreasureData.MyTreasureList[i].turn == m_LastTurn)
                {
                    item = m_OwnTreasureItems[i];
                }
            }
        }

        // As in InitTreasureItem, passing null after a reset leaves the menu closed.
        ClickOwnTreasureItem(item);
    }

    #endregion

    #region 购买菜单
    // 点击宝物item显示购买菜单.
    public void ClickTreasureItem(TreasureItem item)
    {
        // Null arrives from the Init methods when nothing is selected.
        if (item == null)
        {
            return;
        }

        if (m_Menu)
        {
            if (item.Data.IsValid())
            {
                if (item.Data.remainTimes > 0)
                {
                    // The menu opens only for valid data with purchases left and status 0; any
                    // other status leaves the click without effect.
                    if(item.Data.status == 0)
                    {
                        // The menu reads these fields in OnShow and OnOK, so they must be filled
                        // before OnShow is called.
                        m_Menu.guid = item.Data.guid;
                        m_Menu.itemId = item.Data.itemId;
                        m_Menu.moneyType = item.Data.moneyType;
                        m_Menu.moneyCount = item.Data.moneyCount;
                        m_Menu.turn = item.Data.turn;
                        m_Menu.remainTimes = item.Data.remainTimes;
                        m_Menu.OnShow();
                    }
                }
            }
        }
    }

    // 点击宝物OwnItem显示购买菜单.
    public void ClickOwnTreasureItem(OwnTreasureItem item)
    {
        if (item == null)
        {
            return;
        }

        if (m_Menu)
        {
            if (item.Data.IsValid())
            {
                if (item.Data.remainTimes > 0)
                {
                    if (item.Data.status == 0)
                    {
                        m_Menu.guid = item.Data.guid;
                        m_Menu.itemId = item.Data.itemId;
                        m_Menu.moneyType = item.Data.moneyType;
                        m_Menu.moneyCount = item.Data.moneyCount;
                        m_Menu.turn = item.Data.turn;
                        m_Menu.remainTimes = item.Data.remainTimes;
                        m_Menu.OnShow();
                    }
                }
            }
        }
    }
    #endregion

    public static bool IsShowTreasure()
    {
        // Four gates: level at least 50, the config switch, positive start and end values, and
        // server time strictly between the start and the end. The exact start or end moment
        // returns false.
        if (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < 50)
            return false;

        if (!GlobeVar._GameConfig.m_bOpenTreasure)
            return false;

        if (GlobeVar._GameConfig.m_TreasureStartTime <= 0 || GlobeVar._GameConfig.m_TreasureEndTime <= 0)
            return false;

        DateTime serverDateTime = Utils.GetServerDateTime();
        DateTime startDate = Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_TreasureStartTime);
        DateTime endDate = Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_TreasureEndTime);
        
        if (serverDateTime <= startDate || serverDateTime >= endDate)
            return false;

        return true;
    }

    public static bool IsShowTreasureRedDot()
    {
        // The red dot needs the feature to be visible and at least one of the two tips pending.
        if (!IsShowTreasure())
            return false;

        if (PlayerPreferenceData.TreasureTip)
            return true;

        if (PlayerPreferenceData.MyTreasureTip)
            return true;

        return false;
    }

    public static void OnLevelChange()
    {
        // Refreshes the welfare red dot after a level change, once the level rule in
        // IsShowTreasure is met.
        if (IsShowTreasure() && FunctionButtonController.Instance() != null)
        {
            FunctionButtonController.Instance().UpdateFuLiRedDot();
        }
    }

    public void OnHelpClick()
    {
        Utils.HelpTips(StrDictionary.GetDicByID(7936), StrDictionary.GetDicByID(7935));
    }
}
