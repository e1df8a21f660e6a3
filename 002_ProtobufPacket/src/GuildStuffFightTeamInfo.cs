/*
 * One team row that shows the leader's name, level and combat value and the member count. Its join
 * button asks the main player to request joining that leader's team, using the GUID stored by
 * InitData.
 */
using UnityEngine;

public class GuildStuffFightTeamInfo : MonoBehaviour
{
    public UILabel labelLeaderName;
    public UILabel labelLeaderCombatValue;
    public UILabel labelLeaderLevel;
    public UILabel labelMemberCount;

    private ulong m_teamLeaderGUID;

    //--------------------------------------------------
    public void InitData(GuildStuffFight_TeamInfo teamInfo)
    {
        m_teamLeaderGUID              = teamInfo.teamLeaderGuid;
        labelLeaderName.text          = teamInfo.leaderName;
        labelLeaderLevel.text         = teamInfo.leaderLevel.ToString();
        labelLeaderCombatValue.text   = teamInfo.leaderCombatValue.ToString();

        // The count is shown over a fixed 5, so 3 members display as "3/5".
        labelMemberCount.text         = teamInfo.memberCount.ToString() + "/5";
    }

    //--------------------------------------------------
    public void OnClickJoinBtn()
    {
        Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
        {
            return;
        }

        // A leader GUID of ulong.MaxValue sends no join request, and neither does a missing main
        // player.
        if (m_teamLeaderGUID == ulong.MaxValue)
        {
            return;
        }

        mainPlayer.ReqJoinTeam(m_teamLeaderGUID);
    }
}
