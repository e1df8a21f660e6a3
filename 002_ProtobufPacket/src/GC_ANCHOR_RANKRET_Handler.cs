/*
 * Turns an anchor ranking reply into rank item objects and stores them in the anchor manager.
 * AnchorManager splits the packet's single rank type into a top-level type and a sub type. The
 * top-level type picks which list to read, and the sub type is passed along with the result. Actor
 * rankings read AnchorRank, while user rankings read AnchorPlayerRank with its extra fields. Any
 * other top-level type, or a packet with no rank type, changes nothing.
 */
using System.Collections.Generic;
using Games.Anchor;
using ProtobufPacket;

public class GC_ANCHOR_RANKRET_Handler
{
    public static void ReceivePacket(GC_ANCHOR_RANKRET packet)
    {
        if (!packet.has_RankType) return;

        AnchorManager AnchorMgr = GameManager.PlayerDataPool.AnchorMgr;
        Anchor_Rank_Type totalType = AnchorManager.GetTotalRankType((CG_ANCHOR_RANKREQ.RANKTYPE)packet.RankType);
        Anchor_Rank_Sub_Type subType = AnchorManager.GetSubRankType((CG_ANCHOR_RANKREQ.RANKTYPE)packet.RankType);
        if (totalType == Anchor_Rank_Type.ACTOR)
        {
            List<RankItemBase> rankList = new List<RankItemBase>();
            for (int i = 0; i < packet.AnchorRank.Count; i++)
            {
                AnchorActorRankItem rankItem = new AnchorActorRankItem();
                // Ranks are one-based and follow packet order: index 0 becomes rank 1 and index 4
                // becomes rank 5.
                rankItem.Init(i + 1, packet.AnchorRank[i].AnchorName, packet.AnchorRank[i].Score);
                rankList.Add(rankItem);
            }

            AnchorMgr.UpdateRankItemList(totalType, subType, rankList);
        }
        else if (totalType == Anchor_Rank_Type.USER)
        {
            List<RankItemBase> rankList = new List<RankItemBase>();
            for (int i = 0; i < packet.AnchorPlayerRank.Count; i++)
            {
                AnchorUserRankItem rankItem = new AnchorUserRankItem();
                rankItem.Init(i + 1, packet.AnchorPlayerRank[i].PlayerName, packet.AnchorPlayerRank[i].Score, packet.AnchorPlayerRank[i].WorldName, packet.AnchorPlayerRank[i].VipLevel, packet.AnchorPlayerRank[i].PlayerGuid);
                rankList.Add(rankItem);
            }

            AnchorMgr.UpdateRankItemList(totalType, subType, rankList);
        }
    }
}
