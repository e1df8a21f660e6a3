/*
 * Renders one shop cell: an item icon through a child KnapsackItem, the item's name, a price with
 * a currency sprite, and optional discount and limited-time badges. Each Init_Data_By method
 * builds or adopts an Item from a different source and records which source id it came from. The
 * sources are a bag item, a raw id and price, a YuanBao shop table row, a limit-shop entry in the
 * player data pool, or black-market values. All of them send the name and price display through
 * SetElementsInfo. Clicks reach delegateItemClick only while SetVisual(true) has marked the cell
 * visible. Press and drag events reach a parent DragPageItem only after SetDragPageItem has found
 * it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Games.Table;
using Games.Item;

public class ShoppingMallItem : MonoBehaviour
{
    public UILabel MoneyLabel;
    public UILabel NameLabel;
    public UISprite MoneyTypeSprite;
    public GameObject ItemInfoObj;
    public UISprite HighLightSprite;
    public GameObject BackGroudObj;
    /// <summary>
    /// Enabled only by Init_Data_ByYuanBaoShopGoods when a click delegate is given; every other
    /// Init_Data_By method disables it.
    /// </summary>
    public BoxCollider m_KnaspackItemBox;
    public GameObject m_Discount;
    public UILabel m_DiscountLabel;
    public GameObject m_LimitTimePic;

    private Item m_Item;
    /// <summary>
    /// Holds -1 unless Init_Data_ByYuanBaoShopGoods last filled the cell with the table id it was
    /// given; the other Init_Data_By methods set it back to -1.
    /// </summary>
    private int m_GoodsId = -1;
    public int GoodsId
    {
        get
        {
            return m_GoodsId;
        }
    }
    /// <summary>
    /// Position in PlayerDataPool.LimitShopInfo and that entry's goods index; set by
    /// Init_Data_ByLimitShopGoods and reset to -1 by Init_Data_ByID and
    /// Init_Data_ByYuanBaoShopGoods.
    /// </summary>
    private int m_LimitShopIndex = -1;
    public int LimitShopIndex
    {
        get
        {
            return m_LimitShopIndex;
        }
    }
    private int m_LimitShopGoodsIndex = -1;
    public int LimitShopGoodsIndex
    {
        get
        {
            return m_LimitShopGoodsIndex;
        }
    }
    private BlackMarketItemInfo m_BMItemInfo = null;
    public BlackMarketItemInfo BMItemInfo
    {
        get { return m_BMItemInfo;}
    }

    /// <summary>
    /// Raised by OnItemClick with this cell; its GoodsId, limit-shop indices and BMItemInfo
    /// identify which entry it shows.
    /// </summary>
    public delegate void ItemClickDelegate(ShoppingMallItem item);
    public ItemClickDelegate delegateItemClick;

    public delegate void OnGoodsClick(int goodsid);
    public OnGoodsClick delGoodsClick;

    private DragPageItem m_DragPage;
    private bool m_bVisual = false;

    /// <summary>
    /// Shows or hides the background and records the flag that OnItemClick checks. With no
    /// background object assigned it returns before storing the flag, so the cell stays
    /// non-clickable.
    /// </summary>
    public void SetVisual(bool bVisual)
    {
        if (null == BackGroudObj)
        {
            return;
        }

        m_bVisual = bVisual;
        if (m_bVisual)
        {
            BackGroudObj.SetActive(true);
        }
        else
        {
            BackGroudObj.SetActive(false);
        }
    }

    public bool GetVisual()
    {
        return m_bVisual;
    }

    /// <summary>
    /// NGUI press and drag callbacks are forwarded to the enclosing DragPageItem once
    /// SetDragPageItem has found it; until then they do nothing.
    /// </summary>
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

    /// <summary>
    /// The lookup result is cached, so call this after the cell sits under its page.
    /// </summary>
    public void SetDragPageItem()
    {
        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);
    }

    /// <summary>
    /// Ignored unless SetVisual(true) last ran with a background object present.
    /// </summary>
    public void OnItemClick()
    {
        if (!GetVisual())
        {
            return;
        }
        if (delegateItemClick != null)
        {
            delegateItemClick(this);
        }
    }

    public void UpdateHighLight(bool bEnable)
    {
        if (HighLightSprite)
        {
            HighLightSprite.gameObject.SetActive(bEnable);
        }
    }

    /// <summary>
    /// Shows an existing bag item priced at sell value times stack count, for example a SellPrice
    /// of 25 on a stack of 4 shows 100. It returns without changes if a widget is missing, the Guid
    /// is ulong.MaxValue, or the data id has no CommonItem row. It does not call SetVisual.
    /// </summary>
    public void Init_Data_ByItem(KnapsackItem.Click itemClickFun, Item curItem)
    {
        if (null == MoneyLabel || null == NameLabel ||
            null == MoneyTypeSprite || null == ItemInfoObj || null == HighLightSprite)
        {
            return;
        }

        if (curItem.Guid == ulong.MaxValue)
        {
            return;
        }

        Tab_CommonItem table_item = TableManager.GetCommonItemByID(curItem.DataID, 0);
        if (null == table_item)
        {
            return;
        }

        m_Item = curItem;
        m_GoodsId = -1;

        if (null != ItemInfoObj.GetComponent<KnapsackItem>())
        {
            ItemInfoObj.GetComponent<KnapsackItem>().Init_Item(m_Item, itemClickFun, true, m_Item.StackCount.ToString(), false, false, false);
        }

        SetElementsInfo(curItem.DataID, table_item.SellMoneyType, table_item.SellPrice * curItem.StackCount);

        m_KnaspackItemBox.enabled = false;
        m_Discount.SetActive(false);
        m_LimitTimePic.SetActive(false);
    }

    /// <summary>
    /// Shows an item by data id with a caller-supplied price and currency. An id of -1 or a missing
    /// widget leaves the cell unchanged, no stack count is shown, and SetVisual is not called.
    /// </summary>
    public void Init_Data_ByID(KnapsackItem.Click itemClickFun, int nItemId, int nMoneyType, int nMoneyCount)
    {
        if (null == MoneyLabel || null == NameLabel ||
            null == MoneyTypeSprite || null == ItemInfoObj || null == HighLightSprite)
        {
            return;
        }

        if (nItemId == -1)
        {
            return;
        }

        m_Item = new Item();
        m_Item.DataID = nItemId;

        m_GoodsId = -1;

        m_LimitShopIndex = -1; 
        m_LimitShopGoodsIndex = -1;

        if (null != ItemInfoObj.GetComponent<KnapsackItem>())
        {
            ItemInfoObj.GetComponent<KnapsackItem>().Init_Item(m_Item, itemClickFun, false, string.Empty, false, false, false);
        }

        SetElementsInfo(nItemId, nMoneyType, nMoneyCount);

        m_KnaspackItemBox.enabled = false;
        m_Discount.SetActive(false);
        m_LimitTimePic.SetActive(false);
    }

    /// <summary>
    /// A missing table row returns early and leaves the cell as it was; the stack count is shown
    /// only when the row's stack exceeds 1.
    /// </summary>
    public void Init_Data_ByYuanBaoShopGoods(int goodsid , KnapsackItem.Click deleItemClick = null)
    {
        Tab_YuanBaoShop table_item = TableManager.GetYuanBaoShopByID(goodsid, 0);
        if(null == table_item)
        {
            return;
        }
        m_Item = new Item();
        m_Item.DataID = table_item.ItemId;
        m_Item.CreateTime = GameManager.ServerAnsiTime;

        m_GoodsId = goodsid;

        m_LimitShopIndex = -1;
        m_LimitShopGoodsIndex = -1;

        if (null != ItemInfoObj.GetComponent<KnapsackItem>())
        {
            ItemInfoObj.GetComponent<KnapsackItem>().Init_Item(m_Item, deleItemClick, table_item.Stack > 1, table_item.Stack.ToString());
        }

        // When OnSale is 1, the Discount column itself is displayed as the price.
        int price = (1 == table_item.OnSale) ? table_item.Discount : table_item.Price;

        // An IsPrecious of 1 picks currency type 2, and anything else picks type 3.
        SetElementsInfo(table_item.ItemId, (1 == table_item.IsPrecious) ? 2 : 3, price);

        m_KnaspackItemBox.enabled = (null == deleItemClick) ? false : true;
        if (table_item.OnSale == 1 &&
            0 < table_item.Price)
        {
            // Sale price in tenths of full price, rounded to one decimal. Discount 80 of Price 100
            // gives 80/100*100 = 80, then 8.0, so the badge shows; 100 of 100 gives 10.0 and hides
            // it.
            float rate = Mathf.RoundToInt((float)table_item.Discount / (float)(table_item.Price) * 100f) / 10f;
            if (10.0f > rate)
            {
                m_Discount.SetActive(true);
                m_DiscountLabel.text = StrDictionary.GetClientDictionaryString("#{2420}", rate);
            }
            else
            {
                m_Discount.SetActive(false);
            }
        }
        else
        {
            m_Discount.SetActive(false);
        }

        // The limited-time badge needs both SellStart and SellEnd above zero.
        if (0 < table_item.SellStart && 0 < table_item.SellEnd)
        {
            m_LimitTimePic.SetActive(true);
        }
        else
        {
            m_LimitTimePic.SetActive(false);
        }
        SetVisual(true);
    }

    /// <summary>
    /// An index outside the player's limit-shop list returns early. A positive m_Discount is used
    /// as the price with no sale flag involved, and the currency comes straight from the entry.
    /// </summary>
    public void Init_Data_ByLimitShopGoods(int nShopInfoIndex, KnapsackItem.Click deleItemClick = null)
    {
        List<LimitShopGoods> shopInfo = GameManager.PlayerDataPool.LimitShopInfo;
        if(0 > nShopInfoIndex || shopInfo.Count <= nShopInfoIndex )
        {
            return;
        }
        m_Item = new Item();
        m_Item.DataID = shopInfo[nShopInfoIndex].m_ItemId;
        m_Item.CreateTime = GameManager.ServerAnsiTime;

        m_GoodsId = -1;

        m_LimitShopIndex = nShopInfoIndex;
        m_LimitShopGoodsIndex = shopInfo[nShopInfoIndex].m_GoodsIndex;

        if (null != ItemInfoObj.GetComponent<KnapsackItem>())
        {
            ItemInfoObj.GetComponent<KnapsackItem>().Init_Item(m_Item, deleItemClick, shopInfo[nShopInfoIndex].m_Stack > 1, shopInfo[nShopInfoIndex].m_Stack.ToString(), false, false, false);
        }

        int price = (0 < shopInfo[nShopInfoIndex].m_Discount)? 
            shopInfo[nShopInfoIndex].m_Discount : shopInfo[nShopInfoIndex].m_Price;

        SetElementsInfo(m_Item.DataID, (int)(shopInfo[nShopInfoIndex].m_MoneyType), price);

        m_KnaspackItemBox.enabled =  false;
        // Badge needs a positive discount below price.
        if (0 < shopInfo[nShopInfoIndex].m_Discount &&
            shopInfo[nShopInfoIndex].m_Discount < shopInfo[nShopInfoIndex].m_Price &&
            0 < shopInfo[nShopInfoIndex].m_Price)
        {
            // Same tenths rate as the YuanBao path: m_Discount 45 of m_Price 60 gives 75, so 7.5
            // is shown.
            float rate = Mathf.RoundToInt((float)shopInfo[nShopInfoIndex].m_Discount / (float)(shopInfo[nShopInfoIndex].m_Price) * 100f) / 10f;
            if (10.0f > rate)
            {
                m_Discount.SetActive(true);
                m_DiscountLabel.text = StrDictionary.GetClientDictionaryString("#{2420}", rate);
            }
            else
            {
                m_Discount.SetActive(false);
            }
        }
        else
        {
            m_Discount.SetActive(false);
        }
        m_LimitTimePic.SetActive(false);
        SetVisual(true);
    }

    /// <summary>
    /// Keeps the caller's values in BMItemInfo. The count is shown when nCount is 0 or more, and
    /// the last Init_Item flag is set when nCount is 0 or less, so a zero count sets both.
    /// </summary>
    public void Init_Data_ByBlackMarketItem(int nItemIndex, int nItemDataId, int nCount, int nPrice, int nMoneyType, bool bIsBind, KnapsackItem.Click deleItemClick = null)
    {
        m_BMItemInfo = new BlackMarketItemInfo();
        m_BMItemInfo.ItemIndex = nItemIndex;
        m_BMItemInfo.ItemDateID = nItemDataId;
        m_BMItemInfo.ItemCount = nCount;
        m_BMItemInfo.ItemPrice = nPrice;
        m_BMItemInfo.ItemMoneyType = nMoneyType;

        m_Item = new Item();
        m_Item.DataID = nItemDataId;
        m_Item.Bind = bIsBind;

        m_GoodsId = -1;

        if (null != ItemInfoObj.GetComponent<KnapsackItem>())
        {
            ItemInfoObj.GetComponent<KnapsackItem>().Init_Item(m_Item, deleItemClick, nCount >= 0, nCount.ToString(), false, false, nCount <= 0);
        }

        SetElementsInfo(nItemDataId, nMoneyType, nPrice);

        m_KnaspackItemBox.enabled = false;
        m_Discount.SetActive(false);
        m_LimitTimePic.SetActive(false);
        SetVisual(true); 
    }

    /// <summary>
    /// Clears the item, labels, currency sprite and child icon and hides both badges; the
    /// visibility flag, GoodsId and shop indices keep their values.
    /// </summary>
    public void Init_Empty()
    {
        m_Item = null;

        NameLabel.text = string.Empty;
        MoneyLabel.text = string.Empty;
        MoneyTypeSprite.spriteName = string.Empty;

        if (null != ItemInfoObj.GetComponent<KnapsackItem>())
        {
            ItemInfoObj.GetComponent<KnapsackItem>().Init_Empty();
        }
        m_Discount.SetActive(false);
        m_LimitTimePic.SetActive(false);
    }

    /// <summary>
    /// An unknown item id logs a warning and leaves name, price and sprite untouched. Currency
    /// types 0 to 3 map to the four sprite names below, and any other value clears the sprite.
    /// </summary>
    public void SetElementsInfo(int nItemId, int nMoneyType, int nMoneyCount)
    {
        Tab_CommonItem table_item = TableManager.GetCommonItemByID(nItemId, 0);
        if (null == table_item)
        {
            LogModule.WarningLog("SystemShop Item Not Found In table:" + nItemId.ToString());
            return;
        }

        NameLabel.text = table_item.Name;

        MoneyLabel.text = nMoneyCount.ToString();

        switch (nMoneyType)
        {
            case 0:
                MoneyTypeSprite.spriteName = "yinbi";
                break;
            case 1:
                MoneyTypeSprite.spriteName = "jinbi";
                break;
            case 2:
                MoneyTypeSprite.spriteName = "yuanbao";
                break;
            case 3:
                MoneyTypeSprite.spriteName = "bangyuanbao";
                break;
            default:
                MoneyTypeSprite.spriteName = string.Empty;
                break;
        }
    }

    /// <summary>
    /// Returns the Item from the last successful init, a temporary Item for the id and table paths,
    /// or null after Init_Empty.
    /// </summary>
    public Item GetGameItem()
    {
        return m_Item;
    }
}
