/*
 * Drives the welfare (FuLi) window: it decides which activity tabs are visible, which tab buttons
 * show a red dot, and which tab opens first. Both parallel arrays are indexed by TabIndex.
 * OnEnable sends the treasure-open packet, then runs ShowTab, then UpdateRedDot, then
 * SelecFirstVisualTab; the selection step reads the activeSelf state the first two have just set.
 * The static pending tab name and s_ShopTab let callers choose a tab before the window exists. The
 * static instance is set in Awake and cleared in OnDestroy, so Instance() is null while the window
 * is not loaded.
 */
using UnityEngine;



using Games.GlobeDefine;
using Games.LogicObj;


public class FuLiRootController : MonoBehaviour
{
    /// <summary>
    /// Selects tabs by the GameObject name of a tab entry; every ChangeTab call in this class
    /// passes m_TabObject[i].name, so those names must match what the controller expects.
    /// </summary>
    public TabController m_tabBtnController;

    /// <summary>
    /// Tab button objects, one slot per TabIndex value, sized by Count. Slot order must follow the
    /// enum, because every lookup casts a TabIndex to int. Empty slots are skipped by the null
    /// checks in ShowTab.
    /// </summary>
    public GameObject[] m_TabObject = new GameObject[(int)TabIndex.Count];
    /// <summary>
    /// Red-dot objects for the same slots as m_TabObject, so index i in both arrays refers to the
    /// same activity.
    /// </summary>
    public GameObject[] m_TabRedDot = new GameObject[(int)TabIndex.Count];

    /// <summary>
    /// The numeric values are array indices, so adding an entry before Count shifts every later
    /// slot and grows both arrays.
    /// </summary>
    public enum TabIndex
    {
        SevenDays = 0,             //每日登陆
        OldAccount,                 //老玩家回归
        BindPhone,               //绑定手机
        DailyDraw,               //天降洪福
        CDKey,                    //CDKEY领取
        LevelReward,        //等級禮包
        MonthSign,           //月卡
        OnlineAward,        //在线奖励显示
        XiCongTianJiang, //喜从天降
        JiXingGaoZhao,     //吉星高照
        SNSShare,            //玩家分享
        SNSFashion,       //关注抽奖
        DAILYSIGN,             //每日签到
        PULLBACK,             //召回
        SOARINGPREHEAT,         // 腾飞预热
        TREASURE,             //淘藏
        ITEMCOMPENSATE,    // 物品补偿
        ZHENLINGDUIDUIPENG,  //真灵兑兑碰
        CHUOCHUOLE,  //卓卓乐
        JUSTICEOEEVIL, //正邪对决
        MONEYTREE,     //摇钱树
        Count,
    }

    /// <summary>
    /// Holds the most recently awakened instance; it is returned by Instance() and used by
    /// OpenTreasureTab.
    /// </summary>
    private static FuLiRootController m_Instance;

    /// <summary>
    /// Minimum player level for the DailyDraw tab. OnLevelChange also compares against it to decide
    /// when to rebuild the tabs.
    /// </summary>
    private const int DailyDrawLevelLimit = 11;

    /// <summary>
    /// A one-shot tab name that takes priority over red-dot selection. It is cleared as soon as
    /// SelecFirstVisualTab uses it.
    /// </summary>
    private static string m_firstSelectTab = string.Empty;

    /// <summary>
    /// Tab to open after OpenUIWithTab shows the window. Count, the default, means no tab is
    /// requested.
    /// </summary>
    public static TabIndex s_ShopTab = TabIndex.Count;

    private void Awake()
    {
        m_Instance = this;
    }

    public static FuLiRootController Instance()
    {
        return m_Instance;
    }  

    private void OnDestroy()
    {
        m_Instance = null;
    }
    /// <summary>
    /// Refuses to close while a daily draw is in progress: it shows notice 3649 and leaves the UI
    /// open.
    /// </summary>
    public void Close()
    {
        if(null != DailyDrawWindow.Instance()&& DailyDrawWindow.Instance().Drawing)
        {
            Utils.CentreNotice(3649);
            return;
        }
        UIManager.CloseUI(UIInfo.FuLiRoot);
    }

    /// <summary>
    /// Only stores the name. It takes effect on the next SelecFirstVisualTab call, normally the
    /// next OnEnable, so call it before the window is shown.
    /// </summary>
    public static void ShowFirstSelectTab(string tabName)
    {
        m_firstSelectTab = tabName;
    }

    /// <summary>
    /// Clears the cached treasure lists before telling the server the panel is open (isopen = 1),
    /// so only data arriving after this point fills them.
    /// </summary>
    void OnEnable()
    {       
        TreasureData.TreasureList.Clear();
        TreasureData.MyTreasureList.Clear();

        TreasureController.bIsShowDescPanel = false;

        CG_SET_TREASURE_IS_UPDATE_PAK pak = new CG_SET_TREASURE_IS_UPDATE_PAK();
        pak.data.isopen = 1;
        pak.SendPacket();

        // Visibility must be set before red dots and selection, because SelecFirstVisualTab picks
        // tabs by activeSelf.
        ShowTab();
        UpdateRedDot();

        SelecFirstVisualTab();
    }

    /// <summary>
    /// Mirrors OnEnable: drops the cached treasure data and sends isopen = 0 so the server knows
    /// the panel is closed.
    /// </summary>
    void OnDisable()
    {
        TreasureData.TreasureList.Clear();
        TreasureData.MyTreasureList.Clear();

        CG_SET_TREASURE_IS_UPDATE_PAK pak = new CG_SET_TREASURE_IS_UPDATE_PAK();
        pak.data.isopen = 0;
        pak.SendPacket();
    }

    /// <summary>
    /// Sets each tab's active state from config flags, player level, channel name, server time or
    /// activity controllers. Slots with no object assigned are skipped. A condition that needs the
    /// main player leaves the tab untouched when there is no main player.
    /// </summary>
    void ShowTab()
    {
        if (null != m_TabObject[(int)TabIndex.OnlineAward])
        {
            // 开心豆幸

            m_TabObject[(int)TabIndex.OnlineAward].SetActive(GameManager.PlayerDataPool.OnLineAwardData.ShowKxjfWin);
        }
        if (null != m_TabObject[(int)TabIndex.JiXingGaoZhao])
        {
            // 吉星高照
            m_TabObject[(int)TabIndex.JiXingGaoZhao].SetActive(GameManager.PlayerDataPool.OnLineAwardData.ShowJxgzWin);
        }
        if (null != m_TabObject[(int)TabIndex.SevenDays])
        {
            // 推广福利
            m_TabObject[(int)TabIndex.SevenDays].SetActive(GameManager.PlayerDataPool.OnLineAwardData.ShowTgcfWin);
        }
        if (null != m_TabObject[(int)TabIndex.XiCongTianJiang])
        {
            // 喜从天降
            m_TabObject[(int)TabIndex.XiCongTianJiang].SetActive(GameManager.PlayerDataPool.OnLineAwardData.ShowXctjWin);
        }        
        if (null != m_TabObject[(int)TabIndex.OldAccount])
        {
            m_TabObject[(int)TabIndex.OldAccount].SetActive((GameManager.PlayerDataPool.IsVaildOldAccount && GlobeVar._GameConfig.m_bOpenOldAccountPacket));
        }
        if (null != m_TabObject[(int)TabIndex.CDKey])
        {
            m_TabObject[(int)TabIndex.CDKey].SetActive((GlobeVar._GameConfig.m_bOpenCDKEY));
        }
        if (null != m_TabObject[(int)TabIndex.BindPhone])
        {

            // Bind-phone shows only when all hold: a main player exists, level is at least 30, the
            // config flag is on, and the channel is one of the four listed names. Any other
            // channel keeps it hidden.
            bool isOpen = false;
            if (ObjManager.MainPlayer != null)
            {
                if (ObjManager.MainPlayer.Level >= 30 && GlobeVar._GameConfig.m_bOpenBindPhone)
                {
                    if (PlatformHelper.GetChannelName() == "AppStore" || PlatformHelper.GetChannelName() == "laohu" || PlatformHelper.GetChannelName() == "AppFC" || PlatformHelper.GetChannelName() == "Test")
                    {
                        isOpen = true;
                    }
                }
            }
            m_TabObject[(int)TabIndex.BindPhone].SetActive(isOpen);
        }
        if (null != m_TabObject[(int)TabIndex.LevelReward])
        {
            // 等級禮包
            Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
            if (null != mainPlayer)
            {
                // Shows from level 10 upward. With no main player the tab keeps its previous
                // state.
                m_TabObject[(int)TabIndex.LevelReward].SetActive(mainPlayer.Level >= 10 ? true : false);
            }
        }
        if (null != m_TabObject[(int)TabIndex.MonthSign])
        {
            m_TabObject[(int)TabIndex.MonthSign].SetActive(GlobeVar._GameConfig.m_bOpenMonthCardSign);
        }
        //每日签到                      
        if (null != m_TabObject[(int)TabIndex.DAILYSIGN])
        {
            m_TabObject[(int)TabIndex.DAILYSIGN].SetActive(GlobeVar._GameConfig.m_bOpenCycleDailySign);
        }
        if (null != m_TabObject[(int)TabIndex.DailyDraw])
        {
            Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
            if (null != mainPlayer)
            {
                // Level gate first, then the config flag can only turn it off. Example: level 12
                // with m_bDailyDrawOpen false gives false.
                bool isOpen = mainPlayer.Level >= DailyDrawLevelLimit;
                if (!GlobeVar._GameConfig.m_bDailyDrawOpen)
                {
                    isOpen = false;
                }
                m_TabObject[(int)TabIndex.DailyDraw].gameObject.SetActive(isOpen);
            }
        }
        if (null != m_TabObject[(int)TabIndex.SNSShare])
        {
            // Share is only offered on the listed channels or overseas builds, and even there the
            // config flag decides.
            if (PlatformHelper.GetChannelName() == "AppStore" || PlatformHelper.GetChannelName() == "laohu" || PlatformHelper.GetChannelName() == "AppFC" || PlatformHelper.GetChannelName() == "Test"||GlobeVar.IsOverseasType())
            {
                m_TabObject[(int)TabIndex.SNSShare].SetActive(GlobeVar._GameConfig.m_bOpenSNSShare);
            }
            else
            {
                m_TabObject[(int)TabIndex.SNSShare].SetActive(false);
            }
        }
        if (null != m_TabObject[(int)TabIndex.SNSFashion])
        {
            if (PlatformHelper.GetChannelName() == "AppStore" || PlatformHelper.GetChannelName() == "laohu" || PlatformHelper.GetChannelName() == "AppFC" || PlatformHelper.GetChannelName() == "Test"|| GlobeVar.IsOverseasType())
            {
                // Both ends of the time window are inclusive: the tab shows when start <= server
                // time <= end and the feature flag is on.
                m_TabObject[(int)TabIndex.SNSFashion].SetActive(GlobeVar._GameConfig.m_bOpenSNSFashion
                && Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nSNSFashionStartTime) <= Utils.GetServerDateTime()
                && Utils.GetServerDateTime() <= Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nSNSFashionEndTime));
            }
            else
            {
                m_TabObject[(int)TabIndex.SNSFashion].SetActive(false);
            }
        }
        if (null != m_TabObject[(int)TabIndex.PULLBACK])
        {
            m_TabObject[(int)TabIndex.PULLBACK].SetActive(PullBackController.IsShowPullBack());
        }   
        
        // This slot alone also checks the array length, so a shorter inspector-assigned array
        // skips it instead of indexing past the end.
        if((int)TabIndex.SOARINGPREHEAT < m_TabObject.Length && null != m_TabObject[(int)TabIndex.SOARINGPREHEAT])
        {
            m_TabObject[(int)TabIndex.SOARINGPREHEAT].SetActive(GlobeVar._GameConfig.m_IsopenSoarPreheat);
		}

        if (null != m_TabObject[(int)TabIndex.TREASURE])
        {
            m_TabObject[(int)TabIndex.TREASURE].SetActive(TreasureController.IsShowTreasure());
        }
        if (null != m_TabObject[(int)TabIndex.ITEMCOMPENSATE])
        {
            bool tempIsOpen = false;
            // Needs a main player, the feature flag, and level at least m_ItemCompensateOpenLevel.
            if (ObjManager.MainPlayer!=null
                && GlobeVar._GameConfig.m_bOpenItemCompensate 
                && ObjManager.MainPlayer.Level>=GlobeVar._GameConfig.m_ItemCompensateOpenLevel)
            {
                tempIsOpen = true;
            }
            m_TabObject[(int)TabIndex.ITEMCOMPENSATE].SetActive(tempIsOpen);
        }
        
        if (null != m_TabObject[(int)TabIndex.ZHENLINGDUIDUIPENG])
        {
            m_TabObject[(int)TabIndex.ZHENLINGDUIDUIPENG].SetActive(SpiritsPairedActivityController.IsShowSpiritsPairedActivity());
        }
        if (null != m_TabObject[(int)TabIndex.CHUOCHUOLE])
        {
            // This tab's red dot is set here from a common flag rather than in UpdateRedDot: the
            // flag being set hides the dot.
            if(PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_CHESSBOARD_RED_HIDE))
            {
                m_TabRedDot[(int)TabIndex.CHUOCHUOLE].SetActive(false);
            }
            else
            {
                m_TabRedDot[(int)TabIndex.CHUOCHUOLE].SetActive(true);
            }
            //根据进入时客户端时间跟服务器时间差获取服务器客户端时间，在通过统一服务器时间函数获得平台服务器时间
            m_TabObject[(int)TabIndex.CHUOCHUOLE].SetActive(
                GlobeVar._GameConfig.m_bIsOpenChessBoard && Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nChessBoardStartTime) <= Utils.GetServerDateTime() && Utils.GetServerDateTime() <= Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nChessBoardEndTime)
                && ObjManager.MainPlayer&&!(ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_nChessBoardOpenLevel));
        }        
        if (null != m_TabObject[(int)TabIndex.JUSTICEOEEVIL])
        {
            m_TabObject[(int)TabIndex.JUSTICEOEEVIL].SetActive(GameManager.PlayerDataPool.JusticeOrEvilInfo.IsShowJusticeOrEvilActivity());
        }
        if (null != m_TabObject[(int)TabIndex.MONEYTREE])
        {
            m_TabObject[(int)TabIndex.MONEYTREE].SetActive(GameManager.PlayerDataPool.MoneyTreeInfo.IsShowMoneyTreeActivity());
        }
        // Tabs were turned on and off above, so the grid is told to lay out its children again and
        // close the gaps.
        if (m_tabBtnController)
        {
            UIGrid comp = m_tabBtnController.GetComponent<UIGrid>();
            if (comp != null)
            {
                comp.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// 根据活动开启选择默认打开的Tab
    /// </summary>
    public void SelecFirstVisualTab()
    {
        // An explicit request from ShowFirstSelectTab wins and is consumed, so a later reopen
        // falls back to the automatic choice.
        if (!string.IsNullOrEmpty(m_firstSelectTab))
        {
            m_tabBtnController.ChangeTab(m_firstSelectTab);
            m_firstSelectTab = string.Empty;
            return;
        }

        string firstActiveTab = string.Empty;
        // Walks both arrays up to the shorter length. The first active tab that has a red dot and
        // a TabButton is selected. If none qualifies, the first active tab found is used. Example:
        // tab 0 active without a dot and tab 3 active with a dot selects tab 3. With no dots
        // anywhere, tab 0 is selected.
        for (int i = 0; i < m_TabObject.Length && i < m_TabRedDot.Length; i++)
        {
            if (m_TabObject[i].activeSelf)
            {
                //记录第一个活动的Tab
                if (string.IsNullOrEmpty(firstActiveTab))
                {
                    firstActiveTab = m_TabObject[i].name;
                }

                //活动开启，且有红点提示
                if (m_TabRedDot[i].activeSelf && m_TabObject[i].GetComponent<TabButton>() != null)
                {
                    m_tabBtnController.ChangeTab(m_TabObject[i].name);
                    break;
                }
            }

            //如果没有检测到活动且显示的Tab 就选择得到的第一个
            if (i == m_TabObject.Length - 1 || i == m_TabRedDot.Length - 1)
            {
                if (!string.IsNullOrEmpty(firstActiveTab))
                {
                    m_tabBtnController.ChangeTab(firstActiveTab);
                }
            }
        }
    }

    /// <summary>
    /// Each call refreshes one activity's dot in its own slot, except UpdateDailyDrawRedDot, which
    /// hands the work to DailyDrawWindow. Calling this again after data changes refreshes all dots
    /// at once.
    /// </summary>
    public void UpdateRedDot()
    {
        UpdateKxjfRedDot();                  //可心豆幸轉盤紅點提示
        UpdateJxgzRedDot();                  //集星高照轉盤紅點提示
        UpdateTgjfRedDot();                     //推广福利红点显示
        UpdateXctjRedDot();                   //喜从天降红点显示
        UpdateMonthCardRedPoint();           //月卡活动红点
        UpdateDailySignRedPoint();           //签到活动红点
        UpdateOldAccountRedDot();            //老玩家回归红点
        UpdateBindPhoneRedDot();             //绑定手机红点
        UpdateDailyDrawRedDot();            //天降洪福红点
        UpdateSNSShareRed();                 //分享SNS
        UpdateLevelRewardDot();             //等級禮包
        UpdateSNSFashionRed();               //新时尚商店红点
        UpdateCDKeyRed();                  //cd key红点
        UpdatePullBackRedDot();              //玩家召回红点
        UpdateSoarpreheatRedDot();          //腾飞预热活动
        UpdateTreasureRedDot();             //淘藏活动
        UpdateItemCompensateRedDot();      //物品补偿红点
        UpdataSpiritsPairedActivityRedDot();  //真令兑兑碰活动
        UpdataJusticeOrEvilActivityRedDot(); //正邪对决活动
        UpdataMoneyTreeActivityRedDot(); //摇钱树活动
    }

    private void UpdateCDKeyRed()
    {
        if (null != m_TabRedDot[(int)TabIndex.CDKey])
        {
            m_TabRedDot[(int)TabIndex.CDKey].SetActive(GameManager.PlayerDataPool.ShowCDKEYPoint);
        }
    }

    /// <summary>
    /// Dot shows while the happy-bean wheel has a reward that can be claimed.
    /// </summary>
    public void UpdateKxjfRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.OnlineAward])
        {
            // 开心豆幸

            m_TabRedDot[(int)TabIndex.OnlineAward].SetActive(GameManager.PlayerDataPool.OnLineAwardData.HaveKxjfAwardCanGet());
        }
    }

    public void UpdateJxgzRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.JiXingGaoZhao])
        {
            // 吉星高照

            m_TabRedDot[(int)TabIndex.JiXingGaoZhao].SetActive(GameManager.PlayerDataPool.OnLineAwardData.HaveJxgzAwardCanGet());
        }
    }

    public void UpdateTgjfRedDot()
    {
        // SevenDays shares the OnLineAwardData source with the promotion-welfare dot check.
        if (null != m_TabRedDot[(int)TabIndex.SevenDays])
        {
            m_TabRedDot[(int)TabIndex.SevenDays].SetActive(GameManager.PlayerDataPool.OnLineAwardData.IsShowTgcfRedDot());
        }
    }

    public void UpdateXctjRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.XiCongTianJiang])
        {
            m_TabRedDot[(int)TabIndex.XiCongTianJiang].SetActive(GameManager.PlayerDataPool.OnLineAwardData.IsShowXctjRedDot());
        }
    }

    public void UpdateMonthCardRedPoint()
    {
        if (null != m_TabRedDot[(int)TabIndex.MonthSign])
        {
            m_TabRedDot[(int)TabIndex.MonthSign].SetActive(GameManager.PlayerDataPool.MonthCardInfo.IsHaveNewSignCanDraw());
        }
    }

    public void UpdateDailySignRedPoint()
    {
        if (null != m_TabRedDot[(int)TabIndex.DAILYSIGN])
        {
            m_TabRedDot[(int)TabIndex.DAILYSIGN].SetActive(GameManager.PlayerDataPool.DailySignInfo.IsHaveNewSignCanDraw());
        }
    }

    public void UpdateOldAccountRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.OldAccount])
        {
            // Same config flag as the tab's visibility, so the dot cannot show while the
            // old-account packet feature is off.
            m_TabRedDot[(int)TabIndex.OldAccount].SetActive((GameManager.PlayerDataPool.IsHaveOldAccountBonus && GlobeVar._GameConfig.m_bOpenOldAccountPacket));
        }
    }

    /// <summary>
    /// Only when BindPhoneLogic.bShowRedDot is set. The dot then shows if any one holds: the phone
    /// is not bound, the bind bonus is not collected, or the reviewed series count is below the
    /// config value.
    /// </summary>
    public void UpdateBindPhoneRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.BindPhone])
        {
            bool isOpen = false;
            if (BindPhoneLogic.bShowRedDot)
            {
                if (!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISBINDPHONE))
                {
                    isOpen = true;
                }
                if (!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_ISHAVEBINDPHONEBONUS))
                {
                    isOpen = true;
                }
                if (PlayerCommonData.GetCommonData(COMMONDATA.CD_REVIEWBINDPHONESERIES) < GlobeVar._GameConfig.ReviewBindPhoneSerise)
                {
                    isOpen = true;
                }
            }

            m_TabRedDot[(int)TabIndex.BindPhone].SetActive(isOpen);
        }
    }
    /// <summary>
    /// DailyDrawWindow sets this dot itself through its static method; nothing here touches
    /// m_TabRedDot for DailyDraw.
    /// </summary>
    public void UpdateDailyDrawRedDot()
    {
        DailyDrawWindow.UpdateFreeTimeRedDot();
    }
    public void UpdateLevelRewardDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.LevelReward])
        {
            m_TabRedDot[(int)TabIndex.LevelReward].SetActive(LevelRewardController.IsShowDot());
        }
    }

    public void UpdateItemCompensateRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.ITEMCOMPENSATE])
        {
            m_TabRedDot[(int)TabIndex.ITEMCOMPENSATE].SetActive(ItemCompensateData.IsTipItem());
        }      
    }

    /// <summary>
    /// Rebuilds tab visibility only when the level equals DailyDrawLevelLimit exactly. A change
    /// that skips it, such as 10 to 12, does not trigger a refresh here.
    /// </summary>
    public void OnLevelChange()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
        {
            return;
        }
        int level = mainPlayer.Level;
        if (level == DailyDrawLevelLimit)
        {
            ShowTab();
        }
    }
    /// <summary>
    /// Shows when the share code has not been sent, the player meets SNSCODE_REQLEVEL_SHARE, and it
    /// is the first login for this feature.
    /// </summary>
    public void UpdateSNSShareRed()
    {
        if (null != m_TabRedDot[(int)TabIndex.SNSShare])
        {
            m_TabRedDot[(int)TabIndex.SNSShare].SetActive(
                (!GameManager.PlayerDataPool.IsSNSCodeSender_Share) &&
                ObjManager.MainPlayer != null &&
                ObjManager.MainPlayer.Level >= GlobeVar.SNSCODE_REQLEVEL_SHARE &&
                GameManager.PlayerDataPool.FirstLogin_SNSShare);
        }
    }
    public void UpdateSNSFashionRed()
    {
        if (null != m_TabRedDot[(int)TabIndex.SNSFashion])
        {
            // Requires the first-login flag. It then shows if the code was not sent, or if the
            // backpack holds at least 12 of item 25012 (written as not less than 12).
            m_TabRedDot[(int)TabIndex.SNSFashion].SetActive(GameManager.PlayerDataPool.FirstLogin_SNSFashion &&
                (!GameManager.PlayerDataPool.IsSNSCodeSender_Fashion || !(GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(25012) < 12)));
        }
    }

    public void UpdatePullBackRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.PULLBACK])
        {
            m_TabRedDot[(int)TabIndex.PULLBACK].SetActive(PullBackController.IsShowPullBackRedDot());
        }
    }

    /// <summary>
    /// Checks in three stages. With the feature off the dot is hidden. An unread flag forces the
    /// dot on. Otherwise the dot follows whether new preheat rewards are available. A missing
    /// preheat data object hides it.
    /// </summary>
    public void UpdateSoarpreheatRedDot()
    {
        if(!GlobeVar._GameConfig.m_IsopenSoarPreheat)
        {
            if(null != m_TabRedDot[(int)TabIndex.SOARINGPREHEAT])
            {
                m_TabRedDot[(int)TabIndex.SOARINGPREHEAT].SetActive(false);
			}
            return;
		}

        if (!PlayerCommonData.GetCommondFlag(COMMONFLAG.CF_SOARINGPREHEAT_RED_READ))
        {
            if (null != m_TabRedDot[(int)TabIndex.SOARINGPREHEAT])
            {
                m_TabRedDot[(int)TabIndex.SOARINGPREHEAT].SetActive(true);
            }
            return;
        }

        // The length check keeps this slot safe on a short array, as in ShowTab.
        if ((int)TabIndex.SOARINGPREHEAT < m_TabRedDot.Length && null != m_TabRedDot[(int)TabIndex.SOARINGPREHEAT])
        {
            if(GlobeVar._GameConfig.m_IsopenSoarPreheat && GameManager.PlayerDataPool.PlayerSoaringPreheatData != null)
            {
                if (GameManager.PlayerDataPool.PlayerSoaringPreheatData.IsThereIsNewRewardToGet())
                {
                    m_TabRedDot[(int)TabIndex.SOARINGPREHEAT].SetActive(true);
                }
                else
                {
                    m_TabRedDot[(int)TabIndex.SOARINGPREHEAT].SetActive(false);
                }
            }
            else
            {
                m_TabRedDot[(int)TabIndex.SOARINGPREHEAT].SetActive(false);
            }
            
		}
	}

    public void UpdataSpiritsPairedActivityRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.ZHENLINGDUIDUIPENG])
        {
            m_TabRedDot[(int)TabIndex.ZHENLINGDUIDUIPENG].SetActive(SpiritsPairedActivityController.IsShowTreasureRedDot());
        }
    }

    public void UpdateTreasureRedDot()
    {
        if(null != m_TabRedDot[(int)TabIndex.TREASURE])
        {
            m_TabRedDot[(int)TabIndex.TREASURE].SetActive(TreasureController.IsShowTreasureRedDot());
        }
    }

    public void UpdataJusticeOrEvilActivityRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.JUSTICEOEEVIL])
        {
            m_TabRedDot[(int)TabIndex.JUSTICEOEEVIL].SetActive(GameManager.PlayerDataPool.JusticeOrEvilInfo.IsShowJusticeOrEvilRedDot());
        }
    }

    public void UpdataMoneyTreeActivityRedDot()
    {
        if (null != m_TabRedDot[(int)TabIndex.MONEYTREE])
        {
            m_TabRedDot[(int)TabIndex.MONEYTREE].SetActive(GameManager.PlayerDataPool.MoneyTreeInfo.IsShowMoneyTreeActivityRedDot());
        }
    }

    /// <summary>
    /// Opens the window and registers OpenTreasureTab as the callback. Set s_ShopTab before calling
    /// to choose the tab.
    /// </summary>
    public static void OpenUIWithTab()
    {
        UIManager.ShowUI(UIInfo.FuLiRoot, OpenTreasureTab, null);
    }

    /// <summary>
    /// Ignores bSuccess and param. A tab opens only when s_ShopTab lies strictly between 0 and
    /// Count, so SevenDays (0) and Count never trigger a switch. s_ShopTab is not reset here.
    /// </summary>
    public static void OpenTreasureTab(bool bSuccess, object param)
    {
        if (null != Instance() && s_ShopTab < TabIndex.Count && s_ShopTab > 0)
            Instance().m_tabBtnController.ChangeTab(Instance().m_TabObject[(int)s_ShopTab].name);
    }
}
