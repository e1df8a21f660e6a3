/// <summary>
/// Sends the rebate rank data packet to RebateData for handling.
/// </summary>
public class GC_REBATE_RANKDATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REBATE_RANKDATA packet)
    {
        RebateData.HandlePacket(packet);
    }
}
