/*
 * Applies broadcast attributes to the character whose object id the packet names, ignoring null
 * packets and characters not in the scene.
 */
using Games.LogicObj;
using UnityEngine;

public class GC_BROADCAST_ATTR_Handler
{
    public static void ReceivePacket( ProtobufPacket.GC_BROADCAST_ATTR packet)
    {
        if (packet == null)
            return;

        Obj_Char obj = ObjManager.FindObjCharInScene(packet.ObjId);
        if (obj != null)
        {
            obj.UpdateBroadcastAttr(packet);
        }
    }
}
