/*
 * Passes the packet to the pool's TitleInfo.SyncTitleInfo.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_TITLEINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_TITLEINFO packet)
	{
		GameManager.PlayerDataPool.TitleInfo.SyncTitleInfo(packet);
	}
}
