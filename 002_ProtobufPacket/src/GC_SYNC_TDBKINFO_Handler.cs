/*
 * Copies tier, sweep, sweep cooldown, sweep cost and seal unlock count from the packet into the
 * player data pool, overwriting the earlier values.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_TDBKINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_TDBKINFO packet)
	{
		GameManager.PlayerDataPool.Tier = packet.Tier;
		GameManager.PlayerDataPool.Sweep = packet.Sweep;
		GameManager.PlayerDataPool.SweepCD = packet.SweepCD;
		GameManager.PlayerDataPool.SweepNeedCost = packet.SweepNeedCost;
		GameManager.PlayerDataPool.SealUnLockCount = packet.SEALUNLOCKCOUNT;
	}
}
