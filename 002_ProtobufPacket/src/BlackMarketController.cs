/*
 * A clicked goods line is looked up in the common item table, and its name, price and count are
 * shown. Enabling the window clears the panel.
 */
using UnityEngine;
using Games.Table;

/// <summary>
/// Black market window (UIInfo.BlackMarketRoot); the goods list is a SystemShopPage of type
/// BlackMarket, whose clicks choose the goods shown on the right.
/// </summary>
public class BlackMarketController : UIControllerBase<BlackMarketController>
{
    public UILabel m_NameLabel;
    public UILabel m_PriceLabel;
    public UILabel m_CountLabel;

    private BlackMarketItemInfo m_CurGoods = null;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        // Each opening starts with an empty panel and no goods chosen.
        ShowGoods(null);
    }

    public void HandleGoodsClick(BlackMarketItemInfo info)
    {
        ShowGoods(info);
    }

    void ShowGoods(BlackMarketItemInfo info)
    {
        m_CurGoods = info;
        Tab_CommonItem tabItem = (null != info) ? TableManager.GetCommonItemByID(info.ItemDateID, 0) : null;
        // Without info or a table row, all three labels and m_CurGoods are cleared, so m_CurGoods
        // is non-null only while a known item is shown.
        if (null == tabItem)
        {
            m_CurGoods = null;
            m_NameLabel.text = string.Empty;
            m_PriceLabel.text = string.Empty;
            m_CountLabel.text = string.Empty;
            return;
        }
        m_NameLabel.text = tabItem.Name;
        m_PriceLabel.text = info.ItemPrice.ToString();
        m_CountLabel.text = info.ItemCount.ToString();
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.BlackMarketRoot);
    }
}
