/*
 * Runs a paged exchange shop window. On enable it reads the player's two currency values and takes
 * the first row from each exchange table list. It then splits those goods into pages of
 * ItemCount_PerPage cells, with one ValentineMallPage per page and one ValentineMallItem per cell.
 * Clicking a cell goes through the static Instance to ClickValentineMallItem, which makes that
 * cell the selection, fills in the tips and resets the count to 1. The count label's text is the
 * shared state: the add, minus and keypad handlers write it, and the cost totals and the buy
 * packet read it back. The preview builds a fake avatar from the main player's current models,
 * with a mount or one fashion part swapped in.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games;
using Games.Table;
using Games.Item;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// One shop cell showing an item icon, a name and two cost rows. It keeps its exchange row id as
/// GoodsId, which is -1 while the cell is empty. It forwards press and drag to the enclosing
/// DragPageItem, so a swipe that starts on a cell still turns the page.
/// </summary>
public class ValentineMallItem : MonoBehaviour
{
    public KnapsackItem     m_Item;
    public GameObject       m_HightSpr;
    public UILabel          m_ItemName;
    public UISprite         m_CostSpr;
    public UILabel          m_CostName;
    public UILabel          m_CostName1;
    public UILabel          m_CostLabel;
    public UILabel          m_CostLabel1;
    /// <summary>
    /// Set in InitItem. It stays null on a cell that never finished initialising, and then OnPress
    /// and OnDrag do nothing.
    /// </summary>
    private DragPageItem    m_DragPage;

    private int                 m_nGoodsId = -1;
    public int GoodsId
    {
        get { return m_nGoodsId; }
    }

    /// <summary>
    /// Resets the cell to an empty, hidden state. InitItem calls it first, so a cell whose table
    /// rows are missing stays hidden with GoodsId -1.
    /// </summary>
    private void CleanUp()
    {
        m_nGoodsId = -1;
        if (m_Item)
        {
            m_Item.Init_Empty();
        }
        EnableHight(false);
        if (m_ItemName)
        {
            m_ItemName.text = string.Empty;
        }
        if (m_CostSpr)
        {
            m_CostSpr.spriteName = "QuestionMark";
        }
        if (m_CostLabel)
        {
            m_CostLabel.text = "0";
        }

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Does nothing while the window is disabled, because OnDisable clears the static instance.
    /// </summary>
    public void ClickItem()
    {
        if (ValentineMallWindow.Instance() != null)
        {
            ValentineMallWindow.Instance().ClickValentineMallItem(this);
        }
    }

    public void InitItem(Tab_ExchangeValentine excItem)
    {
        CleanUp();

        if (excItem == null)
        {
            return;
        }

        Tab_CommonItem cItem = TableManager.GetCommonItemByID(excItem.ItemId, 0);
        if (cItem == null)
        {
            return;
        }

        // The id is stored only after both table lookups succeed, so GoodsId -1 marks a cell that
        // has nothing to buy.
        m_nGoodsId = excItem.Id;
        if (m_Item)
        {
            // Only DataID is set on the Item handed to the icon.
            Item item = new Item();
            item.DataID = excItem.ItemId;
            m_Item.Init_Item(item, null, false, string.Empty, false);
        }
        if (m_ItemName)
        {
            m_ItemName.text = cItem.Name;
        }
        if (m_CostLabel)
        {
            m_CostLabel.text = Utils.ConvertLargeNumToString(excItem.CostXiangsidou);
        }
        if (m_CostLabel1)
        {
            m_CostLabel1.text = Utils.ConvertLargeNumToString(excItem.CostMeilizhi);
        }

        // Only one cost row is kept visible. Type 0 hides the second name and label, type 1 hides
        // the first, and any other value leaves both showing.
        if (excItem.BuyType == 0)   // 元宝购买
        {
            m_CostName1.gameObject.SetActive(false);
            m_CostLabel1.gameObject.SetActive(false);
        }
        else if (excItem.BuyType == 1)  // 绑定元宝购买
        {
            m_CostName.gameObject.SetActive(false);
            m_CostLabel.gameObject.SetActive(false);
        }

        // Looked up after the cell has been placed under its page, because the drag handler sits
        // on an object above the cell.
        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);

        // The cell is shown only on this path; every early return leaves it hidden from CleanUp.
        gameObject.SetActive(true);
    }

    public void EnableHight(bool isHight)
    {
        if (m_HightSpr)
        {
            m_HightSpr.SetActive(isHight);
        }
    }

    void OnPress(bool press)
    {
        if (m_DragPage != null)
        {
            m_DragPage.OnItemPress(press);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (m_DragPage != null)
        {
            m_DragPage.OnItemDrag(delta);
        }
    }
}

/// <summary>
/// Fills one page's grid with the cells for a single slice of the shared goods list.
/// </summary>
public class ValentineMallPage : MonoBehaviour
{
    public GameObject                           m_ExcItem;
    public UIGrid                               m_ItemGrid;

    /// <summary>
    /// The index picks the slice, covering items index*8 through index*8+7. For example, with 17
    /// goods, page 2 starts at item 16 and stops after one cell when i reaches the list count.
    /// Cells are named by their index in the whole list, and a failed instantiation or a missing
    /// component skips that slot.
    /// </summary>
    public void Init(List<Tab_ExchangeValentine> excinfo, int index)
    {
        if (m_ItemGrid == null)
        {
            return;
        }
        // Clears cells left from an earlier fill, so initialising a page again doesn't stack
        // duplicates.
        Utils.CleanGrid(m_ItemGrid.gameObject);
        for (int i = index * ValentineMallWindow.ItemCount_PerPage; i < (index + 1) * ValentineMallWindow.ItemCount_PerPage; ++i)
        {
            if (i >= excinfo.Count)
            {
                break;
            }
            GameObject scoreItemGo = AssetManager.InstantiateObjToParent(m_ExcItem, m_ItemGrid.transform, i.ToString());
            if (scoreItemGo == null)
            {
                continue;
            }
            ValentineMallItem item = scoreItemGo.GetComponent<ValentineMallItem>();
            if (item == null)
            {
                continue;
            }

            item.InitItem(excinfo[i]);
        }
        // Lays the new cells out once, after all of them are added.
        m_ItemGrid.Reposition();
    }
}

/// <summary>
/// Acts as a singleton only while enabled: m_Instance is set in OnEnable and cleared in OnDisable,
/// so callers must check Instance() for null.
/// </summary>
public class ValentineMallWindow : MonoBehaviour
{
    private static ValentineMallWindow m_Instance = null;
    public static ValentineMallWindow Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// Cells per page. Both the page count and each page's slice of the goods list are derived from
    /// it.
    /// </summary>
    public const int                                ItemCount_PerPage = 8;

    public GameObject                               m_PageItem;
    public DragPageController                       m_PageController;
    public UIGrid                                   m_PageGrid;
    public UIGrid                                   m_PagePicGrid;
    public List<UISprite>                           m_PagePic;
    /// <summary>
    /// The selected cell, or null. GetCurGoodsId reads its GoodsId, so everything that is shown,
    /// priced or bought follows this field.
    /// </summary>
    public ValentineMallItem                        m_CurItem;
    public UILabel                                  m_ItemNameLabel;
    public UIScrollView                             m_TipsScrollView;
    public UILabel                                  m_ItemTipsLabel;
    /// <summary>
    /// The buy count exists only as this label's text, and GetBuyCount parses it back.
    /// CleanGoodsInfo sets it to "0", which the add and minus handlers treat as no selection.
    /// </summary>
    public UILabel                                  m_BuyCountLabel;
    public UILabel                                  m_CostLabel;
    public UILabel                                  m_CostLabel1;

    public UILabel                                  m_XiangsidouLabel;
    public UILabel                                  m_MeilizhiLabel;

    public GameObject                               m_PreviewBtn;

    public GameObject m_PreviewFrame;
    public SpinWithMouse m_FakeSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;
    /// <summary>
    /// Set by OnPreviewClick and cleared by OnPreviewCloseClick, which destroys the object by the
    /// same name it was created with.
    /// </summary>
    Obj_Fake m_PreviewFakeObj = null;

    public TabController                             m_BuyTypeController;
    private int                                      m_BuyType;   // 0-元宝，1-绑定元宝

    /// <summary>
    /// One exchange row per table key, rebuilt by Init. Pages index into this list directly.
    /// </summary>
    private List<Tab_ExchangeValentine> m_CurTabGoodsInfo = new List<Tab_ExchangeValentine>();

    /// <summary>
    /// The instance and the delegates are hooked up before Init and InitPagesInfo build the cells.
    /// The first pay tab is requested each time the window opens.
    /// </summary>
    void OnEnable()
    {
        m_Instance = this;

        if (m_PageController)
        {
            m_PageController.delOnMoveOver = OnPageMoveOver;
        }

        m_BuyTypeController.delTabChanged = OnBuyTabChanged;

        // Paired with the removal in OnDisable, so the counter updates only while the window is
        // enabled.
        PlayerData.delegateBackPackItemChanged += UpdateXiangSiDouItem;

        m_BuyTypeController.ChangeTab("YuanBaoPay");

        Init();
        InitPagesInfo();
    }

    /// <summary>
    /// Maps tab names to the buy type that is sent with the packet and used for the confirmation
    /// text. Any other tab name leaves m_BuyType unchanged.
    /// </summary>
    public void OnBuyTabChanged(TabButton tab)
    {
        if (tab.name == "YuanBaoPay")
        {
            m_BuyType = 0;
        }
        else if (tab.name == "BindYuanBaoPay")
        {
            m_BuyType = 1;
        }
    }

    void OnDisable()
    {
        m_Instance = null;

        PlayerData.delegateBackPackItemChanged -= UpdateXiangSiDouItem;
    }

    /// <summary>
    /// Runs when a page swipe finishes. It drops the selection and blanks the details panel, then
    /// highlights the page dot whose position equals the page's name, which InitPagesInfo set to
    /// the page index. A page with a non-numeric name still clears the selection but leaves the
    /// dots as they were.
    /// </summary>
    void OnPageMoveOver(GameObject newPage)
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
        int index = 0;
        if (!int.TryParse(newPage.name, out index))
        {
            return;
        }
        for (int i = 0; i < m_PagePic.Count; ++i)
        {
            if (m_PagePic[i] == null)
            {
                continue;
            }
            m_PagePic[i].spriteName = (i == index) ? "Button08Pus" : "Button08Nor";
        }
    }

    /// <summary>
    /// Refreshes both currency labels and rebuilds the goods list. Table entries whose list is null
    /// or empty are skipped, and only the first row of each list is used.
    /// </summary>
    private void Init()
    {
        if (m_CurTabGoodsInfo == null)
        {
            return;
        }

        m_CurTabGoodsInfo.Clear();

        // 初始化道具
        m_XiangsidouLabel.text = string.Empty + GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(801);
        m_MeilizhiLabel.text = string.Empty + PlayerCommonData.GetCommonData(COMMONDATA.CD_VALENTINE_MEILIZHI);

        // 初始化充值信息
        var tabExchange = TableManager.GetExchangeValentine();
        foreach (var it in tabExchange)
        {
            if (it.Value == null || it.Value.Count <= 0)
            {
                continue;
            }

            m_CurTabGoodsInfo.Add(it.Value[0]);
        }
    }

    /// <summary>
    /// Rereads the common-data value shown in the second currency label.
    /// </summary>
    public void UpdateValentineMeili()
    {
        m_MeilizhiLabel.text = string.Empty + PlayerCommonData.GetCommonData(COMMONDATA.CD_VALENTINE_MEILIZHI);
    }

    /// <summary>
    /// Subscribed to backpack changes in OnEnable, so the first currency label follows the count of
    /// item 801.
    /// </summary>
    public void UpdateXiangSiDouItem()
    {
        m_XiangsidouLabel.text = string.Empty + GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(801);
    }

    /// <summary>
    /// Rebuilds every page from m_CurTabGoodsInfo and resets the page dots. Init must run first, or
    /// the list is stale or empty.
    /// </summary>
    private void InitPagesInfo()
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
        // Clears the details panel without clearing m_CurItem.
        CleanGoodsInfo();

        m_PageController.ClearPageItem();
        Utils.CleanGrid(m_PageGrid.gameObject);

        // Rounds up so a partial last page still exists. For example, 17 goods give ceil(17/8) = 3
        // pages, 16 give 2, and an empty list gives 0.
        int pageCount = Mathf.CeilToInt(m_CurTabGoodsInfo.Count / (float)ItemCount_PerPage);
        // Dots are shown only when there is one for every page. With more pages than sprites, all
        // dots are hidden instead of showing a partial row.
        bool showPicSelect = pageCount <= m_PagePic.Count;
        for (int i = 0; i < m_PagePic.Count; ++i)
        {
            if (m_PagePic[i] == null)
            {
                continue;
            }
            m_PagePic[i].gameObject.SetActive(showPicSelect && i < pageCount);
            m_PagePic[i].spriteName = "Button08Nor";
        }
        if (m_PagePicGrid)
        {
            m_PagePicGrid.Reposition();
        }
        for (int i = 0; i < pageCount; ++i)
        {
            // Pages are named by their index so that OnPageMoveOver can parse the name back.
            GameObject page = AssetManager.InstantiateObjToParent(m_PageItem, m_PageGrid.transform, i.ToString());
            if (page == null)
            {
                continue;
            }
            ValentineMallPage showPage = page.GetComponent<ValentineMallPage>();
            if (showPage == null)
            {
                continue;
            }
            // A page without DragPageItem is skipped before its cells are built and is never
            // registered with the controller.
            DragPageItem dragPage = page.GetComponent<DragPageItem>();
            if (dragPage == null)
            {
                continue;
            }
            showPage.Init(m_CurTabGoodsInfo, i);
            m_PageController.AddPageItem(page.transform);
        }
        // Marks page 0 as current; all dots were reset to the normal sprite above.
        if (m_PagePic.Count > 0 && m_PagePic[0] != null)
        {
            m_PagePic[0].spriteName = "Button08Pus";
        }

        m_PageGrid.Reposition();
    }

    public void ClickValentineMallItem(ValentineMallItem item)
    {
        if (item == null)
        {
            return;
        }
        // Clicking the selected cell again returns early, so the count the player entered is kept
        // instead of being reset to 1.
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

        // 初始化购买数量为1
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = "1";
        }

        // 刷新价格
        UpdateCostSumLabel();
    }

    // 更新兑换提示
    public void UpdateExchangeTips()
    {
        // Looks up the exchange row and the item for the selection, then fills in the name, the
        // tips and the preview button. If any lookup fails it returns early without clearing what
        // is already shown.
        int goodsId = GetCurGoodsId();
        if (goodsId == -1)
        {
            return;
        }
        Tab_ExchangeValentine excItem = TableManager.GetExchangeValentineByID(goodsId, 0);
        if (excItem == null)
        {
            return;
        }
        Tab_CommonItem comItem = TableManager.GetCommonItemByID(excItem.ItemId, 0);
        if (comItem == null)
        {
            return;
        }
        if (m_ItemNameLabel)
        {
            m_ItemNameLabel.text = comItem.Name.ToString();
        }

        if (m_ItemTipsLabel)
        {
            // Table tips mark line breaks with "#r". The two trailing newlines separate the tips
            // from the purchase limit line.
            string stips = comItem.Tips.Replace("#r", "\n") + "\n\n";
            // A LimitCount of -1 selects a fixed dictionary line. Otherwise the line is formatted
            // with the purchases made so far and the limit, for example 2 and 5. A missing count
            // of -1 is shown as 0.
            if (excItem.LimitCount == -1)
            {
                stips += StrDictionary.GetDicByID(3824);
            }
            else
            {
                int count = GameManager.PlayerDataPool.GetExchangeCount(goodsId);
                if (count == -1)
                {
                    count = 0;
                }
                stips += StrDictionary.GetClientDictionaryString("#{3823}", count, excItem.LimitCount);
            }
            
            m_ItemTipsLabel.text = stips;
        }

        if (m_PreviewBtn)
        {
            // The preview button is offered only for the two item classes that OnPreviewClick can
            // render.
            m_PreviewBtn.SetActive(comItem.ClassID == (int)ItemDefine.ItemType.ITEM_TYPE_MOUNT_WARRANT ||
                comItem.ClassID == (int)ItemDefine.ItemType.ITEM_TYPE_FASHION);
        }
    }

    // 购买按钮点击
    public void OnBuyClick()
    {
        // Needs a selection and a positive count. Otherwise a notice is shown and nothing is sent.
        int goodsId = GetCurGoodsId();
        int buyCount = GetBuyCount();
        if (goodsId == -1 || buyCount <= 0)
        {
            Utils.CentreNotice(3825, false);
            return;
        }
        Tab_ExchangeValentine excItem = TableManager.GetExchangeValentineByID(goodsId, 0);
        if (excItem == null)
        {
            return;
        }
        Tab_CommonItem cItem = TableManager.GetCommonItemByID(excItem.ItemId, 0);
        if (cItem == null)
        {
            return;
        }

        string name = cItem.Name;

        // When the row asks for confirmation, a dialog shows the total for the current buy type,
        // the count and the item name, and BuyOK runs only on OK. With no confirmation text the
        // packet is sent at once.
        string msg = GetConfimDic(excItem.NeedConfirm == 1, m_BuyType);
        if (!string.IsNullOrEmpty(msg))
        {
            var s = StrDictionary.GetClientDictionaryString(msg, GetCostSum(m_BuyType), buyCount, name);
            MessageBoxController.OpenOKCancelBox(s, string.Empty, BuyOK, null);
            return;
        }

        // 买
        BuyOK();
    }

    private string GetConfimDic(bool needConfim, int buyType)
    {
        // Returns the dictionary key of the confirmation text for the buy type. It returns an
        // empty string when no confirmation is needed or the type is neither 0 nor 1, and
        // OnBuyClick treats that as buy immediately.
        if (!needConfim)
        {
            return string.Empty;
        }

        switch (buyType)
        {
            case 0: //yuanbao
                return "#{7651}";
            case 1:  // 绑定元宝
                return "#{7652}";
        }
        
        return string.Empty;
    }

    private void BuyOK()
    {
        // Reads the id, count and type at send time, not when the dialog opened, so the packet
        // carries whatever is selected when OK is pressed.
        CG_ASK_BUY_VALENTINE_PAK packet = new CG_ASK_BUY_VALENTINE_PAK();
        packet.data.id = GetCurGoodsId();
        packet.data.count = GetBuyCount();
        packet.data.type = m_BuyType;
        packet.SendPacket();
    }

    // 获得购买总数
    private int GetMaxBuyCount()
    {
        // A fixed cap. The add and minus handlers wrap around it, and the keypad uses it as its
        // upper bound.
        return 999;
    }

    /// <summary>
    /// Steps the count up by one, wrapping past the cap back to 1, so 999 becomes 1. The cost
    /// labels are refreshed afterwards.
    /// </summary>
    public void OnAdd()
    {
        // A count of 0, as CleanGoodsInfo leaves it, is treated the same as no selection.
        if (GetCurGoodsId() == -1 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(3825, false);
            return;
        }
        int count = GetBuyCount();
        int maxCount = GetMaxBuyCount();
        count += 1;
        if (count > maxCount)
        {
            count = 1;
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = count.ToString();
        }

        UpdateCostSumLabel();
    }

    /// <summary>
    /// Steps the count down by one. Going below 1 wraps to the cap, so 1 becomes 999.
    /// </summary>
    public void OnPlus()
    {
        if (GetCurGoodsId() == -1 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(3825, false);
            return;
        }
        int count = GetBuyCount();
        int maxCount = GetMaxBuyCount();
        count -= 1;
        if (count < 1)
        {
            count = maxCount;
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = count.ToString();
        }

        UpdateCostSumLabel();
    }

    /// <summary>
    /// Opens a numeric keypad limited to 1 through the cap. Unlike the step buttons, it only needs
    /// a selection, not a positive count.
    /// </summary>
    public void OnNum()
    {
        if (GetCurGoodsId() == -1)
        {
            Utils.CentreNotice(3825, false);
            return;
        }
        int count = GetMaxBuyCount();
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnItemNumChoose, 1, count, string.Empty);
    }

    /// <summary>
    /// Keypad callback. It writes the value to the label, which is the only place the count is
    /// kept, and then reprices.
    /// </summary>
    private void OnItemNumChoose(int value)
    {
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = value.ToString();
        }

        UpdateCostSumLabel();
    }

    private int GetCurGoodsId()
    {
        if (m_CurItem != null)
        {
            return m_CurItem.GoodsId;
        }
        return -1;
    }

    /// <summary>
    /// Returns 0 when the label is missing or its text doesn't parse, and callers treat that as no
    /// valid count.
    /// </summary>
    private int GetBuyCount()
    {
        int count = 0;
        if (m_BuyCountLabel && int.TryParse(m_BuyCountLabel.text, out count))
        {
            return count;
        }
        return count;
    }

    /// <summary>
    /// Total for the selection in the given currency: type 0 uses CostXiangsidou and type 1 uses
    /// CostMeilizhi, each multiplied by the count. For example, a count of 3 at a price of 120
    /// gives 360. No selection or any other type gives 0.
    /// </summary>
    private long GetCostSum(int type)
    {
        Tab_ExchangeValentine excItem = TableManager.GetExchangeValentineByID(GetCurGoodsId(), 0);
        if (excItem == null)
        {
            return 0;
        }
        long cost = 0;
        if (type == 0)
        {
            cost = excItem.CostXiangsidou * GetBuyCount();
        }
        else if (type == 1)
        {
            cost = excItem.CostMeilizhi * GetBuyCount();
        }
        return cost;
    }

    // 刷新购买总价
    private void UpdateCostSumLabel()
    {
        // Both totals are refreshed whatever the selected buy type, one for each cost label.
        long cost = GetCostSum(0);
        long cost1 = GetCostSum(1);

        if (m_CostLabel)
        {
            m_CostLabel.text = Utils.ConvertLargeNumToString(cost);
        }

        if (m_CostLabel1)
        {
            m_CostLabel1.text = Utils.ConvertLargeNumToString(cost1);
        }
    }

    /// <summary>
    /// Blanks the details panel and hides the preview button and frame. The count is set to "0",
    /// not "1", until a cell is clicked.
    /// </summary>
    private void CleanGoodsInfo()
    {
        if (m_ItemNameLabel)
        {
            m_ItemNameLabel.text = string.Empty;
        }
        if (m_TipsScrollView)
        {
            m_TipsScrollView.ResetPosition();
        }
        if (m_ItemTipsLabel)
        {
            m_ItemTipsLabel.text = string.Empty;
        }
        if (m_BuyCountLabel)
        {
            m_BuyCountLabel.text = "0";
        }
        if (m_CostLabel)
        {
            m_CostLabel.text = "0";
        }
        if (m_CostLabel1)
        {
            m_CostLabel1.text = "0";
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

    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.ValentineMallRoot);
    }

    // 预览
    public void OnPreviewClick()
    {
        // Builds a fake player for the selected item from the main player's current body, face,
        // hair, weapon and weapon effect models, with a mount or one fashion part swapped in. The
        // preview frame opens at the end unless a lookup or the sex check returned early.
        ObjManager.DestroyFakeObj(string.Empty);

        int goodsId = GetCurGoodsId();
        Tab_ExchangeValentine excItem = TableManager.GetExchangeValentineByID(goodsId, 0);
        if (excItem == null)
        {
            return;
        }
        Tab_CommonItem cItem = TableManager.GetCommonItemByID(excItem.ItemId, 0);
        if (cItem == null)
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

        // The mount path goes through three tables: the usable item by item id, its UseParamA into
        // the mount base, and that row's ModelID into the char mount. The char mount's Id and
        // FakeObjID then drive the model.
        if (cItem.ClassID == (int)ItemDefine.ItemType.ITEM_TYPE_MOUNT_WARRANT)
        {
            var utb = TableManager.GetUsableItemByID(cItem.Id, 0);
            if (utb == null)
            {
                return;
            }

            var mount = TableManager.GetMountBaseByID(utb.UseParamA, 0);

            if (mount == null)
            {
                return;
            }

            var tabcharmount = TableManager.GetCharMountByID(mount.ModelID, 0);

            if (tabcharmount == null)
            {
                return;
            }

            AvatarLoadInfo avatarLoadInfo = new AvatarLoadInfo();
            avatarLoadInfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
            avatarLoadInfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
            avatarLoadInfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
            avatarLoadInfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");

            avatarLoadInfo.m_MountId = tabcharmount.Id;

            avatarLoadInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
            avatarLoadInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");

            avatarLoadInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
            avatarLoadInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");

            avatarLoadInfo.m_BodyColorEffect = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("BodyColorEffect");

            m_PreviewFakeObj = ObjManager.CreateFakeObj(tabcharmount.FakeObjID, avatarLoadInfo, ObjManager.MainPlayer.Profession, "PreviewPlayer", null, 16, ObjManager.MainPlayer.SexType);

            if (m_PreviewFakeObj != null && m_FakeSpin != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }
        }
        else if (cItem.ClassID == (int)ItemDefine.ItemType.ITEM_TYPE_FASHION)
        {
            Tab_UsableItem usableItem = TableManager.GetUsableItemByID(cItem.Id, 0);
            if (usableItem == null)
            {
                return;
            }
            Tab_FashionData data = TableManager.GetFashionDataByID(usableItem.UseParamA, 0);
            if (data == null)
            {
                return;
            }

            // A SexReq of -1 fits either sex. Any other value must match the player's sex;
            // otherwise a notice is shown and no preview is made.
            if (data.SexReq != -1 && data.SexReq != ObjManager.MainPlayer.SexType)
            {
                // 性别模型不同
                Utils.CentreNotice(5794);
                return;
            }

            AvatarLoadInfo avatarLoadInfo = new AvatarLoadInfo();
            avatarLoadInfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
            avatarLoadInfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
            avatarLoadInfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
            avatarLoadInfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");

            avatarLoadInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
            avatarLoadInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");

            avatarLoadInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
            avatarLoadInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");

            // Only the part this fashion covers is replaced, using the fashion's model for the
            // player's profession and sex. The other parts keep the player's current models.
            FashionPart part = (FashionPart)data.FashionPart;
            switch (part)
            {
                case FashionPart.Face:
                    avatarLoadInfo.m_FaceId = Obj_Char.GetModelID(data.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Face");
                    break;
                case FashionPart.Hair:
                    avatarLoadInfo.m_HairId = Obj_Char.GetModelID(data.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Hair");
                    break;
                case FashionPart.Body:
                    avatarLoadInfo.m_BodyId = Obj_Char.GetModelID(data.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Body");
                    break;
                case FashionPart.Weapon:
                    avatarLoadInfo.m_WeaponId = Obj_Char.GetModelID(data.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Weapon");
                    break;
            }
            int fakeObjId = Obj_Char.GetYuanBaoShopPreviewFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);
            m_PreviewFakeObj = ObjManager.CreateFakeObj(fakeObjId, avatarLoadInfo, ObjManager.MainPlayer.Profession, "PreviewPlayer", null, 16, ObjManager.MainPlayer.SexType);

            if (m_PreviewFakeObj != null && m_FakeSpin != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }

            // Face and hair previews move the camera closer. The position depends on the player's
            // sex and, for non-male players, on whether the profession is 3. Other parts use the
            // normal fake camera position.
            if (data.FashionPart == (sbyte)FashionPart.Face || data.FashionPart == (sbyte)FashionPart.Hair)
            {
                if (ObjManager.MainPlayer.SexType == (int)FashionSex.Male)
                {
                    GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0f, 0.57f, 1.09f), false);
                }
                else
                {
                    if (ObjManager.MainPlayer.Profession == 3)
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(-0.05f, 0.54f, 1.16f), false);
                    }
                    else
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0f, 0.54f, 1.16f), false);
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

    public void OnPreviewCloseClick()
    {
        // The frame is hidden even when no preview exists. The object is destroyed by the
        // "PreviewPlayer" name given to it at creation.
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

    // 获得象思斗
    public void OnBuyXiangSiDouClick()
    {
        // Runs only while the festival check passes. It seeds the shop search with the name of
        // item 801, the same id counted in the first currency label, then opens the shop.
        if (!FestivalController.IsOpenValentine())
        {
            Utils.CentreNotice(2510);   // 节日异常
            return;
        }

        YuanBaoShopWindow.SetDefaultSearchWords(new Item() { DataID = 801 }.GetName());
        ShoppingMallController.ShowShangCheng();
    }

    // 获得魅力值
    public void OnMeiLiZhiClick()
    {
        // Uses the same festival check, then opens the festival UI.
        if (!FestivalController.IsOpenValentine())
        {
            Utils.CentreNotice(2510);   // 节日异常
            return;
        }
        UIManager.ShowUI(UIInfo.FestivalRoot, null, null);
    }
}
