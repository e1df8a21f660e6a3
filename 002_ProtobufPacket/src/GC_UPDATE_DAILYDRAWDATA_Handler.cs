/*
 * Hands the daily draw update to m_DailyDrawData in the player data pool, if the pool exists.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_UPDATE_DAILYDRAWDATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_DAILYDRAWDATA packet)
    {
        if (GameManager.PlayerDataPool != null)
            GameManager.PlayerDataPool.m_DailyDrawData.HandleUpdatePacket(packet);
    }
}
