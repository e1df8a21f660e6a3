/// <summary>
/// Forwards the packet unchanged to GuildStuffFightData.OnRecv_SyncPoint, with no checks.
/// </summary>
public class GC_GSF_SYNCPOINT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GSF_SYNCPOINT packet)
    {
        GuildStuffFightData.OnRecv_SyncPoint(packet);
    }
}
