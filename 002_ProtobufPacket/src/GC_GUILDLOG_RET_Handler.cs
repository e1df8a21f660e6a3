/// <summary>
/// Receives the guild log packet and does nothing with it.
/// </summary>
public class GC_GUILDLOG_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDLOG_RET packet)
    {
    }
}
