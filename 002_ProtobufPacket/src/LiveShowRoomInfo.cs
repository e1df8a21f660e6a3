using Games.GlobeDefine;

/// <summary>
/// The live show room the main player hosts or watches: a chat room with the roses and eggs the
/// host received.
/// </summary>
public class LiveShowRoomInfo : ChatRoomInfo
{
    public int m_nRoseNum = 0;
    public int m_nEggNum = 0;

    public virtual LIVESHOW_ROOM_TYPE GetRoomType()
    {
        return (LIVESHOW_ROOM_TYPE)m_nRoomType;
    }
}
