/*
 * Clears the new-item markers in one item pack, then refreshes the backpack window if it is open.
 */
using UnityEngine;
using Games.Item;
using Games.LogicObj;

// 清除背包物品的新id
public class GC_CLEAR_ITEMPACK_NEWLIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CLEAR_ITEMPACK_NEWLIST packet)
    {
        if (packet == null)
        { return; }
        
        int packType = packet.PackType;
        // A ClearAll of 1 empties the whole NewItemList. Any other value removes only ClearGuid,
        // and ulong.MaxValue as ClearGuid removes nothing.
        bool clearAll = packet.ClearAll == 1;
        ulong clearGuid = packet.ClearGuid;

        // PackType is cast straight to ItemPack.Type. When GetItemPack gives null, only the window
        // refresh runs.
        ItemPack pack = GameManager.PlayerDataPool.GetItemPack((ItemPack.Type)packType);
        if (pack != null)
        {
            if (clearAll)
            {
                pack.NewItemList.Clear();
            }
            else if (clearGuid != ulong.MaxValue)
            {
                pack.NewItemList.Remove(clearGuid);
            }
        }

        if (KnapsackWindow.Instance() != null)
        {
            KnapsackWindow.Instance().UpdateData_BackPack();
        }
    }
}
