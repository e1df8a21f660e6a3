/*
 * Runs the recharge-score shop window: the main view shows the shop dates, the player's score and
 * a row of advertised items. An exchange panel shows the goods list in pages of eight, details for
 * the selected goods, a buy-count control and an optional 3D preview. Opening the panel clears it
 * and requests the goods from the server. The sync reply stamps a time baseline and rebuilds the
 * pages, restoring the previous selection when it still exists. Buying copies the selection into a
 * cache, confirms the total with the player, then sends goods index and count. A FixedUpdate
 * countdown asks for fresh data once the selected goods' remaining time runs out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Games.Scene;
using Games.Table;

public class RechargeScoreShopWindow : MonoBehaviour 
{
	private static RechargeScoreShopWindow m_Instance = null;
	
	/// <summary>
	/// Non-null only while the window is enabled.
	/// </summary>
	public static RechargeScoreShopWindow Instance() 
	{
		return m_Instance;
	}

    //起始商品显示时间
    private DateTime m_RemainTimeStart = new DateTime();
    //选中商品的剩余时间
    private long m_ChooseGoodsRemainTime = -1;

    void OnEnable()
    {
        m_Instance = this;

        //记录今日已提示并刷新兑换窗口红点
        GameManager.PlayerDataPool.SetRechargeScoreShopAlreadyTipToday();
        // Marks today's prompt as shown before the red dot refresh, so the refresh no longer shows
        // the shop's dot.
        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().UpdateRechargeScoreShopRedDot();
        }

        Init();
    }

    /// <summary>
    /// Drives the countdown each fixed step. It does nothing unless m_ChooseGoodsRemainTime has
    /// been set by HandleGoodsClick.
    /// </summary>
    void FixedUpdate()
    {
        UpdateRemainTime();
    }

    /// <summary>
    /// Clearing the panel on disable also destroys any preview model and drops the pending buy
    /// cache.
    /// </summary>
    void OnDisable()
    {
        m_Instance = null;

        CancelExcObj();
    }

    private void Init()
    {
        // The exchange panel always starts closed. It opens only through OnExchageClick.
        CancelExcObj();

        UpdateShopDateLabel();
        UpdateRechargeScoreLabel();

        InitAdItem();
    }

    void InitAdItem()
    {
        int nIndex = 0;
        // Each table key contributes only its first entry. Slots fill in dictionary enumeration
        // order until m_AdItem runs out, and extra entries are dropped.
        Dictionary<int, List<Tab_RechargeScoreShopAd>> adInfo = TableManager.GetRechargeScoreShopAd();
        foreach (KeyValuePair<int, List<Tab_RechargeScoreShopAd>> info in adInfo)
        {
            if (info.Value == null || info.Value.Count < 1)
            {
                continue;
            }

            Tab_RechargeScoreShopAd tab_Goods = info.Value[0];
            if (tab_Goods == null)
            {
                continue;
            }

            if (nIndex < 0 || nIndex >= m_AdItem.Length)
            {
                break;
            }

            // A bare Item carrying only the DataID is enough for the widget to show the icon and
            // open the info tips on click.
            Games.Item.Item item = new Games.Item.Item();
            item.DataID = tab_Goods.ItemId;
            m_AdItem[nIndex].Init_Item(item, KnapsackItem.ClickOpenInfoTips);

            ++nIndex;
        }
    }

#region "主界面"
    public UILabel m_ShopDateLabel;

    public UILabel m_RechargeScoreLabel;
#endregion


#region "兑换界面"
    public GameObject m_ExcObj;

    public GameObject m_PageItem;

    public DragPageController m_PageController;

    public UIGrid m_PageGrid;

    public UIGrid m_PagePicGrid;

    public List<UISprite> m_PagePic;

    public UIScrollView m_TipsScrollView;

    public UILabel m_GoodsNameLabel;

    public UILabel m_GoodsTipsLabel;

    public UILabel m_BuyCountLabel;

    public UILabel m_CostSumLabel;

    public UILabel m_OwnScoreLabel;

    public UILabel m_PlayerRemainLabel;

    public UILabel m_ServerRemainLabel;

    public UILabel m_RemainTimeLabel;

    public KnapsackItem[] m_AdItem;

    /// <summary>
    /// Goods per page. Page count and the page holding a given list index are both derived from it.
    /// </summary>
    public const int GoodsCount_PerPage = 8;

    private ExchangePage m_CurPage = null;

	private RechargeScoreShopItem m_CurItem = null;

    void ShowExcObj()
    {
        if (m_ExcObj == null)
        {
            return;
        }

        if (m_PageController)
        {
            // The page-move callback is hooked each time the panel opens, so indicator
            // highlighting and m_CurPage follow dragging.
            m_PageController.delOnMoveOver = OnPageMoveOver;
        }

        for (int i = 0; i < m_PagePic.Count; ++i)
        {
            if (m_PagePic[i] != null)
            {
                (m_PagePic[i]).gameObject.SetActive(false);
            }
        }

        if (m_PageGrid)
        {
            Utils.CleanGrid((m_PageGrid).gameObject);
        }

        CleanGoodsInfo();

        // The goods list is not built here. It is built when the server answers and
        // HandleRechargeScoreShopSync runs.
        ReqNewRechargeScoreShopInfo();

        m_ExcObj.SetActive(true);
    }

    /// <summary>
    /// Returns early with no panel, leaving all state untouched. Otherwise it resets the page, time
    /// baseline, countdown and buy cache, and destroys the preview model before hiding.
    /// </summary>
    void CancelExcObj()
    {
        if (m_ExcObj == null)
        {
            return;
        }

        m_CurPage = null;

        m_RemainTimeStart = new DateTime();

        m_ChooseGoodsRemainTime = -1;

        CleanBuyGoodsCache();

        if (m_PreviewFakeObj != null)
        {
            ObjManager.DestroyFakeObj("PreviewPlayer");
            m_PreviewFakeObj = null;
        }

        m_ExcObj.SetActive(false);
    }

    public void UpdateShopDateLabel()
    {
        if (m_ShopDateLabel == null)
        {
            return;
        }

        string content = string.Empty;
        // The date range is shown only when both configured times are positive. Otherwise the
        // label is set to empty.
        if (GlobeVar._GameConfig.m_nRechargeScoreShopStartTime > 0 && GlobeVar._GameConfig.m_nRechargeScoreShopEndTime > 0)
        {
            DateTime startTime = Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nRechargeScoreShopStartTime);
            DateTime endTime = Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nRechargeScoreShopEndTime);
            content = StrDictionary.GetClientDictionaryString("#{7654}", startTime.Year, startTime.Month, startTime.Day, endTime.Year, endTime.Month, endTime.Day);
        }

        m_ShopDateLabel.text = content;
    }

    public void UpdateRechargeScoreLabel()
    {
        if (m_RechargeScoreLabel == null)
        {
            return;
        }

        m_RechargeScoreLabel.text = StrDictionary.GetClientDictionaryString("#{7655}", PlayerCommonData.GetCommonData64(COMMONDATA64.CD64_RECHARGE_SCORE));
    }

    public void OnExchageCloseClick()
    {
        CancelExcObj();
    }

    #region "兑换商店"
    public void OnExchageClick()
    {
        if (!GameManager.PlayerDataPool.IsShowRechargeScoreShop())
        {
            Utils.CentreNotice(5670);
            return;
        }

        ShowExcObj();
    }

    /// <summary>
    /// The reply arrives in HandleRechargeScoreShopSync, which ignores it unless the exchange panel
    /// is active.
    /// </summary>
    void ReqNewRechargeScoreShopInfo()
    {
        CG_RECHARGESCORESHOP_REQ_PAK req = new CG_RECHARGESCORESHOP_REQ_PAK();
        req.SendPacket();
    }

    void InitRechargeScoreShopInfo()
    {
        // The restore index is read before the grid is cleared, while m_CurItem still refers to
        // the previously selected goods. An index missing from the new list clears the details and
        // sets m_CurItem to null.
        int nRestoreIndex = GetCurGoodsShopInfoIndex();
        if (nRestoreIndex < 0 || nRestoreIndex >= GameManager.PlayerDataPool.RechargeScoreShopInfo.Count)
        {
            CleanGoodsInfo();
        }

        if (m_PageGrid == null || m_PageController == null)
        {
            return;
        }

        //清除grid上原有的item
        m_PageController.ClearPageItem();
        Utils.CleanGrid((m_PageGrid).gameObject);

        // For example, 17 goods need ceil(17/8) = 3 pages, and 0 goods need 0 pages. When pages
        // outnumber indicator sprites, every indicator is hidden.
        int nPageCount = Mathf.CeilToInt((float)GameManager.PlayerDataPool.RechargeScoreShopInfo.Count / GoodsCount_PerPage);

        //设置page显示reset
        bool isInvalidPageCount = nPageCount > m_PagePic.Count;
        for (int i = 0; i < m_PagePic.Count; ++i)
        {
            if (m_PagePic[i] == null)
            {
                continue;
            }

            (m_PagePic[i]).gameObject.SetActive(i < nPageCount && (!isInvalidPageCount));
            (m_PagePic[i]).spriteName = "Button08Nor";
        }

        if (m_PagePicGrid)
        {
            m_PagePicGrid.Reposition();
        }

        //根据商品数量设置界面
        int nMoveToPage = 0;
        if (nRestoreIndex >= 0 && nRestoreIndex < GameManager.PlayerDataPool.RechargeScoreShopInfo.Count)
        {
            // The restored goods' page is its list index divided by 8. For example, index 10 opens
            // page 1.
            nMoveToPage = nRestoreIndex / GoodsCount_PerPage;
        }

        m_CurPage = null;
        // Each page is named by its index, which OnPageMoveOver parses back. m_CurPage is set to
        // the first page that instantiates successfully.
        for (int k = 0; k < nPageCount; ++k)
        {
            //从资源池中取一个page
            GameObject goPage = AssetManager.InstantiateObjToParent(m_PageItem, (m_PageGrid).transform, k.ToString());
            if (goPage == null)
            {
                continue;
            }

            ExchangePage curPage = goPage.GetComponent<ExchangePage>();
            if (curPage == null)
            {
                continue;
            }

            if (m_CurPage == null)
            {
                m_CurPage = curPage;
            }

            DragPageItem page = goPage.GetComponent<DragPageItem>();
            if (page == null)
            {
                continue;
            }

            // Each page receives the whole list plus its page number.
            curPage.Init(GameManager.PlayerDataPool.RechargeScoreShopInfo, k);

            //页面为一个或以上，开始拖拽
            m_PageController.AddPageItem(goPage.transform);
        }

        m_PageGrid.Reposition();
        m_PageController.MoveToPage(nMoveToPage);

        // Re-clicks the goods whose GameObject name equals the restore index, so the details panel
        // and countdown are rebuilt from the fresh data.
        if (m_CurPage != null && nRestoreIndex >= 0 && nRestoreIndex < GameManager.PlayerDataPool.RechargeScoreShopInfo.Count)
        {
            RechargeScoreShopItem[] shopItems = m_CurPage.GetComponentsInChildren<RechargeScoreShopItem>();
            for (int j = 0; j < shopItems.Length; ++j)
            {
                if (shopItems[j] != null && shopItems[j].gameObject != null && (shopItems[j].gameObject).name == nRestoreIndex.ToString())
                {
                    shopItems[j].ClickItem();
                    break;
                }
            }
        }
    }

    public void HandleRechargeScoreShopSync()
    {
        if (m_ExcObj == null || !m_ExcObj.activeSelf)
        {
            return;
        }

        // The sync time is the baseline for every remaining-time calculation. Remaining times from
        // the server count down from this moment.
        m_RemainTimeStart = DateTime.Now;

        InitRechargeScoreShopInfo();
    }

    /// <summary>
    /// Here m_ChooseGoodsRemainTime holds the full server value, and the seconds elapsed since the
    /// sync baseline are subtracted each step. For example, 300 with 125.4 seconds elapsed gives
    /// 300 - 125 = 175, shown as 175/60 = 2 minutes. Once elapsed time passes the value, the
    /// countdown stops and the shop data is requested again.
    /// </summary>
    void UpdateRemainTime()
    {
        if (m_ChooseGoodsRemainTime == -1)
        {
            return;
        }

        //防止客户端操作时间
        double TimeSub = (DateTime.Now - m_RemainTimeStart).TotalSeconds;
        if (TimeSub > m_ChooseGoodsRemainTime)
        {
            m_ChooseGoodsRemainTime = -1;
            //重新请求
            ReqNewRechargeScoreShopInfo();

            return;
        }

        long nRemainTime = m_ChooseGoodsRemainTime - (long)(DateTime.Now - m_RemainTimeStart).TotalSeconds;
        if (nRemainTime <= 0)
        {
            m_ChooseGoodsRemainTime = -1;
            //重新请求
            ReqNewRechargeScoreShopInfo();
        }
        else
        {
            string content = string.Empty;
            // Integer division shows whole minutes. From 59 seconds down, the label switches to a
            // seconds count.
            if (nRemainTime >= 60)
            {
                content = StrDictionary.GetClientDictionaryString("#{6288}", nRemainTime / 60);
            }
            else
            {
                content = StrDictionary.GetClientDictionaryString("#{6289}", nRemainTime);
            }
            if (m_RemainTimeLabel)
            {
                m_RemainTimeLabel.text = content;
            }
        }
    }

    /// <summary>
    /// Ignores the event until a page has been built. A page whose name does not parse as an
    /// integer is skipped.
    /// </summary>
    void OnPageMoveOver(GameObject newPage)
    {
        if (newPage == null)
        {
            return;
        }

        ExchangePage page = newPage.GetComponent<ExchangePage>();
        if (page == null)
        {
            return;
        }

        if (m_CurPage == null)
        {
            return;
        }

        int nPos = 0;
        if (!int.TryParse((newPage).name, out nPos))
        {
            return;
        }

        for (int i = 0; i < m_PagePic.Count; ++i)
        {
            if (m_PagePic[i] == null)
            {
                continue;
            }

            // Only the indicator at the new page's index is shown pressed. All others are reset.
            m_PagePic[i].spriteName = (i == nPos) ? "Button08Pus" : "Button08Nor";
        }

        if (m_CurItem)
        {
            m_CurItem.EnableHight(false);
        }
		// Changing page drops the selection, so details, countdown and m_CurItem are cleared
		// together.
		CleanGoodsInfo();
        m_CurPage = page;
    }

    void CleanGoodsInfo()
    {
        if (m_GoodsNameLabel)
        {
            m_GoodsNameLabel.text = string.Empty;
        }

        if (m_TipsScrollView)
        {
            m_TipsScrollView.ResetPosition();
        }

        if (m_GoodsTipsLabel)
        {
            m_GoodsTipsLabel.text = string.Empty;
        }

        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = "0";
        }

        if (m_CostSumLabel)
        {
            m_CostSumLabel.text = "0";
        }

        //有时商品界面清空的同时，玩家只点了确定，没有刷新兑换窗口的兑换点数，故这里要刷新下
        UpdateShopRechargeScoreLabel();

        if (m_PlayerRemainLabel)
        {
            m_PlayerRemainLabel.text = string.Empty;
        }

        if (m_ServerRemainLabel)
        {
            m_ServerRemainLabel.text = string.Empty;
        }

        if (m_RemainTimeLabel)
        {
            m_RemainTimeLabel.text = string.Empty;
        }

        // -1 turns off the FixedUpdate countdown.
        m_ChooseGoodsRemainTime = -1;

		m_CurItem = null;

        if (m_PreviewBtn)
        {
            m_PreviewBtn.SetActive(false);
        }

        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(false);
        }
    }

    //点击了一个商品
    public void HandleGoodsClick(RechargeScoreShopItem item)
    {
        // Returns without any change when the goods' item has no CommonItem row, or when the same
        // goods is clicked again.
        if (item == null)
        {
            return;
        }

        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(item.Goods.m_ItemId, 0);
        if (commonItem == null)
        {
            return;
        }

        if (m_CurItem == item)
        {
            return;
        }

        if (m_CurItem != null)
        {
            m_CurItem.EnableHight(false);
        }
		m_CurItem = item;
		m_CurItem.EnableHight(true);

        if (m_TipsScrollView)
        {
            m_TipsScrollView.ResetPosition();
        }

        if (m_GoodsNameLabel)
        {
            m_GoodsNameLabel.text = commonItem.Name.ToString();
        }

        if (m_GoodsTipsLabel)
        {
            // "#r" in table tips marks a line break and is turned into "\n" for the label.
            m_GoodsTipsLabel.text = commonItem.Tips.Replace("#r", "\n");
        }

        if (m_PreviewBtn)
        {
            // The preview button appears only for mount and fashion preview goods, matching the
            // two branches in OnPreviewClick.
            m_PreviewBtn.SetActive(commonItem.ClassID == (int)GoodsType.PreviewMount || commonItem.ClassID == (int)GoodsType.PreviewFashion);
        }

        if (m_BuyCountLabel)
        {
            // Every new selection starts at a buy count of 1, and the cost label is then
            // recomputed from that count.
            m_BuyCountLabel.text = "1";
        }

        UpdateCostSumLabel();
        UpdateShopRechargeScoreLabel();

        if (m_PlayerRemainLabel)
        {
            string count = string.Empty;
            // A negative remain count shows a fixed dictionary text instead of a number.
            // GetMaxBuyCount treats negative values the same way.
            if (item.Goods.m_PlayerRemain < 0)
            {
                count = StrDictionary.GetDicByID(7675);
            }
            else
            {
                count = StrDictionary.GetClientDictionaryString("#{7673}", item.Goods.m_PlayerRemain);
            }
            m_PlayerRemainLabel.text = count;
        }

        if (m_ServerRemainLabel)
        {
            string count = string.Empty;
            if (item.Goods.m_ServerRemain < 0)
            {
                count = StrDictionary.GetDicByID(7676);
            }
            else
            {
                count = StrDictionary.GetClientDictionaryString("#{7674}", item.Goods.m_ServerRemain);
            }
            m_ServerRemainLabel.text = count;
        }

        long nRemainTime = item.Goods.m_RemainTime;
        // -1 means the goods has no time limit: a fixed text is shown and no countdown runs.
        if (nRemainTime == -1)
        {
            if (m_RemainTimeLabel)
            {
                m_RemainTimeLabel.text = StrDictionary.GetClientDictionaryString("#{6290}");
            }
            m_ChooseGoodsRemainTime = -1;
        }
        else
        {
            //防止客户端操作时间
            double TimeSub = (DateTime.Now - m_RemainTimeStart).TotalSeconds;
            // Elapsed time since the sync is subtracted from the server value. When the time has
            // already run out, new data is requested and the label is left as it was.
            if (TimeSub > nRemainTime)
            {
                m_ChooseGoodsRemainTime = -1;
                //重新请求
                ReqNewRechargeScoreShopInfo();

                return;
            }

            long remainTime = nRemainTime - (long)TimeSub;
            if (remainTime <= 0)
            {
                m_ChooseGoodsRemainTime = -1;
                //重新请求
                ReqNewRechargeScoreShopInfo();
            }
            else
            {
                string content = string.Empty;
                // Only times under an hour keep ticking. For example, 90000 seconds shows 1 day
                // and 5000 shows 1 hour, with no countdown. 150 shows 2 minutes and starts the
                // countdown.
                if (remainTime >= 24 * 60 * 60)
                {
                    content = StrDictionary.GetClientDictionaryString("#{6286}", remainTime / (24 * 60 * 60));
                    m_ChooseGoodsRemainTime = -1;
                }
                else if (remainTime >= 60 * 60)
                {
                    content = StrDictionary.GetClientDictionaryString("#{6287}", remainTime / (60 * 60));
                    m_ChooseGoodsRemainTime = -1;
                }
                else if (remainTime >= 60)
                {
                    content = StrDictionary.GetClientDictionaryString("#{6288}", remainTime / 60);
                    // The full server value is stored, not the remainder, because UpdateRemainTime
                    // subtracts the elapsed time itself.
                    m_ChooseGoodsRemainTime = nRemainTime;
                }
                else
                {
                    content = StrDictionary.GetClientDictionaryString("#{6289}", remainTime);
                    m_ChooseGoodsRemainTime = nRemainTime;
                }
                if (m_RemainTimeLabel)
                {
                    m_RemainTimeLabel.text = content;
                }
            }
        }
    }

    /// <summary>
    /// Fixes the purchase values at click time. BuyConfirm and BuyOK read these fields instead of
    /// m_CurItem.
    /// </summary>
    void InitBuyGoodsCache(int nGoodsIndex, int nPrice, int nItemId, int nItemStack, int nBuyCount)
    {
        m_ChooseGoodsIndex = nGoodsIndex;
        m_ChooseGoodsPrice = nPrice;
        m_ChooseGoodsItemId = nItemId;
        m_ChooseGoodsItemStack = nItemStack;
        m_BuyCount = nBuyCount;
    }

    void CleanBuyGoodsCache()
    {
        m_ChooseGoodsIndex = -1;
        m_ChooseGoodsPrice = 0;
        m_ChooseGoodsItemId = -1;
        m_ChooseGoodsItemStack = 0;
        m_BuyCount = 0;
    }

    public void UpdateShopRechargeScoreLabel()
    {
        if (m_OwnScoreLabel)
        {
            m_OwnScoreLabel.text = PlayerCommonData.GetCommonData64(COMMONDATA64.CD64_RECHARGE_SCORE).ToString();
        }
    }

    void UpdateCostSumLabel()
    {
		if (m_CostSumLabel)
		{
			int nCostVal = GetCostSum();
			m_CostSumLabel.text = nCostVal.ToString();
		}
    }

    /// <summary>
    /// Returns 999 when both remain counts are negative, the minimum when both are positive, and
    /// the positive one when the other is negative. Any zero gives 1. For example, player 5 and
    /// server 3 gives 3, and player 0 gives 1.
    /// </summary>
    int GetMaxBuyCount()
    {
        if (m_CurItem == null)
        {
            return 1;
        }

		int playerRemain = m_CurItem.Goods.m_PlayerRemain;
		int serverRemain = m_CurItem.Goods.m_ServerRemain;

		if (playerRemain < 0 && serverRemain < 0)
		{
			return 999;
		}

		if (playerRemain > 0 && serverRemain > 0)
		{
			return Mathf.Min(playerRemain, serverRemain);
		}

		if (playerRemain > 0 && serverRemain < 0)
		{
			return playerRemain;
		}

		if (playerRemain < 0 && serverRemain > 0)
		{
			return serverRemain;
		}

		return 1;
    }

    public void OnAddCountClick()
    {
        // The buy count lives only in m_BuyCountLabel. A missing or unreadable label counts as 0
        // and blocks the change.
        if (GetCurGoodsIndex() < 0 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        int nBuyCount = GetBuyCount();
        int nMaxBuyCount = GetMaxBuyCount();

        nBuyCount += 1;
        // The count wraps around. For example, with a maximum of 3, pressing add at 3 goes back to
        // 1.
        if (nBuyCount > nMaxBuyCount)
        {
            nBuyCount = 1;
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = nBuyCount.ToString();
        }

        UpdateCostSumLabel();
    }

    public void OnDecCountClick()
    {
        if (GetCurGoodsIndex() < 0 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

		int nBuyCount = GetBuyCount();

        nBuyCount -= 1;
        // The count also wraps downward: pressing below 1 jumps to the maximum.
        if (nBuyCount < 1)
        {
            nBuyCount = GetMaxBuyCount();
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = nBuyCount.ToString();
        }

        UpdateCostSumLabel();
    }

    //数值输入
    public void OnNumInputClick()
    {
        // Only a selection is required here, not a positive count. The keyboard limits the input
        // to the range 1 to GetMaxBuyCount.
        if (GetCurGoodsIndex() < 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        int nMinCount = 1;
        int nMaxCount = GetMaxBuyCount();
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnItemNumChoose, nMinCount, nMaxCount, string.Empty);
    }

    // 取得数字后通知回调函数
    void OnItemNumChoose(int value)
    {
        // Whatever the keyboard returns is written to the label, and the total is recomputed from
        // it.
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = value.ToString();
        }

        UpdateCostSumLabel();
    }

    /// <summary>
    /// Finds the position of the selected goods in the current shop list by matching goods index.
    /// It returns -1 when nothing is selected or the goods is no longer in the list.
    /// </summary>
    int GetCurGoodsShopInfoIndex()
    {
        if (m_CurItem == null)
        {
            return -1;
        }

        List<RechargeScoreShopGoods> goodsInfo = GameManager.PlayerDataPool.RechargeScoreShopInfo;
        for (int i = 0; i < goodsInfo.Count; ++i)
        {
            if (goodsInfo[i].m_GoodsIndex == m_CurItem.Goods.m_GoodsIndex)
            {
                return i;
            }
        }

        return -1;
    }

    int GetCurGoodsIndex()
    {
        if (m_CurItem == null)
        {
            return -1;
        }

        return m_CurItem.Goods.m_GoodsIndex;
    }

    int GetCurGoodsShopInfoPrice()
    {
        if (m_CurItem == null)
        {
            return -1;
        }
        return m_CurItem.Goods.Cost;
    }

    int GetCurGoodsShopInfoItemId()
    {
        if (m_CurItem == null)
        {
            return -1;
        }
        return m_CurItem.Goods.m_ItemId;
    }

    int GetCurGoodsShopInfoItemCount()
    {
        if (m_CurItem == null)
        {
            return -1;
        }
        return m_CurItem.Goods.m_Stack;
    }

    int GetBuyCount()
    {
        int nBuyCount = 0;
        // Returns 0 when the label is missing or its text does not parse as an integer.
        if (m_BuyCountLabel && int.TryParse((m_BuyCountLabel).text, out nBuyCount))
        {
            return nBuyCount;
        }
        return 0;
    }

    /// <summary>
    /// With nothing selected the price is -1. The cost still comes out as 0 whenever the count
    /// label reads "0".
    /// </summary>
    int GetCostSum()
    {
        return GetCurGoodsShopInfoPrice() * GetBuyCount();
    }

    public void OnBuyClick()
    {
        if (GetCurGoodsIndex() < 0 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(GetCurGoodsShopInfoItemId(), 0);
        if (commonItem == null)
        {
            return;
        }

        // The cache is filled before any dialog opens, so the OK callbacks send exactly what was
        // shown even if the selection changes afterwards.
        InitBuyGoodsCache(GetCurGoodsIndex(), GetCurGoodsShopInfoPrice(), GetCurGoodsShopInfoItemId(), GetCurGoodsShopInfoItemCount(), GetBuyCount());

        int nNeedCountSum = m_ChooseGoodsPrice * m_BuyCount;
        // The offer to go recharge appears only when the score is short and the recharge-score
        // event is running. Every other case goes on to BuyConfirm.
        if (PlayerCommonData.GetCommonData64(COMMONDATA64.CD64_RECHARGE_SCORE) < nNeedCountSum && IsShowRechargeScore())
        {
            MessageBoxController.OpenOKCancelBox(7671, -1, GoToChargeOK, GoToChargeCancel);
        }
        else
        {
            BuyConfirm();
        }
    }

    /// <summary>
    /// True only when the feature flag is on, both configured times are positive, and server time
    /// lies strictly between start and end. Both boundary instants return false.
    /// </summary>
    bool IsShowRechargeScore()
    {
        if (!GlobeVar._GameConfig.m_bOpenRechargeScore)
        {
            return false;
        }

        if (GlobeVar._GameConfig.m_nRechargeScoreStartTime <= 0 || GlobeVar._GameConfig.m_nRechargeScoreEndTime <= 0)
        {
            return false;
        }

        DateTime serverTime = Utils.GetServerDateTime();
        DateTime rechargeScoreStartTime = Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nRechargeScoreStartTime);
        DateTime rechargeScoreEndTime = Utils.GetNumeralDateTime(GlobeVar._GameConfig.m_nRechargeScoreEndTime);
        if (serverTime <= rechargeScoreStartTime || serverTime >= rechargeScoreEndTime)
        {
            return false;
        }

        return true;
    }

    void GoToChargeOK()
    {
        ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.NONE);
    }

    /// <summary>
    /// Cancelling the recharge prompt drops the cached purchase.
    /// </summary>
    void GoToChargeCancel()
    {
        CleanBuyGoodsCache();
    }

    void BuyConfirm()
    {
        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(m_ChooseGoodsItemId, 0);
        if (commonItem == null)
        {
            return;
        }

        int nNeedCountSum = m_ChooseGoodsPrice * m_BuyCount;
        // Total score is price × count, and items received are count × stack. For example, price
        // 20, count 3 and stack 5 give 60 score for 15 items.
        string content = StrDictionary.GetClientDictionaryString("#{7672}", nNeedCountSum, m_BuyCount * m_ChooseGoodsItemStack, commonItem.Name);
        MessageBoxController.OpenOKCancelBox(content, string.Empty, BuyOK, BuyCancel);
    }

    /// <summary>
    /// Sends the cached goods index and count, then clears the cache so a later callback cannot
    /// send it again.
    /// </summary>
    void BuyOK()
    {
        CG_RECHARGESCORESHOP_BUY_PAK req = new CG_RECHARGESCORESHOP_BUY_PAK();
        req.data.GoodsIndex = m_ChooseGoodsIndex;
        req.data.BuyCount = m_BuyCount;
        req.SendPacket();

        CleanBuyGoodsCache();
    }

    void BuyCancel()
    {
        CleanBuyGoodsCache();
    }

    public GameObject m_PreviewBtn;

    public GameObject m_PreviewFrame;

    public SpinWithMouse m_FakeSpin;

    public Transform m_FakeTopLeft;

    public Transform m_FakeBottomRight;

    //选中商品的索引
    private int m_ChooseGoodsIndex = -1;
    //商品的当前价格
    private int m_ChooseGoodsPrice = 0;
    //商品的当前物品Id
    private int m_ChooseGoodsItemId = -1;
    //商品的当前物品个数
    private int m_ChooseGoodsItemStack = 0;
    //商品的购买数量
    private int m_BuyCount = 0;

    /// <summary>
    /// The preview model created under the name "PreviewPlayer". That name is used again to destroy
    /// it on close and on CancelExcObj.
    /// </summary>
    private Obj_Fake m_PreviewFakeObj = null;

    public void OnPreviewClick()
    {
        // Earlier fake objects are destroyed first, so only one preview model exists at a time.
        ObjManager.DestroyFakeObj(string.Empty);

        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(GetCurGoodsShopInfoItemId(), 0);
        if (commonItem == null)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (GameManager.CurActiveScene == null)
        {
            return;
        }

        if (commonItem.ClassID == (int)GoodsType.PreviewMount)
        {
            // Mount goods resolve through UsableItem by the common item's Id, then MountBase, then
            // CharMount via ModelID. A missing row anywhere stops the preview before the frame
            // opens.
            Tab_UsableItem usableItem = TableManager.GetUsableItemByID(commonItem.Id, 0);
            if (usableItem == null)
            {
                return;
            }

            //坐骑魔法棒物品中的UseParamA字段存储的是坐骑配置表的ID
	        Tab_MountBase tabMount = TableManager.GetMountBaseByID(usableItem.UseParamA, 0);
            if (tabMount == null)
            {
                return;
            }

            //根据坐骑基础配置表中ModelID字段索引坐骑表
            Tab_CharMount charMount = TableManager.GetCharMountByID(tabMount.ModelID, 0);
	        if (charMount == null)
	        {
                return;
	        }

	        // 设置avatar几个参数
	        AvatarLoadInfo tempAvatarInfo = new AvatarLoadInfo();
	        // 身体
	        tempAvatarInfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
	        // 脸
	        tempAvatarInfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
	        // 头发
	        tempAvatarInfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
	        // 武器
	        tempAvatarInfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
	        //坐骑形象ID
	        tempAvatarInfo.m_MountId = charMount.Id;
	        // 武器精炼右手特效
	        tempAvatarInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
	        // 武器精炼左手特效
	        tempAvatarInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
	        // 武器祝福右手特效
	        tempAvatarInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
	        // 武器祝福左手特效
	        tempAvatarInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");

	        //创建FakeObj
            m_PreviewFakeObj = ObjManager.CreateFakeObj(charMount.FakeObjID, tempAvatarInfo, ObjManager.MainPlayer.Profession, "PreviewPlayer", null, (int)OBJ_LAYER.FRONT_3D, ObjManager.MainPlayer.SexType);
	        // The spin control and view rectangle are set only when the model was created. The
	        // preview frame below is shown even when creation failed.
	        if (m_PreviewFakeObj != null && m_FakeSpin != null)
	        {
	            m_FakeSpin.target = m_PreviewFakeObj.transform;

	            GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
	        }
        }
        else if (commonItem.ClassID == (int)GoodsType.PreviewFashion)
        {
            Tab_UsableItem usableItem = TableManager.GetUsableItemByID(commonItem.Id, 0);
            if (usableItem == null)
            {
                return;
            }

            Tab_FashionData tabFashion = TableManager.GetFashionDataByID(usableItem.UseParamA, 0);
            if (tabFashion == null)
            {
                return;
            }

            // Fashion that needs the other sex shows a notice and opens no preview. Sex
            // requirement "no limit" always passes.
            if (tabFashion.SexReq != (int)SexType.ENUM_SEX_NOLIMIT && tabFashion.SexReq != ObjManager.MainPlayer.SexType)
            {
                Utils.CentreNotice(5794);
                return;
            }

	        // 设置avatar几个参数
	        AvatarLoadInfo tempAvatarInfo = new AvatarLoadInfo();
	        // 身体
	        tempAvatarInfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
	        // 脸
	        tempAvatarInfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
	        // 头发
	        tempAvatarInfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
	        // 武器
	        tempAvatarInfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
	        // 武器精炼右手特效
	        tempAvatarInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
	        // 武器精炼左手特效
	        tempAvatarInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
	        // 武器祝福右手特效
	        tempAvatarInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
	        // 武器祝福左手特效
	        tempAvatarInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");

	        //根据部件设置avatar信息
	        switch ((FashionPart)tabFashion.FashionPart)
	        {
	            // Only the part the fashion covers is replaced. All other parts keep the player's
	            // current models copied above.
	            case FashionPart.Face://脸
		            tempAvatarInfo.m_FaceId = Obj_Char.GetModelID((int)tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Face");
		            break;
	            case FashionPart.Hair://头发
		            tempAvatarInfo.m_HairId = Obj_Char.GetModelID((int)tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Hair");
		            break;
	            case FashionPart.Body://身体
		            tempAvatarInfo.m_BodyId = Obj_Char.GetModelID((int)tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Body");
		            break;
	            case FashionPart.Weapon://武器
		            tempAvatarInfo.m_WeaponId = Obj_Char.GetModelID((int)tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Weapon");
		            break;
	            default:
		            break;
	        }

            int nFakeObjId = Obj_Char.GetYuanBaoShopPreviewFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);
	        //创建FakeObj
            m_PreviewFakeObj = ObjManager.CreateFakeObj(nFakeObjId, tempAvatarInfo, ObjManager.MainPlayer.Profession, "PreviewPlayer", null, (int)OBJ_LAYER.FRONT_3D, ObjManager.MainPlayer.SexType);
            if (m_PreviewFakeObj != null && m_FakeSpin != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;

                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }

            // Face and hair fashions move the camera in close, with positions chosen by sex and,
            // for female players, by profession. Other parts use the normal camera position.
            if (tabFashion.FashionPart == (int)FashionPart.Face || tabFashion.FashionPart == (int)FashionPart.Hair)
            {
                if (ObjManager.MainPlayer.SexType == (int)SexType.ENUM_SEX_MALE)
                {
                    GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0.0f, 0.57f, 1.09f), false);
                }
                else
                {
                    if (ObjManager.MainPlayer.Profession == (int)Profession.QSM)
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(-0.05f, 0.54f, 1.16f), false);	
                    }
                    else
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0.0f, 0.54f, 1.16f), false);	
                    }
                }
            }
            else
            {
                GameManager.CurActiveScene.SetFakeCameraPos(GlobeVar.FakeCameraPos_Normal, false);
            }
        }

        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the frame and destroys the preview model by its "PreviewPlayer" name, clearing the
    /// reference so CancelExcObj does not destroy it again.
    /// </summary>
    public void OnPreviewCloseClick()
    {
        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(false);
        }

        if (m_PreviewFakeObj != null)
        {
            ObjManager.DestroyFakeObj("PreviewPlayer");
            m_PreviewFakeObj = null;
        }
    }
#endregion
#endregion
}
