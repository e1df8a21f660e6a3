/*
 * Creates a drop-item object from server data, replacing any object already under that object id.
 * The ground position, item id, count, owner guid and NPC position are copied into an
 * Obj_DropItemData for ObjManager.NewCreateDropObj.
 */
using UnityEngine;
using Network;
using Games.GlobeDefine;

public class GC_DROPITEM_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_DROPITEM_INFO packet)
    {
        // Negative object ids are ignored.
        if (packet.objId < 0)
        {
            return;
        }
        if (ObjManager.IsObjExist(packet.objId))
        {
            ObjManager.RemoveObj(packet.objId);
        }

        Obj_DropItemData obj_init_data = new Obj_DropItemData();

        obj_init_data.m_nObjID = packet.objId;
        obj_init_data.m_fX = packet.pos_x;
        obj_init_data.m_fZ = packet.pos_z;
        obj_init_data.m_nType = packet.type;
        obj_init_data.m_nItemId = packet.dropItemId;
        obj_init_data.m_nItemCount = packet.count;
        obj_init_data.m_OwnerGuid = packet.ownerGuid;
		obj_init_data.m_NpcPosX = packet.npc_posx;
		obj_init_data.m_NpcPosZ = packet.npc_posz;
        ObjManager.NewCreateDropObj(OBJ_TYPE.OBJ_DROP_ITEM, obj_init_data);
    }
}
