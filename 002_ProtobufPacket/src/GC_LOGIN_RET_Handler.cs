/// <summary>
/// Passes the login result to LoginData, which acts on it.
/// </summary>
public class GC_LOGIN_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_LOGIN_RET packet)
    {
        LoginData.OnLoginRet(packet);
    }
}
