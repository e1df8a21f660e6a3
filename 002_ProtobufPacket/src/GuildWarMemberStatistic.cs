/// <summary>
/// One fighter's numbers in a finished guild war, from GC_GUILDWAR_RESULT. m_nRank is given by
/// the handler after the list is sorted by score.
/// </summary>
public class GuildWarMemberStatistic
{
    public ulong m_Guid = ulong.MaxValue;
    public ulong m_GuildGuid = ulong.MaxValue;
    public string m_szName = string.Empty;
    public int m_nScore = 0;
    public int m_nCapture = 0;
    public int m_nCollect = 0;
    public int m_nKill = 0;
    public int m_nPozhenCount = 0;
    public int m_nRank = 0;
}
