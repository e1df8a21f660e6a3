/*
 * Removes a server object from the client scene. Before ObjManager.RemoveObj runs, it clears
 * references to the object. These are the scene's select circle if it marks this object, and the
 * main player's selected target if it has this server id. For characters it also clears the
 * bind-parent and bind-children links, plus team links for other players. Removal runs even when
 * the object is not found in the scene, as long as the id is not negative.
 */
using UnityEngine;
using Network;
using Games.LogicObj;
using Games.GlobeDefine;
using System.Collections.Generic;

public class GC_DELETE_OBJ_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_DELETE_OBJ packet)
    {
        int serverId = packet.serverId;
        if (serverId < 0)
        {
            return;
        }
        Games.LogicObj.Obj o = ObjManager.FindObjInScene(serverId);
        if(null != o)
        {
            // Compares the object's GameObject with the scene's selected one, so the selection
            // circle does not stay on the removed object.
            if (GameManager.CurActiveScene != null && o.gameObject == GameManager.CurActiveScene.m_SelectGameObject)
            {
                GameManager.CurActiveScene.DeactiveSelectCircle();
            }

            if (null != ObjManager.MainPlayer &&
                null != ObjManager.MainPlayer.SelectTarget && ObjManager.MainPlayer.SelectTarget.ServerID == serverId)
            {
                ObjManager.MainPlayer.OnSelectTarget(null, true);
            }
            Obj_Char player = o as Obj_Char;
            if (null != player)
            {
                // Setting the parent to -1 and passing an empty list leaves the character with no
                // bound children.
                player.BindParent = -1;
                List<int> objChildren = new List<int>();
                player.UpdateBindChildren(objChildren);
                if (o.ObjType == OBJ_TYPE.OBJ_PLAYER)
                {
                    Obj_Player objPlayer = o as Obj_Player;
                    if (null != objPlayer)
                    {
                        objPlayer.TeamBindParent = -1;
                        List<int> teamChildren = new List<int>();
                        objPlayer.UpdateTeamBindChildren(teamChildren);
                    }
                }
                // Characters with base id 1500 also stop sound effect 591.
                if (player.RoleBaseID == 1500)
                {
                    if (null != GameManager.SoundManager)
                    {
                        GameManager.SoundManager.StopSoundEffect(591);
                    }
                }
            }
        }
        // Runs whether or not the object was found in the scene.
        ObjManager.RemoveObj(serverId);
    }	
}
