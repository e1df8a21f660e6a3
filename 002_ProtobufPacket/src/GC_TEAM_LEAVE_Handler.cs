/*
 * Tells the main player to leave its team, if a main player exists.
 */
using Games.GlobeDefine;
using UnityEngine;

//主角离队
public class GC_TEAM_LEAVE_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TEAM_LEAVE packet)
	{
		if (ObjManager.MainPlayer != null)
		{
			ObjManager.MainPlayer.LeaveTeam();
		}
	}
}
