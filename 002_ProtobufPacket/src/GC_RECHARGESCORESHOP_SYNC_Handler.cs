/*
 * Rebuilds the recharge score shop list from parallel packet arrays and sorts it. It then stamps
 * the request time with server time and refreshes the function-button red dot and the shop window
 * when their instances exist.
 */
using System;

public class GC_RECHARGESCORESHOP_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RECHARGESCORESHOP_SYNC packet)
    {
        // The list is cleared first, so each sync fully replaces the previous goods. An empty
        // ItemId array leaves the shop empty.
        GameManager.PlayerDataPool.RechargeScoreShopInfo.Clear();
        // ItemId's count drives the loop, and every other array is read at the same index i, so
        // each must be at least as long as ItemId.
        for (int i = 0; i < packet.ItemId.Count; i++)
        {
            RechargeScoreShopGoods goods = new RechargeScoreShopGoods(
                packet.GoodsIndex[i],
                packet.ItemId[i],
                packet.Stack[i],
                packet.Price[i],
                packet.Discount[i],
                packet.PlayerRemain[i],
                packet.ServerRemain[i],
                packet.ShowSort[i],
                packet.RemainTime[i],
                packet.ShowPic[i]
            );
            GameManager.PlayerDataPool.RechargeScoreShopInfo.Add(goods);
        }
        
        // The list is sorted with RechargeScoreShopCompare before either UI is refreshed, so they
        // see the sorted order.
        GameManager.PlayerDataPool.RechargeScoreShopInfo.Sort(new RechargeScoreShopCompare());

        GameManager.PlayerDataPool.RechargeScoreShopReqTime = GameManager.ServerAnsiTime;

        if (FunctionButtonController.Instance() != null)
        {
            FunctionButtonController.Instance().UpdateShouChongRedDot();
        }
        if (RechargeScoreShopWindow.Instance() != null)
        {
            RechargeScoreShopWindow.Instance().HandleRechargeScoreShopSync();
        }
    }

}
