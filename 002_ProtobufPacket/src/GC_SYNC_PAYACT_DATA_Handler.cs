/*
 * Stores the latest pay-activity packet in the player data pool, then asks each open related panel
 * to rebuild. The store comes first so the refresh calls read the new data. The UI refreshes still
 * run when the pool is null.
 */
using Games.GlobeDefine;
using UnityEngine;

//充值活动（比如zhaocai120）
public class GC_SYNC_PAYACT_DATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_PAYACT_DATA packet)
    {
        if (GameManager.PlayerDataPool != null)
        {
            GameManager.PlayerDataPool.mPayActData = packet;
        }

        if (UIControllerBase<ZhaoCaiJinBao>.Instance() != null)
        {
            UIControllerBase<ZhaoCaiJinBao>.Instance().InitThisUI();
        }
        if (UIControllerBase<ChengZhangJiJin>.Instance() != null)
        {
            UIControllerBase<ChengZhangJiJin>.Instance().UpdateThisUI();
        }
        if (UIControllerBase<ChengZhangJiJin_Fei>.Instance() != null)
        {
            UIControllerBase<ChengZhangJiJin_Fei>.Instance().UpdateThisUI();
        }

        // The function-button and charge red dots are recomputed even when none of the panels
        // above exist.
        if (FunctionButtonController.Instance() != null)
        {
            FunctionButtonController.Instance().UpdateShouChongRedDot();
        }
        if (ChargeController.Instance() != null)
        {
            ChargeController.Instance().UpdateZhaoCaiJinBaoRedDot();
            ChargeController.Instance().UpdateChengZhangJiJinRedDot();
        }

    }

}
