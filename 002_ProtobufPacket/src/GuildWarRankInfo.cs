/// <summary>
/// One guild of the guild war rank list or of the practice list, built from the parallel lists
/// of GC_GUILDWAR_RET_LIST / GC_GUILDWAR_RET_PRACTICE_INFO. ulong.MaxValue marks no guild.
/// </summary>
public class GuildWarRankInfo
{
    public ulong m_Guid = ulong.MaxValue;
    public string m_szName = string.Empty;
    public int m_nGroup = 0;
    public int m_nRank = 0;
    public int m_nCombatValue = 0;
    public float m_fWinPercent = 0.0f;
    public int m_nScore = 0;
    /// <summary>Practice state of the guild, as the server sends it.</summary>
    public int m_nState = 0;
}
