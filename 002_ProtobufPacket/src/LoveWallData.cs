/// <summary>
/// The love wall: players who posted a love message, split into the male wall, the female wall
/// and the last search result, each holding up to MAX_LOVER entries, and whether the main player
/// is on the wall.
/// </summary>
/// <remarks>
/// No protocol message for the love wall was shipped; AskForInfo, Apply and
/// CancelApply send the CG_LOVEWALL_* requests written here, and GC_LOVEWALL_INFO answers them.
/// </remarks>
public class LoveWallData
{
    public const int MAX_LOVER = 60;

    /// <summary>Request kinds of AskForInfo.</summary>
    public const int ASK_MALE = 1;
    public const int ASK_FEMALE = 2;
    public const int ASK_SEARCH = 3;
    public const int ASK_ALL = 4;

    /// <summary>One player on the wall; empty while m_Guid is ulong.MaxValue.</summary>
    public class LoverInfo
    {
        public ulong m_Guid;
        public string m_Charname;
        public int m_Profession;
        public int m_Level;
        public int m_VipLevel;
        /// <summary>Sex the player gave on the wall (0 male, 1 female).</summary>
        public int m_Sex;
        /// <summary>Sex of the character, for the default head picture.</summary>
        public int m_RoleSex;
        public int m_BirthYear;
        public string m_Location;
        public string m_LoveMsg;
        /// <summary>Custom head picture url; empty for the default one.</summary>
        public string m_HeadPic;

        public LoverInfo()
        {
            CleanUp();
        }

        public void CleanUp()
        {
            m_Guid = ulong.MaxValue;
            m_Charname = string.Empty;
            m_Profession = -1;
            m_Level = 0;
            m_VipLevel = 0;
            m_Sex = -1;
            m_RoleSex = 0;
            m_BirthYear = 0;
            m_Location = string.Empty;
            m_LoveMsg = string.Empty;
            m_HeadPic = string.Empty;
        }

        public bool IsValid()
        {
            return m_Guid != ulong.MaxValue;
        }
    }

    /// <summary>
    /// Search conditions; -1 leaves a condition (or one end of a range) open.
    /// </summary>
    public class LoverFilter
    {
        public int m_Sex;
        public int m_MinAge;
        public int m_MaxAge;
        public int m_MinLevel;
        public int m_MaxLevel;
        public int m_Profession;

        public LoverFilter()
        {
            CleanUp();
        }

        public void CleanUp()
        {
            m_Sex = -1;
            m_MinAge = -1;
            m_MaxAge = -1;
            m_MinLevel = -1;
            m_MaxLevel = -1;
            m_Profession = -1;
        }
    }

    /// <summary>
    /// One wall: MAX_LOVER slots, the first m_Size of them filled.
    /// </summary>
    public class LoverList
    {
        public LoverInfo[] m_data = new LoverInfo[MAX_LOVER];
        public int m_Size = 0;

        public LoverList()
        {
            for (int i = 0; i < m_data.Length; i++)
            {
                m_data[i] = new LoverInfo();
            }
        }

        public void CleanUp()
        {
            for (int i = 0; i < m_data.Length; i++)
            {
                m_data[i].CleanUp();
            }
            m_Size = 0;
        }
    }

    public static LoverList UserLoveWallData_Male = new LoverList();
    public static LoverList UserLoveWallData_Female = new LoverList();
    public static LoverList UserLoveWallData_Search = new LoverList();

    /// <summary>Whether the main player has a love message on the wall.</summary>
    public static bool UserOnWall = false;

    /// <summary>
    /// Asks for a wall (ASK_MALE, ASK_FEMALE, ASK_ALL) or for a search with the filter
    /// (ASK_SEARCH). A new search first forgets the last result.
    /// </summary>
    public static void AskForInfo(LoverFilter filter, int askType)
    {
        if (null == filter || askType < ASK_MALE || askType > ASK_ALL)
        {
            return;
        }
        if (askType == ASK_SEARCH)
        {
            UserLoveWallData_Search.CleanUp();
        }
        CG_LOVEWALL_ASK_INFO_PAK packet = new CG_LOVEWALL_ASK_INFO_PAK();
        packet.data.askType = askType;
        packet.data.sex = filter.m_Sex;
        packet.data.minAge = filter.m_MinAge;
        packet.data.maxAge = filter.m_MaxAge;
        packet.data.minLevel = filter.m_MinLevel;
        packet.data.maxLevel = filter.m_MaxLevel;
        packet.data.profession = filter.m_Profession;
        packet.SendPacket();
    }

    /// <summary>Posts the player's love message; an empty one is refused.</summary>
    public static void Apply(string loveMsg)
    {
        if (string.IsNullOrEmpty(loveMsg) || UserOnWall)
        {
            return;
        }
        CG_LOVEWALL_APPLY_PAK packet = new CG_LOVEWALL_APPLY_PAK();
        packet.data.loveMsg = loveMsg;
        packet.SendPacket();
    }

    /// <summary>Takes the player's love message off the wall.</summary>
    public static void CancelApply()
    {
        if (!UserOnWall)
        {
            return;
        }
        CG_LOVEWALL_CANCEL_APPLY_PAK packet = new CG_LOVEWALL_CANCEL_APPLY_PAK();
        packet.SendPacket();
    }

    /// <summary>
    /// The server's answer: the wall asked for (an ASK_ALL answer is split by the sex given on the
    /// wall), and whether the main player is on it; open love wall pages are redrawn.
    /// </summary>
    public static void HandlePacket(ProtobufPacket.GC_LOVEWALL_INFO packet)
    {
        if (packet.has_onWall)
        {
            UserOnWall = packet.onWall;
        }
        if (packet.askType == ASK_MALE || packet.askType == ASK_ALL)
        {
            UserLoveWallData_Male.CleanUp();
        }
        if (packet.askType == ASK_FEMALE || packet.askType == ASK_ALL)
        {
            UserLoveWallData_Female.CleanUp();
        }
        if (packet.askType == ASK_SEARCH)
        {
            UserLoveWallData_Search.CleanUp();
        }
        foreach (ProtobufPacket._LOVEWALL_LOVER lover in packet.lovers)
        {
            LoverList list = null;
            if (packet.askType == ASK_MALE || (packet.askType == ASK_ALL && lover.sex == 0))
            {
                list = UserLoveWallData_Male;
            }
            else if (packet.askType == ASK_FEMALE || (packet.askType == ASK_ALL && lover.sex == 1))
            {
                list = UserLoveWallData_Female;
            }
            else if (packet.askType == ASK_SEARCH)
            {
                list = UserLoveWallData_Search;
            }
            if (null == list || list.m_Size >= MAX_LOVER)
            {
                continue;
            }
            LoverInfo info = list.m_data[list.m_Size++];
            info.m_Guid = lover.guid;
            info.m_Charname = lover.charName;
            info.m_Profession = lover.profession;
            info.m_Level = lover.level;
            info.m_VipLevel = lover.vipLevel;
            info.m_Sex = lover.sex;
            info.m_RoleSex = lover.roleSex;
            info.m_BirthYear = lover.birthYear;
            info.m_LoveMsg = lover.loveMsg;
            // The pages read the length of these two; left empty when the server leaves them out.
            if (lover.has_location)
            {
                info.m_Location = lover.location;
            }
            if (lover.has_headPic)
            {
                info.m_HeadPic = lover.headPic;
            }
        }
        if (null != LoveWallLook.Instance())
        {
            LoveWallLook.Instance().UpdateApplyButton();
            LoveWallLook.Instance().UpdateResult();
        }
        if (null != LoveWallFind.Instance())
        {
            LoveWallFind.Instance().UpdateResult();
        }
    }
}
