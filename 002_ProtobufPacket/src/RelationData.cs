/// <summary>
/// Plain copy of a Relation as stored in the recent contact JSON file (see RecentRelationData).
/// Public fields only, so LitJson can read and write it; guids are kept as decimal strings
/// because LitJson reads large numbers back as long and cannot store them in a ulong.
/// </summary>
public class RelationData
{
    public string Guid = ulong.MaxValue.ToString();
    public string Name = string.Empty;
    public int Level;
    public int Profession;
    public int CombatNum;
    public int State;
    public int TimeInfo;
    public uint RelationPoint;
    public string PernalSign = string.Empty;
    public string PersonalLHPUrl = string.Empty;
    public string MediumPersonalHPUrl = string.Empty;
    public string LargePersonalHPUrl = string.Empty;
    public string VoiceSignUrl = string.Empty;
    public string FriendBirthday = string.Empty;
    public int FriendSex;
    public string FriendLocation = string.Empty;
    public int VipLevel;
    public int DelfriendTime;
    public string LoverName = string.Empty;
    public string LoverGuid = ulong.MaxValue.ToString();
    public int MasterMissionCount;
    public int Group;
    public int BodyId = -1;
    public int FaceId = -1;
    public int HairId = -1;
    public int WeaponId = -1;
    public int TalismanId = -1;
    public int PlayerSex;
    public int WeaponRefineVisual = -1;
}
