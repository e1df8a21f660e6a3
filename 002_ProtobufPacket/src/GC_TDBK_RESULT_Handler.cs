/*
 * Stores the settlement packet in TianDiBaoKuResult.m_Packet, then opens the result panel that
 * matches the scene id. Other scene ids store the packet but open no panel.
 */
using Games.GlobeDefine;
using UnityEngine;

//天地宝库结算结果
public class GC_TDBK_RESULT_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TDBK_RESULT packet)
	{
		// A packet without a scene id is dropped before the stored packet is replaced.
		if (!packet.has_SceneId)
		{
			return;
		}
        TianDiBaoKuResult.m_Packet = packet;

        if (packet.SceneId == (int)ESCENE_ID.ESCENE_TIANDIBAOKU)
        {
            // 开启天地宝库结果面板
            UIManager.ShowUI(UIInfo.TianDiResult);
        }
        else if (packet.SceneId == (int)ESCENE_ID.ESCENE_SHENWUBAOKU)
        {
            // 开启神武宝库结果面板
            UIManager.ShowUI(UIInfo.ShenWuResult);
        }
    }
}
