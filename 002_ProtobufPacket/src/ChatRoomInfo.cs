using System.Collections.Generic;

/// <summary>
/// The chat room the main player is in (GC_CHATROOM_INFO): the host, the second host (the bride
/// or groom of a wedding room), the viewers and the gifts each host got. m_nRoomID below 0 means
/// no room.
/// </summary>
public class ChatRoomInfo
{
    /// <summary>Result of a room request.</summary>
    public enum CHATROOM_RET_TYPE
    {
        Success = 0,
        Fail,
    }

    public int m_nRoomID = -1;
    public int m_nRoomType = 0;
    public string m_szRoomName = string.Empty;
    public ChatRoomMember m_Host = new ChatRoomMember();
    public ChatRoomMember m_fHost = new ChatRoomMember();
    public List<ChatRoomMember> m_ViewerList = new List<ChatRoomMember>();
    /// <summary>Gifts the host got.</summary>
    public int m_nGiftCount = 0;
    /// <summary>Gifts the second host got.</summary>
    public int m_nFGiftCount = 0;

    public void CleanUp()
    {
        m_nRoomID = -1;
        m_nRoomType = 0;
        m_szRoomName = string.Empty;
        m_Host = new ChatRoomMember();
        m_fHost = new ChatRoomMember();
        m_ViewerList.Clear();
        m_nGiftCount = 0;
        m_nFGiftCount = 0;
    }

    public bool IsValid()
    {
        return m_nRoomID >= 0;
    }
}
