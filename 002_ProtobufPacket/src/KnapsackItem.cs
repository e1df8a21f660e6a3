using UnityEngine;
using Games.Item;
using Games.Table;

/// <summary>
/// One item cell of the UI (backpack, warehouse, rewards, shops...): the item's icon, quality frame
/// and count, with flags for new, bound (SetBinded), unusable, selected and greyed. A cell is an item, an
/// amount of money, empty or locked. A click calls the cell's Click delegate with its item (null
/// for an empty or locked cell); a press and its release call the press and release delegates.
/// </summary>
public class KnapsackItem : MonoBehaviour
{
    public delegate void Click(Item item);
    public delegate void ClickMoney(int nMoneyType, int nMoneyCount);

    public UISprite m_Icon;
    public UISprite m_Quality;
    public UILabel m_Count;
    public UISprite m_Selected;
    public UISprite m_Lock;
    public UISprite m_NewFlag;
    public UISprite m_BindFlag;
    public UISprite m_UnusableMask;

    // Money icons by money type, as MoneyTipsController shows them: silver, gold, yuanbao, bound yuanbao.
    private static readonly string[] m_MoneySprite = { "yinbi", "jinbi", "yuanbao", "bangdingyuanbao" };

    private Item m_Item = null;
    private int m_MoneyType = -1;
    private int m_MoneyCount = 0;
    private Click m_delClick = null;
    private ClickMoney m_delClickMoney = null;
    private Click m_delPress = null;
    private Click m_delRelease = null;

    /// <summary>
    /// Opens the tips of the clicked item: the equipment tips for equipment, else the item tips.
    /// </summary>
    public static void ClickOpenInfoTips(Item item)
    {
        if (null == item || !item.IsValid())
        {
            return;
        }
        if (item.IsEquipMent())
        {
            EquipTipsController.ShowEquipTooltip(item, EquipTipsController.ShowType.Info, null);
        }
        else
        {
            ItemTipsController.ShowItemTooltip(item, ItemTipsController.ShowType.Info);
        }
    }

    public static void ClickOpenMoneyInfoTips(int nMoneyType, int nMoneyCount)
    {
        MoneyTipsController.ShowMoneyTooltip(nMoneyType, nMoneyCount);
    }

    private static void Show(Component widget, bool bShow)
    {
        if (null != widget)
        {
            widget.gameObject.SetActive(bShow);
        }
    }

    // Back to a blank cell: no item, no money, no flags, no delegates.
    private void Clear()
    {
        m_Item = null;
        m_MoneyType = -1;
        m_MoneyCount = 0;
        m_delClick = null;
        m_delClickMoney = null;
        m_delPress = null;
        m_delRelease = null;
        Show(m_Icon, false);
        Show(m_Quality, false);
        Show(m_Count, false);
        Show(m_Lock, false);
        Show(m_NewFlag, false);
        Show(m_BindFlag, false);
        Show(m_UnusableMask, false);
        SelectItem(false);
        setDisable(false);
    }

    /// <summary>
    /// Shows an item. bShowCount shows strCount, or the stack count when strCount is empty;
    /// bShowNew shows the new flag of an item just come into the backpack; bShowUnusable marks an
    /// item the main player cannot use; bDisable greys the cell.
    /// </summary>
    public void Init_Item(Item item, Click delClick = null, bool bShowCount = false, string strCount = "",
        bool bShowNew = false, bool bShowUnusable = false, bool bDisable = false)
    {
        Clear();
        if (null == item)
        {
            return;
        }
        m_Item = item;
        m_delClick = delClick;

        Tab_CommonItem tabItem = TableManager.GetCommonItemByID(item.DataID, 0);
        if (null != tabItem)
        {
            Item.SetIcon(m_Icon, tabItem.Atlas, tabItem.Icon);
        }
        Show(m_Icon, true);
        if (null != m_Quality)
        {
            m_Quality.spriteName = item.GetColorStr();
        }
        Show(m_Quality, true);

        if (bShowCount && null != m_Count)
        {
            m_Count.text = string.IsNullOrEmpty(strCount) ? (item.StackCount > 1 ? item.StackCount.ToString() : string.Empty) : strCount;
            Show(m_Count, true);
        }

        Show(m_NewFlag, bShowNew && null != GameManager.PlayerDataPool
            && GameManager.PlayerDataPool.BackPack.NewItemList.Contains(item.Guid));
        Show(m_UnusableMask, bShowUnusable && !item.IsFitForPlayer());
        setDisable(bDisable);
    }

    /// <summary>
    /// Shows an amount of money (type as MoneyTipsController: 0 silver, 1 gold, 2 yuanbao, 3 bound yuanbao).
    /// </summary>
    public void Init_Money(int nMoneyType, int nMoneyCount, ClickMoney delClick = null)
    {
        Clear();
        m_MoneyType = nMoneyType;
        m_MoneyCount = nMoneyCount;
        m_delClickMoney = delClick;
        if (null != m_Icon)
        {
            m_Icon.spriteName = (nMoneyType >= 0 && nMoneyType < m_MoneySprite.Length) ? m_MoneySprite[nMoneyType] : string.Empty;
        }
        Show(m_Icon, true);
        if (null != m_Count)
        {
            m_Count.text = nMoneyCount.ToString();
        }
        Show(m_Count, true);
    }

    /// <summary>
    /// An empty cell; a click still calls delClick, with no item.
    /// </summary>
    public void Init_Empty(Click delClick = null)
    {
        Clear();
        m_delClick = delClick;
    }

    /// <summary>
    /// A locked cell (e.g. a backpack slot not yet unlocked); a click calls delClick with no item.
    /// </summary>
    public void Init_Lock(Click delClick = null)
    {
        Clear();
        m_delClick = delClick;
        Show(m_Lock, true);
    }

    public bool IsEmpty()
    {
        return null == m_Item && m_MoneyType < 0;
    }

    public Item GetGameItem()
    {
        return m_Item;
    }

    /// <summary>
    /// The shown item's data id, -1 when the cell shows none.
    /// </summary>
    public int GetDataId()
    {
        return null != m_Item ? m_Item.DataID : -1;
    }

    public void SelectItem(bool bSelect)
    {
        Show(m_Selected, bSelect);
    }

    public void SetBinded(bool bBind)
    {
        Show(m_BindFlag, bBind && null != m_Item);
    }

    public void setDisable(bool bDisable)
    {
        Utils.FadeToGray(bDisable, gameObject);
    }

    public void SetPressFuc(Click delPress)
    {
        m_delPress = delPress;
    }

    public void SetRealseFuc(Click delRelease)
    {
        m_delRelease = delRelease;
    }

    // NGUI: the cell was clicked.
    void OnClick()
    {
        if (m_MoneyType >= 0)
        {
            if (null != m_delClickMoney)
            {
                m_delClickMoney(m_MoneyType, m_MoneyCount);
            }
            return;
        }
        if (null != m_delClick)
        {
            m_delClick(m_Item);
        }
    }

    // NGUI: the cell was pressed down or let go.
    void OnPress(bool bPressed)
    {
        if (null == m_Item)
        {
            return;
        }
        if (bPressed)
        {
            if (null != m_delPress)
            {
                m_delPress(m_Item);
            }
        }
        else if (null != m_delRelease)
        {
            m_delRelease(m_Item);
        }
    }
}
