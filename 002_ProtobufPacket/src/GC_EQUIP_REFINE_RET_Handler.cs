/*
 * Passes an equipment refine result to the equip intensity controller if it exists. It then
 * advances the refine guide step, which runs even without the controller.
 */
using Network;
using ProtobufPacket;
using UnityEngine;

public class GC_EQUIP_REFINE_RET_Handler
{
    public static void ReceivePacket(GC_EQUIP_REFINE_RET packet)
    {
        if (EquipIntensityController.Instance() != null)
        {
            EquipIntensityController.Instance().EquipRefineResult(packet.success, packet.level);  
        }
        NewGuideNode.NextStep_EquipRefine();
    }
}
