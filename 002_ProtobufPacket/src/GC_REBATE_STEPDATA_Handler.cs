/// <summary>
/// Sends the rebate step data packet to RebateData for handling.
/// </summary>
public class GC_REBATE_STEPDATA_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REBATE_STEPDATA packet)
    {
        RebateData.HandlePacket(packet);
    }
}
