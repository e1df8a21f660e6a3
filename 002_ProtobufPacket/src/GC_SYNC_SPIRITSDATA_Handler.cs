using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_SPIRITSDATA_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_SPIRITSDATA packet)
	{
		// Delegates to SpiritsData.
		SpiritsData.UpdateSpiritsData(packet);
	}
}
