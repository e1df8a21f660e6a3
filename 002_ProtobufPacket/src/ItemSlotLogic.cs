/*
 * Shows one item slot made of an icon, a quality frame, an optional count and a disabled overlay.
 * The slot is filled either from a table ID (InitInfo_Item with an ID, or InitInfo_Stuff) or from
 * an Item object. It stores the ID, the slot type and the click delegates, and SlotOnClick
 * forwards the click to whichever delegates are set. ClearInfo resets all of this and hides every
 * sprite, and the ID-based fills call it when the item table has no entry. A slot can also be
 * fixed in the Inspector through the Static fields, which Start applies.
 */
using UnityEngine;
using Games.Table;
using Games.LogicObj;
using Games.Item;

public class ItemSlotLogic : MonoBehaviour
{
    public enum SLOT_TYPE
    {
        TYPE_INVALID = -1,
        TYPE_ITEM = 0,
        TYPE_FORMULA = 1,
        TYPE_STUFF = 2,
    }

    /// <summary>
    /// Click callback for ID-based slots. It receives the stored ID and slot type.
    /// </summary>
    public delegate void OnClick(int nItemID, SLOT_TYPE eItemType);
    /// <summary>
    /// Click callback for slots filled from an Item object.
    /// </summary>
    public delegate void OnItemClick(Item item);
    //--------------------------------------------------

    // 用于放置静态图标
    public int StaticItemID = -1;
    /// <summary>
    /// Any value below 1, including the default -1, hides the count.
    /// </summary>
    public int StaticItemCount = -1;
    public bool UseStaticItem = false;
    /// <summary>
    /// 0 fills the slot as an item and 2 fills it as stuff. Any other value, including 1, fills
    /// nothing.
    /// </summary>
    public int StaticItemType = 0;
    [HideInInspector]
    public UISprite m_ItemIcon;
    [HideInInspector]
    public UISprite m_QualitySprite;

    [HideInInspector]
    public UILabel m_NumLabel;
    [HideInInspector]
    public UISprite m_DisableSprite;
    [HideInInspector]
    public UISprite m_ChooseSprite;

    private int m_ItemID;
    /// <summary>
    /// Kept across calls. The Item overload copies into it and ClearInfo cleans it up, but the
    /// ID-based fills leave it as it was.
    /// </summary>
    private Item m_Item = new Item();
    public Item Item
    {
        get { return m_Item; }
    }
    /// <summary>
    /// Remains TYPE_INVALID until an InitInfo call finds its table entry. IsValid reads it.
    /// </summary>
    private SLOT_TYPE m_eItemType = SLOT_TYPE.TYPE_INVALID;
    [HideInInspector]
    public OnClick m_delSlotOnClick = null;

    public OnItemClick m_delSlotOnItemClick = null;

    //--------------------------------------------------
    void Start()
    {
        if (UseStaticItem)
        {
            InitStaticItemInfo();
        }
    }

    //--------------------------------------------------
    public bool IsValid()
    {
        return m_eItemType != SLOT_TYPE.TYPE_INVALID;
    }

    //--------------------------------------------------
    public static void OnClickOpenTips(int nItemID, SLOT_TYPE eItemType)
    {
        // Only TYPE_ITEM opens a tip: equipment gets the equipment tooltip and anything else gets
        // the item tooltip. The temporary Item is built from the ID alone.
        if (eItemType == SLOT_TYPE.TYPE_ITEM)
        {
            Item item = new Item();
            item.DataID = nItemID;
            if (item.IsEquipMent())
            {
                EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info, null);
            }
            else
            {
                ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.Info);
            }
        }
    } 

    //--------------------------------------------------
    // 用于放置静态图标
    private void InitStaticItemInfo()
    {
        // A negative ID hides the slot, but the fill below still runs with that ID.
        if (StaticItemID < 0)
        {
            this.gameObject.SetActive(false);
        }

        if (StaticItemType == 0)
        {
            // The count shows only when positive, since a -1 count passes showNum as false and
            // empty text, so the strNum test does not show it either.
            InitInfo_Item(StaticItemID, OnClickOpenTips, StaticItemCount > 0 ? StaticItemCount.ToString() : "", StaticItemCount > 0);
        }
        else if(StaticItemType == 2)
        {
            InitInfo_Stuff(StaticItemID, OnClickOpenTips, StaticItemCount > 0 ? StaticItemCount.ToString() : "", StaticItemCount > 0);
        }    
    }

    //--------------------------------------------------
    public void InitInfo_Item(int id, OnClick delSlotOnClick = null, string strNum = "", bool showNum = false)
    {
        // State is set before the table lookup, and ClearInfo resets it if the entry is missing.
        m_ItemID            = id;
        m_eItemType         = SLOT_TYPE.TYPE_ITEM;
        m_delSlotOnClick    = delSlotOnClick;

        Tab_CommonItem item = TableManager.GetCommonItemByID(id, 0);
        if (item == null)
        {
            // 找不到静态表中的数据
            ClearInfo();
            return;
        }

        Item.SetIcon(m_ItemIcon, item.Atlas, item.Icon);
        m_ItemIcon.gameObject.SetActive(true);

        // The table colour is 1-based, so Color 1 picks ColorGrid[0]. A Color of 0 would index -1
        // and throw.
        m_QualitySprite.spriteName = Games.GlobeDefine.ItemColorStr.ColorGrid[item.Color - 1];
        m_QualitySprite.gameObject.SetActive(true);

        // 设置数量文本
        if (showNum || strNum != "")
        {
            m_NumLabel.text = strNum;
            m_NumLabel.gameObject.SetActive(true);
        }
        else
        {
            m_NumLabel.gameObject.SetActive(false);
        }

        // Fitness is tested on a fresh Item built from the ID alone, not on m_Item.
        Item tempItem = new Item();
        tempItem.DataID = id;
        if (tempItem.IsFitForPlayer())
        {
            m_DisableSprite.gameObject.SetActive(false);
        }
        else
        {
            m_DisableSprite.gameObject.SetActive(true);
        }
    }

    public void InitInfo_Item(Item item, OnItemClick delSlotOnItemClick = null, string strNum = "", bool showNum = false)
    {
        // A null or invalid Item changes nothing, and the slot keeps its previous contents.
        if (item == null || !item.IsValid())
            return;

        // m_ItemID and m_delSlotOnClick are not reset here, so SlotOnClick can still call an older
        // ID delegate alongside the new one.
        m_Item.CopyFrom(item);
        m_eItemType = SLOT_TYPE.TYPE_ITEM;
        m_delSlotOnItemClick = delSlotOnItemClick;

        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(item.DataID, 0);
        if (tabItem == null)
        {
            // 找不到静态表中的数据
            ClearInfo();
            return;
        }

        Item.SetIcon(m_ItemIcon, tabItem.Atlas, tabItem.Icon);
        m_ItemIcon.gameObject.SetActive(true);

        m_QualitySprite.spriteName = Games.GlobeDefine.ItemColorStr.ColorGrid[tabItem.Color - 1];
        m_QualitySprite.gameObject.SetActive(true);

        // 设置数量文本
        if (showNum || strNum != "")
        {
            m_NumLabel.text = strNum;
            m_NumLabel.gameObject.SetActive(true);
        }
        else
        {
            m_NumLabel.gameObject.SetActive(false);
        }

        // Fitness is tested on the passed Item itself, not on a new Item built from its ID.
        if (item.IsFitForPlayer())
        {
            m_DisableSprite.gameObject.SetActive(false);
        }
        else
        {
            m_DisableSprite.gameObject.SetActive(true);
        }
    }

    //--------------------------------------------------
    public void InitInfo_Stuff(int id, OnClick delSlotOnClick = null, string strNum = "", bool showNum = false)
    {
        m_ItemID = id;
        m_eItemType = SLOT_TYPE.TYPE_STUFF;
        m_delSlotOnClick = delSlotOnClick;

        Tab_CommonItem item = TableManager.GetCommonItemByID(id, 0);
        if (item == null)
        {
            // 找不到静态表中的数据
            ClearInfo();
            return;
        }

        Item.SetIcon(m_ItemIcon, item.Atlas, item.Icon);
        m_ItemIcon.gameObject.SetActive(true);

        m_QualitySprite.spriteName = Games.GlobeDefine.ItemColorStr.ColorGrid[item.Color - 1];
        m_QualitySprite.gameObject.SetActive(true);

        // 设置数量文本
        if (showNum || strNum != "")
        {
            m_NumLabel.text = strNum;
            m_NumLabel.gameObject.SetActive(true);
        }
        else
        {
            m_NumLabel.gameObject.SetActive(false);
        }

        // Stuff slots always clear the disabled overlay when filled, with no fitness check.
        m_DisableSprite.gameObject.SetActive(false);
    }

    //--------------------------------------------------
    public void ClearInfo()
    {
        // -1 marks no ID, matching the TYPE_INVALID type set below.
        m_ItemID = -1;
        m_Item.CleanUp();
        m_eItemType = SLOT_TYPE.TYPE_INVALID;
        m_delSlotOnClick = null;
        m_delSlotOnItemClick = null;
        m_ItemIcon.gameObject.SetActive(false);
        m_QualitySprite.gameObject.SetActive(false);
        m_NumLabel.gameObject.SetActive(false);
        m_DisableSprite.gameObject.SetActive(false);
        m_ChooseSprite.gameObject.SetActive(false);
    }

    //--------------------------------------------------
    public void SlotOnClick()
    {
        // When both delegates are set, both are called, the ID-based one first.
        if (m_delSlotOnClick != null)
        {
            m_delSlotOnClick(m_ItemID, m_eItemType);
        }

        if (m_delSlotOnItemClick != null)
        {
            m_delSlotOnItemClick(m_Item);
        }
    }

    //--------------------------------------------------
    public void ItemSlotDisable()
    {
        // Only the overlay is toggled; the type and delegates are unchanged, so clicks still reach
        // them.
        m_DisableSprite.gameObject.SetActive(true);
    }

    //--------------------------------------------------
    public void ItemSlotEnable()
    {
        m_DisableSprite.gameObject.SetActive(false);
    }
}
