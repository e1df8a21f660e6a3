using Games.LogicObj;
using ProtobufPacket;

/// <summary>
/// Starts a flight on an NPC found by object id, dividing the packet time by 1000, so 1500 becomes
/// 1.5f.
/// </summary>
public class GC_FLIGHT_Handler
{
    public static void ReceivePacket(GC_FLIGHT packet)
    {
        Obj_Char npc = ObjManager.FindObjCharInScene(packet.objid);
        if (npc && npc.IsNpc())
        {
            Obj_NPC bossnpc = npc as Obj_NPC;
            if (bossnpc != null)
            {
                bossnpc.StartFlight(packet.hight, packet.time / 1000.0f);
            }
        }
    }
}
