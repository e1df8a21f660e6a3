/*
 * Mirrors the recharge-double state sent by the server into the player data pool, then tells an
 * open recharge window to rebuild its items. Two parallel sets are kept. The base set has a
 * counter for each fixed price tier plus an any-amount value. The activity set has the same tiers
 * and a begin and end value, but no any-amount entry.
 */
using Games.GlobeDefine;
using UnityEngine;

//充值双倍
public class GC_SYNC_RECHARGEDOUBLE_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_RECHARGEDOUBLE packet)
	{
		if(packet == null)
		{
			return;
		}
		
		// Every field is overwritten on each packet, so each packet replaces the whole stored
		// state rather than patching it.
		GameManager.PlayerDataPool.IsOpenRechargeDouble = packet.isopen;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan1_LeftTime = packet.baseleftyuan1;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan6_LeftTime = packet.baseleftyuan6;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan30_LeftTime = packet.baseleftyuan30;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan50_LeftTime = packet.baseleftyuan50;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan98_LeftTime = packet.baseleftyuan98;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan198_LeftTime = packet.baseleftyuan198;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan328_LeftTime = packet.baseleftyuan328;
		GameManager.PlayerDataPool.Rechargedouble_Base_Yuan648_LeftTime = packet.baseleftyuan648;
		GameManager.PlayerDataPool.Rechargedouble_Base_Anynum_LeftValue = packet.baseleftanynum;
			
		// Activity fields are copied whatever value isinact holds.
		GameManager.PlayerDataPool.IsInRechargedoubleActivity = packet.isinact;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Begin = packet.actbegin;
		GameManager.PlayerDataPool.Rechargedouble_Activity_End = packet.actend;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan1_LeftTime = packet.actleftyuan1;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan6_LeftTime = packet.actleftyuan6;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan30_LeftTime = packet.actleftyuan30;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan50_LeftTime = packet.actleftyuan50;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan98_LeftTime = packet.actleftyuan98;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan198_LeftTime = packet.actleftyuan198;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan328_LeftTime = packet.actleftyuan328;
		GameManager.PlayerDataPool.Rechargedouble_Activity_Yuan648_LeftTime = packet.actleftyuan648;

        // ResignRechargeItems runs only after all fields are stored, so the window sees the
        // complete new state.
        if (null != RechargeWindow.Instance())
        {
            RechargeWindow.Instance().ResignRechargeItems();
        }
    }

}
