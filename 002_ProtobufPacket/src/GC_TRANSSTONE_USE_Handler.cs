/*
 * Forwards the use packet to the player's PlayerTransStone data, whose HandlePacket does the whole
 * update.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_TRANSSTONE_USE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TRANSSTONE_USE packet)
    {
        GameManager.PlayerDataPool.PlayerTransStone.HandlePacket(packet);
    }
}
