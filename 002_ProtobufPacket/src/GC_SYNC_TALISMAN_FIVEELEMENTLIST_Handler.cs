/*
 * Passes the packet to the pool's TalismanFVElement handler and drops it when that object is null.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_TALISMAN_FIVEELEMENTLIST_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_TALISMAN_FIVEELEMENTLIST packet)
	{
		if (GameManager.PlayerDataPool.TalismanFVElement != null)
		{
			GameManager.PlayerDataPool.TalismanFVElement.HandleFVElementListPacket(packet);
		}
	}
}
