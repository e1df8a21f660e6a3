/*
 * Accepts the pay activity reply and takes no action on it.
 */
using Games.LogicObj;
using UnityEngine;
using ProtobufPacket;

public class GC_ASK_PAYACT_RET_Handler
{
    public static void ReceivePacket(GC_ASK_PAYACT_RET packet)
    {
    }
}
