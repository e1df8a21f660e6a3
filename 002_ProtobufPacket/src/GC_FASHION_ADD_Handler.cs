/*
 * Passes a fashion-add packet to the player's fashion data, skipping it when that data is null.
 */
using Network;

public class GC_FASHION_ADD_Handler 
{	
    public static void ReceivePacket(ProtobufPacket.GC_FASHION_ADD packet)
    {
        if (null != GameManager.PlayerDataPool.FashionInfo)
        {
            GameManager.PlayerDataPool.FashionInfo.HandlePacket(packet);
        }
    }		    		  
}
