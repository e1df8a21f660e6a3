/*
 * Sets the team-follow flag on a player character from the server.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_UPDATE_FOLLOWSTATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_FOLLOWSTATE packet)
    {
        int objId = packet.ObjID;
        int followState = packet.FollowState;
        Obj_Char charObj = ObjManager.FindObjCharInScene(objId);
        if (charObj == null)
            return;

        // Only main-player and player objects are handled. The as-cast still skips a character of
        // those types that is not an Obj_Player.
        if (charObj.ObjType == OBJ_TYPE.OBJ_MAIN_PLAYER || charObj.ObjType == OBJ_TYPE.OBJ_PLAYER)
        {
            Obj_Player playerObj = charObj as Obj_Player;
            if (playerObj != null)
            {
                // Only a value of 1 turns following on; 0 or any other value turns it off.
                playerObj.IsInTeamFollow = (followState == 1 ? true : false);
            }
        }
    }
}
