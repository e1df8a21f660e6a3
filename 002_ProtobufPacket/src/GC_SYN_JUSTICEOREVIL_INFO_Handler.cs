/*
 * Passes the received packet unchanged to the player data pool's HandlePacket overload.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYN_JUSTICEOREVIL_INFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYN_JUSTICEOREVIL_INFO packet)
	{
		GameManager.PlayerDataPool.HandlePacket(packet);
	}
}
