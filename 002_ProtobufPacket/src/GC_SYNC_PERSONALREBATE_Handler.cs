/*
 * Forwards the packet unchanged to the static PersonalRebate.HandlePacket.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_PERSONALREBATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_SYNC_PERSONALREBATE packet)
    {
        PersonalRebate.HandlePacket(packet);
    }
}
