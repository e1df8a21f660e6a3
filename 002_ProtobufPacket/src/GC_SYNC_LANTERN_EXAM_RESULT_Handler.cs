/*
 * Hands the packet's result value to the festival UI's AnswerRet; the packet is dropped when no
 * FestivalController instance exists.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_LANTERN_EXAM_RESULT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_LANTERN_EXAM_RESULT packet)
    {
        if (UIControllerBase<FestivalController>.Instance() != null)
        {
            UIControllerBase<FestivalController>.Instance().AnswerRet(packet.result);
        }
    }
}
