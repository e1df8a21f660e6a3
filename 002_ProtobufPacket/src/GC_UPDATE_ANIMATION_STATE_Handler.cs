/*
 * Sets a character's animation state from the server. For hit and struggle states, it also records
 * the source object and skill, each left at -1 when the packet omits it. If the main player is the
 * source and that skill's SkillEx row has a ClientHitIndex other than -1, the packet is dropped
 * entirely and the character keeps its current state and hit source.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;
using Games.Table;
using Games.GlobeDefine;

public class GC_UPDATE_ANIMATION_STATE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_UPDATE_ANIMATION_STATE packet)
    {
        if (packet != null)
        {
            Obj_Char charObj = ObjManager.FindObjCharInScene(packet.objId);
            if (charObj != null)
            {
                if (packet.AnimationState == (int)OBJ_ANIMSTATE.HIT || packet.AnimationState == (int)OBJ_ANIMSTATE.STRUGGLE)
                {
                    int sourObjId = -1;
                    int sourSkillId = -1;

                    if (packet.has_SourceObjId)
                        sourObjId = packet.SourceObjId;
                    if (packet.has_SourceSkillId)
                        sourSkillId = packet.SourceSkillId;

                    if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.ServerID == sourObjId)
                    {
                        // The row is looked up with 0 as the second argument. If no row is found,
                        // the state is applied normally.
                        Tab_SkillEx skillExInfo = TableManager.GetSkillExByID(sourSkillId, 0);
                        if (skillExInfo != null && skillExInfo.ClientHitIndex != -1)
                        {
                            return;
                        }
                    }

                    charObj.HitSourObjId = sourObjId;
                    charObj.HitSourceSkillId = sourSkillId;
                    charObj.CurObjAnimState = (OBJ_ANIMSTATE)packet.AnimationState;
                }
                else
                {
                    charObj.CurObjAnimState = (OBJ_ANIMSTATE)packet.AnimationState;
                }
            }
        }
    }
}
