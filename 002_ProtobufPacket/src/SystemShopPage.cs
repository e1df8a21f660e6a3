/*
 * Lays out shop item cells in a two-column grid, tracks the selected cell and sends each click to
 * the window for the page's shop type. Init must set the type before any clicks arrive. AddItem
 * wires each cell's click delegate to ShopItemClick, which highlights the cell through
 * HighLightItem and then tells the matching window singleton. Disabling the page clears the
 * highlight and the selection.
 */
using UnityEngine;

public class SystemShopPage : MonoBehaviour
{
	public enum ShopType
    {
        SystemShop,
        YuanBaoShop,
        LimitShop,
        StallPublic,
        StallBuy,
		BlackMarket,
    }
    private ShopType m_ShopType;
    private ShoppingMallItem m_curSelectedItem;
    /// <summary>
    /// Grid origin and spacing in local units, used only by AddItem.
    /// </summary>
    public float xStartPos = -135, yStartPos, widthDiff = 270, heightDiff = 95;
    private void OnDisable()
    {
        CleanSelectItem();
    }
    public void Init(ShopType shoptype)
    {
        m_ShopType = shoptype;
    }

    public void CleanSelectItem()
    {
        if (m_curSelectedItem != null)
        {
            m_curSelectedItem.UpdateHighLight(false);
            m_curSelectedItem = null;
        }
    }
    public ShoppingMallItem GetCurSelectItem()
    {
        return m_curSelectedItem;
    }
    public void AddItem(GameObject curItem, int index)
    {
        if (null == curItem)
            return;

        // Even indices go in the left column and odd ones in the right, with each pair one row
        // lower. With the defaults, index 3 gives x = -135 + 270 = 135 and y = yStartPos - 95.
        curItem.transform.localPosition = new Vector3(xStartPos + widthDiff * (index % 2), yStartPos - heightDiff * (index / 2));
        ShoppingMallItem shopMallItem = curItem.GetComponent<ShoppingMallItem>();
        if (shopMallItem != null)
        {
            // Each cell is reset to empty before its click handler is attached.
            shopMallItem.Init_Empty();
            shopMallItem.delegateItemClick = ShopItemClick;
        }
    }
    public void ShopItemClick(ShoppingMallItem curItem)
    {
        // Only the system shop clears the window's item tip first and skips null or invisible
        // cells. StallPublic and StallBuy get no branch here, so their clicks do nothing.
        if (m_ShopType == ShopType.SystemShop)
        {
			if (SystemShopWindow.Instance () != null) 
			{
				SystemShopWindow.Instance ().CleanUpItemTip ();
			}
			if (curItem == null) {
				return;
			}

			if (!curItem.GetVisual ()) 
			{
				return;
			}

            // The tip update runs after HighLightItem has stored the new selection, which
            // GetCurSelectItem returns.
            HighLightItem(curItem);

			if (SystemShopWindow.Instance () != null) 
			{
                SystemShopWindow.Instance().UpdateItemTip();
            }
        }
        else if (m_ShopType == ShopType.YuanBaoShop)
        {
            HighLightItem(curItem);
            if (YuanBaoShopWindow.Instance() != null)
            {
                YuanBaoShopWindow.Instance().HandleGoodsClick(curItem.GoodsId);
            }
        }
        else if (m_ShopType == ShopType.LimitShop)
        {
            HighLightItem(curItem);
            if (LimitShopWindow.Instance() != null)
            {
                LimitShopWindow.Instance().HandleGoodsClick(curItem.LimitShopIndex);
            }
        }
		else if(m_ShopType == ShopType.BlackMarket)
		{
            HighLightItem(curItem);
            if (BlackMarketController.Instance() != null)
            {
                BlackMarketController.Instance().HandleGoodsClick(curItem.BMItemInfo) ;
            }
		}
    }
    public void HighLightItem(ShoppingMallItem curItem)
    {
        // The previous cell is unhighlighted first. The new cell lights up only if it holds a game
        // item, but it is stored as selected either way, even when it is null.
        if (m_curSelectedItem != null)
        {
            m_curSelectedItem.UpdateHighLight(false);
        }
        if (null != curItem)
        {
            if (curItem.GetGameItem() != null)
            {
                curItem.UpdateHighLight(true);
            }
        }
        m_curSelectedItem = curItem;
    }






}
