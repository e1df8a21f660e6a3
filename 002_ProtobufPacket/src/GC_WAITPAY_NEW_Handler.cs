/*
 * Hands each GC_WAITPAY_NEW packet to the player's BillRecord, dropping it while BillRecord is
 * null.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_WAITPAY_NEW_Handler
{
	public static void ReceivePacket( GC_WAITPAY_NEW packet )
	{
		if(GameManager.PlayerDataPool.BillRecord == null)
			return ;
	   
		GameManager.PlayerDataPool.BillRecord.HandlePacket( packet );
	}
}
