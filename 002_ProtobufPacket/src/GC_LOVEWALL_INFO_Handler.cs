/// <summary>
/// Passes the love wall info packet to LoveWallData for handling.
/// </summary>
public class GC_LOVEWALL_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_LOVEWALL_INFO packet)
    {
        LoveWallData.HandlePacket(packet);
    }
}
