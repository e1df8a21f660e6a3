/*
 * Two bill lists are filled wholesale by the sync packet and then changed one bill at a time by
 * the new and remove packets. Bills are keyed by Guid. Any change that alters a list asks the open
 * yuanbao shop window to refresh its bill buttons, so the buttons follow the lists without
 * polling.
 */
using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The player's shop bills with other players: presents friends bought for the player, waiting
/// to be taken (PresentRecord), and goods friends asked the player to pay for (WaitPayRecord).
/// A bill leaves its list once it is taken, paid, refused or withdrawn.
/// </summary>
public class BillRecord
{
    private List<Bill> m_PresentRecord = new List<Bill>();
    private List<Bill> m_WaitPayRecord = new List<Bill>();

    /// <summary>
    /// The getters return the live lists themselves, so BillRecordWindow reads the current bills
    /// directly when it builds its rows.
    /// </summary>
    public List<Bill> PresentRecord { get { return m_PresentRecord; } }
    public List<Bill> WaitPayRecord { get { return m_WaitPayRecord; } }

    /// <summary>
    /// Empties both lists without refreshing the shop window.
    /// </summary>
    public void CleanUp()
    {
        m_PresentRecord.Clear();
        m_WaitPayRecord.Clear();
    }

    private static Bill MakeBill(ulong guid, int nGoodsId, int nGoodsCount, ulong friendGuid, string friendName)
    {
        Bill bill = new Bill();
        bill.Guid = guid;
        bill.GoodsId = nGoodsId;
        bill.GoodsCount = nGoodsCount;
        bill.FriendGuid = friendGuid;
        // A null name is stored as empty, so labels built from FriendName never receive null.
        bill.FriendName = null != friendName ? friendName : string.Empty;
        return bill;
    }

    private void AddBill(List<Bill> record, Bill bill)
    {
        // Dropping every bill with the same Guid first keeps each Guid once in the list; a
        // repeated new-bill packet for Guid 5 replaces the old entry and puts the new one at the
        // end.
        record.RemoveAll(delegate(Bill old) { return old.Guid == bill.Guid; });
        record.Add(bill);
        OnRecordChanged();
    }

    private void DelBill(List<Bill> record, ulong guid)
    {
        // RemoveAll returns how many bills went; only a nonzero count refreshes the shop, so a
        // remove packet for an unknown Guid changes nothing.
        if (record.RemoveAll(delegate(Bill bill) { return bill.Guid == guid; }) > 0)
        {
            OnRecordChanged();
        }
    }

    /// <summary>The shop's buttons to the two lists show only while the list has bills.</summary>
    private static void OnRecordChanged()
    {
        // Skipped when no shop window instance is set, e.g. while the shop is closed.
        if (null != YuanBaoShopWindow.Instance())
        {
            YuanBaoShopWindow.Instance().UpdateBillBtn();
        }
    }

    public void HandlePacket(GC_PRESENT_WAITPAY_SYNC packet)
    {
        // The Guid arrays set how many bills there are; a shorter parallel array is padded with
        // defaults. With three PresentGuid but two PresentGoodsId, the third bill gets GoodsId -1,
        // and IsValid then rejects it, so the window does not show it.
        m_PresentRecord.Clear();
        for (int i = 0; i < packet.PresentGuid.Count; i++)
        {
            m_PresentRecord.Add(MakeBill(packet.PresentGuid[i],
                i < packet.PresentGoodsId.Count ? packet.PresentGoodsId[i] : -1,
                i < packet.PresentGoodsCount.Count ? packet.PresentGoodsCount[i] : 0,
                i < packet.PresentFriendGuid.Count ? packet.PresentFriendGuid[i] : ulong.MaxValue,
                i < packet.PresentFriendName.Count ? packet.PresentFriendName[i] : string.Empty));
        }
        m_WaitPayRecord.Clear();
        for (int i = 0; i < packet.WaitPayGuid.Count; i++)
        {
            m_WaitPayRecord.Add(MakeBill(packet.WaitPayGuid[i],
                i < packet.WaitPayGoodsId.Count ? packet.WaitPayGoodsId[i] : -1,
                i < packet.WaitPayGoodsCount.Count ? packet.WaitPayGoodsCount[i] : 0,
                i < packet.WaitPayFriendGuid.Count ? packet.WaitPayFriendGuid[i] : ulong.MaxValue,
                i < packet.WaitPayFriendName.Count ? packet.WaitPayFriendName[i] : string.Empty));
        }
        // One refresh after both lists are rebuilt, rather than one per bill.
        OnRecordChanged();
    }

    public void HandlePacket(GC_PRESENT_NEW packet)
    {
        AddBill(m_PresentRecord, MakeBill(packet.Guid, packet.GoodsId, packet.GoodsCount, packet.FriendGuid, packet.FriendName));
    }

    public void HandlePacket(GC_PRESENT_RECEIVE packet)
    {
        // Taking a present and its deletion both drop it by Guid.
        DelBill(m_PresentRecord, packet.Guid);
    }

    public void HandlePacket(GC_PRESENT_DEL packet)
    {
        DelBill(m_PresentRecord, packet.Guid);
    }

    public void HandlePacket(GC_WAITPAY_NEW packet)
    {
        AddBill(m_WaitPayRecord, MakeBill(packet.Guid, packet.GoodsId, packet.GoodsCount, packet.FriendGuid, packet.FriendName));
    }

    public void HandlePacket(GC_WAITPAY_PAY packet)
    {
        // Paying, refusing and deleting all drop the waiting bill by Guid.
        DelBill(m_WaitPayRecord, packet.Guid);
    }

    public void HandlePacket(GC_WAITPAY_REFUSE packet)
    {
        DelBill(m_WaitPayRecord, packet.Guid);
    }

    public void HandlePacket(GC_WAITPAY_DEL packet)
    {
        DelBill(m_WaitPayRecord, packet.Guid);
    }
}
