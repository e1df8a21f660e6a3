/*
 * Passes the synced mission list packet to MissionManager to handle.
 */
using Games.Mission;

public class GC_MISSION_SYNC_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MISSION_SYNC_LIST packet)
    {
        MissionManager.SyncMisList(packet);
    }
}
