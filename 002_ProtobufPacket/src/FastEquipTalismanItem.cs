/*
 * A quick-equip entry that shows an item's name and combat value and, on click, sends an equip
 * packet carrying the item's guid.
 */
using UnityEngine;

public class FastEquipTalismanItem : MonoBehaviour
{

    public KnapsackItem m_packItem;
    public UILabel m_ItemName;
    public UILabel m_ItemCombatvalue;

    Games.Item.Item m_Item;

    public void InitFastItem(Games.Item.Item item)
    {
        m_Item = item;

        // A null item leaves the labels showing their previous text.
        if (null == m_Item)
            return;

        m_ItemName.text = m_Item.GetName();
        m_ItemCombatvalue.text = m_Item.GetCombatValue().ToString();
    }

    public void OnClickEquip()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            // An unbound item with bind type 2 first opens an OK/Cancel box, and the packet is
            // sent only from its OK callback. Other items are equipped at once.
            if (m_Item.Bind == false && m_Item.GetBindType() == 2)
            {
                MessageBoxController.OpenOKCancelBox(349, -1, OnClickEquipOK, null, -1, -1, MessageBoxController.PASSWORD.INVALID);
            }
            else
            {
                this.OnClickEquipOK();
            }
        }
    }

    public void OnClickEquipOK()
    {
        if (m_Item != null && m_Item.IsValid())
        {
            CG_EQUIP_ITEM_PAK msg = new CG_EQUIP_ITEM_PAK();
            msg.data.equipguid = m_Item.Guid;
            msg.SendPacket();
        }
    }
}
