/*
 * Passes the packet unchanged to the player data pool, which does all the handling.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_TGCFAWARD_DATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TGCFAWARD_DATA packet)
    {
        GameManager.PlayerDataPool.HandlePacket(packet);
    }
}
