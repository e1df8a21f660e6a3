/*
 * Drives the tabbed recharge window: it decides which tabs are visible, keeps their red dots
 * current, and chooses the tab to open. OnEnable registers the instance and hooks the tab-change
 * callback. It then calls ShowWindow, which shows or hides each tab from game config, player data
 * and rebate config, repositions the grid, refreshes dots and selects the first visible tab. Next
 * it requests rebate info and rank data, and finally applies any pending NextShowTab. Because that
 * request runs last, a pending tab overrides the default selection. Tab names are parsed to set
 * the static RebateWindow flags that say which rebate view a tab stands for.
 */
using UnityEngine;

public class ChargeController : MonoBehaviour {

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null while the window is
    /// hidden and callers must check for that.
    /// </summary>
    private static ChargeController m_Instance;

    public TabButton m_DayCardTabButton;
    public TabButton m_ZhaoCaiJinBaoButton;
    public TabButton m_ChengZhangJiJinButton;
    public TabButton m_ChengZhangJiJin_FeiButton;
    public TabButton m_FirstChargeButton;
    public TabButton m_RechargeScoreShopButton;
    public GameObject m_DayCardRedDot;
    public GameObject m_ZhaoCaiJinBaoRedDot;
    public GameObject m_ChengZhangJiJinRedDot;
    public GameObject m_ChengZhangJiJin_FeiRedDot;
    public GameObject m_FirstChargeRedDot;
    public GameObject m_RechargeScoreShopRedDot;
    public UIGrid m_TabGrid;
    public TabController m_TabController;
    public GameObject m_RechargeRebateStepDay;
    public GameObject m_RechargeRebateStep;
    public GameObject m_RechargeRebateRankDay;
    public GameObject m_RechargeRebateRank;
    public GameObject m_ConsumeRebateStepDay;
    public GameObject m_ConsumeRebateStep;
    public GameObject m_ConsumeRebateRankDay;
    public GameObject m_ConsumeRebateRank;
    public GameObject m_RechargeRebateStepDayDot;
    public GameObject m_RechargeRebateStepDot;
    public GameObject m_ConsumeRebateStepDayDot;
    public GameObject m_ConsumeRebateStepDot;

    public TabButton m_PersonalRebateButton;
    public GameObject m_PersonalRebatePot;


    public static ChargeController Instance()
    {
        return m_Instance;
    }

    // 要切换到哪个TAB
    public static string NextShowTab = string.Empty;

    void OnEnable()
    {
        m_Instance = this;

        m_TabController.delTabWillChange = OnTabWillChanged;

        // The four rebate step dots start hidden and are recomputed by UpdateRebateDot within
        // ShowWindow.
        m_RechargeRebateStepDayDot.SetActive(false);
        m_RechargeRebateStepDot.SetActive(false);
        m_ConsumeRebateStepDayDot.SetActive(false);
        m_ConsumeRebateStepDot.SetActive(false);

        ShowWindow();

        RebateData.AskForRebateInfo(-1);
        RebateData.AskForRebateRank(19, 0);
        RebateData.AskForRebateRank(20, 0);
        RebateData.AskForRebateRank(21, 0);
        RebateData.AskForRebateRank(22, 0);

        
        // Runs after ShowWindow has already picked the first visible tab, so a requested tab
        // replaces that default.
        CheckNextShowTab();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public bool OnTabWillChanged(TabButton tab)
    {
        // The name prefix picks recharge or consume rebate. The suffix sets the other two flags:
        // 01 and 03 are everyday, 02 and 04 are not; 01 and 02 are step, 03 and 04 are not. For
        // example, "XiaoFeiFanLi-03" sets IsForConsume true, IsForEveryday true and IsForStep
        // false. Names that match none of these leave the flags as they were, and the method
        // always returns true.
        if (tab.name.StartsWith("ChongZhiFanLi"))
        {
            RebateWindow.IsForConsume = false;
        }
        else if (tab.name.StartsWith("XiaoFeiFanLi"))
        {
            RebateWindow.IsForConsume = true;
        }
        if (tab.name.EndsWith("FanLi-01") || tab.name.EndsWith("FanLi-03"))
        {
            RebateWindow.IsForEveryday = true;
        }
        else if (tab.name.EndsWith("FanLi-02") || tab.name.EndsWith("FanLi-04"))
        {
            RebateWindow.IsForEveryday = false;
        }
        if (tab.name.EndsWith("FanLi-01") || tab.name.EndsWith("FanLi-02"))
        {
            RebateWindow.IsForStep = true;
        }
        else if (tab.name.EndsWith("FanLi-03") || tab.name.EndsWith("FanLi-04"))
        {
            RebateWindow.IsForStep = false;
        }
        return true;
    }

    void CheckNextShowTab()
    {
        if (NextShowTab.Length > 0)
        {
            m_TabController.ChangeTab(NextShowTab);
            NextShowTab = string.Empty;
        }
    }

	public void ShowWindow(bool bChange = true)
    {
        // Set whenever a tab is hidden or a rebate or personal-rebate tab is shown, so the grid is
        // repositioned only when the layout may have changed.
        bool bIsPosition = false;
        if (m_DayCardTabButton != null)
		{
            // The day-card check stops at the first config flag that is off. If day cards are off,
            // the tab is hidden. Otherwise the award flag that matches the first version not
            // opened (plain award, Award2 or Award3) decides. A collected award hides the tab and
            // marks ClickDayCard.
            if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenDayCard)
            {
                m_DayCardTabButton.gameObject.SetActive(false);
                bIsPosition = true;
            }
            else if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenDayCard2)
            {
                if (GameManager.PlayerDataPool.GetDayCardAward)
                {
                    m_DayCardTabButton.gameObject.SetActive(false);
                    GameManager.PlayerDataPool.ClickDayCard = true;
                    bIsPosition = true;
                }
                else
                {
                    m_DayCardTabButton.gameObject.SetActive(true);
                }
            }
            else if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenDayCard3)
            {
                if (GameManager.PlayerDataPool.GetDayCard2Award)
                {
                    m_DayCardTabButton.gameObject.SetActive(false);
                    GameManager.PlayerDataPool.ClickDayCard = true;
                    bIsPosition = true;
                }
                else
                {
                    m_DayCardTabButton.gameObject.SetActive(true);
                }
            }
            else
            {
                if (GameManager.PlayerDataPool.GetDayCard3Award)
                {
                    m_DayCardTabButton.gameObject.SetActive(false);
                    GameManager.PlayerDataPool.ClickDayCard = true;
                    bIsPosition = true;
                }
                else
                {
                    m_DayCardTabButton.gameObject.SetActive(true);
                }
            }
        }

        if (m_PersonalRebateButton != null)
        {
            bool bOpen = PersonalRebate.IsOpen();
            m_PersonalRebateButton.gameObject.SetActive(bOpen);
            if (bOpen)
            {
                bIsPosition = true;
            }
        }

        if (m_FirstChargeButton != null)
        {
            // First charge is hidden when it is turned off in config or its award has already been
            // collected.
            if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenFirstCharge || GameManager.PlayerDataPool.GetFirstChargeAward)
            {
                m_FirstChargeButton.gameObject.SetActive(false);
                bIsPosition = true;
            }
            else
            {
                m_FirstChargeButton.gameObject.SetActive(true);
            }
        }

        if (m_ZhaoCaiJinBaoButton != null)
        {
            // Shown if either the monthly or the permanent accrual option is open.
            if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPAMonthAccrual &&
                !Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPAForeverAccrual)
            {
                m_ZhaoCaiJinBaoButton.gameObject.SetActive(false);
            }
            else
            {
                m_ZhaoCaiJinBaoButton.gameObject.SetActive(true);
            } 
        }

        if (m_RechargeRebateStep != null)
        {
            // Each rebate panel is shown only while its own config is valid; recharge and consume
            // each have step, daily step, rank and daily rank variants.
            bool bValid = RebateData.RebateRechargeStepConfig.IsValid();
            m_RechargeRebateStep.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
        }
        if (m_RechargeRebateStepDay != null)
        {
            bool bValid = RebateData.RebateRechargeStepDayConfig.IsValid();
            m_RechargeRebateStepDay.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
        }
        if (m_RechargeRebateRank != null)
        {
            bool bValid = RebateData.RebateRechargeRankConfig.IsValid();
            m_RechargeRebateRank.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
        }
        if (m_RechargeRebateRankDay != null)
        {
            bool bValid = RebateData.RebateRechargeRankDayConfig.IsValid();
            m_RechargeRebateRankDay.SetActive(bValid);
            if (bValid)
                bIsPosition = true;

        }
        if (m_ConsumeRebateStep != null)
        {
            bool bValid = RebateData.RebateConsumeStepConfig.IsValid();
            m_ConsumeRebateStep.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
            
        }
        if (m_ConsumeRebateStepDay != null)
        {
            bool bValid = RebateData.RebateConsumeStepDayConfig.IsValid();
            m_ConsumeRebateStepDay.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
        }
        if (m_ConsumeRebateRank != null)
        {
            bool bValid = RebateData.RebateConsumeRankConfig.IsValid();
            m_ConsumeRebateRank.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
        }
        if (m_ConsumeRebateRankDay != null)
        {
            bool bValid = RebateData.RebateConsumeRankDayConfig.IsValid();
            m_ConsumeRebateRankDay.SetActive(bValid);
            if (bValid)
                bIsPosition = true;
        }

        if (m_ChengZhangJiJinButton != null)
        {
            bool bReached = false;
            if (GameManager.PlayerDataPool == null)
            {

            }
            else if (GameManager.PlayerDataPool.mPayActData != null)
            {
                // The growth-fund tab hides once growUpAlreadyLevel reaches 150. With no player
                // data or no pay data, this reached condition stays false.
                if (GameManager.PlayerDataPool.mPayActData.growUpAlreadyLevel >= 150)
                {
                    bReached = true;
                }
            }
            if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPAGrowUp || bReached)
            {
                m_ChengZhangJiJinButton.gameObject.SetActive(false);
            }
            else
            {
                m_ChengZhangJiJinButton.gameObject.SetActive(true);
            }  
        }

        if (m_ChengZhangJiJin_FeiButton != null)
        {
            bool bReached = false;
            if (GameManager.PlayerDataPool == null)
            {

            }
            else if (GameManager.PlayerDataPool.mPayActData != null)
            {
                if (GameManager.PlayerDataPool.mPayActData.samsaraGrowUp_AlreadyLevel >= 251)
                {
                    bReached = true;
                }
            }
            // Hidden if either config flag is off, if the main player exists and is below level
            // 145, or if samsaraGrowUp_AlreadyLevel has reached 251. Example: a level 140 player
            // never sees it. With no main player, the level test is skipped.
            if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp ||
                !Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp_Show ||
                (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < 145) || bReached)
            {
                m_ChengZhangJiJin_FeiButton.gameObject.SetActive(false);
            }
            else
            {
                m_ChengZhangJiJin_FeiButton.gameObject.SetActive(true);
            }
        }

        if (m_RechargeScoreShopButton != null)
        {
            m_RechargeScoreShopButton.gameObject.SetActive(GameManager.PlayerDataPool.IsShowRechargeScoreShop());
        }

        // Reposition closes the gaps that hidden tabs leave in the grid before the dots and the
        // selection are updated.
        if (bIsPosition)
            m_TabGrid.Reposition();
		
        UpdateRedDot();
        UpdateZhaoCaiJinBaoRedDot();
        UpdateChengZhangJiJinRedDot();
        UpdateChengZhangJiJin_FeiRedDot();
        UpdateRebateDot();
        UpdateRechargeScoreShopRedDot();

        if (bChange)
        {
            // Picks the first active TabButton among the grid's children in their order.
            // OnTabWillChanged runs first so the RebateWindow flags already match that tab before
            // ChangeTab opens it.
            TabController tabController = m_TabGrid.GetComponent<TabController>();
            if (tabController != null)
            {
                TabButton[] tabButtonList = m_TabGrid.GetComponentsInChildren<TabButton>();
                for (int i = 0; i < tabButtonList.Length; i++)
                {
                    if (tabButtonList[i] == null)
                        continue;
                    if (tabButtonList[i].gameObject == null)
                        continue;
                    if (!tabButtonList[i].gameObject.activeSelf)
                        continue;

                    OnTabWillChanged(tabButtonList[i]);
                    tabController.ChangeTab(tabButtonList[i].gameObject.name);
                    break;
                }
            }
        }
	}

	public void OnClickCloseBt()
	{
		UIManager.CloseUI (UIInfo.Charge);
	}
	
	void UpdateRedDot()
	{
        // The day-card and first-charge dots show while their IsNeedClickToday check is true. The
        // personal rebate dot follows the same IsOpen test that shows its tab.
        if (DayCard.IsNeedClickToday())
            m_DayCardRedDot.SetActive(true);
        else
            m_DayCardRedDot.SetActive(false);

		if(FirstCharge.IsNeedClickToday())
			m_FirstChargeRedDot.SetActive(true);
		else
			m_FirstChargeRedDot.SetActive(false);

        m_PersonalRebatePot.SetActive(PersonalRebate.IsOpen());
    }

    public void UpdateZhaoCaiJinBaoRedDot()
    {
		m_ZhaoCaiJinBaoRedDot.SetActive (ZhaoCaiJinBao.IsNeedClickToday ());
	}

    public void UpdateChengZhangJiJinRedDot()
    {
        m_ChengZhangJiJinRedDot.SetActive(ChengZhangJiJin.IsNeedClickToday());
    }

    public void UpdateChengZhangJiJin_FeiRedDot()
    {
        m_ChengZhangJiJin_FeiRedDot.SetActive(ChengZhangJiJin_Fei.IsNeedClickToday());
    }

    public void UpdateRechargeScoreShopRedDot()
    {
        // Unity's object-to-bool test skips this when the dot object is not assigned or has been
        // destroyed.
        if (m_RechargeScoreShopRedDot)
        {
            m_RechargeScoreShopRedDot.SetActive(GameManager.PlayerDataPool.IsShowRechargeScoreShopRed());
        }
    }

	public void ChargeClick()
	{
		ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.Charge);
	}

	/// <summary>
	/// The first argument picks consume (true) or recharge (false), and the second picks the daily
	/// (true) or non-daily variant. Each dot shows when its step rebate is being shown for the
	/// first time or has a finished step bonus not yet taken.
	/// </summary>
	public void UpdateRebateDot()
	{
        bool bIsStepFirstShow = RebateData.IsStepFirstShow(true, false);
        bool bIsStepFinishedButNotTake = RebateData.IsHaveStepBonusAvaliable(true, false);
		m_ConsumeRebateStepDot.SetActive(bIsStepFirstShow||bIsStepFinishedButNotTake);

        bIsStepFirstShow = RebateData.IsStepFirstShow(true, true);
        bIsStepFinishedButNotTake = RebateData.IsHaveStepBonusAvaliable(true, true);
        m_ConsumeRebateStepDayDot.SetActive(bIsStepFirstShow || bIsStepFinishedButNotTake);

        bIsStepFirstShow = RebateData.IsStepFirstShow(false, false);
        bIsStepFinishedButNotTake = RebateData.IsHaveStepBonusAvaliable(false, false);
        m_RechargeRebateStepDot.SetActive(bIsStepFirstShow || bIsStepFinishedButNotTake);

        bIsStepFirstShow = RebateData.IsStepFirstShow(false, true);
        bIsStepFinishedButNotTake = RebateData.IsHaveStepBonusAvaliable(false, true);
        m_RechargeRebateStepDayDot.SetActive(bIsStepFirstShow || bIsStepFinishedButNotTake);
	}
}
