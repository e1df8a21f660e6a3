/*
 * Stores the guild war practice count and rebuilds the practice list from parallel packet lists,
 * then refreshes the guild window.
 */
using System.Collections.Generic;

public class GC_GUILDWAR_RET_PRACTICE_INFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_GUILDWAR_RET_PRACTICE_INFO packet)
    {
        GameManager.PlayerDataPool.GuildInfo.m_nGuildWarPracticeNum = packet.practicenum;
        if (GameManager.PlayerDataPool.GuildInfo.GuildWarPracticeInfo != null)
        {
            List<GuildWarRankInfo> guildWarPracticeInfo = GameManager.PlayerDataPool.GuildInfo.GuildWarPracticeInfo;
            guildWarPracticeInfo.Clear();
            // The guid list sets the count; each other list fills its field only if it reaches
            // index i.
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
                if (packet.combatvalue.Count > i)
                {
                    item.m_nCombatValue = packet.combatvalue[i];
                }
                if (packet.winpercent.Count > i)
                {
                    item.m_fWinPercent = packet.winpercent[i];
                }
                if (packet.state.Count > i)
                {
                    item.m_nState = packet.state[i];
                }
                // A guid of ulong.MaxValue keeps the entry out of the list.
                if (item.m_Guid != ulong.MaxValue)
                {
                    guildWarPracticeInfo.Add(item);
                }
            }
        }
        // Unlike the rank-list handler, this callback fires whatever guild tab is current.
        if (((null != GuildController.Instance()) && (GuildController.Instance().delGuildTabChanged != null)))
        {
            GuildController.Instance().delGuildTabChanged();
        }
    }
}
