/*
 * Forwards friend point values to the main player. If the main player does not exist yet, the
 * packet is dropped.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_UPDATEFRIEND_POINTVALUE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATEFRIEND_POINTVALUE packet)
    {
        if (ObjManager.MainPlayer != null)
        {
            ObjManager.MainPlayer.UpdateFriendPointValue(packet);
        }
    }
}
