/// <summary>
/// Passes the open result to the open-guild-box window when that window exists.
/// </summary>
public class GC_GUILDBOX_OPEN_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDBOX_OPEN packet)
    {
        if (OpenGuildBoxWindow.Instance() != null)
        {
            OpenGuildBoxWindow.Instance().HandleGuildBoxOpen(packet.OpenRet);
        }
    }
}
