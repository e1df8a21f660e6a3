/*
 * Passes the title update to TitleInfo.UpdateTitleInfo in the player data pool.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_UPDATE_TITLE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_TITLE packet)
    {
        GameManager.PlayerDataPool.TitleInfo.UpdateTitleInfo(packet);
    }
}
