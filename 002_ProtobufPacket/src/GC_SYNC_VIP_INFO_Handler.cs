/*
 * Stores the VIP cost and cost level from the packet, then refreshes every power-up tips panel
 * that exists so it reads the new values. A null packet changes nothing.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_VIP_INFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_VIP_INFO packet)
	{
		if (packet == null)
			return;	
		
		GameManager.PlayerDataPool.VipCost = packet.vipcost;
		GameManager.PlayerDataPool.VipCostLevel = packet.vipcostlevel;

		// Each panel is checked separately, so any subset of them can be refreshed.
		if (null != PowerUpTips_Controller.Instance())
		{
			PowerUpTips_Controller.Instance().UpdateTabName();
			PowerUpTips_Controller.Instance().UpdateTabShow();
			PowerUpTips_Controller.Instance().UpdateRecommendCombatValue();
		}

		if (null != PowerUpTips_GeneLogic.Instance())
		{
			PowerUpTips_GeneLogic.Instance().UpdateTipsGene();
		}

		if (null != PowerUpTips_PetLogic.Instance())
		{
			PowerUpTips_PetLogic.Instance().UpdateTipsFellowInfo();
		}
		
		if (null != PowerUpTips_PsychicLogic.Instance())
		{
			PowerUpTips_PsychicLogic.Instance().UpdateTipsPsychic();
		}
	}
}
