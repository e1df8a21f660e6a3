/*
 * A skill book row in the pet skill window. InitItem shows an item through KnapsackItem with name
 * and level labels, hides the recommend mark, deselects the row and keeps the item so a click can
 * pass it to PetWindow_Skill. SetSelected swaps the background between two button sprites.
 */
using UnityEngine;

public class PetSkillBookItem : MonoBehaviour
{
    public UISprite m_backGroundSp;
    public UILabel m_ItemName;
    public UILabel m_ItemLevel;
    public KnapsackItem m_knapsackItem;
    public UISprite m_RecommendSprite;

    private Games.Item.Item m_Item;

    public Games.Item.Item GetItem()
    {
        return m_Item;
    }

    public void InitItem( Games.Item.Item item )
    {
        if ( item == null )
        {
            // A null item returns early, and the row keeps showing whatever it held before.
            return;
        }
        m_knapsackItem.Init_Item( item, new KnapsackItem.Click( KnapsackItem.ClickOpenInfoTips ), true, string.Empty, false, false, false );
        m_ItemName.text = item.GetName();
        m_ItemLevel.text = item.GetEquipLevel().ToString();
        m_Item = item;

        m_RecommendSprite.gameObject.SetActive(false);

        // A fresh fill always starts with the normal background.
        SetSelected( false );
    }

    public void SetSelected( bool isSelected )
    {
        if ( isSelected )
        {
            m_backGroundSp.spriteName = "Button03Pus";
        }
        else
        {
            m_backGroundSp.spriteName = "Button03Nor";
        }
    }

    public void OnItemSelect()
    {
        // A row that was never filled with an item ignores clicks.
        if ( PetWindow_Skill.Instance() != null && m_Item != null )
        {
            PetWindow_Skill.Instance().OnClickSkillBook( m_Item );
        }
    }

    public void SetRecommend( bool b )
    {
        m_RecommendSprite.gameObject.SetActive( b );
    }
}
