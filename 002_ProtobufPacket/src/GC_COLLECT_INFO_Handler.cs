/*
 * Creates a collectable object from server data and ignores negative ids. Position arrives as X
 * and Z only.
 */
using Games.LogicObj;

// 采集物信息

public class GC_COLLECT_INFO_Handler
{    
    public static void ReceivePacket(ProtobufPacket.GC_COLLECT_INFO packet)
    {
        if (packet.objId < 0)
        {
            return;
        }
        // Removing first lets the new data fully replace any object that already uses this objId.
        if (ObjManager.IsObjExist(packet.objId))
        {
            ObjManager.RemoveObj(packet.objId);
        }

        Obj_CollectData data = new Obj_CollectData();
        data.m_nObjId = packet.objId;
        data.m_uOwnerGuid = packet.ownerGuid;
        data.m_nCollectId = packet.collectid;
        data.m_fX = packet.pos_x;
        data.m_fZ = packet.pos_z;
        data.m_Type = packet.cotype;

        ObjManager.CreateCollect(data);
    }
}
