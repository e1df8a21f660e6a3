/*
 * Passes each activity sync packet to the player's activity data object, and drops it while that
 * object is null.
 */
using UnityEngine;

public class GC_ACTIVITYMULTI_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ACTIVITYMULTI_SYNC packet)
    {
        if (GameManager.PlayerDataPool.TotalActivityMulti != null)
        {
            GameManager.PlayerDataPool.TotalActivityMulti.HandlePacket(packet);
        }
    }
}
