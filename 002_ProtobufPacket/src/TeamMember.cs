using UnityEngine;

/// <summary>
/// One slot of the main player's team (or an applicant, or a hired mercenary). A member is valid
/// once its Guid is set; every other field keeps its default until the server sends it.
/// </summary>
public class TeamMember
{
    public ulong Guid = ulong.MaxValue;
    public string MemberName = string.Empty;
    public int Level = 0;
    public int Profession = -1;
    public int Sex = 0;
    public int HP = 0;
    public int MaxHP = 0;
    /// <summary>See Team.TEAM_MEM_STATE.</summary>
    public int MemberState = 0;
    /// <summary>See Team.TEAM_MEM_TYPE.</summary>
    public int MemType = 0;
    /// <summary>See TeamJob.</summary>
    public int TeamJob = 0;
    public int SceneClassID = -1;
    public int SceneInstID = -1;
    public Vector3 ScenePos = Vector3.zero;
    public int BodyId = -1;
    public int FaceId = -1;
    public int HairId = -1;
    public int WeaponId = -1;
    public int TalismanId = -1;
    public int WeaponRefineVisual = -1;
    public int WeaponPolishVisual = -1;
    public int BodyColorVisuial = -1;
    public int VipLevel = 0;
    public ulong FamilyGuid = ulong.MaxValue;
    /// <summary>Guild stuff-fight resources the member carries.</summary>
    public GuildStuffFight_StuffData m_gsfData = new GuildStuffFight_StuffData();

    public bool IsValid()
    {
        return Guid != ulong.MaxValue;
    }

    /// <summary>
    /// True once the member's level is past the first samsara cap.
    /// </summary>
    public bool IsSamsara()
    {
        int nSamsara = 0;
        int nLevel = 0;
        Utils.CalcSamsara(Level, ref nSamsara, ref nLevel);
        return nSamsara > 0;
    }
}
