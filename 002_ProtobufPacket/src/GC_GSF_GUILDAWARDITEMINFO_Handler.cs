/// <summary>
/// Forwards the packet unchanged to GuildStuffFightData.OnRecv_LimitGood, with no checks.
/// </summary>
public class GC_GSF_GUILDAWARDITEMINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GSF_GUILDAWARDITEMINFO packet)
    {
        GuildStuffFightData.OnRecv_LimitGood(packet);
    }
}
