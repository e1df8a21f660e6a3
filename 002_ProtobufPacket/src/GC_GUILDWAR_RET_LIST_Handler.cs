/*
 * Replaces the stored guild war rank list with the packet's entries, stores the next war time,
 * then refreshes the guild war tab and tips.
 */
using System.Collections.Generic;

public class GC_GUILDWAR_RET_LIST_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDWAR_RET_LIST packet)
    {
        if (GameManager.PlayerDataPool.GuildInfo.GuildWarRankList != null)
        {
            List<GuildWarRankInfo> guildWarRankList = GameManager.PlayerDataPool.GuildInfo.GuildWarRankList;
            guildWarRankList.Clear();
            // The guid list sets the entry count; the other lists are parallel and fill a field
            // only when they reach index i, so shorter lists leave default values.
            for (int i = 0; i < packet.guildguid.Count; i++)
            {
                GuildWarRankInfo item = new GuildWarRankInfo();
                if (packet.guildguid.Count > i)
                {
                    item.m_Guid = packet.guildguid[i];
                }
                if (packet.guildname.Count > i)
                {
                    item.m_szName = packet.guildname[i];
                }
                if (packet.group.Count > i)
                {
                    item.m_nGroup = packet.group[i];
                }
                if (packet.rank.Count > i)
                {
                    item.m_nRank = packet.rank[i];
                }
                if (packet.combatvalue.Count > i)
                {
                    item.m_nCombatValue = packet.combatvalue[i];
                }
                if (packet.winpercent.Count > i)
                {
                    item.m_fWinPercent = packet.winpercent[i];
                }
                if (packet.score.Count > i)
                {
                    item.m_nScore = packet.score[i];
                }
                // The guid is always assigned from the guid list here, so this drops entries whose
                // guid arrives as ulong.MaxValue.
                if (item.m_Guid != ulong.MaxValue)
                {
                    guildWarRankList.Add(item);
                }
            }
        }
        // Stored even when the rank list is null and no entries were rebuilt.
        GameManager.PlayerDataPool.GuildInfo.m_nNextFormalBattleTime = packet.nextwar;
        // The tab callback runs only while the war tab is the current list.
        if (((null != GuildController.Instance()) && (GuildController.Instance().delGuildTabChanged != null)) && (GuildController.Instance().CurListType == GuildController.GUILD_TAB_TYPE.GUILD_TAB_WAR))
        {
            GuildController.Instance().delGuildTabChanged();
        }
        if ((null != FunctionButtonController.Instance()))
        {
            FunctionButtonController.Instance().UpdateGuildWarTips(true);
        }
    }
}
