/*
 * Passes an equipment polish result to the equip intensity controller when it exists.
 */
using Network;
using UnityEngine;

public class GC_EQUIP_POLISH_RET_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_EQUIP_POLISH_RET packet)
    {
        if (EquipIntensityController.Instance() != null)
        {
            // The new level defaults to 0 when the packet omits it.
            int level = 0;
            if (packet.has_newlevel)
            {
                level = packet.newlevel;
            }
            EquipIntensityController.Instance().EquipPolishResult(packet.success, packet.isdec, level);
        }
    }
}
