/*
 * Deletes a dynamic-area cutscene trigger by id. It returns early when there is no active scene or
 * that scene has no CutsceneManager.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_DELETE_CUTSCENE_TRIGGER_Handler
{
    public static void ReceivePacket(GC_DELETE_CUTSCENE_TRIGGER packet)
    {
        if (GameManager.CurActiveScene == null)
        {
            return;
        }
        if (GameManager.CurActiveScene.CutsceneManager == null)
        {
            return;
        }
        GameManager.CurActiveScene.CutsceneManager.DeleteTrigger(packet.DynamicAreaId);
    }
}
