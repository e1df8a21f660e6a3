/*
 * Forwards an equipment perfusion result and level to the equip intensity controller, only while
 * that controller exists.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_EQUIP_PERFUSION_RET_Handler
{
    public static void ReceivePacket(GC_EQUIP_PERFUSION_RET packet)
    {
        if (EquipIntensityController.Instance() != null)
        {
            EquipIntensityController.Instance().EquipPerfusionResult(packet.result, packet.level);      	
        }
    }
}
