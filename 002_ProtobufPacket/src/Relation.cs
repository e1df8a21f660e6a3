using Games.GlobeDefine;

/// <summary>
/// One player in a social list (friends, blacklist, recent contacts) or a player's personal space
/// card. A relation is valid once its Guid is set.
/// </summary>
public class Relation
{
    /// <summary>
    /// Appearance of the player, used to build the model in the personal space.
    /// </summary>
    public class AvatarInfo
    {
        public int BodyId = -1;
        public int FaceId = -1;
        public int HairId = -1;
        public int WeaponId = -1;
        public int TalismanId = -1;
        public int PlayerSex = 0;
        public int WeaponRefineVisual = -1;
    }

    public Relation()
    {
        Guid = ulong.MaxValue;
        Name = string.Empty;
        PernalSign = string.Empty;
        PersonalLHPUrl = string.Empty;
        MediumPersonalHPUrl = string.Empty;
        LargePersonalHPUrl = string.Empty;
        VoiceSignUrl = string.Empty;
        FriendBirthday = string.Empty;
        FriendLocation = string.Empty;
        LoverName = string.Empty;
        LoverGuid = ulong.MaxValue;
    }

    public AvatarInfo m_AvatarInfo = new AvatarInfo();

    public ulong Guid { get; set; }
    public string Name { get; set; }
    public int Level { get; set; }
    public int Profession { get; set; }
    public int CombatNum { get; set; }
    /// <summary>1 is online.</summary>
    public int State { get; set; }
    /// <summary>Last contact / logout time; recent contacts are ordered by it, newest first.</summary>
    public int TimeInfo { get; set; }
    /// <summary>Friendship points.</summary>
    public uint RelationPoint { get; set; }
    public string PernalSign { get; set; }
    public string PersonalLHPUrl { get; set; }
    public string MediumPersonalHPUrl { get; set; }
    public string LargePersonalHPUrl { get; set; }
    public string VoiceSignUrl { get; set; }
    public string FriendBirthday { get; set; }
    public int FriendSex { get; set; }
    public string FriendLocation { get; set; }
    public int VipLevel { get; set; }
    /// <summary>Seconds left before a pending friend deletion happens; 0 when none.</summary>
    public int DelfriendTime { get; set; }
    public string LoverName { get; set; }
    public ulong LoverGuid { get; set; }
    public int MasterMissionCount { get; set; }
    /// <summary>Friend group the player is filed in.</summary>
    public int Group { get; set; }

    /// <summary>
    /// Whether each friendship-point milestone reward has been taken; index i is milestone i.
    /// </summary>
    public bool[] RelationPointRewards = new bool[GlobeVar.FriendPointRewardCounts];

    public bool IsValid()
    {
        return Guid != ulong.MaxValue;
    }

    /// <summary>
    /// The storable part of the relation, as written to the recent contact file.
    /// </summary>
    public RelationData WriteTo()
    {
        RelationData data = new RelationData();
        data.Guid = Guid.ToString();
        data.Name = Name;
        data.Level = Level;
        data.Profession = Profession;
        data.CombatNum = CombatNum;
        data.State = State;
        data.TimeInfo = TimeInfo;
        data.RelationPoint = RelationPoint;
        data.PernalSign = PernalSign;
        data.PersonalLHPUrl = PersonalLHPUrl;
        data.MediumPersonalHPUrl = MediumPersonalHPUrl;
        data.LargePersonalHPUrl = LargePersonalHPUrl;
        data.VoiceSignUrl = VoiceSignUrl;
        data.FriendBirthday = FriendBirthday;
        data.FriendSex = FriendSex;
        data.FriendLocation = FriendLocation;
        data.VipLevel = VipLevel;
        data.DelfriendTime = DelfriendTime;
        data.LoverName = LoverName;
        data.LoverGuid = LoverGuid.ToString();
        data.MasterMissionCount = MasterMissionCount;
        data.Group = Group;
        data.BodyId = m_AvatarInfo.BodyId;
        data.FaceId = m_AvatarInfo.FaceId;
        data.HairId = m_AvatarInfo.HairId;
        data.WeaponId = m_AvatarInfo.WeaponId;
        data.TalismanId = m_AvatarInfo.TalismanId;
        data.PlayerSex = m_AvatarInfo.PlayerSex;
        data.WeaponRefineVisual = m_AvatarInfo.WeaponRefineVisual;
        return data;
    }

    /// <summary>
    /// Takes every stored field of data; null strings read back as empty.
    /// </summary>
    public void CopyFrom(RelationData data)
    {
        if (null == data)
        {
            return;
        }
        Guid = ParseGuid(data.Guid);
        Name = data.Name ?? string.Empty;
        Level = data.Level;
        Profession = data.Profession;
        CombatNum = data.CombatNum;
        State = data.State;
        TimeInfo = data.TimeInfo;
        RelationPoint = data.RelationPoint;
        PernalSign = data.PernalSign ?? string.Empty;
        PersonalLHPUrl = data.PersonalLHPUrl ?? string.Empty;
        MediumPersonalHPUrl = data.MediumPersonalHPUrl ?? string.Empty;
        LargePersonalHPUrl = data.LargePersonalHPUrl ?? string.Empty;
        VoiceSignUrl = data.VoiceSignUrl ?? string.Empty;
        FriendBirthday = data.FriendBirthday ?? string.Empty;
        FriendSex = data.FriendSex;
        FriendLocation = data.FriendLocation ?? string.Empty;
        VipLevel = data.VipLevel;
        DelfriendTime = data.DelfriendTime;
        LoverName = data.LoverName ?? string.Empty;
        LoverGuid = ParseGuid(data.LoverGuid);
        MasterMissionCount = data.MasterMissionCount;
        Group = data.Group;
        m_AvatarInfo.BodyId = data.BodyId;
        m_AvatarInfo.FaceId = data.FaceId;
        m_AvatarInfo.HairId = data.HairId;
        m_AvatarInfo.WeaponId = data.WeaponId;
        m_AvatarInfo.TalismanId = data.TalismanId;
        m_AvatarInfo.PlayerSex = data.PlayerSex;
        m_AvatarInfo.WeaponRefineVisual = data.WeaponRefineVisual;
    }

    // A missing or unreadable guid reads back as "none".
    static ulong ParseGuid(string value)
    {
        ulong guid;
        return ulong.TryParse(value, out guid) ? guid : ulong.MaxValue;
    }

    /// <summary>
    /// Takes every field of other, reward states included, keeping this instance so references
    /// to it stay current.
    /// </summary>
    public void CopyFrom(Relation other)
    {
        if (null == other || other == this)
        {
            return;
        }
        CopyFrom(other.WriteTo());
        for (int i = 0; i < RelationPointRewards.Length && i < other.RelationPointRewards.Length; i++)
        {
            RelationPointRewards[i] = other.RelationPointRewards[i];
        }
    }
}
