/// <summary>
/// Gives the sender name and opening cost from the packet to the open-guild-box window, if that
/// window exists.
/// </summary>
public class GC_GUILDBOX_OPENCHECK_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDBOX_OPENCHECK packet)
    {
        if (OpenGuildBoxWindow.Instance() != null)
        {
            OpenGuildBoxWindow.Instance().HandleOpenCheck(packet.SenderName, packet.OpenMoney);
        }
    }
}
