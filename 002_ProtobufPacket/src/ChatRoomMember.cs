/// <summary>
/// One player in a chat room (or live show room): host, second host or viewer.
/// </summary>
public class ChatRoomMember
{
    public ulong m_Guid = ulong.MaxValue;
    public string m_szName = string.Empty;
    public int m_nLevel = 0;
    public int m_nProfession = -1;
    public int m_nSex = 0;
    public int m_nVIP = 0;
    public int m_nCombat = 0;
    public int m_nHeadID = -1;
    public int m_nFaceID = -1;
    public int m_nTeamId = -1;
    /// <summary>Gifts this player sent in the room.</summary>
    public int m_nSentGiftCount = 0;

    public bool IsValid()
    {
        return m_Guid != ulong.MaxValue;
    }
}
