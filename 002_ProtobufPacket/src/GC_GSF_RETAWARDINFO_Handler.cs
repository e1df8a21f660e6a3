/// <summary>
/// Forwards the packet unchanged to GuildStuffFightData.OnRecv_ActiveResult, with no checks.
/// </summary>
public class GC_GSF_RETAWARDINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GSF_RETAWARDINFO packet)
    {
        GuildStuffFightData.OnRecv_ActiveResult(packet);
    }
}
