/*
 * Fills one team-platform list row from a TeamPlatformTeamInfo and lets the local player request
 * to join that team through its leader guid.
 */
using UnityEngine;

public class TeamPlatformItem : MonoBehaviour
{
    public UILabel m_LeaderName;
    public UILabel m_LeaderLevel;
    public UISprite m_LeaderProf;

    public UISprite m_Count;
    public UILabel m_MemberCount;

    public UILabel m_ActivityName;

    public ulong LeaderGUID = ulong.MaxValue;

	public void UpdateUI(TeamPlatformWindow.TeamPlatformTeamInfo info)
	{
		LeaderGUID = info.leaderGuid;

        if (m_LeaderName)
        {
            m_LeaderName.text = info.leaderName;
        }

        if (m_LeaderLevel)
        {
			m_LeaderLevel.text = Utils.GetLevelName(info.leaderLevel);
        }

        if (m_MemberCount)
        {
			m_MemberCount.text = StrDictionary.GetClientDictionaryString( "#{73}", info.memberCount, 5 );
        }

        if (m_Count)
        {
			// Team size is taken as 5, so 3 members fill the bar to 0.6.
			m_Count.fillAmount = (float)info.memberCount/5;
        }

        if (m_ActivityName)
        {
			// Cleared first, so a target with no table entry shows an empty name.
			m_ActivityName.text = string.Empty;
			Games.Table.Tab_TeamPlatform platf =  Team.GetTeamPlatfInfo(info.target);
			if (platf != null)
			{
				m_ActivityName.text = platf.SubActName;
			}
        }
	}

	public void OnApplicationTeam()
	{
        Games.LogicObj.Obj_MainPlayer mainplayer = ObjManager.MainPlayer;
        if (mainplayer == null) return;
        // Nothing is sent when there is no local player, when the leader guid is unset, or when
        // the team is the player's own.
        if (LeaderGUID == ulong.MaxValue || LeaderGUID == mainplayer.GUID) return;

        CG_REQ_TEAM_JOIN_PAK TeamJoinPak = new CG_REQ_TEAM_JOIN_PAK();
        TeamJoinPak.data.teamMemberGuid = LeaderGUID;
        TeamJoinPak.SendPacket();
	}
}
