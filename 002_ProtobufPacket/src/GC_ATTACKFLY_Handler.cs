/*
 * Starts a knock-back flight on an NPC in the scene. It looks up the character by object id and,
 * only if that character is an NPC, sets either the XP or the normal attack-fly animation state.
 * It then calls StartAttackFly with the packet's distance and flight time.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;

public class GC_ATTACKFLY_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ATTACKFLY packet)
    {
        if (packet == null)
            return;

        Obj_Char objChar = ObjManager.FindObjCharInScene(packet.objId);
        if (objChar != null && objChar.IsNpc())
        {
            Obj_NPC objNPC = objChar as Obj_NPC;
            if (objNPC != null)
            {
                if (packet.isXp)
                {
                    objNPC.CurObjAnimState = OBJ_ANIMSTATE.STATE_ATTACKFLY_XP;
                }
                else
                {
                    objNPC.CurObjAnimState = OBJ_ANIMSTATE.STATE_ATTACKFLY;
                }
                objNPC.StartAttackFly(packet.Dis, packet.FlyTime);
            }
        }
    }
}
