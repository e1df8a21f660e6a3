/*
 * Accepts the cancel-mount packet without reading it or changing any client state.
 */
using UnityEngine;
using ProtobufPacket;
using Games.Item;
using Games.Table;
using Games.Mission;
using Games.GlobeDefine;
using Games.LogicObj;

public class GC_CANCEL_MMOUNT_Handler
{    
    public static void ReceivePacket(GC_CANCEL_MMOUNT packet)
    {

    }
}
