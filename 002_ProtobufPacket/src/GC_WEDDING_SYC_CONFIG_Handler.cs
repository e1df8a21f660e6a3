/*
 * Passes each GC_WEDDING_SYC_CONFIG packet straight to WeddingSceneData's static config update.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_WEDDING_SYC_CONFIG_Handler
{
	public static void ReceivePacket( GC_WEDDING_SYC_CONFIG packet )
	{
		WeddingSceneData.UpdateConfigFromPacket(packet);
	}
}
