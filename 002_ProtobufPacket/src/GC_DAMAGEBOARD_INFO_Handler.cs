/*
 * Shows a damage or attribute number above a character, found by object id in the current scene.
 */
using UnityEngine;
using Network;
using Games.GlobeDefine;
using Games.LogicObj;

public class GC_DAMAGEBOARD_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_DAMAGEBOARD_INFO packet)
    {
        if(null != packet)
        {
            Obj_Char player = ObjManager.FindObjCharInScene(packet.objId);
            if (null != player)
            {
                // Types 101 through 250 become attribute-change tips, but only for the main
                // player, and are dropped for other characters. Every other type is cast to
                // DAMAGEBOARD_TYPE and drawn as a damage board.
                if (packet.type >= 101 && packet.type <= 250)
                {
                    if (player.ObjType == OBJ_TYPE.OBJ_MAIN_PLAYER)
                    {
                        player.PushTipsAttrChange(packet.type, packet.value);
                    }
                }
                else
                {
                    player.ShowDamageBoard((DAMAGEBOARD_TYPE)packet.type, packet.value);
                }
            }
        }
    }
}
