/*
 * Hands the gem info update to GemData in the player data pool, if the pool exists.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_UPDATE_GEM_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_GEM_INFO packet)
    {
        if (GameManager.PlayerDataPool != null)
            GameManager.PlayerDataPool.GemData.HandleUpdatePacket(packet);
    }
}
