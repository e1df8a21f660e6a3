/// <summary>
/// Accepts the flower-sending packet and takes no action on it.
/// </summary>
public class GC_FRIENDSENDFLOWER_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_FRIENDSENDFLOWER packet)
    {
    }
}
