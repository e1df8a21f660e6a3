/*
 * Passes the received packet unchanged to the player data pool's HandlePacket overload.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_KXJFAWARDTABLE_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_KXJFAWARDTABLE packet)
	{
		GameManager.PlayerDataPool.HandlePacket(packet);
	}
}
