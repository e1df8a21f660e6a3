/*
 * Forwards the unuse packet to the player's PlayerTransStone data, whose HandlePacket does the
 * whole update.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_TRANSSTONE_UNUSE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TRANSSTONE_UNUSE packet)
    {
        GameManager.PlayerDataPool.PlayerTransStone.HandlePacket(packet);
    }
}
