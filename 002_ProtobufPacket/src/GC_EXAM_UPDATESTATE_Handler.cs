/*
 * Passes the exam state packet unchanged to ExamData.UpdateState.
 */
using Network;

public class GC_EXAM_UPDATESTATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_EXAM_UPDATESTATE packet)
    {
        ExamData.UpdateState(packet);
    }
}
