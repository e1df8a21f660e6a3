/*
 * Passes the blood-refine result to MagicWeaponController when an instance exists; otherwise the
 * result is dropped.
 */
using Games.GlobeDefine;
using UnityEngine;

//下发血炼结果
public class GC_TALISMANBLOODREFINE_ATTR_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TALISMANBLOODREFINE_ATTR packet)
	{
        if (MagicWeaponController.Instance() != null)
        {
            MagicWeaponController.Instance().OnTalismanBloodRefineFinish(packet.bloodrefineret);
        }
	}
}
