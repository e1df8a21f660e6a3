/// <summary>
/// Passes the mail delete packet on to MailData for handling.
/// </summary>
public class GC_MAIL_DELETE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_MAIL_DELETE packet)
    {
        MailData.HandlePacket(packet);
    }
}
