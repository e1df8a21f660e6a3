/*
 * Shows one goods entry of a score shop. InitItem clears and hides the cell, then fills the item
 * icon, name, cost, discount badge and corner picture from the goods record and shows the cell
 * again. Clicks go to RechargeScoreShopWindow, and press and drag events are forwarded to the
 * DragPageItem found among the parents.
 */
using Games.Table;
using UnityEngine;

public class RechargeScoreShopItem : MonoBehaviour
{
    public KnapsackItem m_Item;
    public GameObject m_HightSpr;
    public UILabel m_ItemName;
    public UILabel m_CostLabel;
    public GameObject m_Discount;
    public UILabel m_DiscountLabel;
    public UISprite m_ShowPic;

    /// <summary>
    /// Corner picture names indexed by the goods' m_ShowPic; indexes outside 0 to 3 hide the
    /// picture.
    /// </summary>
    private static string[] ShowPicName = new string[] { "54", "52", "53",  "51"};

    private DragPageItem m_DragPage;
    private RechargeScoreShopGoods m_Goods;
    public RechargeScoreShopGoods Goods { get { return m_Goods; } }

    private void CleanUp()
    {
        if (m_Item) m_Item.Init_Empty();
        EnableHight(false);
        if (m_ItemName) m_ItemName.text = string.Empty;
        if (m_CostLabel) m_CostLabel.text = "0";
        if (m_Discount) m_Discount.SetActive(false);
        if (m_DiscountLabel) m_DiscountLabel.text = string.Empty;
        // CleanUp hides the whole cell; only a successful InitItem shows it again.
        gameObject.SetActive(false);
    }

    public void ClickItem()
    {
        if (RechargeScoreShopWindow.Instance() != null)
        {
            RechargeScoreShopWindow.Instance().HandleGoodsClick(this);
        }
    }

    public void InitItem(RechargeScoreShopGoods info)
    {
        CleanUp();
        Tab_CommonItem commonItemInfo = TableManager.GetCommonItemByID(info.m_ItemId, 0);
        if (null == commonItemInfo)
        {
            // With no common item row the cell stays hidden and Goods keeps its previous value.
            return;
        }
        m_Goods = info;

        if (m_Item)
        {
            Games.Item.Item iItem = new Games.Item.Item();
            iItem.DataID = info.m_ItemId;
            // The stack count is drawn only when the stack is above 1.
            m_Item.Init_Item(iItem, null, (info.m_Stack > 1), info.m_Stack.ToString(), false, false, false);
        }
        if (m_ItemName)
        {
            m_ItemName.text = commonItemInfo.Name;
        }
        if (m_CostLabel)
        {
            m_CostLabel.text = Utils.ConvertLargeNumToString(info.Cost);
        }
        if (m_Discount && m_DiscountLabel && info.m_Discount > 0 && info.m_Price > 0 && info.m_Discount < info.m_Price)
        {
            // Takes the discount ratio times 100, rounds it, then divides by 10: 80 of 100 gives
            // 8.0 and 75 of 100 gives 7.5. A ratio that rounds to 100, such as 999 of 1000, gives
            // 10.0 and the badge stays hidden.
            float fDiscount = Mathf.RoundToInt(((float)info.m_Discount / info.m_Price) * 100) / 10.0f;
            if (fDiscount < 10.0f)
            {
                m_Discount.SetActive(true);
                m_DiscountLabel.text = StrDictionary.GetClientDictionaryString("#{2420}", fDiscount);
            }
        }
        if (0 <= info.m_ShowPic && info.m_ShowPic < ShowPicName.Length)
        {
            m_ShowPic.gameObject.SetActive(true);
            m_ShowPic.spriteName = ShowPicName[info.m_ShowPic];
        }
        else
        {
            m_ShowPic.gameObject.SetActive(false);
        }

        // Forwarding press and drag to the parent page lets the page still be dragged when the
        // gesture starts on an item.
        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);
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
