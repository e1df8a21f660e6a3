/*
 * Replaces the team state from a server snapshot, then runs the same refresh chain as the
 * single-member sync: the red dot on a size change, the team lists, the teammate display, enemy
 * flags and the flag UI. If the team platform window is open, it also resets the auto-team target
 * to -1, updates the window's auto-team item and closes the window.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_TEAM_SYNC_TEAMINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TEAM_SYNC_TEAMINFO packet)
    {
        // The count is taken before UpdateTeamInfo, and comparing it with the count afterwards
        // decides whether the team size changed.
        int oldTeamMemCount = GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount();
        GameManager.PlayerDataPool.TeamInfo.UpdateTeamInfo(packet);
        int newTeamMemCount = GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount();
        if (oldTeamMemCount != newTeamMemCount && (int)PlayerPreferenceData.LeftInfoTab != (int)LeftInfoTabType.TeamTab)
        {
            LeftInfoController.m_bIsTeamCountChange = true;

            if (LeftInfoController.Instance() != null)
                LeftInfoController.Instance().UpdateTeamRedDotShow();
        }

        if (null != TeamList.Instance())
            TeamList.Instance().UpdateTeamMember();
        if (null != MyTeamController.Instance())
            MyTeamController.Instance().UpdateTeamMember();

        ObjManager.UpdateTeamMemberPlayerShow();

        if (ObjManager.MainPlayer != null)
        {
            //更新队友显示
            ObjManager.MainPlayer.ResetOtherPlayerEnemyFlag();
        }

        if (LeftInfoController.Instance() != null)
        {
            LeftInfoController.Instance().UpdateRedFlagShow();
        }
        if (AutoCombatFlagController.Instance() != null)
        {
            AutoCombatFlagController.Instance().UpdateSingleFlag();
        }

        if (TeamPlatformWindow.Instance())
        {
            GameManager.PlayerDataPool.AutoTeamTargetId = -1;
            TeamPlatformWindow.Instance().UpdateAutoTeamItem(false);
            TeamPlatformWindow.Instance().OnClose();
        }
    }
}
