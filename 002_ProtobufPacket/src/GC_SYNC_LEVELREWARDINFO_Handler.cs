/*
 * Delegates the whole packet to the pool's LevelReward object through UpdateData.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_LEVELREWARDINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_LEVELREWARDINFO packet)
	{
		GameManager.PlayerDataPool.LevelReward.UpdateData(packet);
	}
}
