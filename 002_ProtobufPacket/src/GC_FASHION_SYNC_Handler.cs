/// <summary>
/// Passes a fashion sync packet to the player's fashion data, skipped while that data is null.
/// </summary>
public class GC_FASHION_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FASHION_SYNC packet)
    {
        if (GameManager.PlayerDataPool.FashionInfo != null)
        {
            GameManager.PlayerDataPool.FashionInfo.HandlePacket(packet);
        }
    }
}
