/// <summary>
/// Tells the send-guild-box window the send finished; no packet field is read.
/// </summary>
public class GC_GUILDBOX_SEND_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDBOX_SEND packet)
    {
        if (SendGuildBoxWindow.Instance() != null)
        {
            SendGuildBoxWindow.Instance().HandleGuildBoxSend();
        }
    }
}
