/*
 * Applies the packet's time scale for its duration through the active scene, if one exists.
 */
using UnityEngine;

public class GC_PLAY_TIMESCALE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PLAY_TIMESCALE packet)
    {
        if (GameManager.CurActiveScene != null)
        {
            GameManager.CurActiveScene.PlayTimeScale(packet.Scale, packet.Duration);
        }
    }
}
