/*
 * Runs the equipment refine panel, from picking a refinable item to showing the server's result.
 * On first enable, InitInfo lists refinable items from the equip pack and then the backpack, and
 * selects the first one. Selecting an item refreshes the refine tool, bless item, coin cost,
 * combat preview and lucky display. A press runs CheckRefineLevel, RefineCheck, BindConfirm and
 * RefineProgress in that order, and RefineItemStart sends the refine packet. Any confirmation box
 * on the way stops the chain until its callback clears a one-shot flag. RefineResultRet and
 * FixedUpdate delay the effects and notice, and during auto refine the countdown end calls
 * AutoRefineStat again.
 */
using System.Collections.Generic;
using Games.Item;
using Games.GlobeDefine;
using UnityEngine;

/// <summary>
/// 装备强化逻辑处理
/// </summary>
public class EquipRefine : MonoBehaviour
{
    /// <summary>
    /// Used twice: as the progress duration for each auto-refine round, and as the short-press
    /// threshold in OnReleaseRefine for the click-at-once path.
    /// </summary>
    private const float mAutoRefineProgressTime = 0.3f;                 //进度条时间
    private const float mMsgShowTime = 0.3f;                            //信息显示时间

    /// <summary>
    /// Only shown in the notice when the VIP check in AutoRefineClick fails; the check itself is
    /// done by VipHelper.
    /// </summary>
    private const int mAutoRefineVipLevel = 3;

    public UIGrid m_LeftGrid;
    public UIScrollView m_LeftPanel;
    public GameObject m_RefineItem;
    /// <summary>
    /// RefineItem components built by InitEquipList, in the same order as m_EquipList; searched by
    /// Guid in SetCurSelectEquip and UpdateItemInfo.
    /// </summary>
    private List<RefineItem> m_RefineItemObjects = new List<RefineItem>();
    /// <summary>
    /// Refinable items gathered by GetEquipList, equip-pack entries first, then backpack entries.
    /// </summary>
    private List<EquipIntensityController.EquipPlayItem> m_EquipList = new List<EquipIntensityController.EquipPlayItem>();
    /// <summary>
    /// Currently selected left-list entry. Most methods check it, its CurItem and CurItem.mItem for
    /// null before use, since it stays null when no refinable item exists.
    /// </summary>
    private RefineItem mSelectedEquip = null;
    public KnapsackItem m_SelectEquip;
    public KnapsackItem m_CurTool;
    /// <summary>
    /// Count of refine tools available for the selected equipment under the current bind toggle;
    /// UpToolSelect writes it and RefineCheck reads it.
    /// </summary>
    private int mCurToolCount = 0;
    /// <summary>
    /// Guid of the refine tool to send in the refine packet; ulong.MaxValue means none was found.
    /// </summary>
    private ulong mCurToolGuid = 0;
    public KnapsackItem m_CurBless;
    /// <summary>
    /// Bless item that will be sent with the refine, if the bless toggle is on and mIsBlessInvalid
    /// is false.
    /// </summary>
    private Item mSelectedBless = null;
    public GameObject m_ToolBind;
    public GameObject m_BlessUse;
    public UILabel m_CoinCost;
    public UILabel m_CoinOwn;
    public GameObject m_PopChooseList;
    public UIGrid m_ChooseList;
    public UILabel m_ToolName;
    public UILabel m_ToolExplain;
    public GameObject m_KnapsackItem;
    /// <summary>
    /// Maps backpack guid to the popup list entry built by InitBlessList, so selection frames can
    /// be toggled by guid.
    /// </summary>
    private Dictionary<ulong, KnapsackItem> m_KnapsackBlessList = new Dictionary<ulong, KnapsackItem>();
    public UILabel m_BlessExplain;
    public UILabel m_CurToolName;
    public UILabel m_BlessName;
    public UIScrollView m_Panel;
    public UISprite m_AddSprite;
    public GameObject m_RefineTips;
    public UILabel m_EquipName;
    public UILabel m_EquipDescLabel;
    public UILabel[] m_MainAttrLabel;
    public GameObject[] m_MainAttrShow;
    public UILabel[] m_AssistAttrLabel;
    public UIGrid m_RefineTipGrid;
    public UILabel m_DefEquipList;
    public UILabel m_DefChooseList;
    public UISprite m_RefineButtonDown;
    public GameObject m_ReffineEffect;
    public GameObject m_EffectSuc;
    public GameObject m_EffectFail;
    public RefineProgress m_Progress;

    public GameObject m_ButtonEffect;
    public AutoRefineSet m_AutoRefineSet;
    public UILabel m_AutoRefineButton;
    public GameObject m_ClickAtOnce;
    public UILabel m_RefineScore;
    public UILabel m_BeforeCombat;
    public GameObject m_BeforeDesc;
    public UILabel m_AfterCombat;
    public GameObject m_AfterDesc;
    public GameObject m_RefineLuckyObj;
    public UISprite m_LuckyProgress;
    public UILabel m_LuckyVale;
    public UISprite m_LuckyToolQuality;
    public GameObject m_LuckyDescObj;
    public UILabel m_LuckyDesc;
    public MoonBoxUse m_MoonBoxObj;
    public GameObject m_QiLingObj;
    public UISprite[] m_AwardQuality;
    public UISprite[] m_AwardIcon;
    public GameObject[] m_AwardFlash;
    public UILabel[] m_AwardDesc;
    public UISlider m_AwardQiLingProgress;
    public UILabel m_AwardQiLingVal;


    /// <summary>
    /// Notice text prepared by RefineResultRet and shown by FixedUpdate once mDelayNoticeTime runs
    /// out; cleared after showing.
    /// </summary>
    private string mDicNotice = string.Empty;
    
    /// <summary>
    /// Countdown for the result notice, decremented by 0.1 on each FixedUpdate call rather than by
    /// elapsed time.
    /// </summary>
    private float mDelayNoticeTime = 0f;                    //提示用的等待时间
    /// <summary>
    /// One-shot flag for the bound-item confirmation in BindConfirm; OpBindOk clears it, and
    /// choosing another equipment or re-initialising sets it back.
    /// </summary>
    private bool mIsCheckBind = true;
    /// <summary>
    /// One-shot flag for the high-level confirmation in RefineCheck; a manual result in
    /// RefineResultRet sets it again, so manual refines prompt every time.
    /// </summary>
    private bool mIsHighMsg = true;
    /// <summary>
    /// One-shot flag for the bless-invalid notice in RefineCheck; OpShowBlessEffectMsgOk clears it.
    /// </summary>
    private bool mIsBlessEffectMsg = true;
    /// <summary>
    /// Time.time of the last sent refine packet; OnPressRefine refuses a new press within one
    /// second of it.
    /// </summary>
    private float mLastRefineTime = 0f;                     
    /// <summary>
    /// Time.time when the manual progress started; OnReleaseRefine compares against it to detect a
    /// short press.
    /// </summary>
    private float mPressTime = 0f;
    /// <summary>
    /// Countdown before the secondary result sound and scene effect play; 0.5 after success and 0.3
    /// after failure, decremented by 0.1 per FixedUpdate call.
    /// </summary>
    private float mEffectPlayDiffTime = 0f;                 //播发音效和表现时间差 
    private bool mCurResult = false;                        //当前结果

    /// <summary>
    /// Item data id that OnClickBuy opens the shop on; set from the missing refine tool, the
    /// clicked bless item, or the tool tip popup.
    /// </summary>
    private int mShoppintToolId = -1;                       //需要跳转的购买道具ID

    /// <summary>
    /// While true, most click handlers refuse to act through IsInAutoRefine(true), and the refine
    /// chain runs without user presses.
    /// </summary>
    private bool mIsInAutoRefine = false;                   //是否自动强化中
    /// <summary>
    /// Set by UpBlessToolShow when the selected bless no longer applies to the current level; an
    /// invalid bless is greyed out and not sent in the packet.
    /// </summary>
    private bool mIsBlessInvalid = false;                   //祝福物是否无效
    /// <summary>
    /// Makes OnEnable run full initialisation only once per component lifetime; later enables only
    /// reset the scroll position.
    /// </summary>
    private bool mIsInit = false;
    /// <summary>
    /// When true, lacking silver leads to the gold exchange prompt in RefineCheck; cleared by
    /// OkGoldUse or by auto refine, and set again after each manual send and on stop.
    /// </summary>
    private bool mIsG2SFlag = true;                         //金币兑换提示
    /// <summary>
    /// Lets the first auto-refine round skip the minimum-level stop in CheckRefineLevel;
    /// StopAutoRefine sets it back to true.
    /// </summary>
    private bool mIsFirstAuto = true;

    /// <summary>
    /// Last level value reported by RefineResultRet; BuildRefineData subtracts it from the item's
    /// refine level when sending a failure.
    /// </summary>
    private int m_nDelLevel = 0;
    private LiveShowHostLogic m_LiveShowHostWnd = null;

    /// <summary>
    /// 打开直播主持终结的Window
    /// </summary>
    public void OpenLiveShowHostWnd()
    {
        // The window is created lazily: the first call asks UIManager to load it with this object
        // as parent, and OnLoadLiveShowHostFinished stores the component.
        if (null == m_LiveShowHostWnd)
        {
            UIManager.LoadItem(UIInfo.LiveShowAnchor, OnLoadLiveShowHostFinished, gameObject);
        }
        else
        {
            m_LiveShowHostWnd.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 关闭直播主持终结的Window
    /// </summary>
    public void CloseLiveShowHostWnd()
    {
        if (null != m_LiveShowHostWnd)
        {
            m_LiveShowHostWnd.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Load callback for the live show window; param is the parent GameObject passed to
    /// UIManager.LoadItem, and m_LiveShowHostWnd stays null if either argument or the component is
    /// missing.
    /// </summary>
    private void OnLoadLiveShowHostFinished(GameObject resObj, object param)
    {
        if (null == resObj || param == null)
        {
            return;
        }

        GameObject paretParam = param as GameObject;
        if (null == paretParam)
        {
            return;
        }

        GameObject itemObj = AssetManager.InstantiateObjToParent(resObj, paretParam.transform, null);
        if (null != itemObj)
        {
            m_LiveShowHostWnd = itemObj.GetComponent<LiveShowHostLogic>();
        }
    }

    /// <summary>
    /// Refreshes the live show window only while it exists and is active in the hierarchy.
    /// </summary>
    public void UpdateLiveShowHostInfo()
    {
        if (null != m_LiveShowHostWnd && m_LiveShowHostWnd.gameObject.activeInHierarchy)
        {
            m_LiveShowHostWnd.UpdateData();
        }
    }


    /// <summary>
    /// 创建强化相关的当前界面数据
    /// </summary>
    /// <param name="action">当前操作的界面消息值</param>
    public void BuildRefineData(LIVESHOW_REFINE_ACTION action = LIVESHOW_REFINE_ACTION.INVALID)
    {
        // Packets are only built for the host of a public live show room; every other player
        // returns here with nothing sent.
        if (null == GameManager.PlayerDataPool.m_LiveShowRoomInfo)
        {
            return;
        }

        if (!GameManager.PlayerDataPool.IsLiveShowHost())
        {
            return;
        }

        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() != LIVESHOW_ROOM_TYPE.LIVESHOW_ROOM_TYPE_PUBLIC)  //不是开放式直播间
        {
            return;
        }

        CG_LIVESHOW_REFINE_DATA_PAK pak = new CG_LIVESHOW_REFINE_DATA_PAK();

        // Fills the packet from the three item slots; an empty slot is sent as id -1.
        if (null != m_SelectEquip.GetGameItem())
        {
            pak.data.refineItemID = m_SelectEquip.GetGameItem().DataID;

            //如果当前是强化成功，那么当前的强化等级加1，当然对应的属性也要加1，否则会出现实际属性跟当前强化等级对应的属性不一致
            if (action == LIVESHOW_REFINE_ACTION.REFINE_SUCCESS)
            {
                pak.data.refineItemLevel = m_SelectEquip.GetGameItem().RefineLevel + 1;
            }
            else if (action == LIVESHOW_REFINE_ACTION.REFINE_FAIL)      //如果当前是强化失败，那么强化等级也要减1
            {
                // Failure level example: refine level 5 with m_nDelLevel 2 gives 3. If the
                // difference is zero or less, the level becomes 1 when the item has any refine
                // level and 0 otherwise, so level 2 with m_nDelLevel 3 sends 1.
                int nDelayLevel = m_SelectEquip.GetGameItem().RefineLevel - m_nDelLevel;
                if (nDelayLevel <= 0)
                {
                    if (m_SelectEquip.GetGameItem().RefineLevel > 0)
                    {
                        nDelayLevel = 1;
                    }
                    else
                    {
                        nDelayLevel = 0;
                    }
                }

                pak.data.refineItemLevel = nDelayLevel;
            }
            else
            {
                pak.data.refineItemLevel = m_SelectEquip.GetGameItem().RefineLevel;
            }
        }
        else
        {
            pak.data.refineItemID = -1;            //没装备时应为无效
            pak.data.refineItemLevel = 0;
        }


        if (null != m_CurTool.GetGameItem())
        {
            pak.data.toolItemID = m_CurTool.GetGameItem().DataID;
        }
        else
        {
            pak.data.toolItemID = -1;
        }

        if (null != m_CurBless.GetGameItem())
        {
            pak.data.blessItemID = m_CurBless.GetGameItem().DataID;
        }
        else
        {
            pak.data.blessItemID = -1;
        }

        // Toggle states are sent as 1 or 0 from the toggle objects' activeInHierarchy.
        pak.data.blessToggle = m_BlessUse.activeInHierarchy ? 1 : 0;
        pak.data.tooltoggle = m_ToolBind.activeInHierarchy ? 1 : 0;
        pak.data.clickAtOnceToggle = m_ClickAtOnce.activeInHierarchy ? 1 : 0;
        // The action tells the receiver which user event caused this update; the default INVALID
        // is used for plain setting changes.
        pak.data.action = (int)action;

        pak.SendPacket();
    }


    /// <summary>
    /// 界面开启时初始化
    /// </summary>
    void OnEnable()
    {
        // Every enable first hides all press and result effects, the moon box and the QiLing
        // popup, so nothing left over from an earlier session remains visible.
        m_ReffineEffect.SetActive(false);
        m_EffectSuc.SetActive(false);
        m_EffectFail.SetActive(false);
        m_RefineButtonDown.gameObject.SetActive(false);
        m_MoonBoxObj.gameObject.SetActive(false);
        m_QiLingObj.SetActive(false);
        if (EquipIntensityController.Instance() != null)
        {
            // Registers this panel with the controller as the refine tab, presumably so it can
            // route refine results and item updates here.
            EquipIntensityController.Instance().Refine = this;
            EquipIntensityController.Instance().CurSelectTab = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
        }

        // After the first enable, the list and selection are kept and only the scroll view is
        // reset.
        if (mIsInit)
        {
            m_LeftPanel.ResetPosition();
            return;
        }
        mIsInit = true;
        mShoppintToolId = -1;
        m_RefineLuckyObj.SetActive(false);

        InitInfo();
        
        m_LeftPanel.ResetPosition();

        // mEIEquip is set by OnClickBuy or BuyGoldCoin before leaving for the shop. It is consumed
        // here to reselect that equipment and cleared so it applies once, and mEIMoonBox also
        // opens the moon box for it.
        if (GameManager.PlayerDataPool.mEIEquip != null)
        {
            SetCurSelectEquip(GameManager.PlayerDataPool.mEIEquip);
            if (GameManager.PlayerDataPool.mEIMoonBox)
            {
                if (mSelectedEquip != null)
                {
                    ShowMoonBox(mSelectedEquip);
                }
                GameManager.PlayerDataPool.mEIMoonBox = false;
            }
            GameManager.PlayerDataPool.mEIEquip = null;
        }

        #region 直播间主持强化新加逻辑，默认打开直播主持界面
        // A live show host in a public room gets the host window, and click-at-once is turned off
        // because RefineProgress and RefineAtOnceClick forbid it for that host.
        if (GameManager.PlayerDataPool.IsLiveShowHost()
            && GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.LIVESHOW_ROOM_TYPE_PUBLIC)
        {
            OpenLiveShowHostWnd();
            m_ClickAtOnce.SetActive(false);
        }
        else
        {
            CloseLiveShowHostWnd();
        }
        
        #endregion

		// Always reports an OPENUI action at the end of OnEnable; BuildRefineData itself drops it
		// unless the player hosts a public room.
		BuildRefineData(LIVESHOW_REFINE_ACTION.OPENUI);
    }

    /// <summary>
    /// 初始化信息
    /// </summary>
    public void InitInfo()
    {
        // Rebuilds the whole panel. Auto refine is stopped before the list is rebuilt so that
        // InitRightInfo's selection of the first item is not rejected by IsInAutoRefine.
        mCurToolCount = 0;
        m_PopChooseList.SetActive(false);
        m_RefineItemObjects.Clear();
        m_EquipList.Clear();
        m_AutoRefineSet.gameObject.SetActive(false);
        m_AutoRefineButton.text = StrDictionary.GetClientDictionaryString("#{3238}");
        if (mIsInAutoRefine)
        {
            StopAutoRefine(string.Empty);
        }
        mIsInAutoRefine = false;
        m_ClickAtOnce.SetActive(UserConfigData.IsRefineClickAtOnce());

        // Order matters: the data list must exist before the UI list is built, and the UI list
        // must exist before InitRightInfo selects its first entry.
        GetEquipList();
        InitEquipList();
        InitRightInfo();
    }

    /// <summary>
    /// 根据装备类型，获取装备
    /// </summary>
    private void GetEquipList()
    {
        // Scans the equip pack and then the backpack, keeping only valid items that CanRefine. The
        // scan order decides which item InitRightInfo selects first.
        m_EquipList.Clear();

        ItemPack equipPack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_EQUIPPACK);
        for (int i = 0; i < equipPack.ContainerSize; ++i)
        {
            Item equip = equipPack.GetItem(i);
            if (null != equip && equip.IsValid() && equip.CanRefine())
            {
                EquipIntensityController.EquipPlayItem item = new EquipIntensityController.EquipPlayItem();
                item.mItem = equip;
                item.mIsEquiped = true;

                m_EquipList.Add(item);
            }
        }

        ItemPack backPack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);
        for (int i = 0; i < backPack.ContainerSize; ++i)
        {
            Item equip = backPack.GetItem(i);
            if (null != equip && equip.IsValid() && equip.CanRefine())
            {
                EquipIntensityController.EquipPlayItem item = new EquipIntensityController.EquipPlayItem();
                item.mItem = equip;
                item.mIsEquiped = false;

                m_EquipList.Add(item);
            }
        }
    }

    /// <summary>
    /// 初始化装备列表
    /// </summary>
    private void InitEquipList()
    {
        // Recreates one RefineItem per data entry under the left grid. isCantWear is set only when
        // the item has a profession requirement other than -1 that differs from the player's
        // profession, which is -1 when there is no main player.
        Utils.CleanGrid(m_LeftGrid.gameObject);
        int Profession = -1;
        if (ObjManager.MainPlayer != null) 
        {
            Profession = ObjManager.MainPlayer.Profession;
        }

        for (int i = 0; i < m_EquipList.Count; ++i)
        {
            if (m_EquipList[i].mItem == null)
            {
                continue;
            }

            bool isCantWear = false;
            int nReqCode = m_EquipList[i].mItem.GetProfessionRequire();
            if (nReqCode != -1) { isCantWear = nReqCode != Profession; }

            GameObject goItem = AssetManager.InstantiateObjToParent(m_RefineItem, m_LeftGrid.gameObject.transform, (i + 1000).ToString());
            if (goItem != null)
            {
                RefineItem kItem = goItem.GetComponent<RefineItem>();
                if (kItem != null)
                {
                    kItem.InitRefineItem(m_EquipList[i].mItem, EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE, m_EquipList[i].mIsEquiped, isCantWear);
                    kItem.SetRefineInstance(this);
                    m_RefineItemObjects.Add(kItem);
                }
            }
        }
        m_LeftGrid.Reposition();

        // With no refinable items, the default empty-list label is shown instead.
        if (m_RefineItemObjects.Count <= 0)
        {
            m_DefEquipList.gameObject.SetActive(true);
        }
        else
        {
            m_DefEquipList.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置强化分数
    /// </summary>
    public void SetRefineScore()
    {
        // Score text comes from the main player's RefineScore; without a main player the label
        // keeps its old text.
        if (ObjManager.MainPlayer != null)
        {
            m_RefineScore.text = StrDictionary.GetClientDictionaryString("#{4279}", ObjManager.MainPlayer.RefineScore);
        }
    }


    /// <summary>
    /// 初始化右侧信息
    /// </summary>
    private void InitRightInfo()
    {
        // Bless and bind toggles start from the saved user settings, and the bless name is shown
        // only if a bless survived from an earlier selection.
        m_BlessUse.SetActive(UserConfigData.IsRefineUseBless());
        m_ToolBind.SetActive(UserConfigData.IsRefineUseBind());
        m_CurToolName.gameObject.SetActive(false);
        SetRefineScore();

        if (mSelectedBless != null)
        {
            m_BlessName.text = mSelectedBless.GetName();
            m_BlessName.gameObject.SetActive(true);
        }
        else
        {
            m_BlessName.gameObject.SetActive(false);
        }

        m_RefineTips.SetActive(false);
        // Passing false with level -1 sets the cost label to 0 and only refreshes the owned-coin
        // text.
        UpCoinCostDesc(false, -1);
        m_BlessExplain.text = StrDictionary.GetClientDictionaryString("#{465}");

        // Selects the first list entry, which fills the tool, bless, cost and combat sections.
        if (m_EquipList.Count > 0 && m_RefineItemObjects.Count > 0)
        {
            RefineItem item = m_RefineItemObjects[0];
            OnRefineItemBeSelected(item);
        }

        m_AddSprite.gameObject.SetActive(true);

        // Re-arms all three one-shot confirmations for the fresh panel.
        mIsCheckBind = true;
        mIsHighMsg = true;
        mIsBlessEffectMsg = true;

        m_Progress.gameObject.SetActive(false);

    }

    /// <summary>
    /// 选择装备
    /// </summary>
    public void OnRefineItemBeSelected(RefineItem item)
    {
        // Ignored during auto refine, since the refine target must stay fixed.
        if (IsInAutoRefine(true))
        {
            return;
        }

        if (null == item || null == item.CurItem || null == item.CurItem.mItem)
        {
            return;
        }

        // Switching to a different item deselects the old entry, re-arms the bind and high-level
        // confirmations, and calls OnReleaseRefine to reset the press visuals. That call also
        // applies its short-press check against mPressTime.
        if (null != mSelectedEquip && mSelectedEquip != item)
        {
            mSelectedEquip.SetSelected(false);
            mIsCheckBind = true;
            mIsHighMsg = true;
            OnReleaseRefine();
        }

        mSelectedEquip = item;
        m_SelectEquip.Init_Item(item.CurItem.mItem, null, false, string.Empty, false, false, true);
        item.SetSelected(true);

        // These refreshes all read mSelectedEquip, so it must be assigned first.
        UpToolSelect();
        UpBlessToolShow(item.CurItem.mItem.RefineLevel, item.CurItem.mItem.GetMinLevelRequire());
        UpCoinCostDesc(true, item.CurItem.mItem.RefineLevel);
        UpCombatInfo();
        UpQiLingShow();

        BuildRefineData();
    }

    /// <summary>
    /// 显示物品需求铜钱
    /// </summary>
    private void UpCoinCostDesc(bool isShow, int refline_level)
    {
        // Cost is looked up in the coin cost table by the current refine level, for the next
        // refine.
        if (isShow)
        {
            Games.Table.Tab_RefineCoinCost coin_cost = Games.Table.TableManager.GetRefineCoinCostByID(refline_level, 0);
            if (coin_cost != null)
            {
                m_CoinCost.text = coin_cost.NeedCoin.ToString();
            }
        }


        // The cost is forced to 0 when the item's refine table is missing or the item is already
        // at the table's MaxLevel.
        if (mSelectedEquip != null)
        {
            Games.Table.Tab_RefineLevel refine_level = Games.Table.TableManager.GetRefineLevelByID(mSelectedEquip.CurItem.mItem.GetRefineId(), 0);
            if (refine_level == null)
            {
                isShow = false;
            }
            else if (refline_level >= refine_level.MaxLevel)
            {
                isShow = false;
            }
        }

        if (!isShow)
        {
            m_CoinCost.text = 0.ToString();
        }

        //获得目前拥有的银币
        m_CoinOwn.text = Utils.GetCurrencyStringForShow(CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN);
    }

    /// <summary>
    /// Selects the list entry whose item Guid matches; an invalid or unlisted item is ignored.
    /// </summary>
    public void SetCurSelectEquip(Item equip)
    {
        if (equip == null || !equip.IsValid())
        {
            return;
        }

        for (int i = 0; i < m_RefineItemObjects.Count; ++i)
        {
            if (m_RefineItemObjects[i].CurItem != null
                && m_RefineItemObjects[i].CurItem.mItem != null
                && m_RefineItemObjects[i].CurItem.mItem.Guid == equip.Guid)
            {
                OnRefineItemBeSelected(m_RefineItemObjects[i]);
                return;
            }
        }
    }

    /// <summary>
    /// 绑定保护开关
    /// </summary>
    public void OnClickUseBind()
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        // Flipping the bind toggle changes which tools count, so UpToolSelect recomputes the tool
        // guid and count before the setting is saved.
        if (m_ToolBind.activeSelf)
        {
            m_ToolBind.SetActive(false);
        }
        else
        {
            m_ToolBind.SetActive(true);
        }

        UpToolSelect();
        UserConfigData.SetRefineIsUseBind(m_ToolBind.activeSelf);

        BuildRefineData();
    }

    /// <summary>
    /// 祝福开关
    /// </summary>
    public void OnClickUseBlessSet()
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        // Turning the bless toggle on also lights the button effect, but only if a bless item is
        // selected; see ShowButtonEffect.
        if (m_BlessUse.activeSelf)
        {
            m_BlessUse.SetActive(false);
            m_ButtonEffect.SetActive(false);
        }
        else
        {
            m_BlessUse.SetActive(true);
            ShowButtonEffect();
        }

        UserConfigData.SetRefineIsUseBless(m_BlessUse.activeSelf);

        BuildRefineData();
    }

    /// <summary>
    /// 道具选择
    /// </summary>
    private void UpToolSelect()
    {
        // Finds the refine tool required by the selected item's refine table entry (PropId) in the
        // backpack.
        if (mSelectedEquip == null || mSelectedEquip.CurItem == null || mSelectedEquip.CurItem.mItem == null)
        {
            return;
        }

        Games.Table.Tab_RefineLevel refine_level = Games.Table.TableManager.GetRefineLevelByID(mSelectedEquip.CurItem.mItem.GetRefineId(), 0);
        if (refine_level == null)
        {
            return;
        }

        // With bind allowed, the count covers bound and unbound tools, and a bound tool's guid is
        // preferred, falling back to any tool of that id. Without bind, only unbound ones are
        // counted and used.
        if (m_ToolBind.activeSelf)   //绑定= 绑定 + 非绑定
        {
            mCurToolCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(refine_level.PropId);
            mCurToolGuid = GameManager.PlayerDataPool.BackPack.GetBindItemGuidByDataID(refine_level.PropId);
            if (mCurToolGuid == ulong.MaxValue)
            {
                mCurToolGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(refine_level.PropId);
            }
        }
        else    //非绑定
        {
            mCurToolCount = GameManager.PlayerDataPool.BackPack.GetNoneBindItemCountByDataId(refine_level.PropId);
            mCurToolGuid = GameManager.PlayerDataPool.BackPack.GetNoneBindItemGuidByDataID(refine_level.PropId);
        }
        // ulong.MaxValue from the backpack lookups means no matching item, so both a positive
        // count and a real guid are needed for the green "count/1" display.
        if (mCurToolCount > 0 && mCurToolGuid != ulong.MaxValue)
        {
            Games.Item.Item item = GameManager.PlayerDataPool.BackPack.GetItemByGuid(mCurToolGuid);
            string str = "[7eff00]" + mCurToolCount.ToString() + "/1";
            m_CurTool.m_Count.effectStyle = UILabel.Effect.Outline;
            m_CurTool.m_Count.effectColor = EquipIntensityController.EnoughColor;
            m_CurTool.Init_Item(item, null, true, str);
            if (item != null)
            {
                m_CurToolName.text = item.GetName();
            }

            m_CurToolName.gameObject.SetActive(true);
        }
        else
        {
            // With no tool, a placeholder Item carrying only the required DataID is shown as red
            // "0/1" so the player sees which tool is needed.
            Games.Item.Item item = new Games.Item.Item();
            item.DataID = refine_level.PropId;
            string str = "[ffa8a8]0/1";
            m_CurTool.m_Count.effectStyle = UILabel.Effect.Outline;
            m_CurTool.m_Count.effectColor = EquipIntensityController.NotEnoughColor;
            m_CurTool.Init_Item(item, null, true, str);
            m_CurToolName.text = item.GetName();
            m_CurToolName.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 祝福选择
    /// </summary>
    public void OnClickUseBless()
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        // Opens the bless chooser popup with its name and explanation hidden; ClickBlessItem shows
        // them once an entry is selected.
        m_ToolName.gameObject.SetActive(false);
        m_ToolExplain.gameObject.SetActive(false);
        m_PopChooseList.SetActive(true);
        InitBlessList();
    }

    /// <summary>
    /// 初始化祝福物品列表
    /// </summary>
    private void InitBlessList()
    {
        // Keeps the current bless guid so the rebuilt list can restore its selection;
        // ulong.MaxValue means nothing was selected.
        ulong oldguid = ulong.MaxValue;
        if (mSelectedBless != null)
        {
            oldguid = mSelectedBless.Guid;
        }

        Utils.CleanGrid(m_ChooseList.gameObject);
        m_KnapsackBlessList.Clear();

        int curLevel = 0;
        int equip_level = 0;
        if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
        {
            curLevel = mSelectedEquip.CurItem.mItem.RefineLevel;
            equip_level = mSelectedEquip.CurItem.mItem.GetMinLevelRequire();
        }

        Games.Item.ItemPack pack = GameManager.PlayerDataPool.GetItemPack(Games.Item.ItemPack.Type.TYPE_BACKPACK);
        int index = 0;
        for (int i = 0; i < pack.ContainerSize; ++i)
        {
            Item item = pack.GetItem(i);
            if (item != null && item.IsValid())
            {
                Games.Table.Tab_RefineBlessTool bless_tool = Games.Table.TableManager.GetRefineBlessToolByID(item.DataID, 0);
                if (bless_tool != null)
                {
                    // Skips bless items the selected equipment cannot use. Items are skipped when
                    // their LimitLevel is set (not -1) and is below the equipment's minimum level
                    // requirement.
                    if (bless_tool.LimitLevel != -1 && bless_tool.LimitLevel < equip_level)
                    {
                        continue;
                    }

                    // Also skips the four level-bound bless types whose Param is at or below the
                    // current refine level. For example, Param 10 is skipped at refine level 10
                    // but listed at level 9.
                    if ((bless_tool.Type == (int)Games.GlobeDefine.BLESS_TYPE.LEVELRATETYPE
                        || bless_tool.Type == (int)Games.GlobeDefine.BLESS_TYPE.RATELEVELTYPE)
                        && (int)bless_tool.Param <= curLevel)
                    {
                        continue;
                    }

                    if (bless_tool.Type == (int)Games.GlobeDefine.BLESS_TYPE.DOUBLERATETYPE && (int)bless_tool.Param <= curLevel)
                    {
                        continue;
                    }

                    if (bless_tool.Type == (int)Games.GlobeDefine.BLESS_TYPE.NOFALLTYPE && (int)bless_tool.Param <= curLevel)
                    {
                        continue;
                    }
                    GameObject go = AssetManager.InstantiateObjToParent(m_KnapsackItem, m_ChooseList.gameObject.transform, (index + 2000).ToString());

                    if (go != null && go.GetComponent<KnapsackItem>() != null)
                    {
                        go.GetComponent<KnapsackItem>().Init_Item(item, ClickBlessItem, true, item.StackCount.ToString());
                        index++;
                        m_KnapsackBlessList.Add(item.Guid, go.GetComponent<KnapsackItem>());

                        // The previously selected bless is re-clicked if still listed. With no
                        // previous selection, the first listed item is clicked and oldguid is set,
                        // so no later item is auto-clicked.
                        if (oldguid != ulong.MaxValue && oldguid == item.Guid)
                        {
                            ClickBlessItem(item);
                        }
                        else if (oldguid == ulong.MaxValue)
                        {
                            ClickBlessItem(item);
                            oldguid = item.Guid;
                        }
                    }
                }
            }
        }

        m_ChooseList.Reposition();
        m_Panel.ResetPosition();

        // Shows the empty-list label when no bless item passed the filters.
        if (m_KnapsackBlessList.Count <= 0)
        {
            m_DefChooseList.gameObject.SetActive(true);
        }
        else
        {
            m_DefChooseList.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 祝福物品点击时
    /// </summary>
    public void ClickBlessItem(Item item)
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        if (item == null)
        {
            return;
        }

        string str = item.GetName();
        // A bound bless gets an extra dictionary suffix after its name.
        if (item.Bind)
        {
            str += StrDictionary.GetClientDictionaryString("#{469}");
        }
        m_ToolName.gameObject.SetActive(true);
        m_ToolName.text = str;

        m_ToolExplain.gameObject.SetActive(true);
        m_ToolExplain.text = item.GetDesc();

        // Only the previous entry's selection frame is cleared; clicking the already selected item
        // keeps its frame on.
        if (mSelectedBless != null && mSelectedBless.Guid != item.Guid)
        {
            SetKnaspackItemSelectd(false, mSelectedBless.Guid);
        }
        mSelectedBless = item;
        SetKnaspackItemSelectd(true, mSelectedBless.Guid);
        m_AddSprite.gameObject.SetActive(false);

        // Remembers this bless as the shop target, so OnClickBuy opens the shop on it.
        mShoppintToolId = item.DataID;
    }

    /// <summary>
    /// 设置道具选中框
    /// </summary>
    private void SetKnaspackItemSelectd(bool isSelect, ulong guid)
    {
        // Guids that are not in the current popup list are ignored.
        if (!m_KnapsackBlessList.ContainsKey(guid))
        {
            return;
        }

        if (isSelect)
        {
            if (m_KnapsackBlessList[guid].m_Selected != null)
            {
                m_KnapsackBlessList[guid].m_Selected.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_KnapsackBlessList[guid].m_Selected != null)
            {
                m_KnapsackBlessList[guid].m_Selected.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 确定选择祝福物品
    /// </summary>
    public void OnClickBlessToolSure()
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        // Confirms the popup choice into the bless slot. With no selection, the slot is cleared
        // back to the add sprite and the default explanation.
        if (mSelectedBless != null)
        {
            string str = "[7eff00]" + mSelectedBless.StackCount.ToString() + "/1";
            m_CurBless.m_Count.effectStyle = UILabel.Effect.Outline;
            m_CurBless.m_Count.effectColor = EquipIntensityController.EnoughColor;
            m_CurBless.Init_Item(mSelectedBless, null, true, str);

            Games.Table.Tab_RefineBlessTool bless_attr = Games.Table.TableManager.GetRefineBlessToolByID(mSelectedBless.DataID, 0);
            if (bless_attr != null)
            {
                m_BlessExplain.text = bless_attr.DescShow;
            }
            else
            {
                m_BlessExplain.text = mSelectedBless.GetDesc();
            }
            m_BlessName.text = mSelectedBless.GetName();
            m_BlessName.gameObject.SetActive(true);
        }
        else
        {
            m_CurBless.m_Quality.gameObject.SetActive(false);
            m_CurBless.m_Icon.gameObject.SetActive(false);
            m_CurBless.m_Count.gameObject.SetActive(false);
            m_BlessExplain.text = StrDictionary.GetClientDictionaryString("#{465}");
            m_BlessName.gameObject.SetActive(false);
            m_AddSprite.gameObject.SetActive(true);
        }
        // Validity is reset here and then recomputed by UpBlessToolShow for the selected
        // equipment, which greys the slot again if the bless no longer applies.
        mIsBlessInvalid = false;
        Utils.FadeToGray(mIsBlessInvalid, m_CurBless.gameObject);

        m_PopChooseList.SetActive(false);

        if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
        {
            UpBlessToolShow(mSelectedEquip.CurItem.mItem.RefineLevel, mSelectedEquip.CurItem.mItem.GetMinLevelRequire());
        }
        ShowButtonEffect();

        BuildRefineData();
    }

    /// <summary>
    /// 是否在自动强化中
    /// </summary>
    public bool IsInAutoRefine(bool isMsg)
    {
        // Shared gate for user actions; isMsg controls whether the refusal notice is shown.
        if (mIsInAutoRefine)
        {
            if (isMsg)
            {
                Utils.CentreNotice("#{3593}");
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 松开强化按钮
    /// </summary>
    public void OnReleaseRefine()
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        // A release shortly after the manual progress started (under 0.3 s) counts as a click.
        // With click-at-once on it sends the refine at once; otherwise it shows a notice. A
        // release long after the press does nothing here.
        float escapeTime = Time.time - mPressTime;
        if (escapeTime < mAutoRefineProgressTime)
        {
            if (m_ClickAtOnce.activeSelf)
            {
                RefineItemStart();
            }
            else
            {
                Utils.CentreNotice("#{2134}");
            }
        }

        // The press visuals are always cleared on release, even when the release was not a short
        // click.
        m_Progress.OnFadeOutPlay();
        m_RefineButtonDown.gameObject.SetActive(false);
        m_ReffineEffect.SetActive(false);

        BuildRefineData(LIVESHOW_REFINE_ACTION.RELEASE_BUTTON);
    }

    /// <summary>
    /// 检查强化等级
    /// </summary>
    private bool CheckRefineLevel()
    {
        // Gate checks run before any cost or item check: feature switch, a main player at level 7
        // or above, and a refine table entry. The level and main-player failures return false
        // without a notice.
        if (!GlobeVar._GameConfig.m_bOpenRefine)
        {
            Utils.CentreNotice("#{4378}");
            return false;
        }

        if (ObjManager.MainPlayer == null)
        {
            return false;
        }

        if (ObjManager.MainPlayer.Level < 7)
        {
            return false;
        }

        Games.Table.Tab_RefineLevel refine_level = Games.Table.TableManager.GetRefineLevelByID(mSelectedEquip.CurItem.mItem.GetRefineId(), 0);
        if (refine_level == null)
        {
            return false;
        }

        // In auto mode, the first round skips the minimum-level stop. Later rounds stop once the
        // level is at or below the configured minimum, for example after failures lower it, and
        // every round stops at the configured maximum.
        if (mIsInAutoRefine)
        {
            if (mIsFirstAuto)
            {
                mIsFirstAuto = false;
            }
            else if (mSelectedEquip.CurItem.mItem.RefineLevel <= UserConfigData.GetAutoRefineMinLevel())
            {
                StopAutoRefine("#{3714}");
                return false;
            }

            if (mSelectedEquip.CurItem.mItem.RefineLevel >= UserConfigData.GetAutoRefineMaxLevel())
            {
                StopAutoRefine("#{3590}");
                return false;
            }
        }

        // The table's MaxLevel applies to both manual and auto refines.
        if (mSelectedEquip.CurItem.mItem.RefineLevel >= refine_level.MaxLevel)
        {
            Utils.CentreNotice(387);   //装备已达上限
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取完璧的祝福物，bindindex=0为不绑定，bindindex=1为绑定
    /// </summary>
    private Item GetWanBiBlessId(int curLevel, int bless_index)
    {
        // Looks for table ids 3100, 3101 and 3102 in that order. Each id is considered only when
        // its Param is above curLevel, and the first matching item found in the backpack is
        // returned. bless_index 0 searches unbound items, 1 bound items, and any other value
        // returns null.
        Item bless = null;

        if (bless_index == 0)
        {
            Games.Table.Tab_RefineBlessTool attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3100, 0);
            // Example: if 3100's Param were not above curLevel, the search starts at 3101. If 3101
            // also failed the Param test, only 3102 would be tried.
            if (attr1 != null && (int)attr1.Param > curLevel)
            {
                bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                if (bless == null)
                {
                    attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3101, 0);
                    if (attr1 != null && (int)attr1.Param > curLevel)
                    {
                        bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                        if (bless == null)
                        {
                            attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                            if (attr1 != null && (int)attr1.Param > curLevel)
                            {
                                bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                            }
                        }
                    }
                    else
                    {
                        attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                        if (attr1 != null && (int)attr1.Param > curLevel)
                        {
                            bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                        }
                    }
                }
            }
            else
            {
                attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3101, 0);
                if (attr1 != null && (int)attr1.Param > curLevel)
                {
                    bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                    if (bless == null)
                    {
                        attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                        if (attr1 != null && (int)attr1.Param > curLevel)
                        {
                            bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                        }
                    }
                }
                else
                {
                    attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                    if (attr1 != null && (int)attr1.Param > curLevel)
                    {
                        bless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(attr1.Id);
                    }
                }
            }
        }
        else if (bless_index == 1)
        {
            Games.Table.Tab_RefineBlessTool attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3100, 0);
            if (attr1 != null && (int)attr1.Param > curLevel)
            {
                bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                if (bless == null)
                {
                    attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3101, 0);
                    if (attr1 != null && (int)attr1.Param > curLevel)
                    {
                        bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                        if (bless == null)
                        {
                            attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                            if (attr1 != null && (int)attr1.Param > curLevel)
                            {
                                bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                            }
                        }
                    }
                    else
                    {
                        attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                        if (attr1 != null && (int)attr1.Param > curLevel)
                        {
                            bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                        }
                    }
                }
            }
            else
            {
                attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3101, 0);
                if (attr1 != null && (int)attr1.Param > curLevel)
                {
                    bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                    if (bless == null)
                    {
                        attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                        if (attr1 != null && (int)attr1.Param > curLevel)
                        {
                            bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                        }
                    }
                }
                else
                {
                    attr1 = Games.Table.TableManager.GetRefineBlessToolByID(3102, 0);
                    if (attr1 != null && (int)attr1.Param > curLevel)
                    {
                        bless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(attr1.Id);
                    }
                }
            }
        }

        return bless;
    }

    /// <summary>
    /// Resource checks that run after CheckRefineLevel, in this order: refine tool, auto-mode
    /// bless, silver, high-level confirmation, bless-invalid notice. Any step that opens a box or
    /// stops auto refine returns, and only a full pass reaches BindConfirm.
    /// </summary>
    private void RefineCheck()
    {
        if (null == mSelectedEquip || null == mSelectedEquip.CurItem || null == mSelectedEquip.CurItem.mItem)
        {
            return;
        }

        Games.Table.Tab_RefineLevel refine_level = Games.Table.TableManager.GetRefineLevelByID(mSelectedEquip.CurItem.mItem.GetRefineId(), 0);
        if (refine_level == null)
        {
            return;
        }

        // Without a tool, auto refine stops. Manual refine records the tool as the shop target and
        // offers the shop through OnClickBuy.
        if (mCurToolGuid == ulong.MaxValue || mCurToolCount <= 0)
        {
            if (mIsInAutoRefine)
            {
                StopAutoRefine("#{3587}");
                return;
            }

            Games.Table.Tab_CommonItem common_item = Games.Table.TableManager.GetCommonItemByID(refine_level.PropId, 0);
            if (common_item == null)
            {
                return;
            }
            mShoppintToolId = refine_level.PropId;

            MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(535), StrDictionary.GetDicByID(17));
            string dicstr = StrDictionary.GetClientDictionaryString("#{389}", common_item.Name);
            MessageBoxController.OpenOKCancelBox(dicstr, string.Empty
            , OnClickBuy, OpCancel);
            return;
        }

        // In auto mode with the bless toggle on, a missing, used-up or invalid bless stops the run
        // instead of refining without it.
        if (mIsInAutoRefine && m_BlessUse.activeSelf)
        {
            if (mSelectedBless == null || mSelectedBless.StackCount <= 0 || mIsBlessInvalid)
            {
                StopAutoRefine("#{3586}");
                return;
            }
        }

        Games.Table.Tab_RefineCoinCost coin_cost = Games.Table.TableManager.GetRefineCoinCostByID(mSelectedEquip.CurItem.mItem.RefineLevel, 0);
        if (coin_cost == null)
        {
            return;
        }
        long own_silver = GameManager.PlayerDataPool.GetMoney_SilverCoin();
        // Auto refine converts gold silently (mIsG2SFlag is cleared) only if the user allowed gold
        // use and the total available silver covers the cost; otherwise it stops with a notice.
        if (coin_cost.NeedCoin > own_silver)
        {
            if (mIsInAutoRefine)
            {
                if (!UserConfigData.IsAutoRefineUseGoldCoin())
                {
                    StopAutoRefine("#{3588}");
                    return;
                }

                if (coin_cost.NeedCoin > GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin())
                {
                    StopAutoRefine("#{3589}");
                    return;
                }

                mIsG2SFlag = false;
            }

            if (mIsG2SFlag)
            {
                // Rounds the shortfall up to whole gold at 100 silver each. For example, 250
                // silver short gives need_gold 3, shown as 3 and 300.
                long need_value = coin_cost.NeedCoin - own_silver;
                long need_gold = 0;
                if (need_value % 100 == 0)
                {
                    need_gold = need_value / 100;
                }
                else
                {
                    need_gold = need_value / 100 + 1;
                }

                string dicstr = StrDictionary.GetClientDictionaryString("#{394}", need_gold, need_gold * 100);
                MessageBoxController.OpenOKCancelDynamicBox(dicstr, string.Empty
                , StrDictionary.GetDicByID(535), BuyGoldCoin, OkGoldUse, OpCancel);
                return;
            }
        }

        // From refine level 8, refining without a selected bless or with the bless toggle off asks
        // for confirmation once, until OpShowHighMsgOk clears mIsHighMsg.
        if (mSelectedEquip.CurItem.mItem.RefineLevel >= 8)
        {
            if (m_BlessUse.activeSelf == false || mSelectedBless == null)
            {
                if (mIsHighMsg)
                {
                    MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{972}"), string.Empty, OpShowHighMsgOk, OpCancel);
                    return;
                }
            }

            // An invalid bless is reported once, by an OK-only box at any level;
            // OpShowBlessEffectMsgOk then lets the chain continue without it.
            if (mSelectedBless != null && mIsBlessInvalid && mIsBlessEffectMsg)
            {
                MessageBoxController.OpenOKBox(StrDictionary.GetClientDictionaryString("#{2188}", mSelectedBless.GetName()), string.Empty, OpShowBlessEffectMsgOk);
                return;
            }
        }
        else
        {
            if (mSelectedBless != null && mIsBlessInvalid && mIsBlessEffectMsg)
            {
                MessageBoxController.OpenOKBox(StrDictionary.GetClientDictionaryString("#{2188}", mSelectedBless.GetName()), string.Empty, OpShowBlessEffectMsgOk);
                return;
            }
        }
       
        BindConfirm();
    }

    /// <summary>
    /// 按下强化按钮
    /// </summary>
    public void OnPressRefine()
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        // The pressed sprite shows even if the press is rejected below; OnReleaseRefine hides it.
        m_RefineButtonDown.gameObject.SetActive(true);

        if (null == mSelectedEquip || null == mSelectedEquip.CurItem || null == mSelectedEquip.CurItem.mItem)
        {
            return;
        }

        // At most one refine per second, measured from the last packet sent.
        if (Time.time - mLastRefineTime < 1f)
        {
            Utils.CentreNotice("#{1632}");
            return;
        }

        if (!CheckRefineLevel())
        {
            return;
        }

        RefineCheck();
    }

    /// <summary>
    /// 是否提示高级强化消息
    /// </summary>
    void OpShowHighMsgOk()
    {
        // Accepting disables the high-level prompt until the next manual result; in auto mode the
        // chain restarts at once.
        mIsHighMsg = false;
        if (mIsInAutoRefine)
        {
            AutoRefineStat();
        }
    }

    /// <summary>
    /// 祝福被抵消消息
    /// </summary>
    void OpShowBlessEffectMsgOk()
    {
        mIsBlessEffectMsg = false;
        if (mIsInAutoRefine)
        {
            AutoRefineStat();
        }
    }

    /// <summary>
    /// 恢复消息框按钮文字
    /// </summary>
    void RefineToolGetClick()
    {
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
    }

    /// <summary>
    /// 取消道具处理
    /// </summary>
    void OpCancel()
    {
        // Restores default button texts, since some callers set custom ones before opening their
        // box. In auto mode, cancelling any box also stops the run.
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);

        if (mIsInAutoRefine)
        {
            StopAutoRefine(string.Empty);
        }
    }

    /// <summary>
    /// 金币兑换成确认回调
    /// </summary>
    void OkGoldUse()
    {
        // Confirms the gold exchange only when the total available silver covers the current cost.
        // Otherwise auto refine stops, or a manual user is offered the shop.
        if (mSelectedEquip == null || mSelectedEquip.CurItem == null || mSelectedEquip.CurItem.mItem == null)
        {
            return;
        }

        Games.Table.Tab_RefineCoinCost coin_cost = Games.Table.TableManager.GetRefineCoinCostByID(mSelectedEquip.CurItem.mItem.RefineLevel, 0);
        if (coin_cost == null)
        {
            return;
        }

        if (coin_cost.NeedCoin > GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin())
        {
            if (mIsInAutoRefine)
            {
                StopAutoRefine("#{3589}");
                return;
            }

            string dicstr = StrDictionary.GetClientDictionaryString("#{404}");
            MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(17), StrDictionary.GetDicByID(535));
            MessageBoxController.OpenOKCancelBox(dicstr, string.Empty, OpCancel, BuyGoldCoin);
            return;
        }

        // Clearing the flag skips the exchange prompt on the next press; RefineItemStart sets it
        // back after a manual send.
        mIsG2SFlag = false;
    }

    /// <summary>
    /// 金钱道具不足
    /// </summary>
    void BuyGoldCoin()
    {
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
        // Saves the equipment and refine tab in PlayerDataPool, so returning from the shop lets
        // OnEnable reselect it.
        if (mSelectedEquip != null && mSelectedEquip.CurItem != null)
        {
            GameManager.PlayerDataPool.mEIEquip = mSelectedEquip.CurItem.mItem;
        }

        GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
        ShoppingMallController.OpenShoppingMall(3, ShoppingMallController.FromType.NONE);
        UIManager.m_delAfterStart = EquipIntensityController.OnAfterOpenTab;
    }

    /// <summary>
    /// 使用绑定物品弹出确定框
    /// </summary>
    void BindConfirm()
    {
        // The confirmation only applies when the equipment is unbound and mIsCheckBind is still
        // set. It warns first about a bound refine tool, then about a bound, usable bless that
        // will be sent.
        if (!mSelectedEquip.CurItem.mItem.Bind && mIsCheckBind)
        {
            // If the tool guid no longer resolves to a backpack item, the refine is silently
            // dropped.
            Games.Item.Item useTool = GameManager.PlayerDataPool.BackPack.GetItemByGuid(mCurToolGuid);
            if (null == useTool)
            {
                return;
            }
            if (useTool.Bind)  //强化石绑定
            {
                string dicstrtool = StrDictionary.GetClientDictionaryString("#{388}", useTool.GetName());
                MessageBoxController.OpenOKCancelBox(dicstrtool, string.Empty, OpBindOk, OpCancel);
                return;
            }
            else if (m_BlessUse.activeSelf && mSelectedBless != null && mSelectedBless.Bind && mIsBlessInvalid == false)  //祝福绑定
            {
                string dicstrBless = StrDictionary.GetClientDictionaryString("#{388}", mSelectedBless.GetName());
                MessageBoxController.OpenOKCancelBox(dicstrBless, string.Empty, OpBindOk, OpCancel);
                return;
            }
        }

        RefineProgress();
    }

    /// <summary>
    /// 绑定道具处理
    /// </summary>
    void OpBindOk()
    {
        // Accepting clears the bind check for this equipment, until another equipment is selected
        // or the panel re-initialises.
        mIsCheckBind = false;

        if (mIsInAutoRefine)
        {
            AutoRefineStat();
        }
    }

    /// <summary>
    /// 强化进度条
    /// </summary>
    void RefineProgress()
    {
        // Auto rounds use the short 0.3 s progress with RefineItemStart as callback. Manual
        // presses use 2 s and record mPressTime for the short-click test in OnReleaseRefine.
        if (mIsInAutoRefine)
        {
            if (null != m_Progress)
            {
                m_Progress.OnShow(mAutoRefineProgressTime, RefineItemStart);
            }
        }
        else
        {
            // A public-room host cannot use click-at-once, so the refine is refused with a notice.
            if (null != m_ClickAtOnce && m_ClickAtOnce.activeSelf
                && GameManager.PlayerDataPool.IsLiveShowHost() && GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType()== LIVESHOW_ROOM_TYPE.LIVESHOW_ROOM_TYPE_PUBLIC)
            {
                Utils.CentreNotice("#{4265}");
                return;
            }

            BuildRefineData(LIVESHOW_REFINE_ACTION.PUSH_REFINE_BUTTON);

            if (null != m_Progress)
            {
                m_Progress.OnShow(2f, RefineItemStart);
            }
            mPressTime = Time.time;
        }

        if (null != m_ReffineEffect)
        {
            m_ReffineEffect.SetActive(true);
        }
    }

    /// <summary>
    /// 强化物品发送开始
    /// </summary>
    void RefineItemStart()
    {
        if (mSelectedEquip == null || mSelectedEquip.CurItem == null || mSelectedEquip.CurItem.mItem == null)
        {
            return;
        }

         // Packet fields: source pack chosen from mIsEquiped, the equipment guid, and the tool
         // guid. The bless guid is ulong.MaxValue unless the bless toggle is on and the bless is
         // valid.
         CG_EQUIP_REFINE_PAK pak = new CG_EQUIP_REFINE_PAK();
         if (mSelectedEquip.CurItem.mIsEquiped)
         {
             pak.data.packtype = (int)Games.Table.ItemDefine.INDEX_APPEND.EQUIPPACK;
         }
         else
         {
             pak.data.packtype = (int)Games.Table.ItemDefine.INDEX_APPEND.BACKPACK;
         }
         pak.data.equipguid = mSelectedEquip.CurItem.mItem.Guid;
         pak.data.refinetool = mCurToolGuid;
        if (m_BlessUse.activeSelf && mSelectedBless != null && mIsBlessInvalid == false)
        {
            pak.data.blessingtool = mSelectedBless.Guid;
        }
        else
        {
            pak.data.blessingtool = ulong.MaxValue;
        }
         pak.SendPacket();
         // For worn equipment, the current combat value is stored for the power-up reminder,
         // presumably so it can compare against the value after the refine.
         if (mSelectedEquip.CurItem.mIsEquiped)
         {
             PowerUpLogic.s_mOldCombatValue = GameManager.PlayerDataPool.CombatValue;
             PowerUpLogic.s_bShowRemind = true;
         }
         mLastRefineTime = Time.time;
        // Manual refines re-arm the gold exchange prompt after each send; auto refine keeps it
        // cleared for the whole run.
        if (!mIsInAutoRefine)
        {
            mIsG2SFlag = true;
        }
    }

    /// <summary>
    /// 精练结果
    /// </summary>
    public void RefineResultRet(int result, int datlevel)
    {
        // A manual result re-arms the high-level confirmation for the next press.
        if(!mIsInAutoRefine)
        {
            mIsHighMsg = true;
        }
        m_ReffineEffect.SetActive(false);
        // Result 1 is success and anything else is failure. Both scene effects and both local
        // effect objects are turned off before the matching one is enabled, so only one of them
        // shows.
        if (result == 1)  //成功
        {
            if (GameManager.SoundManager != null)
            {
                GameManager.SoundManager.PlaySoundEffect((int)Games.GlobeDefine.AUDIO_TYPE.EQUIPSUCCEED);
            }
            if (EffectCameraLogic.Instance() != null)
            {
                EffectCameraLogic.Instance().StopSceneEffect((int)Games.GlobeDefine.SCENE_EFFECT.EQUIP_SUC, false);
                EffectCameraLogic.Instance().StopSceneEffect((int)Games.GlobeDefine.SCENE_EFFECT.EQUIP_FAIL, false);
                m_EffectSuc.SetActive(false);
                m_EffectFail.SetActive(false);
                m_EffectSuc.SetActive(true);
            }

            // The longer success delay makes the secondary sound and scene effect come later than
            // after a failure; FixedUpdate plays them.
            mEffectPlayDiffTime = 0.5f;
            mCurResult = true;

            if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
            {
                mDicNotice = StrDictionary.GetClientDictionaryString("#{391}", mSelectedEquip.CurItem.mItem.GetName(), datlevel);
            }

            m_nDelLevel = datlevel;
            BuildRefineData(LIVESHOW_REFINE_ACTION.REFINE_SUCCESS);
        }
        else
        {
            if (GameManager.SoundManager != null)
            {
                GameManager.SoundManager.PlaySoundEffect((int)Games.GlobeDefine.AUDIO_TYPE.EQUIPFAILURE);
            }
            if (EffectCameraLogic.Instance() != null)
            {
                EffectCameraLogic.Instance().StopSceneEffect((int)Games.GlobeDefine.SCENE_EFFECT.EQUIP_SUC, false);
                EffectCameraLogic.Instance().StopSceneEffect((int)Games.GlobeDefine.SCENE_EFFECT.EQUIP_FAIL, false);
                m_EffectSuc.SetActive(false);
                m_EffectFail.SetActive(false);
                m_EffectFail.SetActive(true);
            }

            mEffectPlayDiffTime = 0.3f;
            mCurResult = false;

            if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
            {
                // A positive datlevel picks a failure message that includes the level, and zero or
                // less picks one with only the item name.
                if (datlevel > 0)
                {
                    mDicNotice = StrDictionary.GetClientDictionaryString("#{392}", mSelectedEquip.CurItem.mItem.GetName(), datlevel);
                }
                else
                {
                    mDicNotice = StrDictionary.GetClientDictionaryString("#{8590}", mSelectedEquip.CurItem.mItem.GetName());
                }
                
            }

            // Stored before BuildRefineData so the failure packet can compute the resulting level
            // from it.
            m_nDelLevel = datlevel;
            BuildRefineData(LIVESHOW_REFINE_ACTION.REFINE_FAIL);
        }
    }

    /// <summary>
    /// 刷新用
    /// </summary>
    void FixedUpdate()
    {
        // Two chained countdowns, each lowered by 0.1 per FixedUpdate call. For example, 0.5
        // reaches zero after five calls, plays the secondary effect and starts the 1.0 notice
        // countdown. That countdown ends ten calls later with the notice, which also starts the
        // next auto-refine round.
        if (mEffectPlayDiffTime > 0)
        {
            mEffectPlayDiffTime -= 0.1f;
            if (mEffectPlayDiffTime <= 0)
            {
                if (mCurResult)
                {
                    if (GameManager.SoundManager != null)
                    {
                        GameManager.SoundManager.PlaySoundEffect((int)Games.GlobeDefine.AUDIO_TYPE.EQUIPSUCCEED_S);
                    }
                    if (EffectCameraLogic.Instance() != null)
                    {
                        EffectCameraLogic.Instance().PlaySceneEffect((int)Games.GlobeDefine.SCENE_EFFECT.EQUIP_SUC, null, null, null);
                    }
                }
                else
                {
                    if (GameManager.SoundManager != null)
                    {
                        GameManager.SoundManager.PlaySoundEffect((int)Games.GlobeDefine.AUDIO_TYPE.EQUIPFAILURE_S);
                    }
                    if (EffectCameraLogic.Instance() != null)
                    {
                        EffectCameraLogic.Instance().PlaySceneEffect((int)Games.GlobeDefine.SCENE_EFFECT.EQUIP_FAIL, null, null, null);
                    }
                }

                mDelayNoticeTime = 1f;
            }
        }

        if (mDelayNoticeTime > 0)
        {
            mDelayNoticeTime -= 0.1f;
            if (mDelayNoticeTime <= 0)
            {
                Utils.CentreNotice(mDicNotice);
                mDicNotice = string.Empty;

                // This is where the auto-refine loop continues, so each round waits for the
                // result, the effects and the notice.
                if (mIsInAutoRefine)
                {
                    AutoRefineStat();
                }
            }
        }
    }

    /// <summary>
    /// 更新祝福物说明
    /// </summary>
    private void UpBlessToolShow(int curLevel, int equip_level)
    {
        // Rechecks whether the selected bless still applies; when no bless is selected, neither
        // mIsBlessInvalid nor the grey state changes.
        Item tmpbless = mSelectedBless;
        if (mSelectedBless != null)
        {
            mIsBlessInvalid = false;
            // In auto mode with a NOTBIND or BIND bless setting, a bless from GetWanBiBlessId may
            // replace the selection; with none found the old one is kept but marked invalid.
            // Without that option, a bless whose Param is at or below the level is dropped. Only
            // these checks apply in auto mode.
            if (mIsInAutoRefine)
            {
                int index = UserConfigData.GetAutoRefineBlessIndex();
                if (index == (int)Games.GlobeDefine.REFINE_BLESS_INDEX.NOTBIND
                    || index == (int)Games.GlobeDefine.REFINE_BLESS_INDEX.BIND)
                {
                    if (UserConfigData.IsAutoRefineUseSupBless())
                    {
                        mSelectedBless = GetWanBiBlessId(mSelectedEquip.CurItem.mItem.RefineLevel, index);
                        if (mSelectedBless == null)
                        {
                            mSelectedBless = tmpbless;
                            mIsBlessInvalid = true;
                        }
                        else if (mSelectedBless != tmpbless)
                        {
                            string str = "[7eff00]" + mSelectedBless.StackCount.ToString() + "/1";
                            m_CurBless.m_Count.effectStyle = UILabel.Effect.Outline;
                            m_CurBless.m_Count.effectColor = EquipIntensityController.EnoughColor;
                            m_CurBless.Init_Item(mSelectedBless, null, true, str);
                        }
                    }
                    else
                    {
                        Games.Table.Tab_RefineBlessTool bless_attr = Games.Table.TableManager.GetRefineBlessToolByID(mSelectedBless.DataID, 0);
                        if (bless_attr != null && (int)bless_attr.Param <= curLevel)
                        {
                            mSelectedBless = null;
                            mIsBlessInvalid = true;
                        }
                    }
                }
            }
            else
            {
                // Manual validity matches InitBlessList's filters: a LimitLevel below the
                // equipment level, or any of the four level-bound types with Param at or below the
                // current refine level, marks it invalid.
                Games.Table.Tab_RefineBlessTool bless_attr = Games.Table.TableManager.GetRefineBlessToolByID(mSelectedBless.DataID, 0);
                if (bless_attr != null)
                {
                    if (bless_attr.LimitLevel != -1 && bless_attr.LimitLevel < equip_level)
                    {
                        mIsBlessInvalid = true;
                    }
                    else if (bless_attr.Type == (int)Games.GlobeDefine.BLESS_TYPE.DOUBLERATETYPE && (int)bless_attr.Param <= curLevel)
                    {
                        mIsBlessInvalid = true;
                    }
                    else if (bless_attr.Type == (int)Games.GlobeDefine.BLESS_TYPE.NOFALLTYPE && (int)bless_attr.Param <= curLevel)
                    {
                        mIsBlessInvalid = true;
                    }
                    else if (bless_attr.Type == (int)Games.GlobeDefine.BLESS_TYPE.LEVELRATETYPE
                        || bless_attr.Type == (int)Games.GlobeDefine.BLESS_TYPE.RATELEVELTYPE)
                    {
                        if ((int)bless_attr.Param <= curLevel)
                        {
                            mIsBlessInvalid = true;
                        }
                    }
                }
            }

            Utils.FadeToGray(mIsBlessInvalid, m_CurBless.gameObject);
        }
    }

    /// <summary>
    /// Applies an item change. isUpEquip rebuilds the whole panel. A refinable item updates its
    /// list entry and the cost and bless views. Any other item may be the current refine tool or
    /// bless.
    /// </summary>
    public void UpdateItemInfo(Item item, bool IsEquiped, bool isUpEquip)
    {
        if (isUpEquip)
        {
            InitInfo();
            return;
        }

        if (null == item)
        {
            return;
        }

        if (item.CanRefine())
        {
            int Profession = -1;
            if (ObjManager.MainPlayer != null)
            {
                Profession = ObjManager.MainPlayer.Profession;
            }

            bool isCantWear = false;
            int nReqCode = item.GetProfessionRequire();
            if (nReqCode != -1) { isCantWear = nReqCode != Profession; }

            // The selected entry is updated directly; other entries are matched by Guid in the
            // list.
            if (null != mSelectedEquip && null != mSelectedEquip.CurItem && null != mSelectedEquip.CurItem.mItem && item.Guid == mSelectedEquip.CurItem.mItem.Guid)
            {
                mSelectedEquip.InitRefineItem(item, EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE, IsEquiped, isCantWear);
            }
            else
            {
                for (int i = 0; i < m_RefineItemObjects.Count; ++i)
                {
                    if (null != m_RefineItemObjects[i] && null != m_RefineItemObjects[i].CurItem && null != m_RefineItemObjects[i].CurItem.mItem
                        && m_RefineItemObjects[i].CurItem.mItem.Guid == item.Guid)
                    {
                        m_RefineItemObjects[i].InitRefineItem(item, EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE, IsEquiped, isCantWear);
                    }
                }
            }
            if (null != mSelectedEquip && null != mSelectedEquip.CurItem && null != mSelectedEquip.CurItem.mItem)
            {
                UpBlessToolShow(mSelectedEquip.CurItem.mItem.RefineLevel, mSelectedEquip.CurItem.mItem.GetMinLevelRequire());
                UpCoinCostDesc(true, mSelectedEquip.CurItem.mItem.RefineLevel);
            }
            UpCombatInfo();
        }
        else    //更新强化道具和祝福道具
        {
            // Tool changes are matched by DataID because the tool slot tracks a kind of item,
            // while the bless slot tracks one guid.
            if (null != m_CurTool && m_CurTool.GetDataId() == item.DataID)
            {
                UpToolSelect();
            }
            else if (mSelectedBless != null && mSelectedBless.Guid == item.Guid)
            {
                // An updated bless with guid ulong.MaxValue is treated as gone. In auto mode with
                // the option set, another bless from GetWanBiBlessId takes its place; otherwise
                // the slot is cleared.
                if (item.Guid == ulong.MaxValue)  //强化结束
                {
                    if (mIsInAutoRefine)
                    {
                        int index = UserConfigData.GetAutoRefineBlessIndex();
                        if (index == (int)Games.GlobeDefine.REFINE_BLESS_INDEX.NOTBIND
                            || index == (int)Games.GlobeDefine.REFINE_BLESS_INDEX.BIND)
                        {
                            if (UserConfigData.IsAutoRefineUseSupBless())
                            {
                                mSelectedBless = GetWanBiBlessId(mSelectedEquip.CurItem.mItem.RefineLevel, index);
                                if (mSelectedBless != null)
                                {
                                    string str = "[7eff00]" + mSelectedBless.StackCount.ToString() + "/1";
                                    m_CurBless.m_Count.effectStyle = UILabel.Effect.Outline;
                                    m_CurBless.m_Count.effectColor = EquipIntensityController.EnoughColor;
                                    m_CurBless.Init_Item(mSelectedBless, null, true, str);
                                    return;
                                }
                            }
                        }
                    }

                    m_CurBless.m_Quality.gameObject.SetActive(false);
                    m_CurBless.m_Icon.gameObject.SetActive(false);
                    m_CurBless.m_Count.gameObject.SetActive(false);
                    Utils.FadeToGray(false, m_CurBless.gameObject);
                    m_BlessName.gameObject.SetActive(false);
                    m_AddSprite.gameObject.SetActive(true);
                    m_ButtonEffect.SetActive(false);

                    mSelectedBless = null;
                }
                else
                {
                    // In auto mode, a DOUBLERATETYPE bless may be replaced by GetWanBiBlessId when
                    // the option is on; in all other cases the updated item becomes the selection.
                    if (mIsInAutoRefine)
                    {
                        int index = UserConfigData.GetAutoRefineBlessIndex();
                        if (index == (int)Games.GlobeDefine.REFINE_BLESS_INDEX.NOTBIND
                            || index == (int)Games.GlobeDefine.REFINE_BLESS_INDEX.BIND)
                        {
                            Games.Table.Tab_RefineBlessTool bless_attr = Games.Table.TableManager.GetRefineBlessToolByID(mSelectedBless.DataID, 0);
                            if (bless_attr != null && bless_attr.Type == (int)Games.GlobeDefine.BLESS_TYPE.DOUBLERATETYPE)
                            {
                                if (UserConfigData.IsAutoRefineUseSupBless())
                                {
                                    mSelectedBless = GetWanBiBlessId(mSelectedEquip.CurItem.mItem.RefineLevel, index);
                                }
                                else
                                {
                                    mSelectedBless = item;
                                }
                            }
                            else
                            {
                                mSelectedBless = item;
                            }
                        }
                        else
                        {
                            mSelectedBless = item;
                        }
                    }
                    else
                    {
                        mSelectedBless = item;
                    }

                    if (mSelectedBless == null)
                    {
                        m_CurBless.m_Quality.gameObject.SetActive(false);
                        m_CurBless.m_Icon.gameObject.SetActive(false);
                        m_CurBless.m_Count.gameObject.SetActive(false);
                        Utils.FadeToGray(false, m_CurBless.gameObject);
                        m_BlessName.gameObject.SetActive(false);
                        m_AddSprite.gameObject.SetActive(true);
                        m_ButtonEffect.SetActive(false);
                    }
                    else
                    {
                        string str = "[7eff00]" + item.StackCount.ToString() + "/1";
                        m_CurBless.m_Count.effectStyle = UILabel.Effect.Outline;
                        m_CurBless.m_Count.effectColor = EquipIntensityController.EnoughColor;
                        m_CurBless.Init_Item(item, null, true, str);

                        if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
                        {
                            UpBlessToolShow(mSelectedEquip.CurItem.mItem.RefineLevel, mSelectedEquip.CurItem.mItem.GetMinLevelRequire());
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaves for the shop on mShoppintToolId. The equipment and tab are saved so that OnEnable
    /// reselects them when the panel comes back.
    /// </summary>
    public void OnClickBuy()
    {
        m_PopChooseList.SetActive(false);
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
        if(mSelectedEquip!=null && mSelectedEquip.CurItem!=null)
        {
            GameManager.PlayerDataPool.mEIEquip = mSelectedEquip.CurItem.mItem;
        }

        GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
        // A temporary Item with only the DataID supplies the search name.
        Games.Item.Item tmpitem = new Games.Item.Item();
        tmpitem.DataID = mShoppintToolId;
        YuanBaoShopWindow.SetDefaultGoodsId(YuanBaoShopTool.FindFirstGoodsIdByItemId(mShoppintToolId));
        YuanBaoShopWindow.SetDefaultSearchWords(tmpitem.GetName());
        ShoppingMallController.ShowShangCheng(YuanBaoShopWindow.GoodsTab.Refine, ShoppingMallController.FromType.NONE);
        UIManager.m_delAfterStart = EquipIntensityController.OnAfterOpenTab;
    }

    public void OnPressEquip()
    {
        if (mSelectedEquip == null || mSelectedEquip.CurItem == null || mSelectedEquip.CurItem.mItem == null)
        {
            return;
        }

        // The name gets a colored "+level" suffix only when the refine level is above 0.
        string name = mSelectedEquip.CurItem.mItem.GetName();
        if (mSelectedEquip.CurItem.mItem.RefineLevel > 0)
        {
            name = name + mSelectedEquip.CurItem.mItem.GetRefineLevelColor() + "+" + mSelectedEquip.CurItem.mItem.RefineLevel.ToString();
        }
        m_EquipName.text = name;
        m_EquipDescLabel.text = mSelectedEquip.CurItem.mItem.GetDesc();

        for (int i = 0; i < m_MainAttrShow.Length; ++i)
        {
            m_MainAttrShow[i].SetActive(false);
        }

        int curShowIndex = 0;
        // Walks 29 attribute indices and fills labels in order for each positive main attribute,
        // stopping when labels run out. The refine bonus is the value times the table's add value
        // at index RefineLevel-1, truncated. For example, value 100 with 0.15 at level 3 shows
        // +15.
        for (int i = 0; i < 29; ++i)
        {
            int value = mSelectedEquip.CurItem.mItem.GetMainAttr(i);
            if (value > 0 && curShowIndex < m_MainAttrLabel.Length && curShowIndex < m_MainAttrShow.Length)
            {
                string str = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[i]);
                string strDesc = string.Format("{0} +{1}", str, value);
                if (mSelectedEquip.CurItem.mItem.RefineLevel > 0)
                {
                    Games.Table.Tab_RefineLevel refine_level = Games.Table.TableManager.GetRefineLevelByID(mSelectedEquip.CurItem.mItem.GetRefineId(), 0);
                    if (refine_level != null && refine_level.GetAddValuebyIndex(mSelectedEquip.CurItem.mItem.RefineLevel - 1) > 0)
                    {
                        float tmpValue = value * refine_level.GetAddValuebyIndex(mSelectedEquip.CurItem.mItem.RefineLevel - 1);
                        strDesc = strDesc + "[2aff00]+" + ((int)tmpValue).ToString();
                    }
                }

                m_MainAttrLabel[curShowIndex].text = strDesc;
                m_MainAttrShow[curShowIndex].SetActive(true);

                curShowIndex++;
            }
        }

        // The extra attributes come from the refine table named by the equipment attribute table.
        // Entries whose level is not yet reached are shown grey with their "(+level)" prefix.
        Games.Table.Tab_EquipAttr equip_attr = Games.Table.TableManager.GetEquipAttrByID(mSelectedEquip.CurItem.mItem.DataID, 0);
        if (equip_attr != null)
        {
            Games.Table.Tab_RefineLevel refine_level = Games.Table.TableManager.GetRefineLevelByID(equip_attr.RefineId, 0);
            if (refine_level != null)
            {
                for (int i = 0; i < refine_level.getLevelCount(); ++i)
                {
                    if (i < m_AssistAttrLabel.Length)
                    {
                        bool isShow = false;
                        int index = refine_level.GetAddAttrbyIndex(i);
                        if (index >= 0 && index < GlobeVar.CombatAttrDic.Length && refine_level.GetLevelbyIndex(i) > 0)
                        {
                            string str = StrDictionary.GetClientDictionaryString(GlobeVar.CombatAttrDic[index]);

                            if (mSelectedEquip.CurItem.mItem.RefineLevel < refine_level.GetLevelbyIndex(i))
                            {
                                m_AssistAttrLabel[i].text = string.Format("[8c8c8c](+{0}){1}+{2}", refine_level.GetLevelbyIndex(i), str, refine_level.GetAddAttrValbyIndex(i));
                            }
                            else
                            {
                                m_AssistAttrLabel[i].text = string.Format("{0} +{1}", str, refine_level.GetAddAttrValbyIndex(i));
                            }

                            isShow = true;
                        }
                        m_AssistAttrLabel[i].gameObject.SetActive(isShow);
                    }
                }
            }
        }

        // Asks the grid to reposition its children before the tip becomes visible.
        m_RefineTipGrid.repositionNow = true;
        m_RefineTips.SetActive(true);
    }

    public void OnRelaseEquip()
    {
        m_RefineTips.SetActive(false);
    }

    /// <summary>
    /// 道具不足时弹出相关描述
    /// </summary>
    public void RefineToolDescShow()
    {
        // Despite the name, this holds the tool's data id; -1 means the slot has no item.
        int toolguid = m_CurTool.GetDataId();
        if (toolguid != -1)
        {
            Games.Table.Tab_CommonItem common_item = Games.Table.TableManager.GetCommonItemByID(toolguid, 0);
            if (common_item != null)
            {
                mShoppintToolId = toolguid;
                // Texts and callbacks are given in the reverse order from RefineCheck's box, so
                // the same labels stay with cancel and buy.
                MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(17), StrDictionary.GetDicByID(535));
                MessageBoxController.OpenOKCancelBox(common_item.Tips, string.Empty, OpCancel, OnClickBuy);
            }
        }
    }

    /// <summary>
    /// 自动强化按钮按下
    /// </summary>
    public void AutoRefineClick()
    {
        if (!VipHelper.Vip_IsAutoRefine())
        {
            if (GlobeVar._GameConfig.m_bOpenVip)
            {
                Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3689}", mAutoRefineVipLevel));
            }
            else
            {
                Utils.CentreNotice(4205);  //你的VIP等级不够
            }
            
            return;
        }

        // A public live show host cannot start auto refine.
        if (GameManager.PlayerDataPool.IsLiveShowHost()
            && GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.LIVESHOW_ROOM_TYPE_PUBLIC)
        {
            Utils.CentreNotice(5610);	    //直播间开启时禁止使用强化
            return;
        }

        if (!mIsInAutoRefine)
        {
            int cur_level = 0;
            if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
            {
                cur_level = mSelectedEquip.CurItem.mItem.RefineLevel;
            }

            // Level 15 is treated as the cap here, before the settings dialog opens with the
            // current level.
            if(cur_level>=15)
            {
                Utils.CentreNotice("#{387}");   //装备已达上限
                return;
            }

            m_AutoRefineSet.InitInfo(this, cur_level);
            m_AutoRefineSet.gameObject.SetActive(true);
        }
        else
        {
            StopAutoRefine(string.Empty);
        }
    }

    /// <summary>
    /// 设置自动强化信息
    /// </summary>
    public void AutoRefineSetCallBack(bool isStart, int bless_id, bool bless_bind)
    {
        // Called by the settings dialog. Start resolves the chosen bless by data id and bind
        // state, where -1 means none. The bless toggle stays on only if such a bless exists and
        // auto bless use is set.
        if (isStart && mSelectedEquip != null)
        {
            if (bless_id == -1)
            {
                mSelectedBless = null;
            }
            else if (bless_bind)
            {
                mSelectedBless = GameManager.PlayerDataPool.BackPack.GetItemBindByDataId(bless_id);
            }
            else
            {
                mSelectedBless = GameManager.PlayerDataPool.BackPack.GetItemUnBindByDataId(bless_id);
            }

            if (mSelectedBless == null)
            {
                m_BlessUse.gameObject.SetActive(false);
            }
            else
            {
                m_BlessUse.gameObject.SetActive(UserConfigData.IsAutoRefineUseBless());
            }
            // Must run before mIsInAutoRefine is set, because OnClickBlessToolSure refuses to act
            // during auto refine.
            OnClickBlessToolSure();

            m_AutoRefineButton.text = StrDictionary.GetClientDictionaryString("#{3581}");
            mIsInAutoRefine = true;
            // Starts the first round at once; later rounds come from FixedUpdate or confirmation
            // callbacks.
            AutoRefineStat();
        }
        else
        {
            mIsInAutoRefine = false;
        }   
        m_AutoRefineSet.gameObject.SetActive(false);
    }

    /// <summary>
    /// 自动强化的过程
    /// </summary>
    private void AutoRefineStat()
    {
        // Each auto round runs the same checks as a manual press, without the one-second throttle.
        if (!mIsInAutoRefine)
        {
            return;
        }

        if (!CheckRefineLevel())
        {
            return;
        }

        RefineCheck();
    }

    /// <summary>
    /// 停止自动强化
    /// </summary>
    public void StopAutoRefine(string dicstr)
    {
        // An empty string stops without a notice.
        if (dicstr != string.Empty)
        {
            Utils.CentreNotice(dicstr);
        }

        m_AutoRefineButton.text = StrDictionary.GetClientDictionaryString("#{3238}");
        mIsInAutoRefine = false;
        m_Progress.OnFadeOutPlay();
        m_ReffineEffect.SetActive(false);
        // Resets per-run state so the next run starts with the gold prompt armed and the
        // first-round exemption.
        mIsG2SFlag = true;
        mIsFirstAuto = true;
    }

    #region 直播间强化立即生效处理逻辑
    /// <summary>
    /// 直播间强化立即生效按钮按下
    /// </summary>
    public void RefineAtOnceClick()
    {
        if (GameManager.PlayerDataPool.IsLiveShowHost()
            && GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.LIVESHOW_ROOM_TYPE_PUBLIC)
        {
            Utils.CentreNotice(4265);
            m_ClickAtOnce.SetActive(false);
            return;
        }

        // Flips click-at-once, saves the setting and reports the change for a live show host.
        if (m_ClickAtOnce.activeSelf)
        {
            m_ClickAtOnce.SetActive(false);
        }
        else
        {
            m_ClickAtOnce.SetActive(true);
        }

        UserConfigData.SetRefineClickAtOnce(m_ClickAtOnce.activeSelf);

        BuildRefineData();
    }

    #endregion

    /// <summary>
    /// 祝福按钮特效
    /// </summary>
    public void ShowButtonEffect()
    {
        // The button effect shows only when the bless toggle is on and a bless is selected.
        if (m_BlessUse.activeSelf && mSelectedBless != null)
        {
            m_ButtonEffect.SetActive(true);
        }
        else
        {
            m_ButtonEffect.SetActive(false);
        }
    }

    public void ScoreHelClick()
    {
        Utils.HelpTips(4280);
    }

    private void UpCombatInfo()
    {
        if (mSelectedEquip == null || mSelectedEquip.CurItem == null || mSelectedEquip.CurItem.mItem == null)
        {
            return;
        }

        // At level 15 the before and after combat preview is hidden.
        if (mSelectedEquip.CurItem.mItem.RefineLevel >= 15)   //装备已达上限
        {
            m_BeforeCombat.gameObject.SetActive(false);
            m_BeforeDesc.SetActive(false);
            m_AfterCombat.gameObject.SetActive(false);
            m_AfterDesc.SetActive(false);
        }
        else
        {
            m_BeforeCombat.gameObject.SetActive(true);
            m_BeforeDesc.SetActive(true);
            m_AfterCombat.gameObject.SetActive(true);
            m_AfterDesc.SetActive(true);
            m_BeforeCombat.text = mSelectedEquip.CurItem.mItem.GetCombatValue().ToString();
            // The after value comes from a copy of the item with RefineLevel raised by one, so the
            // real item is left unchanged.
            Item after_refine = new Item();
            after_refine.CopyFrom(mSelectedEquip.CurItem.mItem);
            after_refine.RefineLevel++;
            m_AfterCombat.text = after_refine.GetCombatValue().ToString();
        }
    }

    public void ShowLuckyDesc()
    {
        m_LuckyDescObj.SetActive(true);
        m_LuckyDesc.text = StrDictionary.GetClientDictionaryString("#{6715}");

    }

    public void HideLuckyDesc()
    {
        m_LuckyDescObj.SetActive(false);
    }

    public void UpRefineLucky(int val)
    {
        if (GlobeVar._GameConfig.m_IsOpenRefineLucky)
        {
            // Progress is val divided by the configured maximum, and percent uses integer
            // division; for example, 37 of 120 gives 3700/120 = 30%. A maximum of 0 skips the
            // update.
            if (GlobeVar._GameConfig.m_RefineMaxLuckyVal != 0)
            {
                m_LuckyProgress.fillAmount = (float)val / GlobeVar._GameConfig.m_RefineMaxLuckyVal;
                int percent = val * 100 / GlobeVar._GameConfig.m_RefineMaxLuckyVal;
                m_LuckyVale.text = percent.ToString() + "%";
            }

            // The award popup is refreshed only if it is open.
            if (m_QiLingObj.activeSelf)
            {
                UpQiLingAward();
            }
        }
    }

    public void CloseMoonBox()
    {
        m_MoonBoxObj.gameObject.SetActive(false);
        ShowButtonEffect();
    }

    /// <summary>
    /// Blocked during auto refine; the bless button effect is hidden while the moon box is open and
    /// restored by CloseMoonBox.
    /// </summary>
    public void ShowMoonBox(RefineItem slitem)
    {
        if (IsInAutoRefine(true))
        {
            return;
        }

        m_ButtonEffect.SetActive(false);
        m_MoonBoxObj.gameObject.SetActive(true);
        m_MoonBoxObj.InitInfo(this, slitem);
    }

    /// <summary>
    /// Forwarded to the moon box only when the revert-refine feature is enabled.
    /// </summary>
    public void OnMoonBoxItemBeSelected(RefineItem item)
    {
        if (GlobeVar._GameConfig.m_IsOpenRevertRefine)
        {
            m_MoonBoxObj.EquipBeSelected(item);
        }
    }

    public void OnQiLingGetClick()
    {
        if (!GlobeVar._GameConfig.m_IsOpenRefineLucky)
        {
            return;
        }
        m_QiLingObj.SetActive(true);
        UpQiLingAward();
    }

    private void UpQiLingAward()
    {
        // The lucky value comes from the player's common data, not from the value passed to
        // UpRefineLucky.
        int luckval = PlayerCommonData.GetCommonData(COMMONDATA.CD_REFINE_LUCKY_VALUE);

        if (GlobeVar._GameConfig.m_RefineMaxLuckyVal != 0)
        {
            m_AwardQiLingProgress.value = (float)luckval / GlobeVar._GameConfig.m_RefineMaxLuckyVal;
            int percent = luckval * 100 / GlobeVar._GameConfig.m_RefineMaxLuckyVal;
            m_AwardQiLingVal.text = percent.ToString() + "%";
        }

        int curIndex = 0;
        // Award slots are filled in order across every table list, in dictionary order, until any
        // of the four UI arrays runs out. A slot flashes when the lucky value reaches its
        // threshold.
        Dictionary<int, List<Games.Table.Tab_RefineQiLingAward>> dicqiling = Games.Table.TableManager.GetRefineQiLingAward();
        foreach (KeyValuePair<int, List<Games.Table.Tab_RefineQiLingAward>> ary in dicqiling)
        {
            if (ary.Value != null && ary.Value.Count > 0)
            {
                foreach (Games.Table.Tab_RefineQiLingAward attr in ary.Value)
                {
                    if (attr != null && curIndex >= 0
                        && curIndex < m_AwardQuality.Length
                        && curIndex < m_AwardIcon.Length
                        && curIndex < m_AwardFlash.Length
                        && curIndex < m_AwardDesc.Length)
                    {
                        Games.Item.Item tmpitem = new Item();
                        tmpitem.DataID = attr.AwardId;

                        m_AwardQuality[curIndex].spriteName = tmpitem.GetColorStr();
                        tmpitem.SetIcon(m_AwardIcon[curIndex]);

                        if (luckval >= attr.QingLingVal)
                        {
                            m_AwardFlash[curIndex].SetActive(true);
                        }
                        else
                        {
                            m_AwardFlash[curIndex].SetActive(false);
                        }

                        m_AwardDesc[curIndex].text = attr.PercentShow.ToString() + "%";
                        curIndex++;
                    }
                }
            }
        }
    }

    public void CloseQiLingGet()
    {
        m_QiLingObj.SetActive(false);
    }

    /// <summary>
    /// One entry point per award slot, 0 to 6, for UI bindings that cannot pass an index.
    /// </summary>
    public void AwardItemClick0()
    {
        AwardItemClickByIndex(0);
    }

    public void AwardItemClick1()
    {
        AwardItemClickByIndex(1);
    }

    public void AwardItemClick2()
    {
        AwardItemClickByIndex(2);
    }

    public void AwardItemClick3()
    {
        AwardItemClickByIndex(3);
    }

    public void AwardItemClick4()
    {
        AwardItemClickByIndex(4);
    }

    public void AwardItemClick5()
    {
        AwardItemClickByIndex(5);
    }

    public void AwardItemClick6()
    {
        AwardItemClickByIndex(6);
    }

    /// <summary>
    /// Slot index waiting for confirmation; GetQLAwardOK sends it as the award position.
    /// </summary>
    private int mGetQLAwardIndex = -1;
    private void AwardItemClickByIndex(int index)
    {
        // A flashing slot can be claimed after confirmation. Otherwise a bound preview of table
        // entry index+1 is shown as a tooltip.
        if (index >= 0 && index < m_AwardFlash.Length)
        {
            if (m_AwardFlash[index].activeSelf)
            {
                mGetQLAwardIndex = index;
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{7467}"), string.Empty
                    , GetQLAwardOK);
            }
            else
            {
                Games.Table.Tab_RefineQiLingAward attr = Games.Table.TableManager.GetRefineQiLingAwardByID(index + 1, 0);
                if (attr != null)
                {
                    Item tmpitem = new Item();
                    tmpitem.DataID = attr.AwardId;
                    tmpitem.Bind = true;
                    ItemTipsController.ShowItemTooltip(tmpitem, ItemTipsController.ShowType.Info);
                }
            }
        }
    }

    private void GetQLAwardOK()
    {
        // Sends the 0-based slot index stored by AwardItemClickByIndex.
        CG_GET_REFINE_QILING_AWARD_PAK pak = new CG_GET_REFINE_QILING_AWARD_PAK();
        pak.data.pos = mGetQLAwardIndex;
        pak.SendPacket();
    }

    /// <summary>
    /// The lucky section shows only when the feature is on and the selected equipment's minimum
    /// level meets the configured equipment level. The player's level must also meet the configured
    /// player level.
    /// </summary>
    private void UpQiLingShow()
    {
        if (!GlobeVar._GameConfig.m_IsOpenRefineLucky)
        {
            m_RefineLuckyObj.SetActive(false);
            return;
        }

        if(ObjManager.MainPlayer == null)
        {
            return;
        }

        if (mSelectedEquip != null && mSelectedEquip.CurItem != null && mSelectedEquip.CurItem.mItem != null)
        {
            if (mSelectedEquip.CurItem.mItem.GetMinLevelRequire() >= GlobeVar._GameConfig.m_RefineLuckyEquipLv
                && ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_RefineLuckyPlayerLv)
            {
                m_RefineLuckyObj.SetActive(true);
                m_LuckyDescObj.SetActive(false);
                if (GlobeVar._GameConfig.m_RefineMaxLuckyVal != 0)
                {
                    int luckval = PlayerCommonData.GetCommonData(COMMONDATA.CD_REFINE_LUCKY_VALUE);
                    m_LuckyProgress.fillAmount = (float)luckval / GlobeVar._GameConfig.m_RefineMaxLuckyVal;
                    int percent = luckval * 100 / GlobeVar._GameConfig.m_RefineMaxLuckyVal;
                    m_LuckyVale.text = percent.ToString() + "%";
                }
            }
            else
            {
                m_RefineLuckyObj.SetActive(false);
            }
        }
        else
        {
            m_RefineLuckyObj.SetActive(false);
        }
    }
}
