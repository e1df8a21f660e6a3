/*
 * Queues a rolling banner notice only when the banner exists and the packet sets both the text and
 * the priority.
 */
using UnityEngine;

public class GC_ACTIVITYNOTICE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ACTIVITYNOTICE packet)
    {
        if (RollNotice.Instance() && packet.has_strNotice && packet.has_priority)
            RollNotice.Instance().AddRollNotice(packet.strNotice, packet.priority);
    }
}
