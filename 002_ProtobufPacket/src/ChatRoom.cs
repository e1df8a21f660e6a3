/// <summary>
/// Plain data holder for one chat room's fields. IsValid rejects only a negative room ID, so an ID
/// of zero counts as valid.
/// </summary>
public class ChatRoom
{
    public int m_nRoomID;
    public int m_nRoomType;
    public string m_szRoomName;
    public int m_nMemberNum;
    public int m_nRoomCD;

    public string m_hostName;
    public string m_fhostName;

    public bool IsValid()
    {
        if (m_nRoomID < 0)
        {
            return false;
        }
        return true;
    }
}
