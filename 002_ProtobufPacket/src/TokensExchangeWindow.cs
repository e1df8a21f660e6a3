/*
 * Drives a paged exchange-shop window. The left list holds one entry per exchange category from
 * the exchange table. Picking a category gathers and sorts that category's shop rows and lays them
 * out eight per draggable page, and picking a goods item fills the name, tips, count and cost
 * labels. Enabling the window runs CleanUp, CreateLeftList and UpdateLeftList in that order, and
 * the static m_nExchangeType ties them together: it picks the auto-selected category, the cost and
 * owned-currency icons, and the owned value shown. Buying reads the selected item and the count
 * label, may open a confirm box, then sends a buy packet; mount and fashion goods can also be
 * previewed on a fake character model, and TransStoneCompare separately orders TransStone ids by
 * new, then owned, then ShowSort.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Games.Table;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;

public class TokensExchangeWindow : MonoBehaviour
{
    /// <summary>
    /// InitPagesInfo divides the filtered goods count by this to get the number of pages it
    /// creates.
    /// </summary>
    public const int ItemCount_PerPage = 8;

    public GameObject ExchangeListGrid;
    public GameObject m_ResTypeItem;
    public GameObject m_PageItem;
    public DragPageController m_PageController;
    public UIGrid m_PageGrid;
    public UIGrid m_PagePicGrid;
    /// <summary>
    /// Page indicator icons, one per page; if a category needs more pages than this list holds,
    /// InitPagesInfo hides all of them.
    /// </summary>
    public List<UISprite> m_PagePic;
    
    public ExchangeItem m_CurItem;                                                  //记录当前选择的兑换物品
    public ExchangeTypeItem m_CurTypeItem;                                          //记录当前选择的大类物品

    public UILabel m_ItemNameLabel;                                                 //交换物品名称
    public UIScrollView m_TipsScrollView;
    public UILabel m_ItemTipsLabel;                                                 //交换物品信息
    public UILabel m_BuyCountLabel;                                                 //购买数目
    public UISprite m_CostSpr;                                                      //交换消耗物的Icon
    public UILabel m_CostLabel;                                                     //交换消耗物的数量
    public UISprite m_OwnSpr;                                                       //交换属性的Icon
    public UILabel m_OwnLabel;                                                      //玩家拥有交换属性数量

    //预览
    public GameObject m_PreviewBtn;                                                 //预览按钮
    public GameObject m_PreviewFrame;                                               //预览界面
    public SpinWithMouse m_FakeSpin;                                                //Fake角色的旋转
    public Transform m_FakeTopLeft;                                                 //Fake角色的拖动边界
    public Transform m_FakeBottomRight;                                             //Fake角色的拖动边界
    /// <summary>
    /// Set by OnPreviewClick; the model is created under the name PreviewPlayer, and that name is
    /// what OnDisable and OnPreviewCloseClick pass to DestroyFakeObj.
    /// </summary>
    private Obj_Fake m_PreviewFakeObj;                                              //预览的Fake角色

    /// <summary>
    /// Left-list entries built by CreateLeftList, searched by UpdateLeftList for the entry whose
    /// Type equals m_nExchangeType.
    /// </summary>
    private List<ExchangeTypeItem> m_ExcTypeList = new List<ExchangeTypeItem>();
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null while no window is
    /// enabled.
    /// </summary>
    private static TokensExchangeWindow m_Instance;
    /// <summary>
    /// Filled by InitCurTabGoodsData and handed, together with a page index, to every ExchangePage.
    /// </summary>
    private List<Tab_ExchangeShop> m_CurTabGoodsInfo = new List<Tab_ExchangeShop>(); //当前选择大类的物品信息
    /// <summary>
    /// Static, so a value stored through SetCurExcType before the window opens decides which
    /// category UpdateLeftList selects; ClickExchangeType overwrites it and OnDisable puts it back
    /// to 1.
    /// </summary>
    private static int m_nExchangeType = 1;                                          //默认类型总纲窗口使用（代币兑换）

    public static TokensExchangeWindow Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// The page-move callback is registered before Init so that page switches after the rebuild
    /// update the page icons.
    /// </summary>
    void OnEnable()
    {
        m_Instance = this;
        if (m_PageController)
        {
            m_PageController.delOnMoveOver = OnPageMoveOver;
        }
        Init(); 
    }

    /// <summary>
    /// Runs when the drag controller finishes moving to a page. Any selected goods item is dropped
    /// first, because it belongs to the page that was left. The page index comes from the
    /// GameObject name, which InitPagesInfo sets to the page number; a name that does not parse
    /// leaves the icons unchanged.
    /// </summary>
    private void OnPageMoveOver(GameObject newPage)
    {
        if (newPage == null)
        {
            return;
        }

        if (m_CurItem)
        {
            CleanGoodsInfo();
            m_CurItem.EnableHight(false);
            m_CurItem = null;
        }

        int curPageIndex = 0;
        if (!System.Int32.TryParse(newPage.name, out curPageIndex))
        {
            return;
        }

        //切换换页图标 
        for (int i = 0; i < m_PagePic.Count; i++)
        {
            if (m_PagePic[i] == null)
            {
                continue;
            }

            // Example: moving to the page object named 2 gives icon 2 Button08Pus and every other
            // icon Button08Nor.
            m_PagePic[i].spriteName = (i == curPageIndex ? "Button08Pus" : "Button08Nor");
        }
    }

    /// <summary>
    /// Clears the static instance, destroys any preview model and restores category 1, so the next
    /// opening starts there unless SetCurExcType is called again first.
    /// </summary>
    void OnDisable()
    {
        m_Instance = null;        

        //销毁预览界面
        if (m_PreviewFakeObj != null)
        {
            ObjManager.DestroyFakeObj("PreviewPlayer");
            m_PreviewFakeObj = null;
        }

        //TokensExchangeWindow改回默认类型
        SetCurExcType(1);
    }

    /// <summary>
    /// Only stores the type; it takes effect on the next OnEnable through UpdateLeftList, and on
    /// the cost icons the next time CleanUp, ClickExchangeItem or InitPagesInfo runs.
    /// </summary>
    public static void SetCurExcType(int nExctype)
    {
        m_nExchangeType = nExctype; 
    }

    public static int GetCurExcType()
    {
        return m_nExchangeType;
    }

    /// <summary>
    /// Order matters: CleanUp empties the grid and list before CreateLeftList refills them, and
    /// UpdateLeftList can only select an entry once the list exists.
    /// </summary>
    void Init()
    {
        CleanUp();
        CreateLeftList();
        UpdateLeftList();
    }

    /// <summary>
    /// Resets the window to a no-selection state: empties the left list and its grid, the goods
    /// cache and all labels, hides the preview and points the cost and owned icons at the current
    /// static type. The count label reads 0, which GetBuyCount returns as 0, so buying and stepping
    /// are refused until an item is picked.
    /// </summary>
    void CleanUp()
    {
        if (m_ExcTypeList != null)
        {
            m_ExcTypeList.Clear();
        }

        if (ExchangeListGrid)
        {
            Utils.CleanGrid(ExchangeListGrid);
        }

        if (m_CurTabGoodsInfo != null)
        {
            m_CurTabGoodsInfo.Clear(); 
        }
        if (m_ItemNameLabel)
        {
            m_ItemNameLabel.text = System.String.Empty;  
        }
        if (m_TipsScrollView)
        {
            m_TipsScrollView.ResetPosition();
        }
        if (m_ItemTipsLabel)
        {
            m_ItemTipsLabel.text = System.String.Empty;
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = "0"; 
        }
        SetCostSprByExcType(m_nExchangeType, m_CostSpr); 
        if (m_CostLabel)
        {
            m_CostLabel.text = "0";  
        }
        SetCostSprByExcType(m_nExchangeType, m_OwnSpr);
        if (m_OwnLabel)
        {
            m_OwnLabel.text = "0";  
        }
        if (m_PreviewBtn)
        {
            m_PreviewBtn.SetActive(false);
        }
        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(false);
        }

        // Cleared last so the next ClickExchangeType and ClickExchangeItem calls are not ignored
        // as repeats of a selection from before the reset.
        m_CurItem = null;
        m_CurTypeItem = null;
    }

    /// <summary>
    /// Builds one left-list entry per exchange table entry, using that entry's first row for name
    /// and type id. Entries with no rows are skipped, and the EXC_TYPE_EXP entry is skipped when
    /// there is no main player or its level is below 150.
    /// </summary>
    void CreateLeftList()
    {
        if (m_ExcTypeList == null)
        {
            return; 
        }

        int nIndex = 0;
        foreach (var item in TableManager.GetExchange())
        {
            if (item.Value == null || item.Value.Count <= 0)
            {
                continue;
            }
            else if (item.Value[0].Id == (int)ExchangeType.EXC_TYPE_EXP && (ObjManager.MainPlayer == null || ObjManager.MainPlayer.Level < 150))
            {
                continue;
            }

            // nIndex grows for every entry that passes the filters, even when instantiation fails,
            // so object names follow table order and may skip numbers.
            ExchangeTypeItem excTypeItem = CreateExcTypeItem(m_ResTypeItem, nIndex);
            if (excTypeItem != null)
            {
                excTypeItem.InitUI(item.Value[0].Name, item.Value[0].Id);

                if (m_ExcTypeList != null)
                {
                    m_ExcTypeList.Add(excTypeItem); 
                }
            }
            nIndex++;
        }

        // The grid is repositioned once, after all entries have been added.
        if (ExchangeListGrid.GetComponent<UIGrid>() != null)
        {
            ExchangeListGrid.GetComponent<UIGrid>().Reposition();
        }
    }

    /// <summary>
    /// Instantiates the template under ExchangeListGrid with the index as its name; returns null if
    /// the template or grid is missing, instantiation fails, or the object has no ExchangeTypeItem.
    /// </summary>
    ExchangeTypeItem CreateExcTypeItem(GameObject resType, int nType)
    {
        if (resType != null && ExchangeListGrid != null)
        {
            GameObject objExcType = AssetManager.InstantiateObjToParent(resType, ExchangeListGrid.transform, nType.ToString());
            if (objExcType != null)
            {
                ExchangeTypeItem exchangeType = objExcType.GetComponent<ExchangeTypeItem>();
                if (exchangeType != null)
                {
                    return exchangeType;
                }
            }
        }

        return null;  
    }

    /// <summary>
    /// 根据当前兑换物品类型 选项item
    /// </summary>
    void UpdateLeftList()
    {
        if (m_ExcTypeList == null)
        {
            return;
        }

        // Only the first entry matching m_nExchangeType is clicked; when none matches, for example
        // because the EXP category was hidden by the level check, no category is selected and the
        // goods area stays empty.
        for (int i = 0; i < m_ExcTypeList.Count; i++)
        {
            if (m_ExcTypeList[i] == null)
            {
                continue;
            }

            if (m_ExcTypeList[i].Type == m_nExchangeType)
            {
                m_ExcTypeList[i].ClickExchangeType();
                break; 
            }
        }
    }

    #region UIEvent

    /// <summary>
    /// 点击兑换物品
    /// </summary>
    /// <param name="item"></param>
    public void ClickExchangeItem(ExchangeItem item)
    {
        // Ignores null and a repeat click on the current item. Otherwise it moves the highlight,
        // rewrites the tips, resets the count to 1 and recomputes the cost from that count; the
        // owned value is not refreshed here, only on category changes.
        if (item == null)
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
        UpdateExchangeTips();

        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = "1";    //默认量1
        }

        SetCostSprByExcType(m_nExchangeType, m_CostSpr);
        // Must follow setting the count label, since GetCostSum reads the count back from that
        // label.
        UpdateCostSumLabel(); 
        SetCostSprByExcType(m_nExchangeType, m_OwnSpr);
    }

    /// <summary>
    /// 点击兑换大类
    /// </summary>
    /// <param name="item"></param>
    public void ClickExchangeType(ExchangeTypeItem item)
    {
        // Ignores null and a repeat click. The static type is changed before the rebuild, because
        // InitPagesInfo and UpdateExchangeOwnValue read m_nExchangeType for the icons and the
        // owned value.
        if (item == null)
        {
            return; 
        }

        if (m_CurTypeItem == item)
        {
            return;
        }

        if (m_CurTypeItem != null)
        {
            m_CurTypeItem.EnableHight(false);
        }
        m_CurTypeItem = item;
        m_CurTypeItem.EnableHight(true);

        m_nExchangeType = m_CurTypeItem.Type;
        InitCurTabGoodsData();
        InitPagesInfo();

        UpdateExchangeOwnValue(); 
    }

    /// <summary>
    /// Collects the first row of each exchange-shop entry whose TabIndex equals the selected
    /// category's Type, then sorts them with ExcGoodsCompare; with no selected category the list is
    /// left as it was.
    /// </summary>
    void InitCurTabGoodsData()
    {
        if (m_CurTabGoodsInfo == null || m_CurTypeItem == null)
        {
            return;
        }

        m_CurTabGoodsInfo.Clear(); 
        foreach (var item in TableManager.GetExchangeShop())
        {
            if (item.Value == null || item.Value.Count <= 0)
            {
                continue;
            }

            if (item.Value[0].TabIndex != m_CurTypeItem.Type)
            {
                continue;
            }

            //不显示工会协会占星术道具为-1不可兑换的道具
            if (m_CurTypeItem.Type == (int)ExchangeType.EXC_TYPE_CONTRIBUTE && item.Value[0].IsGuildStuffFightAward > 0
                && GuildStuffFightData.GetCanChangeLimitItemCount(item.Value[0].ItemId) < 0)
            {
                // In the EXC_TYPE_CONTRIBUTE category, rows flagged IsGuildStuffFightAward are
                // dropped when GuildStuffFightData reports a negative exchangeable count for the
                // item.
                continue; 
            }

            m_CurTabGoodsInfo.Add(item.Value[0]);
        }

        m_CurTabGoodsInfo.Sort(new ExcGoodsCompare());
    }

    /// <summary>
    /// Clears the goods detail panel as CleanUp does, but leaves the left list, the cached goods,
    /// the icons and the owned label untouched.
    /// </summary>
    void CleanGoodsInfo()
    {
        if (m_ItemNameLabel)
        {
            m_ItemNameLabel.text = System.String.Empty;
        }
        if (m_TipsScrollView)
        {
            m_TipsScrollView.ResetPosition();
        }
        if (m_ItemTipsLabel)
        {
            m_ItemTipsLabel.text = System.String.Empty;
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = "0";
        }
        if (m_CostLabel)
        {
            m_CostLabel.text = "0"; 
        }
        if (m_PreviewBtn)
        {
            m_PreviewBtn.SetActive(false);
        }
        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(false);
        }
    }
    
    /// <summary>
    /// Rebuilds the pages from m_CurTabGoodsInfo: clears the details and old pages, then creates
    /// one page object per group of eight goods, each named by its index so OnPageMoveOver can
    /// parse it back. It does nothing if the page controller or page grid is missing.
    /// </summary>
    void InitPagesInfo()
    {
        if (m_CurTabGoodsInfo == null)
        {
            return;
        }

        if (m_PageController == null)
        {
            return;
        }

        if (m_PageGrid == null)
        {
            return;
        }

        CleanGoodsInfo();
        SetCostSprByExcType(m_nExchangeType, m_CostSpr);
        SetCostSprByExcType(m_nExchangeType, m_OwnSpr); 

        m_PageController.ClearPageItem();
        Utils.CleanGrid(m_PageGrid.gameObject);

        // Example: 17 goods give 17 / 8 = 2.125, rounded up to 3 pages; 16 give exactly 2; an
        // empty category gives 0 pages and no page objects.
        int nPageTotal = Mathf.CeilToInt(m_CurTabGoodsInfo.Count / (float)ItemCount_PerPage);

        //初始化换页图标
        bool bPageLimit = (nPageTotal <= m_PagePic.Count);       //页数超过换页图标数量 不再显示换页图标
        for (int i = 0; i < m_PagePic.Count; i++)
        {
            if (m_PagePic[i] == null)
            {
                continue;
            }

            // Example: with 5 icons and 6 pages bPageLimit is false and every icon is hidden; with
            // 5 icons and 3 pages icons 0 to 2 show.
            m_PagePic[i].gameObject.SetActive(bPageLimit && i < nPageTotal);
            m_PagePic[i].spriteName = "Button08Nor";
        }
        if (m_PagePicGrid)
        {
            m_PagePicGrid.Reposition();
        }

        //初始化翻页
        for (int i = 0; i < nPageTotal; i++)
        {
            // A page is only registered with the controller when it has both an ExchangePage and a
            // DragPageItem component; otherwise it stays in the grid unregistered.
            GameObject objPage = AssetManager.InstantiateObjToParent(m_PageItem, m_PageGrid.transform, i.ToString());
            if (objPage == null)
            {
                continue;
            }

            ExchangePage exchPage = objPage.GetComponent<ExchangePage>();
            if (exchPage == null)
            {
                continue;
            }

            DragPageItem pageItem = objPage.GetComponent<DragPageItem>();
            if (pageItem == null)
            {
                continue;
            }

            // Each page receives the whole sorted list plus its own index i.
            exchPage.Init(m_CurTabGoodsInfo, i);
            m_PageController.AddPageItem(objPage.transform); 
        }

        //默认选中第0页
        if (m_PagePic.Count > 0 && m_PagePic[0] != null)
        {
            // Icon 0 is marked to match the first page shown, since the loop above set every icon
            // to Button08Nor.
            m_PagePic[0].spriteName = "Button08Pus";
        }
        m_PageGrid.Reposition();
    }

    /// <summary>
    /// Rejects a purchase with no selected item or a count of 0 or less, then resolves the shop row
    /// and the item row; a missing row aborts without a notice. A confirm box appears only when
    /// GetConfimDic returns a key, otherwise the packet goes out at once.
    /// </summary>
    public void OnBuyClick()
    {
        int nGoodsId = GetCurGoodsId();
        int nBuyCount = GetBuyCount();
        if (nGoodsId == -1 || nBuyCount <= 0)
        {
            Utils.CentreNotice(3825);
            return; 
        }

        Tab_ExchangeShop tabExcShopItem = TableManager.GetExchangeShopByID(nGoodsId, 0);
        if (tabExcShopItem == null)
        {
            return; 
        }

        Tab_CommonItem tabCommItem = TableManager.GetCommonItemByID(tabExcShopItem.ItemId, 0);
        if (tabCommItem == null)
        {
            return;
        }

        string strConfimTextKey = GetConfimDic(tabExcShopItem.NeedConfirm == 1, tabExcShopItem.TabIndex);
        if (!string.IsNullOrEmpty(strConfimTextKey))
        {
            // The confirm text is formatted with the total cost, the count and the item name, in
            // that order.
            string strConfimText = StrDictionary.GetClientDictionaryString(strConfimTextKey, new object[] { GetCostSum(), nBuyCount, tabCommItem.Name });
            MessageBoxController.OpenOKCancelBox(strConfimText, System.String.Empty, BuyOK, null);
        }
        else
        {
            BuyOK();
        }
    }

    /// <summary>
    /// Returns a dictionary key only for rows with NeedConfirm equal to 1 in the EXC_TYPE_COIN
    /// category; every other combination yields an empty string, which skips confirmation.
    /// </summary>
    string GetConfimDic(bool needConfim, int type)
    {
        if (!needConfim)
        {
            return System.String.Empty;
        }

        switch ((ExchangeType)type)
        {
            case ExchangeType.EXC_TYPE_COIN: return "#{6362}";
            default: break;
        }
        return System.String.Empty;
    }

    /// <summary>
    /// Reads the selection and the count label at the moment it runs, which with a confirm box is
    /// when OK is pressed rather than when Buy was clicked.
    /// </summary>
    void BuyOK()
    {
        CG_ASK_BUY_EXCITEM_PAK packet = new CG_ASK_BUY_EXCITEM_PAK();
        packet.data.id = GetCurGoodsId();
        packet.data.count = GetBuyCount();
        packet.SendPacket();
    }

    /// <summary>
    /// The count lives only in the label text; a missing label or text that does not parse gives 0,
    /// which the buy and step handlers refuse.
    /// </summary>
    int GetBuyCount()
    {
        int nCurCount = 0;
        if (m_BuyCountLabel && int.TryParse(m_BuyCountLabel.text, out nCurCount))
        {
            return nCurCount;
        }
        return nCurCount; 
    }

    /// <summary>
    /// -1 marks no selection; the buy, step, keyboard and tips code check for it before use.
    /// </summary>
    int GetCurGoodsId()
    {
        if (m_CurItem != null)
        {
            return m_CurItem.GoodsId; 
        }
        return -1; 
    }

    /// <summary>
    /// Looks up the shop row for the current item and multiplies its Cost by the count; example:
    /// Cost 20 and count 3 give 60. With no selection or no row it returns 0.
    /// </summary>
    long GetCostSum()
    {
        Tab_ExchangeShop info = TableManager.GetExchangeShopByID(GetCurGoodsId(), 0);
        if (info == null)
        {
            return 0; 
        }
        return info.Cost * GetBuyCount(); 
    }

    /// <summary>
    /// Upper bound for the count: 999 in general, 99 in the EXC_TYPE_EXP category.
    /// </summary>
    int GetMaxBuyCount()
    {
        int nMaxCount = 999;

        if (m_nExchangeType == (int)ExchangeType.EXC_TYPE_EXP)
        {
            nMaxCount = 99;
        }

        return nMaxCount;
    }

    /// <summary>
    /// Steps the count up by one and wraps past the maximum: at 999, or 99 for EXP, the next press
    /// shows 1. The cost is recomputed after the label changes.
    /// </summary>
    public void OnAdd()
    {
        if (GetCurGoodsId() == -1 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(3825);
            return;
        }

        int curCount = GetBuyCount();
        int maxCount = GetMaxBuyCount();
        curCount++;
        if (curCount > maxCount)
        {
            curCount = 1;  
        }

        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = curCount.ToString();
        }
        UpdateCostSumLabel();
    }

    /// <summary>
    /// Steps the count down by one and wraps below 1 to the maximum, so from 1 it goes to 999, or
    /// 99 for EXP.
    /// </summary>
    public void OnPlus()
    {
        if (GetCurGoodsId() == -1 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(3825);
            return;
        }

        int curCount = GetBuyCount();
        curCount--;
        if (curCount < 1)
        {
            curCount = GetMaxBuyCount(); 
        }

        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = curCount.ToString(); 
        }
        UpdateCostSumLabel();
    }

    /// <summary>
    /// Opens a numeric keyboard limited to 1 through GetMaxBuyCount; unlike the step buttons it
    /// only needs a selected item, not a positive count.
    /// </summary>
    public void OnNum()
    {
        if (GetCurGoodsId() == -1)
        {
            Utils.CentreNotice(3825);
            return;
        }

        int maxNum = GetMaxBuyCount();
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnItemNumChoose, 1, maxNum, System.String.Empty);
    }

    /// <summary>
    /// Writes the chosen value into the label that GetBuyCount reads, then refreshes the cost.
    /// </summary>
    void OnItemNumChoose(int value)
    {
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = value.ToString(); 
        }
        UpdateCostSumLabel(); 
    }

    /// <summary>
    /// Cost comes from GetCostSum, which reads the count label, so this must run after any count
    /// change.
    /// </summary>
    void UpdateCostSumLabel()
    {
        long nCostSum = GetCostSum();
        if (m_CostLabel)
        {
            m_CostLabel.text = Utils.ConvertLargeNumToString(nCostSum); 
        }
    }

    /// <summary>
    /// Fills name and tips for the selected item and shows the preview button for mounts and
    /// fashion; with no selection or a missing table row it returns and leaves the labels as they
    /// were.
    /// </summary>
    public void UpdateExchangeTips()
    {
        int id = GetCurGoodsId();
        if (id == -1)
        {
            return; 
        }

        Tab_ExchangeShop info = TableManager.GetExchangeShopByID(id, 0);
        if (info == null)
        {
            return; 
        }

        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(info.ItemId, 0);
        if (commonItem == null)
        {
            return;
        }

        if (m_ItemNameLabel)
        {
            m_ItemNameLabel.text = commonItem.Name.ToString();    
        }

        if (m_ItemTipsLabel)
        {
            // #r markers become newlines and a blank line separates the item text from the limit
            // text appended below: guild-stuff items show their exchangeable count, LimitCount -1
            // shows a fixed dictionary entry, and any other limit shows the player's exchange
            // count against LimitCount.
            string desciption = commonItem.Tips.Replace("#r", "\n") + "\n\n";     //物品方式跟随print
            //协会占星术进行描述
            if (info.IsGuildStuffFightAward > 0)
            {
                desciption += StrDictionary.GetClientDictionaryString("#{8628}", GuildStuffFightData.GetCanChangeLimitItemCount(info.ItemId));
            }
            else if (info.LimitCount == -1)
            {
                desciption += StrDictionary.GetDicByID(3824);  
            }
            else
            {
                int nCount = GameManager.PlayerDataPool.GetExchangeCount(id);
                // A count of -1 from the data pool is shown as 0.
                if (nCount == -1)
                {
                    nCount = 0;
                }
                desciption += StrDictionary.GetClientDictionaryString("#{3823}", new object[] { nCount, info.LimitCount });  
            }
            m_ItemTipsLabel.text = desciption;  
        }

        if (m_PreviewBtn)
        {
            m_PreviewBtn.SetActive(commonItem.ClassID == (int)ItemType.ITEM_TYPE_MOUNT || commonItem.ClassID == (int)ItemType.ITEM_TYPE_FASHION);    //坐骑和时装允许预览  
        }
    }

    /// <summary>
    /// Shows the player's holdings of the currency for the current category.
    /// </summary>
    public void UpdateExchangeOwnValue()
    {
        long nOwnValue = GetOwnValueByExcType(m_nExchangeType); 
        if (m_OwnLabel)
        {
            m_OwnLabel.text = Utils.ConvertLargeNumToString(nOwnValue);   
        }
    }

    /// <summary>
    /// Maps each category to where the player's currency for it is kept; an unknown category, or
    /// EXP without a main player, gives 0.
    /// </summary>
    long GetOwnValueByExcType(int type)
    {
        switch ((ExchangeType)type)
        {
            case ExchangeType.EXC_TYPE_COIN: return PVEData.Fairy;
            case ExchangeType.EXC_TYPE_HONOUR: return GameManager.PlayerDataPool.Honour;
            case ExchangeType.EXC_TYPE_CONTRIBUTE: return GameManager.PlayerDataPool.GuildContribute;
            case ExchangeType.EXC_TYPE_ARENA: return PlayerCommonData.GetCommonData(COMMONDATA.CD_SHENWUTONGBAO);
            case ExchangeType.EXC_TYPE_WUMIAN: return MasterData.MyMasterData.m_CurMasterPoint;
            case ExchangeType.EXC_TYPE_EXP: { if (ObjManager.MainPlayer != null) { return ObjManager.MainPlayer.Exp; } return 0; }
            case ExchangeType.EXC_TYPE_QIANKUNCOIN: return GameManager.PlayerDataPool.QiankunCoin;
            default: break; 
        }

        return 0; 
    }

    /// <summary>
    /// Looks up the exchange row by type and sets the sprite's atlas and icon from it; if the
    /// sprite, the row or the atlas is missing, the sprite keeps its previous look.
    /// </summary>
    public static void SetCostSprByExcType(int type, UISprite iconSpr)
    {
        if (null == iconSpr)
        {
            return; 
        }

        Tab_Exchange exchange = TableManager.GetExchangeByID(type, 0);
        if (exchange == null)
        {
            return; 
        }

        UIAtlas atlas = Item.GetAtals(exchange.Atlas);
        if (null != atlas)
        {
            iconSpr.atlas = atlas;
            iconSpr.spriteName = exchange.Icon;
        }
    }

    /// <summary>
    /// Builds a preview model of the main player with the selected goods. A mount follows item,
    /// usable item UseParamA, mount base ModelID and char mount, whose FakeObjID and Id form the
    /// model. A fashion goes through UseParamA to the fashion data and replaces one avatar part.
    /// Any failed lookup returns before the frame opens.
    /// </summary>
    public void OnPreviewClick()
    {
        ObjManager.DestroyFakeObj(System.String.Empty);
        int id = GetCurGoodsId();
        Tab_ExchangeShop info = TableManager.GetExchangeShopByID(id, 0);
        if (info == null)
        {
            return;
        }

        Tab_CommonItem commonItem = TableManager.GetCommonItemByID(info.ItemId, 0);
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

        if (commonItem.ClassID == (int)ItemType.ITEM_TYPE_MOUNT)    //坐骑类型父类---8 
        {
            //坐骑预览
            Tab_UsableItem tabUsableItem = TableManager.GetUsableItemByID(commonItem.Id, 0);
            if (tabUsableItem == null)
            {
                return;
            }
            //坐骑ID
            Tab_MountBase tabMount = TableManager.GetMountBaseByID(tabUsableItem.UseParamA, 0);
            if (tabMount == null)
            {
                return;
            }
            //坐骑模型
            Tab_CharMount tabCharMount = TableManager.GetCharMountByID(tabMount.ModelID, 0);
            if (tabCharMount == null)
            {
                return;
            }

            //人物依附外观、特效信息
            AvatarLoadInfo avatars = new AvatarLoadInfo();
            // The player's current look is copied so the preview shows the player on the mount
            // rather than a default body.
            avatars.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
            avatars.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
            avatars.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
            avatars.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
            avatars.m_MountId = tabCharMount.Id;
            avatars.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
            avatars.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
            avatars.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
            avatars.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
            avatars.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");
            //创建fakeObject
            m_PreviewFakeObj = ObjManager.CreateFakeObj(tabCharMount.FakeObjID, avatars, ObjManager.MainPlayer.Profession, "PreviewPlayer",
                                                        null, 16, ObjManager.MainPlayer.SexType, null, true);
            // The spin control and the drag bounds are only wired up when the model was created.
            if (m_PreviewFakeObj != null && m_FakeSpin != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }
        }
        else if (commonItem.ClassID == (int)ItemType.ITEM_TYPE_FASHION) //时装类型父类---7 
        {
            //时装预览
            Tab_UsableItem tabUsableItem = TableManager.GetUsableItemByID(commonItem.Id, 0);
            if (tabUsableItem == null)
            {
                return;
            }

            Tab_FashionData tabFashion = TableManager.GetFashionDataByID(tabUsableItem.UseParamA, 0);
            if (tabFashion == null)
            {
                return;
            }

            //性别限制
            if (tabFashion.SexReq != -1 && tabFashion.SexReq != ObjManager.MainPlayer.SexType)
            {
                // Reached when SexReq is neither -1 nor the player's SexType, so -1 means any sex
                // may preview; no model is built.
                Utils.CentreNotice(5794);  //性别不符合
                return;
            }

            //人物依附外观、特效信息
            AvatarLoadInfo avatars = new AvatarLoadInfo();
            avatars.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
            avatars.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
            avatars.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
            avatars.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
            avatars.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
            avatars.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
            avatars.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
            avatars.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
            avatars.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");

            // Only the part named by FashionPart is replaced, with a model id derived from
            // VisualId, profession and sex; other parts keep the player's current look.
            switch ((FashionPart)tabFashion.FashionPart)
            {
                case FashionPart.Face: { avatars.m_FaceId = Obj_Char.GetModelID(tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Face"); } break;
                case FashionPart.Hair: { avatars.m_HairId = Obj_Char.GetModelID(tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Hair"); } break;
                case FashionPart.Body: { avatars.m_BodyId = Obj_Char.GetModelID(tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Body"); } break;
                case FashionPart.Weapon: { avatars.m_WeaponId = Obj_Char.GetModelID(tabFashion.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Weapon"); } break;
                default: break;
            }
            //创建fakeObject
            int nFakeObjId = Obj_Char.GetYuanBaoShopPreviewFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);
            // Unlike the mount path, the base fake object id here comes from profession and sex
            // rather than from a table row.
            m_PreviewFakeObj = ObjManager.CreateFakeObj(nFakeObjId, avatars, ObjManager.MainPlayer.Profession, "PreviewPlayer",
                                                        null, 16, ObjManager.MainPlayer.SexType, null, true);
            if (m_PreviewFakeObj != null && m_FakeSpin != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }

            //头部、体部，又脸和身体模型的大小比例不同，相机加移动，以此保证全体形象在视野中
            if (tabFashion.FashionPart == (int)FashionPart.Face || tabFashion.FashionPart == (int)FashionPart.Hair)
            {
                if (ObjManager.MainPlayer.SexType == (int)FashionSex.SEX_MALE)
                {
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0.0f, 0.57f, 1.09f), false);    //男头部
                    }
                }
                else
                {
                    // Three head positions exist: male, female PROFESSION_WIZZARD, and other
                    // female; fashion parts other than face and hair reset to
                    // GlobeVar.FakeCameraPos_Normal.
                    if (ObjManager.MainPlayer.Profession == (int)ProfessionType.PROFESSION_WIZZARD)              //幻世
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
                GameManager.CurActiveScene.SetFakeCameraPos(GlobeVar.FakeCameraPos_Normal, false);           //还原相机默认位置
            }

        }

        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(true);   
        }
    }

    /// <summary>
    /// Hides the frame and destroys the model by its PreviewPlayer name, clearing the field so
    /// OnDisable does not destroy it again.
    /// </summary>
    public void OnPreviewCloseClick()
    {
        if (m_PreviewFrame)
        {
            m_PreviewFrame.SetActive(false);   
        }

        //销毁预览界面
        if (m_PreviewFakeObj != null)
        {
            ObjManager.DestroyFakeObj("PreviewPlayer");
            m_PreviewFakeObj = null;
        }
    }

    #endregion
}

/// <summary>
/// Orders TransStone ids for display: ids reported new come first, then owned ones, then the rest;
/// inside a group, lower ShowSort comes first and ShowSort -1 goes last. Example: two owned, not
/// new ids with ShowSort 3 and -1 sort as 3, then -1.
/// </summary>
public class TransStoneCompare : IComparer<int>
{
    public int Compare(int left, int right)
    {
        // An id with no table row is placed before the other id; the left check runs first, so
        // when both rows are missing the result is -1.
        Tab_TransStoneData leftData = TableManager.GetTransStoneDataByID(left, 0);
        if (null == leftData)
        {
            return -1;
        }

        Tab_TransStoneData rightData = TableManager.GetTransStoneDataByID(right, 0);
        if (null == rightData)
        {
            return 1;
        }

        bool leftHaveNew = GameManager.PlayerDataPool.PlayerTransStone.IsHaveNewTransStoneId(left);
        bool rightHaveNew = GameManager.PlayerDataPool.PlayerTransStone.IsHaveNewTransStoneId(right);
        bool leftHave = GameManager.PlayerDataPool.PlayerTransStone.IsHaveTransStone(left);
        bool rightHave = GameManager.PlayerDataPool.PlayerTransStone.IsHaveTransStone(right);

        // ret becomes true once both ids fall in the same group, both new, both owned but not new,
        // or neither, which sends them to the ShowSort comparison.
        bool ret = false;
        if (leftHaveNew)
        {
            if (!rightHaveNew)
            {
                return -1;
            }
            else
            {
                ret = true;
            }
        }
        else
        {
            // 左边没有
            if (rightHaveNew)
            {
                return 1;
            }
            else
            {
                if (leftHave)
                {
                    if (!rightHave)
                    {
                        return -1;
                    }
                    else
                    {
                        ret = true;
                    }
                }
                else
                {
                    if (rightHave)
                    {
                        return 1;
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
        }

        if (ret)
        {
            // Equal ShowSort values, including both -1, compare as equal.
            if (leftData.ShowSort == rightData.ShowSort)
            {
                return 0;
            }

            // The values differ here, so at most one is -1, and that one sorts after the other.
            if (leftData.ShowSort == -1)
            {
                return 1;
            }

            if (rightData.ShowSort == -1)
            {
                return -1;
            }

            // ShowSort values differ here, so the result is consistent in both directions.
            return leftData.ShowSort < rightData.ShowSort ? -1 : 1;
        }

        return -1;
    }
}
