/*
 * Creates a zombie-player character from a server packet. Null packets and negative server ids are
 * rejected first. Any object already under that id is replaced. An Obj_Init_Data is filled from
 * the shared base attributes plus profession, sex and visual ids, then handed to
 * ObjManager.NewCharacterObj as OBJ_ZOMBIE_PLAYER.
 */
using Network;
using UnityEngine;
using Games.GlobeDefine;

public class GC_CREATE_ZOMBIEPLAYER_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_CREATE_ZOMBIEPLAYER packet)
    {
        if (null == packet)
        {
            return;
        }
        // Negative server ids are ignored, and nothing is created or removed.
        if (packet.charBaseAttr.serverId < 0)
        {
            return;
        }
        if (ObjManager.IsObjExist(packet.charBaseAttr.serverId))
        {
            ObjManager.RemoveObj(packet.charBaseAttr.serverId);
        }
        Obj_Init_Data obj_init_data = new Obj_Init_Data();

        obj_init_data.BuildCommonBaseAttr(packet.charBaseAttr);
        obj_init_data.m_nProfession = packet.profession;
        obj_init_data.m_nSexType = packet.sex;
        obj_init_data.m_BodyVisualId = packet.bodyVisualId;
        obj_init_data.m_FaceVisualId = packet.faceVisualId;
        obj_init_data.m_HairVisualId = packet.HairVisualId;
        obj_init_data.m_WeaponVisualId = packet.weaponVisualId;
        obj_init_data.m_TalismanVisualId = packet.talismanVisualId;
        // Optional fields are copied only when the packet has them. Otherwise the init data keeps
        // its default value.
        if (packet.has_FollowTargetObjId)
        {
            obj_init_data.m_FollowTargetObjId = packet.FollowTargetObjId;
        }
        obj_init_data.m_WeaponRefineVisual = packet.WeaponRefineVisual;
        obj_init_data.m_WeaponPolishVisual = packet.WeaponPolishVisual;
        obj_init_data.m_BodyColorEffectVisual = packet.BodyColorvisual;
        if (packet.has_BWPvPEffigyIndex)
        {
            obj_init_data.m_BWPvPEffigyIndex = packet.BWPvPEffigyIndex;
        }
        ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_ZOMBIE_PLAYER, obj_init_data);
    }
}
