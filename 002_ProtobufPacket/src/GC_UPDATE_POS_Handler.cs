/*
 * Places a character at a server position given in hundredths of a unit: for example, pos_x 1250
 * and pos_z -300 become 12.5 and -3.0. The point is raised to terrain height, snapped to the
 * terrain, and moved onto the fly nav mesh for flying characters. In a wedding scene the position
 * is forced through ObjManager; otherwise it is assigned to the character. For the main player,
 * the position is forced again, the camera controller is reinitialised and a missing nav agent is
 * created.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;
using Games.Scene;
using Games.GlobeDefine;

public class GC_UPDATE_POS_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_POS packet)
    {
        if (packet != null)
        {
            // Nothing is applied before the main player exists, even for other characters.
            if (ObjManager.MainPlayer == null)
            {
                return;
            }
            int objId = packet.objId;
            Obj_Char objChar = ObjManager.FindObjCharInScene(objId);
            if (objChar == null)
            {
                return;
            }
            if (packet.has_pos_x && packet.has_pos_z)
            {
                float curObjPosX = packet.pos_x / 100.0f;
                float curObjPosZ = packet.pos_z / 100.0f;
                Vector3 vNewPos = new Vector3(curObjPosX, 0.0f, curObjPosZ);
                vNewPos.y = ActiveSceneLogic.GetTerrainHeight(vNewPos);
                vNewPos = ActiveSceneLogic.GetTerrainPosition(vNewPos);
                if (objChar.IsFly)
                {
                    vNewPos = ActiveSceneLogic.GetNavMeshFlyPosition(vNewPos);
                    if (objChar.NavAgent)
                    {
                        // Flying characters also have their nav agent's baseOffset set to their
                        // fly height.
                        objChar.NavAgent.baseOffset = objChar.FlyHeight;
                    }
                }
                if (GameManager.CurActiveScene != null && GameManager.CurActiveScene.IsWeddingScene())
                {
                    ObjManager.ForceSetObjPos(objId, curObjPosX, curObjPosZ);
                    // A nav agent is created only if none exists, and it is sent to the new point.
                    // An existing agent's destination is left unchanged.
                    if (null == objChar.NavAgent)
                    {
                        objChar.InitNavAgent();
                        objChar.NavAgent.destination = vNewPos;
                    }
                }
                else
                {
                    objChar.Position = vNewPos;
                }
            }
            // This runs only when both coordinates were sent.
            if (objId == ObjManager.MainPlayer.ServerID && packet.has_pos_x && packet.has_pos_z)
            {
                // This forced position uses the scaled raw X and Z, not the terrain-adjusted
                // point.
                ObjManager.ForceSetObjPos(objId, packet.pos_x / 100.0f, packet.pos_z / 100.0f);
                ObjManager.MainPlayer.CameraController.InitCameraController();
                if (null == ObjManager.MainPlayer.NavAgent)
                {
                    ObjManager.MainPlayer.InitNavAgent();
                    ObjManager.MainPlayer.NavAgent.destination = ObjManager.MainPlayer.Position;
                }
            }
        }
    }
}
