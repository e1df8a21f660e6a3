/// <summary>
/// Forwards the packet unchanged to GuildStuffFightData.OnRecv_GuildInfo, with no checks.
/// </summary>
public class GC_GSF_RETINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GSF_RETINFO packet)
    {
        GuildStuffFightData.OnRecv_GuildInfo(packet);
    }
}
