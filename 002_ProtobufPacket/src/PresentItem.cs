/*
 * Shows one bought or gifted shop entry from a Bill: the item slot, its name and the bill's goods
 * count. Clicks are passed on to BillRecordWindow.
 */
using Games.Item;
using Games.GlobeDefine;
using Games.Table;

using UnityEngine;

public class PresentItem : MonoBehaviour
{
    public ItemSlotLogic m_ItemSlot;
    public UILabel m_NameLabel;
    public UILabel m_CountLabel;

    public GameObject m_BGNormal;
    public GameObject m_BGHighLight;

    private Bill m_Bill = null;

    public ulong GetGuid()
    {
        // Returns ulong.MaxValue until Init has succeeded.
        return m_Bill != null ? m_Bill.Guid : ulong.MaxValue;
    }

    public void Init(Bill bill)
    {
        // An invalid bill, or a missing shop or item row, makes Init return before it changes
        // anything, so m_Bill keeps its earlier value.
        if (bill == null || !bill.IsValid())
        {
            return;
        }

        Tab_YuanBaoShop tYuanBaoShop = TableManager.GetYuanBaoShopByID(bill.GoodsId, 0);
        if (tYuanBaoShop == null)
        {
            return;
        }

        Tab_CommonItem tItem = TableManager.GetCommonItemByID(tYuanBaoShop.ItemId, 0);
        if (tItem == null)
        {
            return;
        }

        // The slot shows the shop entry's stack size, while the count label shows bill.GoodsCount.
        m_ItemSlot.InitInfo_Item(tYuanBaoShop.ItemId, ItemSlotLogic.OnClickOpenTips, tYuanBaoShop.Stack.ToString(), true);

        m_NameLabel.text = tItem.Name;
        m_CountLabel.text = bill.GoodsCount.ToString();

        m_BGNormal.SetActive(true);
        m_BGHighLight.SetActive(false);

        m_Bill = bill;
    }

    public void OnItemClick()
    {
        if (BillRecordWindow.Instance() != null)
        {
            BillRecordWindow.Instance().HandleBillPresentItemClick(m_Bill);
        }
    }

    public void SetItemChoose(bool choose)
    {
        m_BGNormal.SetActive(!choose);
        m_BGHighLight.SetActive(choose);
    }
}
