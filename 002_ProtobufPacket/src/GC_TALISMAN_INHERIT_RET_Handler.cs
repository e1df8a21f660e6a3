/*
 * Hands the whole packet to MagicWeaponController.OnInheritSuccess when an instance exists, and
 * ignores it otherwise.
 */
using Games.GlobeDefine;
using UnityEngine;

//下发传灵返回协议
public class GC_TALISMAN_INHERIT_RET_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TALISMAN_INHERIT_RET packet)
	{
        if (MagicWeaponController.Instance() != null)
        {
            MagicWeaponController.Instance().OnInheritSuccess(packet);
        }
	}
}
