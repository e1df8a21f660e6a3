/// <summary>
/// Forwards the target guild's guid and name to GuildDigUpTheHatchetOp.ReceiveRequest unchecked.
/// </summary>
public class GC_GUILD_ASK_DIG_UP_THE_HATCHET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILD_ASK_DIG_UP_THE_HATCHET packet)
    {
        GuildDigUpTheHatchetOp.ReceiveRequest(packet.targetGuildGuid, packet.targetGuildName);
    }
}
