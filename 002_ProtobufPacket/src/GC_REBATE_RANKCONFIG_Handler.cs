/// <summary>
/// Sends the rebate rank config packet to RebateData for handling.
/// </summary>
public class GC_REBATE_RANKCONFIG_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REBATE_RANKCONFIG packet)
    {
        RebateData.HandlePacket(packet);
    }
}
