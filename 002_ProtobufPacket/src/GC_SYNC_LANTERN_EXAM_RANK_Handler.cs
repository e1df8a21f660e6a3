/*
 * Pushes the character name from the packet to the festival UI's UpExamRank; the packet is dropped
 * when no FestivalController instance exists.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_LANTERN_EXAM_RANK_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_LANTERN_EXAM_RANK packet)
    {
        if (UIControllerBase<FestivalController>.Instance() != null)
        {
            UIControllerBase<FestivalController>.Instance().UpExamRank(packet.charname);
        }
    }
}
