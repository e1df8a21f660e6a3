/*
 * Casts the packet's extraOptionType to YuanBaoShopExtraByType and acts only on the send-flower
 * case. The invalid type and any other value are ignored.
 */
using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;

public class GC_YUANBAOSHOP_BUY_EXTRA_RET_Handler
{
    public static void ReceivePacket(GC_YUANBAOSHOP_BUY_EXTRA_RET packet)
    {
        switch ((YuanBaoShopExtraByType)packet.extraOptionType)
        {
            case YuanBaoShopExtraByType.YUANBAOSHOP_EXTRA_INVALID:
                return;
            case YuanBaoShopExtraByType.YUANBAOSHOP_EXTRA_SENDFLOWER:
                {
                    // Skipped when no GiveFlowersLogic instance exists. Otherwise that instance
                    // gets the purchase return code and the option id.
                    if (GiveFlowersLogic.GetGiveFlowersLogicIns() != null)
                    {
                        GiveFlowersLogic.GetGiveFlowersLogicIns().OnBuyDaojuRet(packet.ret, packet.extraOptionId);
                    }
                }
				break;
            default:
                return;
        }
    }
}
