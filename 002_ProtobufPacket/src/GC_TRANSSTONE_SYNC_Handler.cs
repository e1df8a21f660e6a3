/*
 * Forwards the sync packet to the player's PlayerTransStone data, whose HandlePacket does the
 * whole update.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_TRANSSTONE_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TRANSSTONE_SYNC packet)
    {
        GameManager.PlayerDataPool.PlayerTransStone.HandlePacket(packet);
    }
}
