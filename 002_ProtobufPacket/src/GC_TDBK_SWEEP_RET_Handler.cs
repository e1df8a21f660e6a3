/*
 * Stores the sweep packet in TianDiBaoKuSweepResult.m_Packet before opening the TianDiSweep panel.
 */
using Games.GlobeDefine;
using UnityEngine;

//天地宝库扫荡结果
public class GC_TDBK_SWEEP_RET_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TDBK_SWEEP_RET packet)
	{
        TianDiBaoKuSweepResult.m_Packet = packet;

        // 开启天地扫荡结果
        UIManager.ShowUI(UIInfo.TianDiSweep);
    }

}
