/// <summary>
/// One room of the live show lobby list: a chat room entry with the host's level, profession
/// and sex, which the lobby filters on.
/// </summary>
public class LiveShowRoom : ChatRoom
{
    public int m_hostLevel = 0;
    public int m_hostProf = -1;
    public int m_hostSex = -1;
}
