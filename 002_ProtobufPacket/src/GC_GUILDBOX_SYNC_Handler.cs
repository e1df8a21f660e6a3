/// <summary>
/// Hands the whole sync packet to the open-guild-box window if present.
/// </summary>
public class GC_GUILDBOX_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDBOX_SYNC packet)
    {
        if (OpenGuildBoxWindow.Instance() != null)
        {
            OpenGuildBoxWindow.Instance().HandleSyncGuildBox(packet);
        }
    }
}
