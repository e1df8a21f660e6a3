/// <summary>
/// Passes the mail update packet on to MailData for handling.
/// </summary>
public class GC_MAIL_UPDATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MAIL_UPDATE packet)
    {
        MailData.HandlePacket(packet);
    }
}
