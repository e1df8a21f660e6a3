/*
 * Shows the moving-target circle at the server-sent X/Z position, using the main player's current
 * height as Y. Both an active scene and a main player are required.
 */
using Network;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class GC_DEBUGSYNCPOS_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_DEBUGSYNCPOS packet)
    {
        if (null != GameManager.CurActiveScene &&
            null != ObjManager.MainPlayer)
        {
            GameManager.CurActiveScene.ActiveMovingCircle(new Vector3(packet.targetPosX, ObjManager.MainPlayer.Position.y, packet.targetPosZ));
        }
    }
}
