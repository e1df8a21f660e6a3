/*
 * Plays a server-requested cutscene in the active scene, attaching a completion callback for three
 * specific cutscene ids. Two of the callbacks start a CG by name. The third chains into cutscene
 * 137 when the first one finishes. Nothing plays when no scene is active.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_CUTSCENE_PLAY_Handler
{
    public static void ReceivePacket(GC_CUTSCENE_PLAY packet)
    {
        if (GameManager.CurActiveScene != null)
        {
            // Stays null for all other ids, so PlayCutscene receives no completion callback.
            CutsceneManager.OnPlayOver playOver = null;
            switch (packet.cutSceneID)
            {
                case 85:
                {
                    playOver = new CutsceneManager.OnPlayOver(SDFBPlayCG);
                    break;
                }
                case 109:
                {
                    playOver = new CutsceneManager.OnPlayOver(SDFBMountTV);
                    break;
                }
                case 163:
                {
                    playOver = new CutsceneManager.OnPlayOver(PlayGSZXCG);
                    break;
                }
                default:
                {
                    break;
                }
            }
            GameManager.CurActiveScene.CutsceneManager.PlayCutscene(packet.cutSceneID, playOver);
        }
    }

    public static void SDFBPlayCG(object param)
    {
        CGPlayLogic.PlayCG("CG_SDFB");
    }

    /// <summary>
    /// Checks the active scene again at callback time before starting the follow-up cutscene.
    /// </summary>
    public static void SDFBMountTV(object param)
    {
        if (GameManager.CurActiveScene != null)
            GameManager.CurActiveScene.CutsceneManager.PlayCutscene(137);
    }

    private static void PlayGSZXCG(object param)
    {
        CGPlayLogic.PlayCG("CG_YZCS");
    }
}
