/*
 * Show picks which list to display and clears the selection. UpdateFriendList then builds one row
 * per other player and chooses the first row, which fills the bill grid through
 * HandleBillFriendItemClick. A click on a bill row only marks that row. Both grids are rebuilt
 * each time from the player's BillRecord, and bills failing IsValid are left out of both.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bill records of the shop, inside the yuanbao shop window: the bills waiting for a friend to pay
/// (WaitPay) or the presents (Present). The left list holds the other player of each bill, the
/// right list the bills with the chosen player.
/// </summary>
public class BillRecordWindow : UIControllerBase<BillRecordWindow>
{
    public enum RecordType
    {
        WaitPay = 0,    // 待付款
        Present = 1,    // 赠送
    }

    public UIGrid m_FriendGrid;
    public GameObject m_FriendItem;     // PresentFriendItem
    public UIGrid m_BillGrid;
    public GameObject m_BillItem;       // PresentItem
    public UILabel m_TitleLabel;

    /// <summary>
    /// Current list kind and the chosen player and bill; ulong.MaxValue means nothing is chosen.
    /// </summary>
    private RecordType m_CurType = RecordType.WaitPay;
    private ulong m_CurFriendGuid = ulong.MaxValue;
    private ulong m_CurBillGuid = ulong.MaxValue;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    public void Show(RecordType type)
    {
        m_CurType = type;
        // Clearing the choices first keeps a player chosen in the other list kind from carrying
        // over.
        m_CurFriendGuid = ulong.MaxValue;
        m_CurBillGuid = ulong.MaxValue;
        gameObject.SetActive(true);
        UpdateFriendList();
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }

    List<Bill> GetCurRecord()
    {
        if (null == GameManager.PlayerDataPool.BillRecord)
        {
            // Without a BillRecord an empty list is used, so both grids simply come out empty.
            return new List<Bill>();
        }
        // Returns the live list of the chosen kind, not a copy.
        return m_CurType == RecordType.WaitPay ? GameManager.PlayerDataPool.BillRecord.WaitPayRecord : GameManager.PlayerDataPool.BillRecord.PresentRecord;
    }

    /// <summary>
    /// One row per other player, in the order of his first bill; the first row is chosen.
    /// </summary>
    void UpdateFriendList()
    {
        Utils.CleanGrid(m_FriendGrid.gameObject);
        // Holds each player once, in the order of his first bill; it also serves as the row count
        // for naming.
        List<ulong> friendGuids = new List<ulong>();
        foreach (Bill bill in GetCurRecord())
        {
            if (null == bill || !bill.IsValid() || friendGuids.Contains(bill.FriendGuid))
            {
                continue;
            }
            friendGuids.Add(bill.FriendGuid);
            // Rows are named 1001, 1002 and so on, so sorting by name keeps the order in which the
            // players first appear.
            GameObject obj = AssetManager.InstantiateObjToParent(m_FriendItem, m_FriendGrid.transform, (friendGuids.Count + 1000).ToString());
            PresentFriendItem item = (null != obj) ? obj.GetComponent<PresentFriendItem>() : null;
            if (null == item)
            {
                continue;
            }
            Relation relation;
            // A player in the friend list is shown from his relation data; anyone else is shown
            // from the name stored on the bill.
            if (GameManager.PlayerDataPool.FriendList.RelationDataList.TryGetValue(bill.FriendGuid, out relation) && null != relation)
            {
                item.InitFriend(relation, PresentFriendItem.ItemType.Bill);
            }
            else
            {
                item.InitStranger(bill.FriendGuid, bill.FriendName, PresentFriendItem.ItemType.Bill);
            }
        }
        m_FriendGrid.Reposition();

        // Choosing the first row fills the bill grid. With no rows the bill grid is only cleared,
        // which keeps bills from the previous list off the screen.
        if (friendGuids.Count > 0)
        {
            HandleBillFriendItemClick(friendGuids[0]);
        }
        else
        {
            Utils.CleanGrid(m_BillGrid.gameObject);
        }
    }

    public void HandleBillFriendItemClick(ulong guid)
    {
        m_CurFriendGuid = guid;
        // A new player invalidates the chosen bill, since it belonged to the old player.
        m_CurBillGuid = ulong.MaxValue;
        foreach (Transform child in m_FriendGrid.transform)
        {
            PresentFriendItem item = child.GetComponent<PresentFriendItem>();
            if (null != item)
            {
                // Only the row whose guid matches is marked; all the others are unmarked.
                item.SetItemChoose(item.GetGuid() == guid);
            }
        }
        UpdateBillList();
    }

    void UpdateBillList()
    {
        Utils.CleanGrid(m_BillGrid.gameObject);
        int nIndex = 0;
        foreach (Bill bill in GetCurRecord())
        {
            // Only the valid bills with the chosen player are shown.
            if (null == bill || !bill.IsValid() || bill.FriendGuid != m_CurFriendGuid)
            {
                continue;
            }
            nIndex++;
            // Named from 1001 upward like the player rows, keeping list order.
            GameObject obj = AssetManager.InstantiateObjToParent(m_BillItem, m_BillGrid.transform, (nIndex + 1000).ToString());
            if (null != obj && null != obj.GetComponent<PresentItem>())
            {
                obj.GetComponent<PresentItem>().Init(bill);
            }
        }
        m_BillGrid.Reposition();
    }

    public void HandleBillPresentItemClick(Bill bill)
    {
        if (null == bill)
        {
            return;
        }
        // Stores the choice and marks only the matching bill row.
        m_CurBillGuid = bill.Guid;
        foreach (Transform child in m_BillGrid.transform)
        {
            PresentItem item = child.GetComponent<PresentItem>();
            if (null != item)
            {
                item.SetItemChoose(item.GetGuid() == m_CurBillGuid);
            }
        }
    }
}
