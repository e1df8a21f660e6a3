/*
 * Shows one gem level-up item as an icon with its count and a name, or a blank row when the item
 * is null.
 */
using UnityEngine;
using Games.Item;

public class GemLevelUpItem : MonoBehaviour {


    public KnapsackItem m_ItemIcon;
    public UILabel m_ItemName;

    public UILabel m_ItemState;

    public void InitInfo(Item item, int num)
    {
        if (item != null)
        {
            m_ItemIcon.Init_Item(item, KnapsackItem.ClickOpenInfoTips, true, num.ToString(), false, false, false);
            m_ItemName.text = item.GetName();
            // The state label is emptied in both branches, so this method never puts any text in
            // it.
            m_ItemState.text = string.Empty;

        }
        else
        {
            m_ItemIcon.Init_Empty();
            m_ItemName.text = string.Empty;
            m_ItemState.text = string.Empty;
        }
    }

}
