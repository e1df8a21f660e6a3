/// <summary>
/// Sends the rebate step config packet to RebateData for handling.
/// </summary>
public class GC_REBATE_STEPCONFIG_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_REBATE_STEPCONFIG packet)
    {
        RebateData.HandlePacket(packet);
    }
}
