/*
 * Applies a team target update to the local team, then refreshes the target label of an open team
 * window.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_TEAM_TARGET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TEAM_TARGET packet)
    {
        if (GameManager.PlayerDataPool.IsHaveTeam() == false)
        {
            return;
        }
        // Packets for any team other than the current one are ignored.
        if (GameManager.PlayerDataPool.TeamInfo.TeamID != packet.teamID)
        {
            return;
        }

        GameManager.PlayerDataPool.TeamInfo.UpdateTeamInfo(packet);
        if (null != MyTeamController.Instance())
            MyTeamController.Instance().UpdateTargetLabel();
    }
}
