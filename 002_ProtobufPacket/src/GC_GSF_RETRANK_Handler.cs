/// <summary>
/// Forwards the packet unchanged to GuildStuffFightData.OnRecv_RankInfo, with no checks.
/// </summary>
public class GC_GSF_RETRANK_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GSF_RETRANK packet)
    {
        GuildStuffFightData.OnRecv_RankInfo(packet);
    }
}
