/*
 * Feeds the packet to the main player's UpdateSyncAttr and then to the pool's UpdateSyncMoney; it
 * is dropped unless the packet, pool and main player all exist.
 */
using Games.GlobeDefine;
using UnityEngine;
using Games.LogicObj;

public class GC_SYN_ATTR_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYN_ATTR packet)
	{
		if(packet!=null)
		{
			if(GameManager.PlayerDataPool!=null && ObjManager.MainPlayer!=null)
			{
				ObjManager.MainPlayer.UpdateSyncAttr(packet);
				GameManager.PlayerDataPool.UpdateSyncMoney(packet);
			}
		}

	}
}
