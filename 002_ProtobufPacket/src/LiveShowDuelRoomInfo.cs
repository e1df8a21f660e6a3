using Games.GlobeDefine;

/// <summary>
/// A live show room broadcasting a duel: the host and the second host are the two fighters.
/// </summary>
public class LiveShowDuelRoomInfo : LiveShowRoomInfo
{
    public override LIVESHOW_ROOM_TYPE GetRoomType()
    {
        return LIVESHOW_ROOM_TYPE.DUEL;
    }

    public bool IsFightPlayer(ulong guid)
    {
        if (guid == ulong.MaxValue)
        {
            return false;
        }
        return (null != m_Host && m_Host.m_Guid == guid) || (null != m_fHost && m_fHost.m_Guid == guid);
    }
}
