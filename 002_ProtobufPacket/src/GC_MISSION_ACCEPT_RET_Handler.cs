/*
 * Passes the server's mission accept result to MissionManager for handling.
 */
using Games.Mission;

public class GC_MISSION_ACCEPT_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MISSION_ACCEPT_RET packet)
    {
        MissionManager.OnMisAccepted(packet);
    }
}
