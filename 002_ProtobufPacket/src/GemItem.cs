/*
 * Displays one backpack gem row with icon, name and attribute text, select and recommend
 * highlights, and a buy button. InitInfo records the item and a TYPE, and OnClickGemItem uses that
 * TYPE to send the click either to the GemLogic singleton (MAIN) or to GemCompound (COMPOUND). The
 * buy button always goes to GemLogic.
 */
using UnityEngine;
using Games.Item;
using Games.Table;

/// <summary>
///  宝石镶嵌界面中的背包宝石物品显示
///  合成界面中显示的背包宝石
/// </summary>
public class GemItem : MonoBehaviour
{
    public KnapsackItem m_GemIcon;
    public UILabel m_GemName;
    public UILabel m_GemAttr;
    public UISprite m_SelectSprite;
    public UISprite m_RecommendSprite;
    public UIButton m_BuyButton;

    public Item m_Item;
    public enum TYPE
    {
        MAIN,
        COMPOUND,
    }
    /// <summary>
    /// Set only in InitInfo's non-null branch.
    /// </summary>
    private TYPE m_Type;

    public void InitInfo(Item item, TYPE type)
    {
        if (item != null)
        {
            // An item whose Guid is ulong.MaxValue gets the extra "0" icon argument and shows the
            // buy button; any other Guid hides the button.
            if (item.Guid == ulong.MaxValue)
            {
                m_GemIcon.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, "0");
                m_BuyButton.gameObject.SetActive(true);
            }
            else
            {
                m_GemIcon.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true);
                m_BuyButton.gameObject.SetActive(false);
            }
            m_GemName.text = item.GetName();
            m_GemAttr.text = GemData.GetGemAttrString(item.DataID);
            m_SelectSprite.gameObject.SetActive(false);

            m_Item = item;
            m_Type = type;
            m_RecommendSprite.gameObject.SetActive(false);

        }
        else
        {
            // A null item clears the visuals but leaves m_Item and m_Type from the previous call,
            // so a click still routes the earlier item.
            m_GemIcon.Init_Empty();
            m_GemName.text = string.Empty;
            m_GemAttr.text = string.Empty;
            m_SelectSprite.gameObject.SetActive(false);
            m_RecommendSprite.gameObject.SetActive(false);
            m_BuyButton.gameObject.SetActive(false);
        }
    }

    //宝石物品被点击
    public void OnClickGemItem()
    {
        // Nothing happens when the matching singleton does not exist.
        if (m_Type == TYPE.MAIN)
        {
            if (GemLogic.Instance() != null)
            {
                GemLogic.Instance().OnClickGemItem(m_Item);
            }
        }
        else if (m_Type == TYPE.COMPOUND)
        {
            if (GemCompound.Instance() != null)
            {
                GemCompound.Instance().OnClickGemItem(m_Item);
            }
        }
    }

    //购买按钮被点击
    public void OnClickBuy()
    {
        if (GemLogic.Instance() != null && m_Item != null)
        {
            GemLogic.Instance().OnClickOpenGemShop(m_Item);
        }
    }

    public void SetSelect(bool b)
    {
        m_SelectSprite.gameObject.SetActive(b);
    }

    public void SetRecommend(bool b)
    {
        m_RecommendSprite.gameObject.SetActive(b);
    }
}
