public class GC_RET_SELFROLEVIEWINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_RET_SELFROLEVIEWINFO packet)
    {
        // The role info page asked for this when it was shown; it fills it while still open.
        if (null != RoleInfoLogic.Instance())
        {
            RoleInfoLogic.Instance().UpdateRoleInfo(packet);
        }
    }
}
