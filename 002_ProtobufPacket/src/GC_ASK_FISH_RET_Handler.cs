/*
 * Applies the server's reply to a collect or fishing request for the main player. A failed reply
 * breaks the current collect. Otherwise, and only while the player is still collecting, type 0
 * picks up the scene object and type 2 records the object id and starts fishing. In both types, a
 * set finish flag ends the collect instead, and other types are ignored.
 */
using Games.LogicObj;
using UnityEngine;

public class GC_ASK_FISH_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ASK_FISH_RET packet)
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (packet.issucc != 1)
        {
            ObjManager.MainPlayer.BreakCollect();
            return;
        }

        if (ObjManager.MainPlayer.IsCollecting)
        {
            if (packet.type == 0)
            {
                if (packet.has_isfinish && packet.isfinish == 1)
                {
                    ObjManager.MainPlayer.BreakCollect();
                    return;
                }
                Obj_Collect obj = ObjManager.FindObjInScene(packet.fishid) as Obj_Collect;
                ObjManager.MainPlayer.PickUpCollect(obj);
            }
            else if (packet.type == 2)
            {
                if (packet.has_isfinish && packet.isfinish == 1)
                {
                    ObjManager.MainPlayer.BreakCollect();
                    return;
                }
                ObjManager.MainPlayer.CollectObjId = packet.fishid;
                ObjManager.MainPlayer.StartFishing();
            }
        }
    }
}
