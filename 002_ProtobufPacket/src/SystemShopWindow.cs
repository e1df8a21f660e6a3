using UnityEngine;
using Games.Item;
using Games.Table;

/// <summary>
/// System (copper) shop page of the shopping mall: which shop it shows and which goods to select
/// first are set before the mall opens (SetCurShopData); the tip shows the goods the player picked
/// on the shop page.
/// </summary>
public class SystemShopWindow : MonoBehaviour
{
    private static SystemShopWindow m_Instance = null;
    public static SystemShopWindow Instance()
    {
        return m_Instance;
    }

    private static int m_nCurShopID = -1;
    private static int m_nSelectItemID = -1;

    public SystemShopPage m_ShopPage;
    public GameObject m_ItemTip;
    public UILabel m_TipNameLabel;
    public UILabel m_TipPriceLabel;

    void Awake()
    {
        m_Instance = this;
        if (null != m_ShopPage)
        {
            m_ShopPage.Init(SystemShopPage.ShopType.SystemShop);
        }
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        CleanUpItemTip();
    }

    public static int GetCurShopID()
    {
        return m_nCurShopID;
    }

    /// <summary>
    /// nSelectItemID is the item to pick first, -1 for none.
    /// </summary>
    public static void SetCurShopData(int nShopID, int nSelectItemID)
    {
        m_nCurShopID = nShopID;
        m_nSelectItemID = nSelectItemID;
    }

    /// <summary>
    /// Selling an item of the backpack to the shop (CG_SYSTEMSHOP_SELL, written here); the server
    /// takes the item out with its item update.
    /// </summary>
    public static void SellItem(int nShopID, ulong itemGuid)
    {
        Item item = GameManager.PlayerDataPool.BackPack.GetItemByGuid(itemGuid);
        if (null == item || !item.IsValid())
        {
            return;
        }
        CG_SYSTEMSHOP_SELL_PAK packet = new CG_SYSTEMSHOP_SELL_PAK();
        packet.data.shopID = nShopID;
        packet.data.itemGuid = itemGuid;
        packet.SendPacket();
    }

    public void CleanUpItemTip()
    {
        if (null != m_ItemTip)
        {
            m_ItemTip.SetActive(false);
        }
        m_TipNameLabel.text = string.Empty;
        m_TipPriceLabel.text = string.Empty;
    }

    /// <summary>
    /// Shows the goods selected on the shop page; nothing when none is.
    /// </summary>
    public void UpdateItemTip()
    {
        ShoppingMallItem selected = null != m_ShopPage ? m_ShopPage.GetCurSelectItem() : null;
        Item item = null != selected ? selected.GetGameItem() : null;
        if (null == item)
        {
            CleanUpItemTip();
            return;
        }
        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(item.DataID, 0);
        m_TipNameLabel.text = null != tabItem ? tabItem.Name : string.Empty;
        m_TipPriceLabel.text = null != selected.MoneyLabel ? selected.MoneyLabel.text : string.Empty;
        if (null != m_ItemTip)
        {
            m_ItemTip.SetActive(true);
        }
    }
}
