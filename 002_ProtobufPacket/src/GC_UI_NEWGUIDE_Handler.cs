/*
 * Starts the guide whose type the server sends, casting the raw number to GUIDE_TYPE and passing 1
 * as the second argument.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;

public class GC_UI_NEWGUIDE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UI_NEWGUIDE packet)
    {
        NewGuide.StartNewGuide((GUIDE_TYPE)packet.guidType, 1);
    }
}
