/*
 * Hands each GC_WAITPAY_REFUSE packet to the player's BillRecord, dropping it while BillRecord is
 * null.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_WAITPAY_REFUSE_Handler
{
	public static void ReceivePacket( GC_WAITPAY_REFUSE packet )
	{
		if(GameManager.PlayerDataPool.BillRecord == null)
			return ;
	   
		GameManager.PlayerDataPool.BillRecord.HandlePacket( packet );
	}
}
