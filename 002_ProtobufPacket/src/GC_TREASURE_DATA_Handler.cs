/*
 * Passes the treasure packet to the static TreasureData.UpdateTreasureInfo, which does all the
 * work.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_TREASURE_DATA_Handler 
{
    public static void ReceivePacket(ProtobufPacket.GC_TREASURE_DATA packet)
    {
        TreasureData.UpdateTreasureInfo(packet);
    }
}
