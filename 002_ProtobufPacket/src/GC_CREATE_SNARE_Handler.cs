/*
 * Spawns a snare object from server data. Position, direction, owner, snare id and state are
 * copied into an init record that is passed to ObjManager.CreateSnareObj.
 */
using UnityEngine;
using Network;

public class GC_CREATE_SNARE_Handler 
{
	public static void ReceivePacket( ProtobufPacket.GC_CREATE_SNARE packet )
	{
        if (packet != null)
        {
            // Any object already under this server id is removed so the new snare takes its place.
            if (ObjManager.IsObjExist(packet.serverId))
                ObjManager.RemoveObj(packet.serverId);

            ObjSnare_Init_Data snare_init_data = new ObjSnare_Init_Data();
            snare_init_data.m_ServerID = packet.serverId;
            snare_init_data.m_OwerGuid = packet.Owerguid;
            snare_init_data.m_OwnerObjId = packet.OwerId;
            snare_init_data.m_fX = packet.posX;
            snare_init_data.m_fZ = packet.posZ;
            snare_init_data.m_SnareID = packet.SnareId;
            snare_init_data.m_nState = packet.nState;
            snare_init_data.m_fDir =packet.facedir;
            ObjManager.CreateSnareObj(snare_init_data);
        }
	}
}
