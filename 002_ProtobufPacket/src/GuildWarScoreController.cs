/*
 * Shows the live guild-war score panel: both guilds' scores coloured by camp, and the main
 * player's own counters. A static instance, set in Awake and cleared in OnDestroy, lets other code
 * reach the live panel to call UpdateScore or UpdateSelfScore.
 */
using UnityEngine;

public class GuildWarScoreController : MonoBehaviour
{
    public UILabel m_SelfScoreLabel;
    public UILabel m_RivalScoreLabel;

    public UILabel m_SelfScoreDescLabel;
    public UILabel m_RivalScoreDescLabel;

    public UILabel m_Selfkill;
    public UILabel m_SelfCollcet;
    public UILabel m_SelfKillDefender;
    public UILabel m_SelfZhanqi;



    /// <summary>
    /// Holds the current panel, or null once it is destroyed, so callers must check Instance()
    /// before using it.
    /// </summary>
    private static GuildWarScoreController m_Instance;
    private static bool bFirstUpdate = false;
    public static GuildWarScoreController Instance()
    {
        return m_Instance;
    }
    private void Awake()
    {
        m_Instance = this;
    }

    private void OnDestroy()
    {
        m_Instance = null;
    }

	/// <summary>
	/// Refreshes the guild scores each time the panel is enabled. The player's own counters change
	/// only when UpdateSelfScore is called.
	/// </summary>
	void OnEnable ()
    {
        UpdateScore();
    }

    public void UpdateScore()
    {
        if (GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo != null)
        {
            // The [RRGGBB] prefixes are colour tags inside the label text. The red camp's score
            // always gets FF2400 and the other camp's gets 1180D3, so when the player is not in
            // the red camp the two colours swap sides.
            if (GuildWarClashInfo.IsRedCamp())
            {
                //自己
                m_SelfScoreLabel.text = "[FF2400]" + GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.m_SelfGuildWarScore;
                m_SelfScoreDescLabel.text = "[FF2400]" + StrDictionary.GetClientDictionaryString("#{5066}");

                //敌方
                m_RivalScoreLabel.text = "[1180D3]" + GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.m_RivalGuildWArScore;
                m_RivalScoreDescLabel.text = "[1180D3]" + StrDictionary.GetClientDictionaryString("#{5067}");
            }
            else
            {
                //自己
                m_SelfScoreLabel.text = "[1180D3]" + GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.m_SelfGuildWarScore;
                m_SelfScoreDescLabel.text = "[1180D3]" + StrDictionary.GetClientDictionaryString("#{5066}");

                //敌方
                m_RivalScoreLabel.text = "[FF2400]" + GameManager.PlayerDataPool.GuildInfo.GuildWarClashInfo.m_RivalGuildWArScore;
                m_RivalScoreDescLabel.text = "[FF2400]" + StrDictionary.GetClientDictionaryString("#{5067}");
            }
        }
    }

    /// <summary>
    /// Finds the main player's entry in the cached result by GUID. It updates the labels only when
    /// both the result and the main player exist and a matching entry is found.
    /// </summary>
    public void UpdateSelfScore()
    {
       GuildWarResult rst = GameManager.PlayerDataPool.GuildInfo.m_GuildWarRst;
       if (rst != null && ObjManager.MainPlayer != null)
       {
           GuildWarMemberStatistic statistic = rst.GetSelfMemberStatisticByGuid(ObjManager.MainPlayer.GUID, rst.m_MemberStatisticList);
           if (statistic != null)
           {
               // The labels map as follows: m_SelfKillDefender shows the statistic's score and
               // m_SelfZhanqi shows its capture count.
               m_Selfkill.text = statistic.m_nKill.ToString();
               m_SelfCollcet.text = statistic.m_nCollect.ToString();
               m_SelfKillDefender.text = statistic.m_nScore.ToString();
               m_SelfZhanqi.text = statistic.m_nCapture.ToString();
           }
       }
    }

    /// <summary>
    /// Only sends the statistic request. The labels change later, when UpdateSelfScore runs.
    /// </summary>
    public void OnClickGuildWarStatistic()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqGuildWarStatistic();
        }
    }
}
