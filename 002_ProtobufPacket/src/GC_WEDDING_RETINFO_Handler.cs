/*
 * Passes each GC_WEDDING_RETINFO packet straight to WeddingSceneData's static data update.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_WEDDING_RETINFO_Handler
{
	public static void ReceivePacket( GC_WEDDING_RETINFO packet )
	{
		WeddingSceneData.UpdateDataFromPacket(packet);
	}
}
