/*
 * Fills one row of the guild-war result list from a member statistic. A null statistic leaves the
 * row untouched.
 */
using Games.Table;
using UnityEngine;

public class GuildWarResultListItemLogic : MonoBehaviour
{

    public UILabel m_Rank;
    public UILabel m_MemberName;
    public UILabel m_Score;

    public UILabel m_Capture;
    public UILabel m_Collect;
    public UILabel m_Kill;
    public UILabel m_PozhenCount;

    public void InitGuildWarInfoListItem(int nRank, GuildWarMemberStatistic statistic)
    {
        if (statistic == null)
        {
            return;
        }
        // The rank label shows the rank stored in the statistic itself, and every value is written
        // as its plain string form.
        m_Rank.text = statistic.m_nRank.ToString();
        m_MemberName.text = statistic.m_szName;
        m_Score.text = statistic.m_nScore.ToString();
        m_Capture.text = statistic.m_nCapture.ToString();
        m_Collect.text = statistic.m_nCollect.ToString();
        m_Kill.text = statistic.m_nKill.ToString();
        m_PozhenCount.text = statistic.m_nPozhenCount.ToString();
    }
}
