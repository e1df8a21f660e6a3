/*
 * Moves a character to a server-given point that is snapped onto the terrain. The character either
 * turns toward the target or is flagged to move without turning. The main player's auto-move is
 * reset first, and an animation plays when the packet names one.
 */
using UnityEngine;
using ProtobufPacket;
using Games;
using Games.Scene;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_TELEMOVE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TELEMOVE packet)
    {
        Obj_Char objChar = ObjManager.FindObjCharInScene(packet.objId);
        if (null == objChar)
        {
            return;
        }
        // Y starts at 0 and is replaced by GetTerrainPosition.
        Vector3 targetPos = new Vector3(packet.targetPosX, 0.0f, packet.targetPosZ);
        targetPos = ActiveSceneLogic.GetTerrainPosition(targetPos);

        //转向目标位置  碰撞传送使用
        if (packet.needChangeFaceto == 1)
        {
            objChar.FaceTo(targetPos);
        }
        else
        {
            // Any value other than 1 keeps the current facing through IsMoveToNoFaceTo.
            objChar.IsMoveToNoFaceTo = true;
        }

        // The main player's auto-move path is cancelled first so it cannot pull the player back.
        if (objChar.IsMainPlayer())
        {
            AutoMove autoMove = objChar.GetComponent<AutoMove>();
            if (autoMove != null)
                autoMove.ResetAutoMove();
        }
        objChar.MoveTo(targetPos);

        //播放移动动作
        if (packet.has_animaId && objChar.AnimLogic != null)
        {
            objChar.AnimLogic.Stop();
            objChar.AnimLogic.Play(packet.animaId);
        }
    }
}
