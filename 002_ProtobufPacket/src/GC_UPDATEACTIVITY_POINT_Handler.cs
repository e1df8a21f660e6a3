/*
 * Copies the server's activeness value into three places in the player data pool and stores the
 * bonus flag.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_UPDATEACTIVITY_POINT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATEACTIVITY_POINT packet)
    {
        GameManager.PlayerDataPool.MonthCardInfo.CurActivityPoint = packet.activenessValue;
        GameManager.PlayerDataPool.DailySignInfo.CurActivityPoint = packet.activenessValue;
        GameManager.PlayerDataPool.ActivenessValue = packet.activenessValue;
        GameManager.PlayerDataPool.ActivenessBoundFlag = packet.activenessBounsFlag;
        // The list is cleared and refilled so it matches the packet exactly. An empty addTimes
        // leaves it empty.
        GameManager.PlayerDataPool.ActivenessAddTimesList.Clear();
        for (int i = 0; i < packet.addTimes.Count; i++)
        {
            GameManager.PlayerDataPool.ActivenessAddTimesList.Add(packet.addTimes[i]);
        }
    }
}
