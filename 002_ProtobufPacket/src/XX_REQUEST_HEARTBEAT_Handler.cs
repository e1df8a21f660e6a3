/*
 * Answers a server heartbeat by storing the server's ANSI time and sending a response packet. It
 * then resets the main player's connection state, if a main player exists.
 */
using UnityEngine;

using ProtobufPacket;

public class XX_REQUEST_HEARTBEAT_Handler
{
	public static void ReceivePacket( XX_REQUEST_HEARTBEAT packet )
	{
		GameManager.ServerAnsiTime = packet.ansi_time;
		XX_RESPONSE_HEARTBEAT_PAK ack = new XX_RESPONSE_HEARTBEAT_PAK();
		ack.SendPacket();
		if( null != ObjManager.MainPlayer )
		{
			ObjManager.MainPlayer.ResetConnectState();
		}
	}
}
