/*
 * Passes the packet unchanged to the static SceneData.UpdateReachedScenes.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_REACHEDSCENE_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_REACHEDSCENE packet)
	{
        SceneData.UpdateReachedScenes(packet);
	}
}
