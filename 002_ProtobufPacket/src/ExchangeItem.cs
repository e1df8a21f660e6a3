/*
 * One slot in the exchange-shop grid: InitItem first resets the slot to a hidden, blank state,
 * then fills it from a Tab_ExchangeShop row and its matching common-item row, and shows it. Clicks
 * go to the TokensExchangeWindow instance. Press and drag events go to a DragPageItem found among
 * the parents, so the page can still be swiped while the finger is over the slot.
 */
using UnityEngine;

public class ExchangeItem : MonoBehaviour
{
    public KnapsackItem m_Item;
    public GameObject m_HightSpr;
    public UILabel m_ItemName;
    public UISprite m_CostSpr;
    public UILabel m_CostLabel;
    DragPageItem m_DragPage;
    private int m_nGoodsId = -1;
    public int GoodsId
    {
        get
        {
            return m_nGoodsId;
        }
    }

    /// <summary>
    /// Resets every visible part and hides the object, so GoodsId reads -1 afterwards. It also
    /// stays -1 when InitItem returns early on a null row or missing item info.
    /// </summary>
    void CleanUp()
    {
        m_nGoodsId = -1;

        if (m_Item)
            m_Item.Init_Empty(null);

        EnableHight(false);

        if (m_ItemName)
            m_ItemName.text = string.Empty;

        if (m_CostSpr)
            m_CostSpr.spriteName = "QuestionMark";

        if (m_CostLabel)
            m_CostLabel.text = "0";

        gameObject.SetActive(false);
    }

    public void ClickItem()
    {
        if (TokensExchangeWindow.Instance() != null)
            TokensExchangeWindow.Instance().ClickExchangeItem(this);
    }

	public void InitItem(Games.Table.Tab_ExchangeShop excItem)
    {
        CleanUp();

	    if (null == excItem)
		    return;

	    Games.Table.Tab_CommonItem itemInfo = Games.Table.TableManager.GetCommonItemByID(excItem.ItemId, 0);
	    if (null == itemInfo)
		    return;

        // GoodsId is set only once both table lookups have succeeded.
        m_nGoodsId = excItem.Id;

	    if (m_Item)
	    {
		    Games.Item.Item item = new Games.Item.Item();
		    item.DataID = excItem.ItemId;
		    m_Item.Init_Item(item, null);
	    }
		
	    if (m_ItemName)
		    m_ItemName.text = itemInfo.Name;

        TokensExchangeWindow.SetCostSprByExcType(excItem.TabIndex, m_CostSpr);

        if (m_CostLabel)
            m_CostLabel.text = Utils.ConvertLargeNumToString(excItem.Cost);

        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);

        gameObject.SetActive(true);
    }
	
	public void EnableHight(bool isHight)
	{
		if (m_HightSpr)
			m_HightSpr.SetActive(isHight);
	}

    void OnPress(bool press)
    {
        if (m_DragPage != null)
            m_DragPage.OnItemPress(press);
    }

    void OnDrag(Vector2 delta)
    {
        if (m_DragPage != null)
            m_DragPage.OnItemDrag(delta);
    }
}
