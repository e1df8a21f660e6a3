/// <summary>
/// Forwards a fashion-show packet to the player's fashion data, doing nothing while that data is
/// null.
/// </summary>
public class GC_FASHION_SHOW_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FASHION_SHOW packet)
    {
        if (GameManager.PlayerDataPool.FashionInfo != null)
        {
            GameManager.PlayerDataPool.FashionInfo.HandlePacket(packet);
        }
    }
}
