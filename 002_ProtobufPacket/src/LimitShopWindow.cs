using System.Collections.Generic;
using UnityEngine;
using Games.Table;

/// <summary>
/// Limited-time shop page of the shopping mall: the goods of GameManager.PlayerDataPool.LimitShopInfo
/// in a SystemShopPage of type LimitShop; a click shows the chosen goods on the right.
/// </summary>
public class LimitShopWindow : UIControllerBase<LimitShopWindow>
{
    public UILabel m_NameLabel;
    public UILabel m_PriceLabel;
    public UILabel m_StackLabel;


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
        HandleGoodsClick(-1);
    }

    /// <summary>
    /// nShopIndex is the index in LimitShopInfo; one out of range clears the choice.
    /// </summary>
    public void HandleGoodsClick(int nShopIndex)
    {
        List<LimitShopGoods> shopInfo = GameManager.PlayerDataPool.LimitShopInfo;
        Tab_CommonItem tabItem = null;
        if (nShopIndex >= 0 && nShopIndex < shopInfo.Count)
        {
            tabItem = TableManager.GetCommonItemByID(shopInfo[nShopIndex].m_ItemId, 0);
        }
        if (null == tabItem)
        {
            m_NameLabel.text = string.Empty;
            m_PriceLabel.text = string.Empty;
            m_StackLabel.text = string.Empty;
            return;
        }
        LimitShopGoods goods = shopInfo[nShopIndex];
        m_NameLabel.text = tabItem.Name;
        // A positive discount is the price paid.
        m_PriceLabel.text = (goods.m_Discount > 0 ? goods.m_Discount : goods.m_Price).ToString();
        m_StackLabel.text = goods.m_Stack.ToString();
    }
}
