/*
 * Forwards each GC_XCTJAWARD_DATA packet to the player data pool's HandlePacket overload.
 */
using UnityEngine;
using ProtobufPacket;

	public class GC_XCTJAWARD_DATA_Handler
	{
		public static void ReceivePacket(GC_XCTJAWARD_DATA packet)
		{
		    GameManager.PlayerDataPool.HandlePacket(packet);
		}				
	}
