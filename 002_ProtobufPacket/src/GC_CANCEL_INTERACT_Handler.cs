/*
 * Forwards the packet's memberIDList to InteractData.CancelInteract, where all handling happens.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.LogicObj;


public class GC_CANCEL_INTERACT_Handler
{    
    public static void ReceivePacket(GC_CANCEL_INTERACT packet)
    {
        InteractData.CancelInteract(packet.memberIDList);
    }

}
