/*
 * Holds the main player's social state in this part of PlayerData: team, family, guild and sword
 * team objects with their lists, the relation lists, chat and voice histories, the room lists, and
 * the current chat room and live show room. Membership checks compare an id with its "none" value.
 * Chief and host checks compare a leader guid with the main player's guid. CleanUpSocial returns
 * all of it to the empty state, clearing some objects in place and replacing others with new
 * instances.
 */
using System.Collections.Generic;
using Games.Anchor;
using Games.Chat;

/// <summary>
/// The player's social data: team, family, guild and sword team, friends and contacts, chat
/// history, chat rooms, live shows and the anchor.
/// </summary>
public partial class PlayerData
{
    private Team m_TeamInfo = new Team();
    private Family m_FamilyInfo = new Family();
    private FamilyList m_familyList = new FamilyList();
    private Guild m_GuildInfo = new Guild();
    private GuildList m_guildList = new GuildList();
    private SwordTeam m_SwordTeamInfo = new SwordTeam();
    private SwordTeamList m_swordteamList = new SwordTeamList();

    public Team TeamInfo { get { return m_TeamInfo; } }
    public Family FamilyInfo { get { return m_FamilyInfo; } }
    public FamilyList familyList { get { return m_familyList; } }
    public Guild GuildInfo { get { return m_GuildInfo; } }
    public GuildList guildList { get { return m_guildList; } }
    public SwordTeam SwordTeamInfo { get { return m_SwordTeamInfo; } }
    public SwordTeamList swordteamList { get { return m_swordteamList; } }

    /// <summary>
    /// With no main player this yields ulong.MaxValue, which is also the "none" value of the
    /// family, guild and sword team guids checked below.
    /// </summary>
    private static ulong MainPlayerGuid
    {
        get { return null != ObjManager.MainPlayer ? ObjManager.MainPlayer.GUID : ulong.MaxValue; }
    }

    /// <summary>
    /// A TeamID of -1 means no team. IsTeamMem checks this before looking up the member, so a guid
    /// is never counted as a member of a team the player is not in.
    /// </summary>
    public bool IsHaveTeam()
    {
        return m_TeamInfo.TeamID != -1;
    }

    public bool IsTeamMem(ulong guid)
    {
        return IsHaveTeam() && null != m_TeamInfo.GetTeamMember(guid);
    }

    /// <summary>
    /// ulong.MaxValue marks no family, and the guild and sword team checks below use the same
    /// value. Each chief check first requires membership and only then compares the chief guid.
    /// </summary>
    public bool IsHaveFamily()
    {
        return m_FamilyInfo.FamilyGuid != ulong.MaxValue;
    }

    public bool IsFamilyChief()
    {
        return IsHaveFamily() && m_FamilyInfo.FamilyChiefGuid == MainPlayerGuid;
    }

    public bool IsHaveGuild()
    {
        return m_GuildInfo.GuildGuid != ulong.MaxValue;
    }

    public bool IsGuildChief()
    {
        return IsHaveGuild() && m_GuildInfo.GuildChiefGuid == MainPlayerGuid;
    }

    public bool IsHaveSwordTeam()
    {
        return m_SwordTeamInfo.SwordTeamGuid != ulong.MaxValue;
    }

    public bool IsSwordTeamChief()
    {
        return IsHaveSwordTeam() && m_SwordTeamInfo.SwordTeamChiefGuid == MainPlayerGuid;
    }

    #region 好友
    private RelationList m_FriendList = new RelationList();
    private RelationList m_BlackList = new RelationList();
    private RelationList m_RecentContactList = new RelationList();
    private Relation m_SelfRelationData = new Relation();

    public RelationList FriendList { get { return m_FriendList; } }
    public RelationList BlackList { get { return m_BlackList; } }
    public RelationList RecentContactList { get { return m_RecentContactList; } }
    /// <summary>The player's own personal space data as the others see it.</summary>
    public Relation SelfRelationData
    {
        get { return m_SelfRelationData; }
        set { m_SelfRelationData = value; }
    }
    #endregion

    #region 聊天
    private ChatHistory m_ChatHistory = new ChatHistory();
    private ChatSendHistory m_ChatSendHistory = new ChatSendHistory();

    public ChatHistory ChatHistory { get { return m_ChatHistory; } }
    public ChatSendHistory ChatSendHistory { get { return m_ChatSendHistory; } }
    private VoiceChatHistory m_VoiceChatHistory = new VoiceChatHistory();
    public VoiceChatHistory VoiceChatHistory { get { return m_VoiceChatHistory; } }

    // 聊天室
    private List<ChatRoom> m_ChatRoomList = new List<ChatRoom>();
    /// <summary>The chat rooms of the last room list the server sent.</summary>
    public List<ChatRoom> ChatRoomList { get { return m_ChatRoomList; } }
    /// <summary>The chat room the player is in, null outside one.</summary>
    public ChatRoomInfo m_ChatRoomInfo = null;

    /// <summary>
    /// False when the player is in no chat room. Otherwise it compares the room host's guid with
    /// the main player's. IsLiveShowHost does the same for the live show room.
    /// </summary>
    public bool IsChatRoomHost()
    {
        return null != m_ChatRoomInfo && m_ChatRoomInfo.m_Host.m_Guid == MainPlayerGuid;
    }

    // 直播
    private List<LiveShowRoom> m_LiveShowRoomList = new List<LiveShowRoom>();
    public List<LiveShowRoom> LiveShowRoomList { get { return m_LiveShowRoomList; } }
    /// <summary>The live show room the player is in, null outside one.</summary>
    public LiveShowRoomInfo m_LiveShowRoomInfo = null;
    public BarrageList m_BarrageList = new BarrageList();

    public bool IsLiveShowHost()
    {
        return null != m_LiveShowRoomInfo && m_LiveShowRoomInfo.m_Host.m_Guid == MainPlayerGuid;
    }

    // 主播
    private AnchorManager m_AnchorMgr = new AnchorManager();
    public AnchorManager AnchorMgr { get { return m_AnchorMgr; } }
    #endregion

    /// <summary>
    /// The team, family list, guild, guild list, relation lists, send and voice histories and
    /// barrages are cleaned in place, so references taken from their properties stay the ones in
    /// use. The family, sword team, sword team list, self relation and chat history are replaced
    /// with new objects, so a reference read before the cleanup no longer points at the player's
    /// data. The room info fields go back to null.
    /// </summary>
    partial void CleanUpSocial()
    {
        m_TeamInfo.CleanUp();
        m_FamilyInfo = new Family();
        m_familyList.CleanUp();
        m_GuildInfo.CleanUp();
        m_guildList.CleanUp();
        m_SwordTeamInfo = new SwordTeam();
        m_swordteamList = new SwordTeamList();
        m_FriendList.CleanUp();
        m_BlackList.CleanUp();
        m_RecentContactList.CleanUp();
        m_SelfRelationData = new Relation();
        m_ChatHistory = new ChatHistory();
        m_ChatSendHistory.CleanUp();
        m_VoiceChatHistory.CleanUp();
        m_ChatRoomList.Clear();
        m_ChatRoomInfo = null;
        m_LiveShowRoomList.Clear();
        m_LiveShowRoomInfo = null;
        m_BarrageList.CleanUp();
    }
}
