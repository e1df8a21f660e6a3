/*
 * Accepts the packet without acting on it.
 */
using Games.GlobeDefine;
using UnityEngine;

//队伍已经组好
public class GC_TARGET_ALREADYHASTEAM_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TARGET_ALREADYHASTEAM packet)
	{
	}
}
