public class GC_NEAR_TEAMLIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_NEAR_TEAMLIST packet)
    {
        // The team window's nearby tab asked for the list; it fills it while still open.
        if (null != TeamController.Instance())
        {
            TeamController.Instance().UpdateNearByTeam(packet);
        }
    }
}
