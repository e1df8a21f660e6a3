/*
 * Tells an open loudspeaker window that its submission succeeded. With no window open, the packet
 * is dropped.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_TIANQI_USE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TIANQI_USE packet)
    {
        if (LoudSpeakerWindow.Instance() != null)
            LoudSpeakerWindow.Instance().HandleSubmitOK();
    }
}
