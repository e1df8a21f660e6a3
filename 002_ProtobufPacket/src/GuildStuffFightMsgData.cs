/*
 * Plain data holders for the guild stuff fight. They cover stuff counts in three tiers with a
 * reset and a presence check, a guild's instance info pairing those counts with a member count,
 * guild and player ranking rows, team summaries and limited item entries. Guid fields start at
 * ulong.MaxValue and item ids at -1 until they are filled.
 */
using UnityEngine;
using Games.GlobeDefine;

public class GuildStuffFight_StuffData
{
    public int     m_stuffCountLow;
    public int     m_stuffCountMid;
    public int     m_stuffCountHigh;

    public void CleanUp()
    {
        m_stuffCountHigh = 0;
        m_stuffCountLow = 0;
        m_stuffCountMid = 0;
    }

    /// <summary>
    /// True when any tier count is positive; zero or negative counts in all three tiers give false.
    /// </summary>
    public bool IsHaveStuff()
    {
        return ( m_stuffCountHigh > 0 )
            || ( m_stuffCountMid > 0 )
            || ( m_stuffCountLow > 0 );
    }
}

public class GuildStuffFight_GuildInstInfo
{
    public GuildStuffFight_StuffData m_stuffData = new GuildStuffFight_StuffData();
    public int                       m_memberCount;
}

public class GuildStuffFight_GuildRankData
{
    public ulong  m_guildGuid = ulong.MaxValue;
    public string m_guildName = string.Empty;
    public string m_serverName = string.Empty;
    public int    m_point;
}

public class GuildStuffFight_PlayerRankData
{
    public ulong  m_playerGuid = ulong.MaxValue;
    public string m_playerName = string.Empty;
    public int    m_point;    
}

public class GuildStuffFight_TeamInfo
{
    public ulong  teamLeaderGuid = ulong.MaxValue;
    public string leaderName = string.Empty;
    public int    leaderLevel;
    public int    leaderCombatValue;
    public int    memberCount;
}

public class GuildStuffFight_LimitItem
{
    public int itemID = -1;
    public int itemCount;
}
