/*
 * Forwards the add packet to the player's PlayerTransStone data, whose HandlePacket does the whole
 * update.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_TRANSSTONE_ADD_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TRANSSTONE_ADD packet)
    {
        GameManager.PlayerDataPool.PlayerTransStone.HandlePacket(packet);
    }
}
