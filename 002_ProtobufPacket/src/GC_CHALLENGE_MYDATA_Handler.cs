/*
 * Passes the player's own challenge data packet to PVEData.UpdateMyData.
 */
using Games.Table;
using UnityEngine;

public class GC_CHALLENGE_MYDATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CHALLENGE_MYDATA packet)
    {
        PVEData.UpdateMyData(packet);
    }
}
