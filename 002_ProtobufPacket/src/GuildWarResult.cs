using System.Collections.Generic;

/// <summary>
/// The last guild war result of the main player's guild. m_nResult is 0 win, 1 draw, 2 loss;
/// a negative value means no result.
/// </summary>
public class GuildWarResult
{
    public int m_nResult = -1;
    /// <summary>Reward rows of GuildWarBattleReward; -1 entries are empty.</summary>
    public List<int> m_nRewardID = new List<int>();
    public List<GuildWarMemberStatistic> m_MemberStatisticList = new List<GuildWarMemberStatistic>();

    public void CleanUp()
    {
        m_nResult = -1;
        m_nRewardID.Clear();
        m_MemberStatisticList.Clear();
    }

    /// <summary>
    /// Highest score first; equal scores keep no particular order.
    /// </summary>
    public void SortMemberStatisticByScore(List<GuildWarMemberStatistic> list)
    {
        if (null == list)
        {
            return;
        }
        list.Sort(delegate(GuildWarMemberStatistic a, GuildWarMemberStatistic b)
        {
            return b.m_nScore.CompareTo(a.m_nScore);
        });
    }

    /// <summary>
    /// The entry of the given player in the list, or null when absent.
    /// </summary>
    public GuildWarMemberStatistic GetSelfMemberStatisticByGuid(ulong guid, List<GuildWarMemberStatistic> list)
    {
        if (null == list)
        {
            return null;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (null != list[i] && list[i].m_Guid == guid)
            {
                return list[i];
            }
        }
        return null;
    }
}
