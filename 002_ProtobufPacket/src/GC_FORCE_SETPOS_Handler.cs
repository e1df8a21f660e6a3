/*
 * Moves a character to a server-set x/z position. Characters of the five listed object types have
 * their nav agent destroyed, are placed at the terrain position for that point, finish any
 * landing, and get a new nav agent. In the scenes listed in the switch, the character then faces
 * the scene's LookAtPoint object and the main player's camera is reset.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using ProtobufPacket;
using System;
using UnityEngine;

public class GC_FORCE_SETPOS_Handler
{
    public static void ReceivePacket(GC_FORCE_SETPOS packet)
    {
        Games.LogicObj.Obj obj = ObjManager.FindObjInScene(packet.ServerID);
        if (obj != null)
        {
            if (((obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_MAIN_PLAYER) || (obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_PLAYER)) || (((obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_ZOMBIE_PLAYER) || (obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_FELLOW)) || (obj.ObjType == Games.GlobeDefine.OBJ_TYPE.OBJ_NPC)))
            {
                Games.LogicObj.Obj_Char character = obj as Games.LogicObj.Obj_Char;
                Vector3 position = new Vector3(packet.PosX, 0f, packet.PosZ);
                if (character.NavAgent != null)
                {
                    // Destroyed immediately rather than at frame end, so the NavAgent null check
                    // below already sees it gone and InitNavAgent recreates it after the move.
                    UnityEngine.Object.DestroyImmediate(character.NavAgent);
                }
                // The packet gives no height; y starts at 0 and the terrain position for (PosX,
                // PosZ) replaces it.
                character.Position = ActiveSceneLogic.GetTerrainPosition(position);
                if (character.IsLanding())
                {
                    character.FinishStopFly(character.Position);
                }
                if (character.NavAgent == null)
                {
                    character.InitNavAgent();
                }
                switch (GameManager.RunningScene)
                {
                    // Only these scenes look for a LookAtPoint object; in all others the character
                    // keeps its facing.
                    case 0x17:
                    case 94:
                    case 27:
                    case 703:
                    {
                        UnityEngine.GameObject lookAtPoint = UnityEngine.GameObject.Find("LookAtPoint");
                        if (null != lookAtPoint)
                        {
                            character.FaceTo(lookAtPoint.transform.position);
                            if ((character == ObjManager.MainPlayer) && ((ObjManager.MainPlayer != null) && (ObjManager.MainPlayer.CameraController != null)))
                            {
                                ObjManager.MainPlayer.CameraController.StartCameraReset(true);
                            }
                        }
                        break;
                    }
                }
            }
        }
    }
}
