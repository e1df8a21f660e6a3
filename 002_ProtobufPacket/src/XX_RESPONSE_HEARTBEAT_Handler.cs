/*
 * On a heartbeat response, notifies DeviceStatusWindow through its static OnResponHeartbeat call.
 */
using UnityEngine;

using ProtobufPacket;

public class XX_RESPONSE_HEARTBEAT_Handler
{
	public static void ReceivePacket( XX_RESPONSE_HEARTBEAT packet )
	{
		DeviceStatusWindow.OnResponHeartbeat();
	}
}
