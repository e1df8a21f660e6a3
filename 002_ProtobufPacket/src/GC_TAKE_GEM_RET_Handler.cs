/*
 * Accepts the packet without acting on it.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_TAKE_GEM_RET_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TAKE_GEM_RET packet)
	{
	}
}
