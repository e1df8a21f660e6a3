/*
 * Passes a fashion deletion packet straight to the player's FashionInfo.HandlePacket.
 */
using UnityEngine;
using Network;

public class GC_FASHION_DEL_Handler 
{    
    public static void ReceivePacket(ProtobufPacket.GC_FASHION_DEL packet)
    {
        GameManager.PlayerDataPool.FashionInfo.HandlePacket(packet);
    }		    		  
}
