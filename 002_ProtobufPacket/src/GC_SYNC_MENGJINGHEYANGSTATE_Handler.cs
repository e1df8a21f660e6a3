/*
 * Stores the packet's limit level in the player data pool, overwriting the previous value.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_MENGJINGHEYANGSTATE_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_MENGJINGHEYANGSTATE packet)
	{
		GameManager.PlayerDataPool.MengJingHeYangLimitLevel = packet.limitLevel;
	}
}
