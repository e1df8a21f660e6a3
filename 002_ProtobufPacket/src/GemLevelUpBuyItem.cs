/*
 * Fills one gem level-up purchase row with an item's icon and count, its name and its price, or
 * blanks the row when no item is given.
 */
using UnityEngine;
using Games.Item;

public class GemLevelUpBuyItem : MonoBehaviour {

    public KnapsackItem m_ItemIcon;
    public UILabel m_ItemName;
    public UILabel m_ItemSprice;

    public void InitInfo(Item item, int num, int price)
    {
        if (item != null)
        {
            m_ItemIcon.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, num.ToString(), false, false, false);
            m_ItemName.text = item.GetName();
            m_ItemSprice.text = price.ToString();

        }
        else
        {
            // A null item clears the icon and both labels, so no earlier item's text stays on
            // screen.
            m_ItemIcon.Init_Empty();
            m_ItemName.text = string.Empty;
            m_ItemSprice.text = string.Empty;
        }
    }
}
