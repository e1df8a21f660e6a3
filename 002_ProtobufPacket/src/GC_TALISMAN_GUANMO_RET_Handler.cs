/*
 * Hands the whole packet to MagicWeaponController.OnGuanmoFinish when an instance exists, and
 * ignores it otherwise.
 */
using Games.GlobeDefine;
using UnityEngine;

//下发法宝贯注返回协议
public class GC_TALISMAN_GUANMO_RET_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TALISMAN_GUANMO_RET packet)
	{
	    if (MagicWeaponController.Instance() != null)
	    {
	        MagicWeaponController.Instance().OnGuanmoFinish(packet);
	    }
    }
}
