using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// The main player's team: five member slots (slot 0 is the captain), the team's activity target
/// and level range, and the players asking to join. TeamID is -1 while there is no team.
/// </summary>
public class Team : TeamInfoImpart
{
    public const int MAX_MEMBER = 5;

    /// <summary>MemberState of a member.</summary>
    public enum TEAM_MEM_STATE
    {
        TMS_NORMAL = 0,
        TMS_FOLLOW = 1,
        /// <summary>Away or offline.</summary>
        TMS_LEAVE = 2,
    }

    /// <summary>MemType of a member.</summary>
    public enum TEAM_MEM_TYPE
    {
        TMT_NORMAL = 0,
        /// <summary>A hired mercenary (PVPData marks them 1).</summary>
        TMT_ROBOT = 1,
    }

    /// <summary>Slots 0..4; an empty slot holds a member whose Guid is ulong.MaxValue.</summary>
    public TeamMember[] teamMember = new TeamMember[MAX_MEMBER];
    public int TargetId = -1;
    public int MinLevel = 0;
    public int MaxLevel = 0;

    private List<TeamMember> m_Applicants = new List<TeamMember>();

    public Team()
    {
        CleanUp();
    }

    public void CleanUp()
    {
        TeamID = -1;
        TargetId = -1;
        MinLevel = 0;
        MaxLevel = 0;
        for (int i = 0; i < teamMember.Length; i++)
        {
            teamMember[i] = new TeamMember();
        }
        m_Applicants.Clear();
    }

    /// <summary>
    /// A lost connection drops the team the client knew; the server sends it again on return.
    /// </summary>
    public static void CleanUpOnConnect()
    {
        if (null != GameManager.PlayerDataPool && null != GameManager.PlayerDataPool.TeamInfo)
        {
            GameManager.PlayerDataPool.TeamInfo.CleanUp();
        }
    }

    /// <summary>The slot at index (0..4), or null outside that range.</summary>
    public TeamMember GetTeamMember(int index)
    {
        if (index < 0 || index >= teamMember.Length)
        {
            return null;
        }
        return teamMember[index];
    }

    /// <summary>The valid member with that guid, or null.</summary>
    public TeamMember GetTeamMember(ulong guid)
    {
        if (guid == ulong.MaxValue)
        {
            return null;
        }
        for (int i = 0; i < teamMember.Length; i++)
        {
            if (teamMember[i].Guid == guid)
            {
                return teamMember[i];
            }
        }
        return null;
    }

    public int GetTeamMemberCount()
    {
        int count = 0;
        for (int i = 0; i < teamMember.Length; i++)
        {
            if (teamMember[i].IsValid())
            {
                ++count;
            }
        }
        return count;
    }

    /// <summary>Valid members that are not away.</summary>
    public int GetTeamMemberOnlineCount()
    {
        int count = 0;
        for (int i = 0; i < teamMember.Length; i++)
        {
            if (teamMember[i].IsValid() && teamMember[i].MemberState != (int)TEAM_MEM_STATE.TMS_LEAVE)
            {
                ++count;
            }
        }
        return count;
    }

    public bool IsFull()
    {
        return GetTeamMemberCount() >= MAX_MEMBER;
    }

    /// <summary>
    /// Puts the member into slot index. Rejected (false) for an index outside 0..4.
    /// </summary>
    public bool UpdateMember(int index, TeamMember member)
    {
        if (index < 0 || index >= teamMember.Length || null == member)
        {
            return false;
        }
        teamMember[index] = member;
        return true;
    }

    /// <summary>
    /// Rebuilds the whole team from the parallel member lists; slot i takes entry i, slots past the
    /// lists are emptied. A team id below 0 means the player has no team any more.
    /// </summary>
    public void UpdateTeamInfo(ProtobufPacket.GC_TEAM_SYNC_TEAMINFO packet)
    {
        if (null == packet)
        {
            return;
        }
        if (packet.teamID < 0)
        {
            CleanUp();
            return;
        }
        TeamID = packet.teamID;
        if (packet.has_targetId) TargetId = packet.targetId;
        if (packet.has_minLevel) MinLevel = packet.minLevel;
        if (packet.has_maxLevel) MaxLevel = packet.maxLevel;

        for (int i = 0; i < teamMember.Length; i++)
        {
            TeamMember member = new TeamMember();
            if (i < packet.memberGuid.Count)
            {
                member.Guid = packet.memberGuid[i];
                member.TeamJob = (int)(i == 0 ? Games.GlobeDefine.TeamJob.TEAM_CAPTAIN : Games.GlobeDefine.TeamJob.TEAM_MEMBER);
                if (i < packet.memberName.Count) member.MemberName = packet.memberName[i];
                if (i < packet.memberLevel.Count) member.Level = packet.memberLevel[i];
                if (i < packet.memberProf.Count) member.Profession = packet.memberProf[i];
                if (i < packet.memberHP.Count) member.HP = packet.memberHP[i];
                if (i < packet.memberMaxHP.Count) member.MaxHP = packet.memberMaxHP[i];
                if (i < packet.sceneclass.Count) member.SceneClassID = packet.sceneclass[i];
                if (i < packet.sceneinst.Count) member.SceneInstID = packet.sceneinst[i];
                if (i < packet.posX.Count && i < packet.posZ.Count) member.ScenePos = new Vector3(packet.posX[i], 0.0f, packet.posZ[i]);
                if (i < packet.memberState.Count) member.MemberState = packet.memberState[i];
                if (i < packet.memberSex.Count) member.Sex = packet.memberSex[i];
                if (i < packet.memberBodyId.Count) member.BodyId = packet.memberBodyId[i];
                if (i < packet.memberFaceId.Count) member.FaceId = packet.memberFaceId[i];
                if (i < packet.memberHairId.Count) member.HairId = packet.memberHairId[i];
                if (i < packet.memberWeaponId.Count) member.WeaponId = packet.memberWeaponId[i];
                if (i < packet.memberTalismanId.Count) member.TalismanId = packet.memberTalismanId[i];
                if (i < packet.memberWeaponRefineVisual.Count) member.WeaponRefineVisual = packet.memberWeaponRefineVisual[i];
                if (i < packet.memberWeaponPolishvisual.Count) member.WeaponPolishVisual = packet.memberWeaponPolishvisual[i];
                if (i < packet.memberBodyColorVisual.Count) member.BodyColorVisuial = packet.memberBodyColorVisual[i];
                if (i < packet.memberVipLevel.Count) member.VipLevel = packet.memberVipLevel[i];
                if (i < packet.familyGuid.Count) member.FamilyGuid = packet.familyGuid[i];
                if (i < packet.guildStuffFightStuffHigh.Count) member.m_gsfData.m_stuffCountHigh = packet.guildStuffFightStuffHigh[i];
                if (i < packet.guildStuffFightStuffMid.Count) member.m_gsfData.m_stuffCountMid = packet.guildStuffFightStuffMid[i];
                if (i < packet.guildStuffFightStuffLow.Count) member.m_gsfData.m_stuffCountLow = packet.guildStuffFightStuffLow[i];
            }
            teamMember[i] = member;
        }
    }

    /// <summary>
    /// A new activity target and level range for the team.
    /// </summary>
    public void UpdateTeamInfo(ProtobufPacket.GC_TEAM_TARGET packet)
    {
        if (null == packet)
        {
            return;
        }
        TargetId = packet.targetId;
        MinLevel = packet.minLevel;
        MaxLevel = packet.maxLevel;
    }

    /// <summary>
    /// Replaces the join requests with the players of the packet (parallel lists keyed by guid).
    /// </summary>
    public void UpdateApplicantInfo(ProtobufPacket.GC_TEAM_SYNC_APPLICANTINFO packet)
    {
        m_Applicants.Clear();
        if (null == packet)
        {
            return;
        }
        for (int i = 0; i < packet.memberGuid.Count; i++)
        {
            if (packet.memberGuid[i] == ulong.MaxValue)
            {
                continue;
            }
            TeamMember member = new TeamMember();
            member.Guid = packet.memberGuid[i];
            if (i < packet.memberName.Count) member.MemberName = packet.memberName[i];
            if (i < packet.memberLevel.Count) member.Level = packet.memberLevel[i];
            if (i < packet.memberProf.Count) member.Profession = packet.memberProf[i];
            if (i < packet.memberSex.Count) member.Sex = packet.memberSex[i];
            if (i < packet.memberBodyId.Count) member.BodyId = packet.memberBodyId[i];
            if (i < packet.memberFaceId.Count) member.FaceId = packet.memberFaceId[i];
            if (i < packet.memberHairId.Count) member.HairId = packet.memberHairId[i];
            if (i < packet.memberWeaponId.Count) member.WeaponId = packet.memberWeaponId[i];
            if (i < packet.memberTalismanId.Count) member.TalismanId = packet.memberTalismanId[i];
            if (i < packet.memberWeaponRefineVisual.Count) member.WeaponRefineVisual = packet.memberWeaponRefineVisual[i];
            m_Applicants.Add(member);
        }
    }

    public int GetTeamApplicantCount()
    {
        return m_Applicants.Count;
    }

    /// <summary>The join request at index, or null.</summary>
    public TeamMember GetTeamApplicant(int index)
    {
        if (index < 0 || index >= m_Applicants.Count)
        {
            return null;
        }
        return m_Applicants[index];
    }

    /// <summary>Scene of the team's activity target, -1 without one.</summary>
    public int GetSceneId()
    {
        Tab_TeamPlatform platf = GetTeamPlatfInfo(TargetId);
        return null != platf ? platf.SceneID : -1;
    }

    /// <summary>Difficulty grade of the team's activity target, -1 without one.</summary>
    public int GetGrade()
    {
        Tab_TeamPlatform platf = GetTeamPlatfInfo(TargetId);
        return null != platf ? platf.Grade : -1;
    }

    /// <summary>
    /// The family mark shown on a member who is in the main player's family; empty otherwise.
    /// </summary>
    public string GetFamilyPic(ulong familyGuid)
    {
        if (familyGuid == ulong.MaxValue || null == GameManager.PlayerDataPool.FamilyInfo)
        {
            return string.Empty;
        }
        return familyGuid == GameManager.PlayerDataPool.FamilyInfo.FamilyGuid ? "jiazu" : string.Empty;
    }

    public static string GetTeamHeadPic(int profession)
    {
        return Utils.GetProfessionHeadIconName(profession);
    }

    /// <summary>The TeamPlatform row of an activity target, or null.</summary>
    public static Tab_TeamPlatform GetTeamPlatfInfo(int targetId)
    {
        if (targetId < 0)
        {
            return null;
        }
        return TableManager.GetTeamPlatformByID(targetId, 0);
    }

    /// <summary>
    /// The highest player level, the last row of the LevelUp table.
    /// </summary>
    public static int GetMaxLevel()
    {
        int maxLevel = 0;
        foreach (int level in TableManager.GetLevelUp().Keys)
        {
            if (level > maxLevel)
            {
                maxLevel = level;
            }
        }
        return maxLevel;
    }

    /// <summary>
    /// One end of the level range a team for the target asks for. A target open to all levels
    /// keeps the default lv; otherwise neither end goes below the target's minimum level.
    /// </summary>
    public static int GetLv(int targetId, int lv, int targetMinLevel, bool bMin, bool bIsAll)
    {
        if (bIsAll || null == GetTeamPlatfInfo(targetId))
        {
            return lv;
        }
        return Mathf.Max(lv, targetMinLevel);
    }
}
