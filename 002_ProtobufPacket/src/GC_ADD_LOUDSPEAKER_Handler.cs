/*
 * Confirms a loudspeaker submission to the loudspeaker window when that window exists; the
 * packet's fields are not read.
 */
using Games.LogicObj;
using UnityEngine;

public class GC_ADD_LOUDSPEAKER_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ADD_LOUDSPEAKER packet)
    {
        if (LoudSpeakerWindow.Instance() != null)
        {
            LoudSpeakerWindow.Instance().HandleSubmitOK();
        }
    }
}
