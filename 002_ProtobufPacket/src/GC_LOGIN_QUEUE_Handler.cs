public class GC_LOGIN_QUEUE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_LOGIN_QUEUE packet)
    {
        // The queue is shown on the server window; a position that comes after it closed is dropped.
        if (null != LoginController.Instance())
        {
            LoginController.Instance().UpdateQueueStatus(packet.queuepos);
        }
    }
}
