/*
 * Accepts the anchor leave-room packet and takes no action on it.
 */
using ProtobufPacket;

public class GC_ANCHOR_LEAVEROOM_Handler
{
    public static void ReceivePacket(GC_ANCHOR_LEAVEROOM packet)
    {
    }
}
