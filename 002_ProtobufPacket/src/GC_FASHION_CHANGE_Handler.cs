/*
 * Passes a fashion-change packet to the player's fashion data, skipping it when that data is null.
 */
using Network;

public class GC_FASHION_CHANGE_Handler 
{     
    public static void ReceivePacket(ProtobufPacket.GC_FASHION_CHANGE packet)
    {
        if (null != GameManager.PlayerDataPool.FashionInfo)
        {
            GameManager.PlayerDataPool.FashionInfo.HandlePacket(packet);
        }
    }		    	 
}
