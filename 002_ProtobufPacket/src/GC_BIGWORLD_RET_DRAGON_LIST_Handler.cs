/*
 * Hands the dragon list reply to BWDragonController unchanged.
 */
using UnityEngine;

public class GC_BIGWORLD_RET_DRAGON_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_BIGWORLD_RET_DRAGON_LIST packet)
    {
        BWDragonController.ReciveRetListPacket(packet);
    }
}
