/*
 * Passes the circle data packet straight to MissionManager.UpdateCircleData, which does all the
 * work.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Mission;

public class GC_UPDATE_CIRCLEDATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_CIRCLEDATA packet)
    {
        MissionManager.UpdateCircleData(packet);
    }
}
