/*
 * Applies a server update for one team slot to the local team data, then refreshes the views that
 * depend on team membership. A new TeamMember is filled only from the fields the packet marks as
 * present and is passed to TeamInfo.UpdateMember. The member count is compared before and after
 * that call, so a change in team size can raise the team red dot. Each UI controller is reached
 * through its static Instance() and skipped when that returns null.
 */
using UnityEngine;
using ProtobufPacket;
using Games.LogicObj;
using Games.GlobeDefine;

public class GC_TEAM_SYNC_MEMBERINFO_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_TEAM_SYNC_MEMBERINFO packet)
    {
        int index = packet.index;

        // Slot indices outside 0 to 4 are dropped before anything is built or stored.
        if (index < 0 || index >= 5)
            return;

        // The member starts from its defaults, so any field the packet leaves out keeps
        // TeamMember's default value in this object.
        TeamMember member = new TeamMember();

        if (packet.has_memberGuid)
        {
            member.Guid = packet.memberGuid;
            // The role follows the slot: slot 0 becomes captain and any other slot a plain member.
            // Without a guid the role stays at its default.
            if (index == 0)
                member.TeamJob = (int)TeamJob.TEAM_CAPTAIN;
            else
                member.TeamJob = (int)TeamJob.TEAM_MEMBER;
        }
        if (packet.has_memberName)
            member.MemberName = packet.memberName;
        if (packet.has_memberLevel)
            member.Level = packet.memberLevel;
        if (packet.has_memberProf)
            member.Profession = packet.memberProf;
        if (packet.has_memberSex)
            member.Sex = packet.memberSex;

        if (packet.has_memberHP)
            member.HP = packet.memberHP;
        if (packet.has_memberMaxHP)
            member.MaxHP = packet.memberMaxHP;

        if (packet.has_memberState)
            member.MemberState = packet.memberState;

        if (packet.has_sceneclass)
            member.SceneClassID = packet.sceneclass;

        if (packet.has_sceneinst)
            member.SceneInstID = packet.sceneinst;

        // The position is set only when both X and Z arrive, and Y is written as 0.
        if (packet.has_posX && packet.has_posZ)
            member.ScenePos = new Vector3(packet.posX, 0.0f, packet.posZ);

        if (packet.has_memberBodyId)
            member.BodyId = packet.memberBodyId;
        if (packet.has_memberFaceId)
            member.FaceId = packet.memberFaceId;
        if (packet.has_memberHairId)
            member.HairId = packet.memberHairId;
        if (packet.has_memberWeaponId)
            member.WeaponId = packet.memberWeaponId;
        if (packet.has_memberTalismanId)
            member.TalismanId = packet.memberTalismanId;

        if (packet.has_memberWeaponRefineVisual)
            member.WeaponRefineVisual = packet.memberWeaponRefineVisual;
        if (packet.has_memberWeaponPolishVisual)
            member.WeaponPolishVisual = packet.memberWeaponPolishVisual;

        if (packet.has_memberbodycolorVisual)
            member.BodyColorVisuial = packet.memberbodycolorVisual;

        if (packet.has_memberVipLevel)
            member.VipLevel = packet.memberVipLevel;

        //家族GUID
        if (packet.has_familyGuid)
        {
            member.FamilyGuid = packet.familyGuid;
        }

        if (packet.has_guildStuffFightStuffHigh)
        {
            member.m_gsfData.m_stuffCountHigh = packet.guildStuffFightStuffHigh;
        }
        if (packet.has_guildStuffFightStuffMid)
        {
            member.m_gsfData.m_stuffCountMid = packet.guildStuffFightStuffMid;
        }
        if (packet.has_guildStuffFightStuffLow)
        {
            member.m_gsfData.m_stuffCountLow = packet.guildStuffFightStuffLow;
        }

        // The count is read before the update so it can be compared with the count afterwards.
        int oldTeamMemCount = GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount();
        bool ret = GameManager.PlayerDataPool.TeamInfo.UpdateMember(index, member);
        // If UpdateMember rejects the update, the handler stops here and no view is refreshed.
        if (!ret)
            return;

        int newTeamMemCount = GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount();
        // The red dot is raised only when the team size changed and the left panel is not showing
        // the team tab. The static flag is set even when the controller is not open.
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
    }
}
