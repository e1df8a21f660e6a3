/// <summary>
/// Passes the server's role selection result to LoginData for handling.
/// </summary>
public class GC_SELECT_ROLE_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SELECT_ROLE_RET packet)
    {
        LoginData.OnSelectRoleRet(packet);
    }
}
