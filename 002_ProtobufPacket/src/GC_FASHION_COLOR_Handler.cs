/*
 * Passes a fashion color packet straight to the player's FashionInfo.HandlePacket.
 */
using Network;

public class GC_FASHION_COLOR_Handler 
{	
    public static void ReceivePacket(ProtobufPacket.GC_FASHION_COLOR packet)
    {
        GameManager.PlayerDataPool.FashionInfo.HandlePacket(packet);
    }		    		  
}
