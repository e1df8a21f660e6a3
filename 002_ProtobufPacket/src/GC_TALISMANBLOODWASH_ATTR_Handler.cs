/*
 * Passes the blood-wash result and blood position to MagicWeaponController when an instance
 * exists; otherwise both are dropped.
 */
using Games.GlobeDefine;
using UnityEngine;

//下发洗血结果
public class GC_TALISMANBLOODWASH_ATTR_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TALISMANBLOODWASH_ATTR packet)
	{
        if (MagicWeaponController.Instance() != null)
        {
            MagicWeaponController.Instance().OnTalismanBloodWashFinish(packet.bloodwashret, packet.bloodposition);
        }
	}
}
