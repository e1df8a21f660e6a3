/// <summary>
/// Passes the server's random names reply to LoginData for handling.
/// </summary>
public class GC_RET_RANDOMNAMES_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_RANDOMNAMES packet)
    {
        LoginData.OnRandomNamesRet(packet);
    }
}
