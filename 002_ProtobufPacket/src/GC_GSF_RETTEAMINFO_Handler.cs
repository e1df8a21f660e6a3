/// <summary>
/// Forwards the packet unchanged to GuildStuffFightData.OnRecv_TeamInfo, with no checks.
/// </summary>
public class GC_GSF_RETTEAMINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GSF_RETTEAMINFO packet)
    {
        GuildStuffFightData.OnRecv_TeamInfo(packet);
    }
}
