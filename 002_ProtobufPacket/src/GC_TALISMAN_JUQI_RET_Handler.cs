/*
 * Hands the whole packet to MagicWeaponController.OnJuqiFinish when an instance exists, and
 * ignores it otherwise.
 */
using Games.GlobeDefine;
using UnityEngine;

//下发聚契返回协议
public class GC_TALISMAN_JUQI_RET_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TALISMAN_JUQI_RET packet)
	{
        if (MagicWeaponController.Instance() != null)
        {
            MagicWeaponController.Instance().OnJuqiFinish(packet);
        }
	}
}
