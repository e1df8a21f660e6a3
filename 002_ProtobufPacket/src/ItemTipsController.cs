/*
 * Shows a tooltip window for one item. The static entry points store the item and display type in
 * static fields and ask UIManager to open the ItemTips window. The open callback then passes those
 * values to the instance that Awake registered. ShowTooltips fills the icon, quality sprite, name,
 * description and price, hands the item to ItemTipsInfo and ItemTipsButton, and shows or hides a
 * stall marker. A null or invalid item closes the window instead of filling it.
 */
using Games.Item;
using Games.Table;
using UnityEngine;

public class ItemTipsController : MonoBehaviour
{
    public UISprite m_ItemIcon;

    public UISprite m_ItemQuality;

    public UILabel m_ItemName;

    public UILabel m_ItemDescLabel;

    public UILabel m_ItemPrice;

    public ItemTipsInfo m_ItemInfo;

    public ItemTipsButton m_ItemButton = null;

    public UISprite m_StallSpecialSprite;

    public UILabel m_StallSpecialLabel;

    public enum ShowType : int
    {
        Normal = 0,
        Info = 1,
        ChatLink = 2,
        CangKuTake = 3,
        CangKuPut,
        QianKunDaiTake,
        QianKunDaiPut,
        LinkBtn,
        QianKunEXTake,
        QianKunEXPut
    }

    private Item m_Item = null;
    private static Item m_curItem = null;
    private static ShowType m_curType;

    private static ItemTipsController m_Instance = null;

    /// <summary>
    /// Builds a temporary Item from a table id. If that id is not valid, no window is requested at
    /// all.
    /// </summary>
    public static void ShowItemTooltip(int dataId, ShowType type)
    {
        Item item = new Item();
        item.DataID = dataId;
        if (item.IsValid())
        {
            ShowItemTooltip(item, type);
        }
    }

    public static void ShowItemTooltip(Item equip, ShowType type)
    {
        // OnShowItemTip reads these back, so a second call made before that callback replaces the
        // first request and only the last one is shown.
        m_curItem = equip;
        m_curType = type;

        UIManager.ShowUI(UIInfo.ItemTips, OnShowItemTip);
    }

    static void OnShowItemTip(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        // Awake sets the instance and OnDestroy clears it, so a successful open with no live
        // component does nothing.
        if (Instance() != null)
        {
            Instance().ShowTooltips(m_curItem, m_curType);
        }
    }

    public static ItemTipsController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.ItemTips);
    }

    public void ShowTooltips(Item equip, ShowType type)
    {
        if (null == equip) //如果道具为空
        {
            CloseWindow();   //则不显示
            return;
        }

        if (!equip.IsValid()) //如果无效
        {
            CloseWindow();   //也不显示
            return;
        }

        // m_Item keeps the displayed item until CloseWindow clears it.
        m_Item = equip;

        m_Item.SetIcon(m_ItemIcon);
        m_ItemQuality.spriteName = m_Item.GetColorStr();
        m_ItemName.text = m_Item.GetName();

        m_ItemDescLabel.text = m_Item.GetDesc();
        m_ItemPrice.text = m_Item.GetPrice().ToString();

        m_ItemInfo.Init(m_Item);
        m_ItemButton.Init(m_Item, type);

        //摊位交易特殊道具提示
        if (m_Item.IsTreasureInStall)
        {
            // The treasure flag is tested before the valuable flag, so an item with both flags
            // shows only the treasure text.
            m_StallSpecialSprite.gameObject.SetActive(true);
            m_StallSpecialLabel.gameObject.SetActive(true);
            m_StallSpecialLabel.text = StrDictionary.GetClientDictionaryString("#{3867}");  //摆摊倒卖交易专用
        }
        else if (m_Item.IsValuableInStall)
        {
            m_StallSpecialSprite.gameObject.SetActive(true);
            m_StallSpecialLabel.gameObject.SetActive(true);
            m_StallSpecialLabel.text = StrDictionary.GetClientDictionaryString("#{6363}");  //摆摊可售卖的值钱物品
        }
        else
        {
            // The same widgets are reused for each item, so without hiding them here the marker
            // from a previously shown item would stay visible.
            m_StallSpecialSprite.gameObject.SetActive(false);
            m_StallSpecialLabel.gameObject.SetActive(false);
        }
    }

    public void CloseWindow()
    {
        m_Item = null;
        UIManager.CloseUI(UIInfo.ItemTips);
    }
}
