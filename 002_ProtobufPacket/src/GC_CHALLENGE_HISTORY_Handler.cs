/*
 * Passes the whole challenge history packet to PVEData.UpdateChallengeHistory.
 */
using Games.Table;
using UnityEngine;

public class GC_CHALLENGE_HISTORY_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CHALLENGE_HISTORY packet)
    {
        PVEData.UpdateChallengeHistory(packet);
    }
}
