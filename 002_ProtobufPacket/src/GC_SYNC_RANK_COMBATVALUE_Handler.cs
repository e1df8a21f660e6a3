/*
 * Copies the packet's rank combat value into VipRankCombatValue; a null packet leaves the stored
 * value unchanged.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_RANK_COMBATVALUE_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_RANK_COMBATVALUE packet)
	{
		if (packet != null)
		{
			GameManager.PlayerDataPool.VipRankCombatValue = packet.rank_combatvalue;
		}
	}
}
