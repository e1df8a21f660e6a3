/*
 * Runs the premium-currency shop panel, from the goods category tabs and keyword search through
 * paged goods display, a goods detail panel, buy count and pay-type selection to the buy packet.
 * OnEnable registers the tab, drag-page and money callbacks, then either selects a category tab or
 * runs a search. Selecting a category filters the shop table into m_CurTabGoodsInfo, sorts it and
 * builds a ring of pages of eight goods each, where only the shown page and its two neighbours
 * hold items; OnPageMoveOver refills the page ahead after each drag. The buy count lives in its
 * label and the selected goods comes from the current page, so count buttons, cost label and
 * purchase all read them back from there. Static defaults for tab, search text and goods id let
 * other code set up the next opening, and OnDisable resets them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;


/// <summary>
/// 元宝商城界面控制
/// </summary>
public class YuanBaoShopWindow : MonoBehaviour {

    // 商品分类(声明顺序更改将导致该界面排版顺序更改)
    public enum GoodsTab
    {
        /// <summary>
        /// The integer values are compared with the shop table's TabIndex column, and SearchGoods
        /// prefers the lowest value among matching tabs, so renumbering changes which goods fall
        /// under a tab and which tab a search selects.
        /// </summary>
        Recommend = 0,
        Pet,
        Gem,
        Mount,
        Vip,
        General,
        Refine,
        Perfusion,
        Talisman,
        Fashion,
        FaceHair,
        Polish,
        Psychic,
        TransStone,

        /// <summary>
        /// Equals the value the implicit numbering would give after TransStone (13), so TabIndex 14
        /// maps here.
        /// </summary>
        SoulBody = 14,

        /// <summary>
        /// Precious goods are picked by the IsPrecious flag in InitCurTabGoodsData rather than by
        /// TabIndex, and being the largest value this tab never wins the lowest-value pick in
        /// SearchGoods.
        /// </summary>
        Precious = 999,
    }

    /// <summary>
    /// Page count is the goods count divided by this and rounded up, and goods index n sits on page
    /// n / 8 at slot n % 8.
    /// </summary>
    private const int GoodsCount_PerPage = 8;                //每页商品显示数量
    /// <summary>
    /// Together with BuyCount_Max this bounds the buy count; the +/- buttons wrap around at either
    /// end instead of stopping.
    /// </summary>
    private const int BuyCount_Min = 1;
    private const int BuyCount_Max = 999;
    /// <summary>
    /// Fallback level shown in the VIP hint when the filtered shop table yields no VIP goods level
    /// below the 999 sentinel.
    /// </summary>
    private const int VipTab_OpenVipLevel = 7;

    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null whenever the panel is
    /// closed.
    /// </summary>
    private static YuanBaoShopWindow m_Instance = null;
    public static YuanBaoShopWindow Instance()
    {
        return m_Instance;
    }

    public GameObject m_PageItem;                          // 页面预制
    public GameObject m_GoodsItem;                         // 商品预制

    //Goods Tab
    public TabController m_GoodsTab;                       // 商品分类Tab

    //Goods Page
    public DragPageController m_DragPage;                  // 商品展示的拖拽页面控制
    public GameObject m_PageRoot;                          // 展示商品数据每页的父节点对象
    /// <summary>
    /// One indicator sprite per page; when the pages outnumber the sprites the whole indicator row
    /// is hidden.
    /// </summary>
    public List<UISprite> m_PagePic;                       // 页数图片
    public UIGrid m_PagePicGrid;
    public UILabel m_VipShopLabel;                         // vip未满级提示
    public GameObject m_VipTabButton;

    public GameObject m_PolishTab;
    public GameObject m_TransStoneTab; // 幻灵石显示按钮

    //Goods Search
    public UIGrid m_GoodsTabGrid;
    public UIScrollView m_GoodsTabScroll;
    public UIInput m_SearchInput;
    public GameObject m_SearchCleanBtn;
    public GameObject m_SearchNoneLabel;
    /// <summary>
    /// Filled by SearchGoods by splitting the search text on single spaces; a goods matches only if
    /// its item name contains every keyword, and null means no filtering.
    /// </summary>
    private string[] m_SearchKeyWords;

    //Goods Info
    public GameObject m_GoodsInfo;                         // 商品信息父节点
    public GameObject m_ShopPic;                           // 元宝商城图片父节点
    public UIScrollView m_TipsScrollView;
    public UILabel m_GoodsNameLabel;                       // 商品名称
    public UILabel m_GoodsTipsLabel;                       // 商品TIPS
    public UILabel m_GoodsPriceLabel;                      // 商品原价
    public UILabel m_GoodsDiscountLabel;                   // 商品折扣价
    public UILabel m_BuyCountLabel;                        // 购买数量
    public UILabel m_CostSumLabel;                         // 支付总金额
    public UILabel m_YuanBaoLabel;                         // 元宝数量
    public UILabel m_BindYuanBaoLabel;                     // 绑定元宝数量
    public GameObject m_PresentBtn;
    public TabController m_BuyTypeTab;                     // 购买方式的Tab（元宝gameobject、绑定元宝gameobject）
    public GameObject m_YuanBaoToggleDis;                  // 元宝Tab屏蔽层object（元宝数量为0时不可用）
    public GameObject m_BindYuanBaoToggleDis;              // 绑定元宝Tab屏蔽层object（绑定元宝数量为0时不可用）
    public BoxCollider m_YuanBaoPayBox;                    // 元宝Tab按钮（元宝数量为0或购买珍宝类物品时不可用）
    public BoxCollider m_BindYuanBaoPayBox;                // 绑定元宝Tab按钮（元宝数量为0时不可用）
    public GameObject m_BindYuanBaoOwn;                    // 绑定元宝数量父节点（用于购买珍宝时屏蔽绑定元宝的显示）
    public GameObject m_BindYuanBaoToggle;                 // 绑定元宝Tab按钮父节点
    public GameObject m_PreciousLabel;                     // 珍宝label

    //Bill Info
    public GameObject m_MyWaitPayBtn;
    public GameObject m_MyPresentBtn;
    public UIGrid m_MyBillBtnGrid;

    public PresentFriendWindow m_PresentFriendWindow;      // 赠送好友窗口
    public BillRecordWindow m_BillRecordWindow;            // 订单窗口

    /** Goods Preview Part Begin */
    public GameObject m_PreviewBtn;
    public GameObject m_PreviewFrame;
    public SpinWithMouse m_FakeSpin;
    public Transform m_FakeTopLeft;
    public Transform m_FakeBottomRight;
    /// <summary>
    /// Created by OnPreviewClick under the name "PreviewPlayer" and destroyed by that name on
    /// preview close or panel disable.
    /// </summary>
    private Obj_Fake m_PreviewFakeObj = null;

    /// <summary>
    /// Lowest VipLevelVisible among VIP goods, recomputed on every tab change; 999 is the sentinel
    /// meaning no VIP goods have been seen yet.
    /// </summary>
    private int m_VipTabOpenLevel = 999;
    /** Goods Preview End */

    /** Field Begin */
    // 当前选中的商品页
    private SystemShopPage m_CurPage = null;
    // 当前商城的总页数
    private int m_PageCount = 0;
    // 当前商城的商品信息列表
    private List<Tab_YuanBaoShop> m_CurTabGoodsInfo = new List<Tab_YuanBaoShop>();

    /// <summary>
    /// These three are static so a caller can set them through the static setters before the panel
    /// opens; OnDisable returns them to Recommend, empty search and -1 (no goods).
    /// </summary>
    private static GoodsTab m_DefaultTab = GoodsTab.Recommend;
    private static string m_DefaultSearch = string.Empty;
    private static int m_DefaultGoodsId = -1;

    /** Field End */

    void OnEnable()
    {
        // 加入该界面实例到静态全局变量中
        m_Instance = this;

        // 商品分类Tab按钮注册切换响应回调函数
        m_GoodsTab.delTabChanged = GoodsTabChanged;

        // 购买方式Tab按钮注册切换响应回调函数
        m_BuyTypeTab.delTabChanged = BuyTypeTabChanged;

        // 商品信息展示的拖拽页面控制（左右拖拽切页显示时最终停留在某一页的回调函数）
        m_DragPage.delOnMoveOver = OnPageMoveOver;

        // 初始化玩家的元宝信息
        PlayerData.delegateMoneyChanged += this.UpdatePlayerMoney;
        // Runs once right away so the currency labels and pay-tab blockers are correct before any
        // goods tab is chosen.
        UpdatePlayerMoney();

        // 初始化订单显示按钮（目前主要为“未支付提示”和“赠送提示”显示）
        UpdateBillBtn();

        // 初始化名字列表赠送按钮不可见
        m_PresentBtn.SetActive(false);

        // 初始化搜索字符
        m_SearchInput.value = string.Empty;
        m_SearchInput.defaultText = StrDictionary.GetClientDictionaryString("#{3989}");
        m_SearchCleanBtn.SetActive(false);
        m_SearchNoneLabel.SetActive(false);

        // 初始化商品预览相关控件
        m_PreviewBtn.SetActive(false);
        m_PreviewFrame.SetActive(false);

        // Visibility is set before the grid repositions and the scroll view resets, so the tab
        // layout reflects the tabs that remain shown.
        InitTabShow();

        m_GoodsTabGrid.Reposition();
        m_GoodsTabScroll.ResetPosition();

        // A pending default search takes precedence over the default tab; the search then decides
        // which tab is selected.
        if (string.IsNullOrEmpty(m_DefaultSearch))
        {
            // 初始化玩家当前选中的商品分类Tab按钮
            m_GoodsTab.ChangeTab(TranslateGoodsTabValue2Name(m_DefaultTab));
        }
        else
        {
            m_SearchInput.value = m_DefaultSearch;
            SearchGoods(m_DefaultSearch);
        }
    }

    /// <summary>
    /// Unhooking the money delegate stops a closed panel from being updated, and clearing the
    /// statics makes the next opening start from Recommend with no search and no preselected goods.
    /// </summary>
    void OnDisable()
    {
        m_Instance = null;

        PlayerData.delegateMoneyChanged -= this.UpdatePlayerMoney;

        m_CurPage = null;
        m_PageCount = 0;
        if(m_CurTabGoodsInfo != null)
            m_CurTabGoodsInfo.Clear();

        m_DefaultTab = GoodsTab.Recommend;
        m_SearchKeyWords = null;
        m_DefaultSearch = string.Empty;
        m_DefaultGoodsId = -1;

        // 销毁商品预览预制对象
        if (m_PreviewFakeObj != null)
        {
            ObjManager.DestroyFakeObj("PreviewPlayer");
            m_PreviewFakeObj = null;
        }
    }

    /// <summary>
    /// 根据开启条件初始化分类显示
    /// </summary>
    private void InitTabShow()
    {
        // Shows every tab button first, undoing any hiding done by an earlier search, and then
        // applies the config checks for the VIP, Polish and TransStone tabs.
        Transform rTempRoot = m_GoodsTab.transform;
        for (int i = 0; i < rTempRoot.childCount; i++)
        {
            if (rTempRoot.GetChild(i) != null)
            {
                rTempRoot.GetChild(i).gameObject.SetActive(true);
            }
        }

        m_VipTabButton.gameObject.SetActive(IsGoodsTabCanShow(GoodsTab.Vip));
        m_PolishTab.SetActive(IsGoodsTabCanShow(GoodsTab.Polish));
        m_TransStoneTab.SetActive(GlobeVar._GameConfig.m_bShowTimeGoods);
    }

    /// <summary>
    /// Bind currency is preferred whenever the player has any; when both balances are zero the pay
    /// tab is left as it was.
    /// </summary>
    private void InitBuyTypeTab()
    {
        // 玩家绑定元宝足够时，元宝与绑定元宝数量不管谁为0，默认选中绑定元宝
        if (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() > 0)
        {
            m_BuyTypeTab.ChangeTab("BindYuanBaoPay");
        }
        else if (GameManager.PlayerDataPool.GetMoney_YuanBao() > 0)  // 玩家绑定元宝不足时，选中元宝
        {
            m_BuyTypeTab.ChangeTab("YuanBaoPay");
        }
    }


    /// <summary>
    /// 更新玩家货币信息
    /// </summary>
    private void UpdatePlayerMoney()
    {
        // 更新玩家元宝数量
        m_YuanBaoLabel.text = GameManager.PlayerDataPool.GetMoney_YuanBao().ToString();
        // 更新玩家绑定元宝数量
        m_BindYuanBaoLabel.text = GameManager.PlayerDataPool.GetMoney_YuanBaoBind().ToString();

        // The collider and blocker mask are changed only when the state actually flips. Example:
        // with 0 yuanbao and 50 bind, the yuanbao box is disabled, its mask shown and the tab
        // moved to BindYuanBaoPay, while the bind branch below changes nothing. With both at zero
        // neither branch changes the selected tab.
        if (GameManager.PlayerDataPool.GetMoney_YuanBao() <= 0)
        {
            if (m_YuanBaoPayBox.enabled)
            {
                m_YuanBaoPayBox.enabled = false;
                m_YuanBaoToggleDis.SetActive(true);
            }
            // 玩家元宝不足时，当绑定元宝足够时默认选中绑定元宝，绑定元宝也不足时均不选中
            if (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() > 0)
            {
                m_BuyTypeTab.ChangeTab("BindYuanBaoPay");
            }
        }
        else if (!m_YuanBaoPayBox.enabled)
        {
            m_YuanBaoPayBox.enabled = true;
            m_YuanBaoToggleDis.SetActive(false);
        }

        if (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() <= 0)
        {
            if (m_BindYuanBaoPayBox.enabled)
            {
                m_BindYuanBaoPayBox.enabled = false;
                m_BindYuanBaoToggleDis.SetActive(true);
            }
            // 玩家绑定元宝不足时，当元宝足够时默认选中元宝，元宝也不足时均不选中
            if (GameManager.PlayerDataPool.GetMoney_YuanBao() > 0)
            {
                m_BuyTypeTab.ChangeTab("YuanBaoPay");
            }
        }
        else if (!m_BindYuanBaoPayBox.enabled)
        {
            m_BindYuanBaoPayBox.enabled = true;
            m_BindYuanBaoToggleDis.SetActive(false);
        }
    }

    /// <summary>
    /// 更新订单按钮提示显示
    /// </summary>
    public void UpdateBillBtn()
    {
        // Bill records may not be loaded yet; the buttons keep their current state until they are.
        if (GameManager.PlayerDataPool.BillRecord == null)
            return;

        m_MyWaitPayBtn.SetActive(GameManager.PlayerDataPool.BillRecord.WaitPayRecord.Count > 0);
        m_MyPresentBtn.SetActive(GameManager.PlayerDataPool.BillRecord.PresentRecord.Count > 0);
        // Repositions so the remaining visible bill buttons close up.
        m_MyBillBtnGrid.Reposition();
    }

    /// <summary>
    /// 商品分类Tab按钮切换响应回调函数
    /// </summary>
    /// <param name="tab">改变的Tab按钮</param>
    private void GoodsTabChanged(TabButton tab)
    {
        // Resets the sentinel before InitCurTabGoodsData takes the minimum over VIP goods again;
        // for non-VIP tabs it ends as the fallback constant, but the hint below is only shown on
        // the VIP tab.
        m_VipTabOpenLevel = 999;

        // 更新当前商品分类下所有的商品信息
        InitCurTabGoodsData();

        // 判断玩家当前选中的商品分类Tab按钮是否是Vip，以及玩家vip等级是否达到Vip分类的开启需求
        if (TranslateGoodsTabName2Value(m_GoodsTab.GetHighlightTab().name) == GoodsTab.Vip
            && GameManager.PlayerDataPool.GetVipLevel() < m_VipTabOpenLevel)
        {
            // Shown when the player's VIP level is below the lowest level at which any VIP goods
            // becomes visible, which is why that minimum also counts goods hidden from this
            // player.
            m_VipShopLabel.text = StrDictionary.GetClientDictionaryString("#{4229}", m_VipTabOpenLevel);
            m_VipShopLabel.gameObject.SetActive(true);
        }
        else
        {
            m_VipShopLabel.gameObject.SetActive(false);
        }

        // 根据当前商品分类下所有的商品信息初始化页面显示
        InitPagesInfo();

        // 初始化玩家购买商品使用的货币类型Tab按钮
        InitBuyTypeTab();

        // 更新玩家的元宝信息
        UpdatePlayerMoney();
    }

    /// <summary>
    /// 购买方式Tab按钮切换响应回调函数
    /// </summary>
    /// <param name="tab">改变的Tab按钮</param>
    private void BuyTypeTabChanged(TabButton tab)
    {
        UpdateCostSumLabel();
    }

    /// <summary>
    /// 设置商城界面默认选中的商品分类Tab按钮
    /// </summary>
    /// <param name="goodstab">商品分类Tab按钮</param>
    public static void SetDefaultTab(GoodsTab goodstab)
    {
        m_DefaultTab = goodstab;
    }

    /// <summary>
    /// 更新当前商品分类下所有的商品信息
    /// </summary>
    private void InitCurTabGoodsData()
    {
        // Without a highlighted tab the previous goods list is kept untouched.
        if (m_GoodsTab.GetHighlightTab() == null)
            return;

        // 获取玩家当前选中商品分类Tab按钮对应的商品分类名称
        GoodsTab curgoodstab = TranslateGoodsTabName2Value(m_GoodsTab.GetHighlightTab().name);

        // The table maps an id to a list of rows, and only the first row of each list is used;
        // empty lists are skipped.
        m_CurTabGoodsInfo.Clear();

        // 遍历元宝商城数据表
        foreach (KeyValuePair<int, List<Tab_YuanBaoShop>> shopit in TableManager.GetYuanBaoShop())
        {
            // Category rules: the VIP tab takes only TabIndex Vip rows, tracks their lowest
            // VipLevelVisible and hides those above the player's level; Recommend and Precious
            // take rows flagged IsRecommend or IsPrecious but never VIP rows; every other tab
            // matches TabIndex exactly.
            if (shopit.Value == null || shopit.Value.Count <= 0)
                continue;

            // Vip商品
            if (curgoodstab == GoodsTab.Vip)
            {
                // 非Vip商品的跳过
                if (shopit.Value[0].TabIndex != (int)GoodsTab.Vip)
                    continue;

                // 记录Vip商品最低的开启等级
                m_VipTabOpenLevel = Mathf.Min(m_VipTabOpenLevel, shopit.Value[0].VipLevelVisible);

                // 玩家vip等级不足时，不显示该Vip商品
                if (GameManager.PlayerDataPool.GetVipLevel() < shopit.Value[0].VipLevelVisible)
                    continue;
            }
            // 推荐商品
            else if (curgoodstab == GoodsTab.Recommend)
            {
                // 非推荐商品的跳过
                if (shopit.Value[0].IsRecommend != 1 || shopit.Value[0].TabIndex == (int)GoodsTab.Vip)
                    continue;
            }
            // 珍宝商品
            else if (curgoodstab == GoodsTab.Precious)
            {
                // 非珍宝商品的跳过
                if (shopit.Value[0].IsPrecious != 1 || shopit.Value[0].TabIndex == (int)GoodsTab.Vip)
                    continue;
            }
            // 一般商品
            else
            {
                // 非玩家选中商品分类的跳过
                if (shopit.Value[0].TabIndex != (int)curgoodstab)
                    continue;
            }
            
            // 判断商品是否当前可购买
            if (shopit.Value[0].IsSell == 0)
                continue;
            // 判断商品是否当前在销售期内销售
            if ( shopit.Value[0].SellStart > 0 && Utils.GetServerDateTime() < Utils.GetNumeralDateTime(shopit.Value[0].SellStart)
                || shopit.Value[0].SellEnd > 0 && Utils.GetServerDateTime() > Utils.GetNumeralDateTime(shopit.Value[0].SellEnd))
            {
                // A SellStart or SellEnd of 0 or less leaves that side of the sale window open;
                // otherwise server time must lie between them.
                continue;
            }

            // 如果是物品则判断物品数据是否正常
            Tab_CommonItem TabItem = TableManager.GetCommonItemByID(shopit.Value[0].ItemId, 0);
            // Goods without an item row are dropped, and so are timed items (ExistTime other than
            // -1) unless the config allows timed goods.
            if (TabItem == null)
                continue;

            // 屏蔽不展示限时装备的商品
            if (!GlobeVar._GameConfig.m_bShowTimeGoods && TabItem.ExistTime != -1)
                continue;

            // 检查是否包含搜索关键字
            if (m_SearchKeyWords != null && m_SearchKeyWords.Length > 0)
            {
                // All keywords must occur in the item name. Example: "red gem" matches only names
                // containing both "red" and "gem"; an empty keyword from a doubled space matches
                // every name.
                bool FindKey = true;
                for (int i = 0; i < m_SearchKeyWords.Length; i++)
                {
                    if (!TabItem.Name.Contains(m_SearchKeyWords[i]))
                    {
                        FindKey = false;
                        break;
                    }
                }
                if (!FindKey)
                    continue;
            }

            // 将该商品的数据保存
            m_CurTabGoodsInfo.Add(shopit.Value[0]);
        }

        // 推荐商品采用特殊的排序方式
        if (curgoodstab == GoodsTab.Recommend)
        {
            // The page builders index this sorted list directly, so the sort decides on which page
            // and in which slot each goods appears.
            m_CurTabGoodsInfo.Sort(new RecommendGoodsCompare());
        }
        else
        {
            // 商品排序
            m_CurTabGoodsInfo.Sort(new GoodsCompare());
        }

        // No VIP row lowered the sentinel, so the fixed opening level is used for the hint.
        if (m_VipTabOpenLevel == 999)
            m_VipTabOpenLevel = VipTab_OpenVipLevel;
    }


    /// <summary>
    /// 清空商品的详细信息展示内容
    /// </summary>
    private void CleanGoodsInfo()
    {
        // 不展示商品详细信息，展示元宝商城标识图片
        m_GoodsInfo.SetActive(false);
        // Returns the panel to the placeholder picture and empty detail state.
        m_ShopPic.SetActive(true);

        // 清空商品的详细信息展示内容
        m_GoodsNameLabel.text = string.Empty;
        m_GoodsTipsLabel.text = string.Empty;
        m_GoodsPriceLabel.text = string.Empty;
        m_GoodsDiscountLabel.text = string.Empty;
        // A count of "0" makes GetBuyCount return 0, so the +/- and buy buttons show a notice
        // until a goods is selected again.
        m_BuyCountLabel.text = "0";
        m_CostSumLabel.text = "0";

        // 初始化显示绑定元宝信息
        m_BindYuanBaoOwn.SetActive(true);
        // Undoes the precious-goods hiding of the bind currency done by HandleGoodsClick.
        m_BindYuanBaoToggle.SetActive(true);

        // 隐藏珍宝说明Label
        m_PreciousLabel.SetActive(false);
    }

    /// <summary>
    /// 根据当前商品分类下所有的商品信息初始化页面显示
    /// </summary>
    private void InitPagesInfo()
    {
        // 初始化当前商城的总页数
        m_PageCount = (int)Mathf.Ceil(m_CurTabGoodsInfo.Count / (float)GoodsCount_PerPage);

        // 清除拖拽页面控制管理的旧的页面对象
        m_DragPage.ClearPageItem();

        // 清空商品页的父节点对象
        Utils.CleanGrid(m_PageRoot);

        // 设置当前商城的总页数对应的页数图片
        if (m_PageCount > m_PagePic.Count)
        {
            // Example: 17 goods give ceil(17 / 8) = 3 pages, and an empty list gives 0 pages, so
            // no page objects are built below.
            m_PagePicGrid.gameObject.SetActive(false);
        }
        else
        {
            m_PagePicGrid.gameObject.SetActive(true);
            for (int i = 0; i < m_PagePic.Count; i++)
            {
                // All indicators are reset to the normal sprite; the page holding the default
                // goods is switched to the pressed sprite further down.
                m_PagePic[i].spriteName = "Button08Nor";
                m_PagePic[i].gameObject.SetActive(i < m_PageCount);
            }
        }
        m_PagePicGrid.Reposition();

        // 初始化显示该商品分类Tab的信息
        CleanGoodsInfo();

        // 当前选中的商品页
        m_CurPage = null;

        // The build starts from the page that contains the default goods, or from page 0 when
        // there is none.
        int nDefaultGoodsPage = GetDefaultGoodsPageIndex();
        ShoppingMallItem _defaultDataGoodsShopMallItem = null;

        // 从默认商品所在页开始循环生成所有页面
        int nPage = nDefaultGoodsPage;
        // Pages are created in ring order starting at the default page, wrapping to 0 after the
        // last (see the -1 reset below), and each is named by its page number and placed at i page
        // widths. Example with 5 pages and default page 3: creation order 3, 4, 0, 1, 2. Only the
        // default page and the pages one ahead and one behind it, with wraparound, receive goods;
        // with 5 pages and default 0 those are pages 0, 1 and 4.
        for (int i = 0; i < m_PageCount; nPage++, i++)
        {
            // 实例化生成商品页
            GameObject CurrentPageObj = AssetManager.InstantiateObjToParent(m_PageItem, m_PageRoot.transform, nPage.ToString());
            if (CurrentPageObj == null)
                continue;

            // 获取商品页对象的商城页面脚本组件
            SystemShopPage CurrentPage = CurrentPageObj.GetComponent<SystemShopPage>();
            if (CurrentPage == null)
                continue;

            // 设置该商品页使用的商城类型
            CurrentPage.Init(SystemShopPage.ShopType.YuanBaoShop);

            // 加入到拖拽页面控制管理的页面列表中
            m_DragPage.AddPageItem(CurrentPageObj.transform);

            // 设置该商品页面在拖拽页面控制中的相对位置
            CurrentPageObj.transform.localPosition = new Vector3(i * m_DragPage.m_PageSize, 0.0f, 0.0f);

            // 当该页面对象为中间展示的页面对象时，记录该页面对象
            if (m_CurPage == null && nPage == nDefaultGoodsPage)
            {
                // The null check ensures only the first match is recorded as the current page.
                m_CurPage = CurrentPage;
                // 页面技控只标记当前页面
                if (nPage < m_PagePic.Count)
                    m_PagePic[nPage].spriteName = "Button08Pus";
            }

            // 页面的标号为中间位置、后一页、前一页时，填充页面的内容（设计使用3页循环的方式）
            if (nPage == nDefaultGoodsPage || nPage == ((nDefaultGoodsPage + 1 >= m_PageCount) ? nDefaultGoodsPage + 1 - m_PageCount : nDefaultGoodsPage + 1)
                || nPage == ((nDefaultGoodsPage - 1 < 0) ? nDefaultGoodsPage - 1 + m_PageCount : nDefaultGoodsPage - 1))
            {
                // 为该页面填充商品数据（GoodsCount_PerPage为商品每页展示的数量）
                for (int n = GoodsCount_PerPage * nPage, m = 0; n < GoodsCount_PerPage * (nPage + 1) && n < m_CurTabGoodsInfo.Count; n++, m++)
                {
                    // 实例化生成该商品数据的对象
                    GameObject CurrentGoodsObj = AssetManager.InstantiateObjToParent(m_GoodsItem, CurrentPageObj.transform, n.ToString());
                    // n walks the global goods indices of this page (8 * page up to the list end)
                    // while m is the slot within the page.
                    if (CurrentGoodsObj == null)
                        continue;

                    // 将生成的商品数据对象加入到该页面中
                    CurrentPage.AddItem(CurrentGoodsObj, m);

                    // 设置该商品数据对象的物品数据
                    ShoppingMallItem CurrentGoods = CurrentGoodsObj.GetComponent<ShoppingMallItem>();
                    if (CurrentGoods == null)
                        continue;

                    CurrentGoods.Init_Data_ByYuanBaoShopGoods(m_CurTabGoodsInfo[n].Id, new KnapsackItem.Click(KnapsackItem.ClickOpenInfoTips));
                    CurrentGoods.SetDragPageItem();

                    // 处理搜索到特定物品时的特殊看法
                    if (m_CurTabGoodsInfo[n].Id == m_DefaultGoodsId && m_DefaultGoodsId != -1)
                    {
                        // The default page is always filled, so if the default goods survived
                        // filtering its item is found here.
                        _defaultDataGoodsShopMallItem = CurrentGoods;
                    }
                }
            }

            // Set to -1 so the loop increment wraps the next page number to 0.
            if (nPage == m_PageCount - 1)
                nPage = -1;
        }

        // The default goods is clicked only after all pages exist, and the id is cleared so later
        // tab changes do not click it again.
        if (_defaultDataGoodsShopMallItem != null)
        {
            _defaultDataGoodsShopMallItem.OnItemClick();
            _defaultDataGoodsShopMallItem = null;
            m_DefaultGoodsId = -1;
        }
    }

    /// <summary>
    /// Linear search for the default goods; its list index divided by 8 is its page. Example: index
    /// 13 gives page 1. An id that is absent after filtering falls back to page 0.
    /// </summary>
    private int GetDefaultGoodsPageIndex()
    {
        if (m_DefaultGoodsId == -1)
            return 0;

        for (int i = 0; i < m_CurTabGoodsInfo.Count; i++)
        {
            if (m_CurTabGoodsInfo[i] == null)
                continue;

            if (m_CurTabGoodsInfo[i].Id == m_DefaultGoodsId)
                return i / GoodsCount_PerPage;
        }

        return 0;
    }

    /// <summary>
    /// 左右拖拽切页显示时最终停留在某一页的回调函数
    /// </summary>
    /// <param name="newPage">最终停留的页面对象</param>
    private void OnPageMoveOver(GameObject newPage)
    {
        // Pages are identified by their GameObject names, which InitPagesInfo set to page numbers;
        // both the old current page and the new page must parse as integers or nothing is changed.
        SystemShopPage m_NewPage = newPage.GetComponent<SystemShopPage>();   // 最终选中的页面
        if (m_NewPage == null)
            return;

        // 记录所有页面控制需要使用的标记
        if (m_CurPage == null)
            return;

        // 获取当前选中页面的标识数字
        int CurPage_page = 0;
        if (!int.TryParse(m_CurPage.gameObject.name, out CurPage_page))
            return;

        // 获取最终选中页面的标识数字
        int NewPage_page = 0;
        if (!int.TryParse(newPage.name, out NewPage_page))
            return;

        // 清空商品的详细信息展示内容
        CleanGoodsInfo();

        // Clears the selection on the page being left, matching the detail panel that was just
        // cleared.
        m_CurPage.CleanSelectItem();

        // 设置页面切换与数量相对于的分页符号
        for (int i = 0; i < m_PagePic.Count; i++)
        {
            // An indicator is pressed only if its index equals the new page number.
            m_PagePic[i].spriteName = i == NewPage_page ? "Button08Pus" : "Button08Nor";
        }

        // With three pages or fewer InitPagesInfo already filled every page, so only larger rings
        // need refilling.
        if (m_PageCount > 3)
        {
            // 商品页面从左向右拖动时
            //      如果下一页码为NewPage，那么需要将上上页码（即前一页CurPage_page-1）页的商品数据替换为即将滚动到的页码（位于右侧）NewPage+1，这样可以保持内容的持续显示
            // 即：NewPage_page = CurPage_page + 1 ---> PrePre_page = NewPage_page + 1;
            //
            // 当前页码为CurPage_page，如果下页码为0，当前页码为最后一页的话
            //      如果下一页码为NewPage，那么需要将上上页码（即前一页CurPage_page-1）页的商品数据替换为即将滚动到的页码（位于右侧）NewPage+1，这样可以保持内容的持续显示
            // 即：NewPage_page = (CurPage_page + 1)%page;  ---> PrePre_page = (NewPage_page + 1)%page
            //
            // 商品页面从左向右拖动时，新的页面会覆盖上上页码（即前一页CurPage_page-1）页，为了保持内容的持续显示，需要在前后的页面中都显示该内容
            if (NewPage_page == CurPage_page + 1 || NewPage_page == 0 && CurPage_page == m_PageCount - 1)
            {
                // 获取将要覆盖的页码对象
                int IdlePage = CurPage_page - 1;
                // Forward move: the page behind the old current one, wrapping from -1 to the last
                // page, is emptied and the page after the new one is filled. Example with 5 pages
                // moving from 4 to 0: page 3 is cleared and page 1 built, so three pages still
                // hold items.
                if (IdlePage == -1)
                    IdlePage = m_PageCount - 1;

                // 获取将要覆盖的页码对象
                GameObject IdlePageObj = m_DragPage.GetPageItem(IdlePage.ToString());
                if (IdlePageObj != null)
                {
                    // 清空将要覆盖的页码对象的子物体
                    Utils.CleanGrid(IdlePageObj);
                }

                // 获取当前滚动后预先显示的新页的页码（NewPage的前或后）
                int BuildPage = NewPage_page + 1;
                if (BuildPage == m_PageCount)
                    BuildPage = 0;

                // 获取当前新页的对象
                GameObject NewPageObj = m_DragPage.GetPageItem(BuildPage.ToString());
                SystemShopPage NewPage = NewPageObj.GetComponent<SystemShopPage>();
                if (NewPageObj != null && NewPage != null)
                {
                    // 为该页面填充商品数据（GoodsCount_PerPage为商品每页展示的数量）
                    for (int n = GoodsCount_PerPage * BuildPage, m = 0; n < GoodsCount_PerPage * (BuildPage + 1) && n < m_CurTabGoodsInfo.Count; n++, m++)
                    {
                        // 实例化生成该商品数据的对象
                        GameObject CurrentGoodsObj = AssetManager.InstantiateObjToParent(m_GoodsItem, NewPageObj.transform, n.ToString());
                        if (CurrentGoodsObj == null)
                            continue;

                        // 将生成的商品数据对象加入到该页面中
                        NewPage.AddItem(CurrentGoodsObj, m);

                        // 设置该商品数据对象的物品数据
                        ShoppingMallItem CurrentGoods = CurrentGoodsObj.GetComponent<ShoppingMallItem>();
                        if (CurrentGoods == null)
                            continue;

                        CurrentGoods.Init_Data_ByYuanBaoShopGoods(m_CurTabGoodsInfo[n].Id, new KnapsackItem.Click(KnapsackItem.ClickOpenInfoTips));
                        CurrentGoods.SetDragPageItem();

                    }
                }
            }

            // 商品页面从右向左拖动时
            //      如果下一页码为NewPage，那么需要将后一页码（即CurPage_page+1）页的商品数据替换为即将滚动到的页码（位于左侧）NewPage-1，这样可以保持内容的持续显示
            // 即：NewPage_page = CurPage_page - 1 ---> PrePre_page = NewPage_page - 1;
            //
            // 当前页码为CurPage_page，如果下页码为page-1，当前页码为第一页的话
            //      如果下一页码为NewPage，那么需要将后一页码（即CurPage_page+1）页的商品数据替换为即将滚动到的页码（位于左侧）NewPage-1，这样可以保持内容的持续显示
            // 即：NewPage_page = (CurPage_page - 1)%page;  ---> PrePre_page = (NewPage_page - 1)%page
            //
            // 商品页面从右向左拖动时，新的页面会覆盖后一页码（即CurPage_page+1）页，为了保持内容的持续显示，需要在前后的页面中都显示该内容
            if (NewPage_page == CurPage_page - 1 || NewPage_page == m_PageCount - 1 && CurPage_page == 0)
            {
                // 获取将要覆盖的页码对象
                int IdlePage = CurPage_page + 1;
                // Backward move mirrors the forward case. Example with 5 pages moving from 0 to 4:
                // page 1 is cleared and page 3 is built.
                if (IdlePage == m_PageCount)
                    IdlePage = 0;

                // 获取将要覆盖的页码对象
                GameObject IdlePageObj = m_DragPage.GetPageItem(IdlePage.ToString());
                if (IdlePageObj != null)
                {
                    // 清空将要覆盖的页码对象的子物体
                    Utils.CleanGrid(IdlePageObj);
                }

                // 获取当前滚动后预先显示的新页的页码（NewPage的前或后）
                int BuildPage = NewPage_page - 1;
                if (BuildPage == -1)
                    BuildPage = m_PageCount - 1;

                // 获取当前新页的对象
                GameObject NewPageObj = m_DragPage.GetPageItem(BuildPage.ToString());
                SystemShopPage NewPage = NewPageObj.GetComponent<SystemShopPage>();
                if (NewPageObj != null && NewPage != null)
                {
                    for (int n = GoodsCount_PerPage * BuildPage, m = 0; n < GoodsCount_PerPage * (BuildPage + 1) && n < m_CurTabGoodsInfo.Count; n++, m++)
                    {
                        // 实例化生成该商品数据的对象
                        GameObject CurrentGoodsObj = AssetManager.InstantiateObjToParent(m_GoodsItem, NewPageObj.transform, n.ToString());
                        if (CurrentGoodsObj == null)
                            continue;

                        // 将生成的商品数据对象加入到该页面中
                        NewPage.AddItem(CurrentGoodsObj, m);

                        // 设置该商品数据对象的物品数据
                        ShoppingMallItem CurrentGoods = CurrentGoodsObj.GetComponent<ShoppingMallItem>();
                        if (CurrentGoods == null)
                            continue;

                        CurrentGoods.Init_Data_ByYuanBaoShopGoods(m_CurTabGoodsInfo[n].Id, new KnapsackItem.Click(KnapsackItem.ClickOpenInfoTips));
                        CurrentGoods.SetDragPageItem();

                    }
                }
            }
        }

        // 将最终选中的页面记录为当前选中的页面
        m_CurPage = m_NewPage;
    }

    /// <summary>
    /// 商品物品点击回调函数
    /// </summary>
    /// <param name="knaspackitem">物品控制对象</param>
    public void HandleGoodsKnaspackItemClick(KnapsackItem knaspackitem)
    {
        // Routes a click on an item icon inside a goods cell to the current page's ShopItemClick;
        // it is ignored while no page is current.
        if (m_CurPage == null)
            return;

        // 获取该物品控制对象的商品控制脚本
        ShoppingMallItem CurrentGoods = NGUITools.FindInParents<ShoppingMallItem>(knaspackitem.gameObject);
        if (CurrentGoods == null)
            return;

        m_CurPage.ShopItemClick(CurrentGoods);
    }

    /// <summary>
    /// 处理选中对应商品时的显示更新
    /// </summary>
    /// <param name="goodsid">商品在元宝商城里用于唯一标识的ID</param>
    public void HandleGoodsClick(int goodsid)
    {
        // 获取商品数据
        Tab_YuanBaoShop TabShop = TableManager.GetYuanBaoShopByID(goodsid, 0);
        // Goods ids without a shop row or item row leave the detail panel unchanged.
        if (TabShop == null)
            return;

        // 如果是物品则获取物品数据
        Tab_CommonItem TabItem = TableManager.GetCommonItemByID(TabShop.ItemId, 0);
        if (TabItem == null)
            return;

        // 显示商品的详细信息展示内容
        if (!m_GoodsInfo.activeSelf)
        {
            m_GoodsInfo.SetActive(true);
        }
        // 不展示元宝商城标识图片
        if (m_ShopPic.activeSelf)
        {
            m_ShopPic.SetActive(false);
        }
        // Scrolls the tips text back to the top for each newly selected goods.
        m_TipsScrollView.ResetPosition();

        // 当前商品是否可以进行预览
        GoodsTab curgoodstab = TranslateGoodsTabName2Value(m_GoodsTab.GetHighlightTab().name);
        // Preview is offered either for the Fashion, Mount, FaceHair and TransStone tabs or for
        // items whose class is fashion, mount or trans stone, whichever tab they are shown under.
        m_PreviewBtn.SetActive(curgoodstab == GoodsTab.Fashion || curgoodstab == GoodsTab.Mount || curgoodstab == GoodsTab.FaceHair || curgoodstab == GoodsTab.TransStone
                                || TabItem.ClassID == (int)ItemDefine.ItemClass_Fashion 
                                || TabItem.ClassID == (int)ItemDefine.ItemClass_Mount
                                || TabItem.ClassID == (int)ItemDefine.ItemClass_TransStone);

        // 商品详细信息展示赋值
        m_GoodsNameLabel.text = TabItem.Name;
        // Table tips use "#r" as the line break marker.
        m_GoodsTipsLabel.text = TabItem.Tips.Replace("#r", "\n");

        //Vip商品展示购买条件
        if (TabShop.TabIndex == (int)GoodsTab.Vip)
        {
            m_GoodsTipsLabel.text += System.Environment.NewLine + System.Environment.NewLine + StrDictionary.GetClientDictionaryString("#{4230}", TabShop.VipLevelBuy);
        }

        m_GoodsPriceLabel.text = TabShop.Price.ToString();

        // On-sale goods show both the original and the discount price, and GetCostSum then charges
        // the Discount value.
        if (TabShop.OnSale == 1)
        {
            m_GoodsPriceLabel.text = StrDictionary.GetClientDictionaryString("#{2905}", TabShop.Price);
            m_GoodsDiscountLabel.text = StrDictionary.GetClientDictionaryString("#{2906}", TabShop.Discount);
        }
        else
        {
            m_GoodsPriceLabel.text = StrDictionary.GetClientDictionaryString("#{2907}", TabShop.Price);
            m_GoodsDiscountLabel.text = string.Empty;
        }

        // 商品购买个数初始化显示为1个
        m_BuyCountLabel.text = "1";

        // 以商品价格与购买数量更新支付总金额
        UpdateCostSumLabel();

        // 是否支持赠送给好友
        m_PresentBtn.SetActive(TabShop.IsPresent == 1);

        // 初始化显示绑定元宝信息
        m_BindYuanBaoOwn.SetActive(TabShop.IsPrecious != 1);
        // Precious goods cannot be paid with bind currency, so the bind balance and its pay tab
        // are hidden and the precious note is shown.
        m_BindYuanBaoToggle.SetActive(TabShop.IsPrecious != 1);
        m_PreciousLabel.SetActive(TabShop.IsPrecious == 1);

        // For precious goods only yuanbao may be selected; with no yuanbao the pay tab is left
        // without a highlight, so the cost label turns to the unaffordable colour and buying opens
        // the charge prompt.
        if (TabShop.IsPrecious == 1)
        {
            //珍宝购买默认使用元宝
            if (GameManager.PlayerDataPool.GetMoney_YuanBao() > 0)
            {
                m_BuyTypeTab.ChangeTab("YuanBaoPay");
            }
            else
            {
                m_BuyTypeTab.ClearHighLight();
            }
        }
        else
        {
            // For ordinary goods the usual pay-tab preference is reapplied and the pay blockers
            // are refreshed from current balances.
            InitBuyTypeTab();
            UpdatePlayerMoney();
        }
    }

    /// <summary>
    /// +号按钮点击响应函数
    /// </summary>
    public void OnAddCountClick()
    {
        // A count of 0 or less means nothing is selected yet, since CleanGoodsInfo writes "0" into
        // the label.
        if (GetCurGoodsId() == -1 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        // Example: at 999 the count becomes 1000, which exceeds the maximum and wraps to 1.
        int nBuyCount = GetBuyCount();
        nBuyCount++;
        // 超过最大商品购买数量时，+1到商品最少购买数量
        if (nBuyCount > BuyCount_Max)
            nBuyCount = BuyCount_Min;
        m_BuyCountLabel.text = nBuyCount.ToString();

        // 更新支付总金额
        UpdateCostSumLabel();
    }

    /// <summary>
    /// -号按钮点击响应函数
    /// </summary>
    public void OnDecCountClick()
    {
        if (GetCurGoodsId() == -1 || GetBuyCount() <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        // Example: at 1 the count becomes 0, below the minimum, and wraps to 999.
        int nBuyCount = GetBuyCount();
        nBuyCount--;
        // 超过最少商品购买数量时，直接-1到商品最大购买数量
        if (nBuyCount < BuyCount_Min)
            nBuyCount = BuyCount_Max;
        m_BuyCountLabel.text = nBuyCount.ToString();

        // 更新支付总金额
        UpdateCostSumLabel();
    }

    /// <summary>
    /// 输入购买数量按钮点击响应函数
    /// </summary>
    public void OnNumInputClick()
    {
        if(GetCurGoodsId() == -1)
        {
            Utils.CentreNotice(886);
            return;
        }

        // The numeric keyboard is bounded to the same 1 to 999 range as the +/- buttons.
        NumericKeyboardWindow.ShowGameNumKeyBoard(OnItemNumChoose, BuyCount_Min, BuyCount_Max);
    }

    private void OnItemNumChoose(int value)
    {
        m_BuyCountLabel.text = value.ToString();

        UpdateCostSumLabel();
    }

    /// <summary>
    /// 获取玩家当前选中的商品购买的个数
    /// </summary>
    /// <returns></returns>
    private int GetBuyCount()
    {
        // The label text is the only store of the buy count; text that does not parse counts as 0.
        int nCount = 0;
        if (int.TryParse(m_BuyCountLabel.text, out nCount))
        {
            return nCount;
        }
        return 0;
    }

    /// <summary>
    /// 计算商品的总价格数值 = 购买单价(原价或折扣价) * 商品个数
    /// </summary>
    /// <returns></returns>
    private int GetCostSum()
    {
        // 获取当前玩家选中的商品数据
        Tab_YuanBaoShop TabShop = TableManager.GetYuanBaoShopByID(GetCurGoodsId(), 0);
        // Unit price is Discount for on-sale goods and Price otherwise, multiplied by the label
        // count. Example: Price 100, OnSale 1, Discount 80 and count 3 give 240.
        if (TabShop == null)
            return 0;

        // 获取当前单价，如果当前商品为折扣商品时单价使用折扣价，否则为原价
        int nPrice = TabShop.OnSale == 1 ? TabShop.Discount : TabShop.Price;

        // 返回计算值
        return nPrice * GetBuyCount();
    }

    /// <summary>
    /// 计算并更新商品总价格显示（要考虑数值的显示颜色，如果商品花费价格大于玩家拥有的货币时显示红色）
    /// </summary>
    private void UpdateCostSumLabel()
    {
        int nCostSum = GetCostSum();

        // Without a pay tab the cost always gets the colour prefix used for an unaffordable
        // amount.
        if (m_BuyTypeTab.GetHighlightTab() == null)
        {
            m_CostSumLabel.text = "[CB2626]" + nCostSum.ToString();
            return;
        }

        if (m_BuyTypeTab.GetHighlightTab().name == "BindYuanBaoPay")
        {
            // Bind payment is checked against bind plus yuanbao together, since BuyOK lets yuanbao
            // cover what bind lacks. Example: cost 150, bind 100, yuanbao 80 gives 150 <= 180, so
            // the plain colour.
            if (nCostSum > (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() + GameManager.PlayerDataPool.GetMoney_YuanBao()))
            {
                m_CostSumLabel.text = "[CB2626]" + nCostSum.ToString();
            }
            else
            {
                m_CostSumLabel.text = nCostSum.ToString();
            }
        }

        if (m_BuyTypeTab.GetHighlightTab().name == "YuanBaoPay")
        {
            if (nCostSum > GameManager.PlayerDataPool.GetMoney_YuanBao())
            {
                m_CostSumLabel.text = "[CB2626]" + nCostSum.ToString();
            }
            else
            {
                m_CostSumLabel.text = nCostSum.ToString();
            }
        }
    }

    /// <summary>
    /// 获取玩家当前选中的商品数据ID
    /// </summary>
    /// <returns></returns>
    private int GetCurGoodsId()
    {
        // Returns -1 when there is no current page or nothing is selected on it; callers treat -1
        // as no selection.
        if (m_CurPage == null)
            return -1;

        ShoppingMallItem CurSelectItem = m_CurPage.GetCurSelectItem();
        if (CurSelectItem == null)
            return -1;

        return CurSelectItem.GoodsId;
    }

    /// <summary>
    /// 购买目标商品按钮点击响应函数
    /// </summary>
    public void OnBuyClick()
    {
        // 获取当前玩家选中商品的数据ID
        int nGoodsID = GetCurGoodsId();
        // 获取当前玩家选中商品准备购买的数量
        int nCount = GetBuyCount();

        if (nGoodsID == -1 || nCount <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        // 当前玩家选中的购买方式的tab按钮
        if (m_BuyTypeTab.GetHighlightTab() == null)
        {
            // No pay tab is highlighted when both balances are zero or precious goods lack
            // yuanbao, so the player is offered the charge prompt instead.
            MessageBoxController.OpenOKCancelBox(3683, -1, GoToChargeOK);
            return;
        }
        
        int nCost = GetCostSum();

        // 如果是物品则购买提示添加物品数量
        Tab_YuanBaoShop TabShop = TableManager.GetYuanBaoShopByID(nGoodsID, 0);
        if (TabShop == null)
            return;

        Tab_CommonItem TabItem = TableManager.GetCommonItemByID(TabShop.ItemId, 0);
        if (TabItem == null)
            return;

        // The confirmation text shows the total item count. Example: buying 3 of a goods with
        // Stack 10 shows 30.
        int nSoldNum = nCount * TabShop.Stack;

        if (m_BuyTypeTab.GetHighlightTab().name == "BindYuanBaoPay")
        {
            if (nCost > (GameManager.PlayerDataPool.GetMoney_YuanBaoBind() + GameManager.PlayerDataPool.GetMoney_YuanBao()))
            {
                MessageBoxController.OpenOKCancelBox(3683, -1, GoToChargeOK);
            }
            else
            {
                // 提示
                string szMsg = StrDictionary.GetClientDictionaryString("#{3682}", nCost, nSoldNum, TabItem.Name);

                // The same balance rule as UpdateCostSumLabel decides between the charge prompt
                // and the purchase confirmation, which continues in BuyOK.
                MessageBoxController.OpenOKCancelBox(szMsg, string.Empty, BuyOK, null, MessageBoxController.PASSWORD.INVALID);
            }
        }

        if (m_BuyTypeTab.GetHighlightTab().name == "YuanBaoPay")
        {
            if (nCost > GameManager.PlayerDataPool.GetMoney_YuanBao())
            {
                MessageBoxController.OpenOKCancelBox(3683, -1, GoToChargeOK);
            }
            else
            {
                string szMsg = StrDictionary.GetClientDictionaryString("#{3682}", nCost, nSoldNum, TabItem.Name);

                MessageBoxController.OpenOKCancelBox(szMsg, string.Empty, BuyOK, null, MessageBoxController.PASSWORD.INVALID);
            }
        }
    }

    private void GoToChargeOK()
    {
        // Confirm handler for the insufficient-funds box opened from OnBuyClick.
        ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.NONE);
    }

    private void BuyOK()
    {
        if (m_BuyTypeTab.GetHighlightTab() == null)
            return;

        // A second confirmation is asked only when bind payment is chosen and the cost exceeds the
        // bind balance alone, so yuanbao would cover the rest. Example: cost 150 with bind 100
        // asks again.
        if (m_BuyTypeTab.GetHighlightTab().name == "BindYuanBaoPay" 
            && GetCostSum() > GameManager.PlayerDataPool.GetMoney_YuanBaoBind())
        {
            MessageBoxController.OpenOKCancelBox(3684, -1, CostConfirmOK);
        }
        else
        {
            CostConfirmOK();
        }
    }

    private void CostConfirmOK()
    {
        // Goods id, count and pay tab are read again at send time, so the packet reflects the
        // panel state when the last confirmation is accepted.
        if (m_BuyTypeTab.GetHighlightTab() == null)
            return;

        // 向服务器发送购买元宝商城物品数据包
        CG_YUANBAOSHOP_BUY_PAK package = new CG_YUANBAOSHOP_BUY_PAK();
        package.data.GoodsId = GetCurGoodsId();
        package.data.BuyCount = GetBuyCount();
        package.data.IsBind = m_BuyTypeTab.GetHighlightTab().name == "BindYuanBaoPay" ? true : false;
        package.SendPacket();
    }

    public void OnPresentBtnClick()
    {
        // 获取当前玩家选中商品的数据ID
        int nGoodsID = GetCurGoodsId();
        // 获取当前玩家选中商品准备购买的数量
        int nCount = GetBuyCount();

        // The same selection and count checks as buying apply before the friend window is given
        // the goods id and count.
        if (nGoodsID == -1 || nCount <= 0)
        {
            Utils.CentreNotice(886);
            return;
        }

        m_PresentFriendWindow.Show(nGoodsID, nCount);
    }

    public void OnMyWaitPayClick()
    {
        m_BillRecordWindow.Show(BillRecordWindow.RecordType.WaitPay);
    }

    public void OnMyPresentClick()
    {
        m_BillRecordWindow.Show(BillRecordWindow.RecordType.Present);
    }

    public void OnSearchClick()
    {
        // An empty search box behaves like the clear button.
        if(string.IsNullOrEmpty(m_SearchInput.value))
        {
            OnSearchCleanClick();
        }
        else
        {
            // All tabs are re-shown before SearchGoods hides them and reveals only the tabs with
            // matches.
            InitTabShow();
            m_GoodsTabScroll.ResetPosition();
            SearchGoods(m_SearchInput.value);
        }
    }

    private void SearchGoods(string szKeyWords)
    {
        // Without a main player the search is not run and the keywords stay unchanged.
        if (ObjManager.MainPlayer == null)
            return;

        m_SearchKeyWords = szKeyWords.Split(' ');

        if (m_SearchKeyWords == null || m_SearchKeyWords.Length < 1)
            return;

        // 先隐藏所有页签
        Transform rTempRoot = m_GoodsTab.transform;
        // Every tab is hidden first; the loop below re-shows only the tabs that contain matching
        // goods.
        for (int i = 0; i < rTempRoot.childCount; i++)
        {
            if (rTempRoot.GetChild(i) != null)
            {
                rTempRoot.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Tab choice: once any matching goods is recommended, Recommend is kept; otherwise the
        // matching tab with the lowest enum value wins. Example: matches under Gem (2) and Pet (1)
        // select Pet. The Precious tab can be shown but is never chosen here.
        string szSelectTab = string.Empty;

        // 遍历元宝商城数据表
        foreach (KeyValuePair<int, List<Tab_YuanBaoShop>> shopit in TableManager.GetYuanBaoShop())
        {
            if (shopit.Value == null || shopit.Value.Count <= 0)
                continue;

            // 判断商品是否当前可购买
            if (shopit.Value[0].IsSell == 0)
                continue;
            // 判断商品是否当前在销售期内销售
            if (shopit.Value[0].SellStart > 0 && Utils.GetServerDateTime() < Utils.GetNumeralDateTime(shopit.Value[0].SellStart)
                || shopit.Value[0].SellEnd > 0 && Utils.GetServerDateTime() > Utils.GetNumeralDateTime(shopit.Value[0].SellEnd))
            {
                continue;
            }

            // 如果是物品则判断物品数据是否正常
            Tab_CommonItem TabItem = TableManager.GetCommonItemByID(shopit.Value[0].ItemId, 0);
            if (TabItem == null)
                continue;

            // 检查是否包含搜索关键字
            bool FindKey = true;
            for (int i = 0; i < m_SearchKeyWords.Length; i++)
            {
                if (!TabItem.Name.Contains(m_SearchKeyWords[i]))
                {
                    FindKey = false;
                    break;
                }
            }
            if (!FindKey)
                continue;

            // The TabIndex column is cast straight to the enum, so its values must match GoodsTab.
            GoodsTab curgoodstab = (GoodsTab)shopit.Value[0].TabIndex;

            // 判断商品读表的时候有没有被禁
            if (!IsGoodsTabCanShow(curgoodstab))
            {
                // Goods under a tab disabled by config are skipped entirely, even when recommended
                // or precious.
                continue;
            }

            // 显示当前商品所属标签
            string strTabWidgetName = TranslateGoodsTabValue2Name(curgoodstab);
            if(m_GoodsTab.GetTabButton(strTabWidgetName) != null)
                m_GoodsTab.GetTabButton(strTabWidgetName).gameObject.SetActive(true);

            // 推荐商品
            if (shopit.Value[0].IsRecommend == 1)
            {
                if (m_GoodsTab.GetTabButton("tab01-Recommend") != null)
                    m_GoodsTab.GetTabButton("tab01-Recommend").gameObject.SetActive(true);
                szSelectTab = "tab01-Recommend";
            }

            // 珍宝商品
            if (shopit.Value[0].IsPrecious == 1)
            {
                if (m_GoodsTab.GetTabButton("tab15-Precious") != null)
                    m_GoodsTab.GetTabButton("tab15-Precious").gameObject.SetActive(true);
            }

            if (szSelectTab != "tab01-Recommend")
            {
                // 默认选中标签，如果还没选中标签，则默认选第一个显示的标签，如果选中了标签则进行排序判断，然后显示，选中排序靠前的标签
                if (string.IsNullOrEmpty(szSelectTab))
                {
                    // 那么直接使用当前判断标签
                    szSelectTab = strTabWidgetName;
                }
                else
                {
                    // Compares enum values, so a tab declared earlier in GoodsTab replaces a later
                    // one.
                    int nSelectTabIndex = (int)TranslateGoodsTabName2Value(szSelectTab);
                    int nCurTabIndex = (int)curgoodstab;

                    if (nSelectTabIndex > nCurTabIndex)
                        szSelectTab = strTabWidgetName;
                }
            }
        }

        m_GoodsTabGrid.Reposition();

        // A non-Recommend default tab overrides the search's choice when its button is still
        // visible after the search.
        if (m_DefaultTab != GoodsTab.Recommend && m_GoodsTab.GetTabButton(TranslateGoodsTabValue2Name(m_DefaultTab)).gameObject.activeSelf)
        {
            szSelectTab = TranslateGoodsTabValue2Name(m_DefaultTab);
        }

        // 初始化玩家当前选中的商品分类Tab按钮
        if (!string.IsNullOrEmpty(szSelectTab))
        {
            // The goods list is rebuilt for this tab with m_SearchKeyWords still set, so only
            // matching goods appear on its pages.
            m_GoodsTab.ChangeTab(szSelectTab);
            m_SearchNoneLabel.SetActive(false);
        }
        else
        {
            // 清除旧界面
            Utils.CleanGrid(m_PageRoot);

            // No match in any tab: the pages are emptied and the no-result label and placeholder
            // picture are shown.
            m_SearchNoneLabel.SetActive(true);

            m_GoodsInfo.SetActive(false);
            m_ShopPic.SetActive(true);
        }

        m_SearchCleanBtn.SetActive(true);
        m_GoodsTab.EnableClick(true);
    }

    /// <summary>
    /// Only VIP and Polish depend on config here; every other tab, including TransStone, passes
    /// this check.
    /// </summary>
    private bool IsGoodsTabCanShow(GoodsTab tab)
    {
        if (tab == GoodsTab.Vip)
        {
            return GlobeVar._GameConfig.m_bOpenVip;
        }
        else if (tab == GoodsTab.Polish)
        {
            return GlobeVar._GameConfig.m_bOpenSamsara && GlobeVar._GameConfig.m_bOpenSamsaraShow;
        }

        return true;
    }

    public void OnSearchCleanClick()
    {
        m_SearchInput.value = string.Empty;
        m_SearchInput.defaultText = StrDictionary.GetClientDictionaryString("#{3989}");
        m_SearchCleanBtn.SetActive(false);
        m_SearchNoneLabel.SetActive(false);

        InitTabShow();

        m_GoodsTabGrid.Reposition();
        m_GoodsTabScroll.ResetPosition();

        // Keywords are cleared before ChangeTab so the rebuilt goods list for the default tab is
        // unfiltered.
        m_SearchKeyWords = null;
        m_DefaultSearch = string.Empty;
        m_GoodsTab.ChangeTab(TranslateGoodsTabValue2Name(m_DefaultTab));
    }

    public static void SetDefaultSearchWords(string szKeyWords)
    {
        // Consumed by the next OnEnable, which searches for this text instead of selecting the
        // default tab.
        m_DefaultSearch = szKeyWords;
    }

    public void OnPreviewClick()
    {
        // 删除已存在的预制
        ObjManager.DestroyFakeObj(string.Empty);

        // The preview uses the goods selected on the current page; with no selection the lookups
        // below stop the method early.
        int nGoodsID = GetCurGoodsId();

        // 获取当前商品数据
        Tab_YuanBaoShop TabShop = TableManager.GetYuanBaoShopByID(nGoodsID, 0);
        if (TabShop == null)
            return;

        Tab_CommonItem TabItem = TableManager.GetCommonItemByID(TabShop.ItemId, 0);
        if (TabItem == null)
            return;

        if (ObjManager.MainPlayer == null)
            return;

        if (GameManager.CurActiveScene == null)
            return;

        // 创建预制对象
        if (TabItem.ClassID == (int)ItemDefine.ItemClass_Mount)
        {
            // Mount chain: item row to usable item, whose UseParamA is the mount base id, whose
            // ModelID is the char mount id; any missing row ends the preview.
            Tab_UsableItem TabUsableItem = TableManager.GetUsableItemByID(TabItem.Id, 0);
            if (TabUsableItem == null)
                return;

            Tab_MountBase TabMount = TableManager.GetMountBaseByID(TabUsableItem.UseParamA, 0);
            if (TabMount == null)
                return;

            // 获取坐骑模型数据
            Tab_CharMount TabCharMount = TableManager.GetCharMountByID(TabMount.ModelID, 0);
            if (TabCharMount == null)
                return;

            // 角色装备几位都使用主角一致的
            AvatarLoadInfo avatarLoadInfo = new AvatarLoadInfo();
            // The rider reuses the main player's current body, face, hair, weapon and weapon
            // effect models, so the mount is shown with the player's own look.
            avatarLoadInfo.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
            avatarLoadInfo.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
            avatarLoadInfo.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
            avatarLoadInfo.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
            avatarLoadInfo.m_MountId = TabCharMount.Id;
            avatarLoadInfo.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
            avatarLoadInfo.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
            avatarLoadInfo.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
            avatarLoadInfo.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");

            // 动态加载预制
            m_PreviewFakeObj = ObjManager.CreateFakeObj(TabCharMount.FakeObjID, avatarLoadInfo, ObjManager.MainPlayer.Profession, "PreviewPlayer", null,
                                                        16, ObjManager.MainPlayer.SexType, null, true);
            // The spin control and view rectangle are set only when the fake object was created.
            if (m_PreviewFakeObj != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }
        }
        else if (TabItem.ClassID == (int)ItemDefine.ItemClass_Fashion)
        {
            // Fashion chain: item row to usable item, whose UseParamA is the fashion data id.
            Tab_UsableItem TabUsableItem = TableManager.GetUsableItemByID(TabItem.Id, 0);
            if (TabUsableItem == null)
                return;

            Tab_FashionData fashionData = TableManager.GetFashionDataByID(TabUsableItem.UseParamA, 0);
            if (fashionData == null)
                return;

            // 性别判断
            if (fashionData.SexReq != -1 && fashionData.SexReq != ObjManager.MainPlayer.SexType)
            {
                // A SexReq of -1 fits either sex; any other value must equal the main player's sex
                // or a notice is shown and nothing is built.
                Utils.CentreNotice(5794);
                return;
            }

            // Starts from the player's current models, and the switch below replaces only the part
            // this fashion covers with the model for the player's profession and sex.
            AvatarLoadInfo cit = new AvatarLoadInfo();
            cit.m_BodyId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Body");
            cit.m_FaceId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Face");
            cit.m_HairId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Hair");
            cit.m_WeaponId = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("Weapon");
            cit.m_WeaponRefineEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
            cit.m_WeaponRefineEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
            cit.m_WeaponPolishEffect_RHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
            cit.m_WeaponPolishEffect_LHand = ObjManager.MainPlayer.GetPlayerRealAvatarModelId("WeaponPolishEffectL");

            switch ((FashionPart)(fashionData.FashionPart))
            {
                case FashionPart.Face:
                    cit.m_FaceId = Obj_Char.GetModelID(fashionData.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Face");
                    break;
                case FashionPart.Hair:
                    cit.m_HairId = Obj_Char.GetModelID(fashionData.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Hair");
                    break;
                case FashionPart.Body:
                    cit.m_BodyId = Obj_Char.GetModelID(fashionData.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Body");
                    break;
                case FashionPart.Weapon:
                    cit.m_WeaponId = Obj_Char.GetModelID(fashionData.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, "Weapon");
                    break;
            }

            // The preview body comes from the player's profession and sex rather than from the
            // fashion row.
            int idFashionPreview = Obj_Char.GetYuanBaoShopPreviewFakeObjId(ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType);

            // 创建预制进行展示
            m_PreviewFakeObj = ObjManager.CreateFakeObj(idFashionPreview, cit, ObjManager.MainPlayer.Profession, "PreviewPlayer", null,
                                                        16, ObjManager.MainPlayer.SexType, null, true);
            if (m_PreviewFakeObj != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }

            // Face and hair fashions move the camera in close, with separate positions for female
            // players and for male Rangers; other parts use the normal camera position.
            if (fashionData.FashionPart == (int)FashionPart.Face 
                || fashionData.FashionPart == (int)FashionPart.Hair)
            {
                if (ObjManager.MainPlayer.SexType == (int)Sex_Type.SEX_FEMALE)
                {
                    GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0, 0.57f, 1.09f));
                }
                else
                {
                    if (ObjManager.MainPlayer.Profession == (int)Profession.Ranger)
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(-0.05f, 0.54f, 1.16f));
                    }
                    else
                    {
                        GameManager.CurActiveScene.SetFakeCameraPos(new Vector3(0, 0.54f, 1.16f));
                    }
                }
            }
            else
            {
                GameManager.CurActiveScene.SetFakeCameraPos(GlobeVar.FakeCameraPos_Normal);
            }
        }
        else if (TabItem.ClassID == (int)ItemDefine.ItemClass_TransStone)
        {
            Tab_UsableItem usableItem = TableManager.GetUsableItemByID(TabItem.Id, 0);
            if (usableItem == null)
                return;

            Tab_TransStoneData transStone = TableManager.GetTransStoneDataByID(usableItem.UseParamA, 0);
            if (transStone == null)
                return;

            AvatarLoadInfo cit = new AvatarLoadInfo();
            // A trans stone preview sets only the body model, built from the stone's visual id;
            // the other avatar parts are left at their defaults.
            cit.m_BodyId = Obj_Char.GetModelID(transStone.VisualId, ObjManager.MainPlayer.Profession, ObjManager.MainPlayer.SexType, string.Empty);
            // 创建预制进行展示
            m_PreviewFakeObj = ObjManager.CreateFakeObj(transStone.FakeObjId, cit, ObjManager.MainPlayer.Profession, "PreviewPlayer", null,
                                                        16, ObjManager.MainPlayer.SexType, null, true);
            if (m_PreviewFakeObj != null)
            {
                m_FakeSpin.target = m_PreviewFakeObj.transform;
                GameManager.CurActiveScene.SetFakeObjView(m_FakeTopLeft, m_FakeBottomRight);
            }
        }

        m_PreviewFrame.SetActive(true);
    }

    public void OnPreviewCloseClick()
    {
        m_PreviewFrame.SetActive(false);

        // The fake object is destroyed by the same name it was created with.
        if (m_PreviewFakeObj != null)
        {
            ObjManager.DestroyFakeObj("PreviewPlayer");
            m_PreviewFakeObj = null;
        }
    }

    public static void SetDefaultGoodsId(int nDefaultGoodsId)
    {
        // Read by InitPagesInfo, which starts on this goods' page, clicks it and resets the id to
        // -1.
        m_DefaultGoodsId = nDefaultGoodsId;
    }

    /** Translate Method Begin */
    
    private string TranslateGoodsTabValue2Name(GoodsTab goodstab)
    {
        // Maps each category to its tab button GameObject name; the numbers in these names do not
        // follow the enum order, and the mapping must stay in step with
        // TranslateGoodsTabName2Value and the button names in the scene. Categories with no button
        // get an empty name.
        switch (goodstab)
        {
            case GoodsTab.Recommend:
                return "tab01-Recommend";
            case GoodsTab.Refine:
                return "tab02-Refine";
            case GoodsTab.Polish:
                return "tab03-DiaoZhuo";
            case GoodsTab.Perfusion:
                return "tab04-Perfusion";
            case GoodsTab.SoulBody:
                return "tab05-YuanYing";
            case GoodsTab.Fashion:
                return "tab06-Fashion";
            case GoodsTab.Mount:
                return "tab07-Mount";
            case GoodsTab.FaceHair:
                return "tab08-FaceHair";
            case GoodsTab.Vip:
                return "tab09-Vip";
            case GoodsTab.Gem:
                return "tab10-Gem";
            case GoodsTab.Psychic:
                return "tab11-XingHun";
            case GoodsTab.Talisman:
                return "tab12-Talisman";
            case GoodsTab.Pet:
                return "tab13-Pet";
            case GoodsTab.General:
                return "tab14-General";
            case GoodsTab.Precious:
                return "tab15-Precious";
            case GoodsTab.TransStone:
                return "tab16-Huanlingshi";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 商品分类Tab按钮名称->商品分类名称 转换
    /// </summary>
    /// <param name="tabname">商品分类Tab按钮名称</param>
    /// <returns></returns>
    private GoodsTab TranslateGoodsTabName2Value(string tabname)
    {
        // Any unknown button name falls back to Recommend, so a renamed button would load the
        // recommended goods.
        switch (tabname)
        {
            case "tab01-Recommend":
                return GoodsTab.Recommend;
            case "tab02-Refine":
                return GoodsTab.Refine;
            case "tab03-DiaoZhuo":
                return GoodsTab.Polish;
            case "tab04-Perfusion":
                return GoodsTab.Perfusion;
            case "tab05-YuanYing":
                return GoodsTab.SoulBody;
            case "tab06-Fashion":
                return GoodsTab.Fashion;
            case "tab07-Mount":
                return GoodsTab.Mount;
            case "tab08-FaceHair":
                return GoodsTab.FaceHair;
            case "tab09-Vip":
                return GoodsTab.Vip;
            case "tab10-Gem":
                return GoodsTab.Gem;
            case "tab11-XingHun":
                return GoodsTab.Psychic;
            case "tab12-Talisman":
                return GoodsTab.Talisman;
            case "tab13-Pet":
                return GoodsTab.Pet;
            case "tab14-General":
                return GoodsTab.General;
            case "tab15-Precious":
                return GoodsTab.Precious;
            case "tab16-Huanlingshi":
                return GoodsTab.TransStone;
            default:
                return GoodsTab.Recommend;
        }
    }

    /** Translate Method End */
}
