/*
 * Replaces the pool's talent id list with the packet's ids in order, then refreshes the talent
 * panel if it is active in the hierarchy.
 */
using Games.GlobeDefine;
using UnityEngine;

//天赋加点信息
public class GC_SYNC_TALENTIDINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_TALENTIDINFO packet)
	{
		if (GameManager.PlayerDataPool != null)
		{
			// Clearing first makes this a full replacement, so an empty packet leaves no talent
			// ids.
			GameManager.PlayerDataPool.TalentIdList.Clear();
			for (int i = 0; i < packet.talentId.Count; ++i)
			{
				GameManager.PlayerDataPool.TalentIdList.Add(packet.talentId[i]);
			}

            // A panel that exists but is inactive is skipped.
            if (null != UIControllerBase<TalentInfoLogic>.Instance()
                && UIControllerBase<TalentInfoLogic>.Instance().gameObject.activeInHierarchy)
            {
                UIControllerBase<TalentInfoLogic>.Instance().UpdateCurLayerShow();
                UIControllerBase<TalentInfoLogic>.Instance().UpdateRemainPoint();
                UIControllerBase<TalentInfoLogic>.Instance().UpdateSeriesSpriColor();
            }
		}
	}
}
