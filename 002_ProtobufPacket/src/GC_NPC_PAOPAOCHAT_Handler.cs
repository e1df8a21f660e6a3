/*
 * Shows a bubble chat line over an NPC found by its server id. Packets for objects that are
 * missing from the scene or are not NPCs are ignored.
 */
using UnityEngine;
using Games.LogicObj;

public class GC_NPC_PAOPAOCHAT_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_NPC_PAOPAOCHAT packet)
    {
        int serverid = packet.serverid;
        string paopaoContent = packet.paopaoContent;

        Obj_Char objLogic = ObjManager.FindObjCharInScene(serverid);
        if (objLogic != null && objLogic.IsNpc())
        {
            Obj_NPC objNPC = objLogic as Obj_NPC;
            objNPC.PaoPaoChat(paopaoContent);
        }
    }
}
