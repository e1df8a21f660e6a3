/*
 * On this packet, asks the open chat window to refresh its Family tab.
 */
using Network;

public class GC_FAMILY_JOIN_Handler 
{
    public static void ReceivePacket(ProtobufPacket.GC_FAMILY_JOIN packet)
    {
        if (null != ChatInfoController.Instance())
        {
            ChatInfoController.Instance().UpdateTabShow("Family");
        }
    }
}
