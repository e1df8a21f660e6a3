using Games.GlobeDefine;
using ProtobufPacket;

/// <summary>
/// The daily draw (每日抽奖): the bonuses of the 16 slots of the wheel, the slot the last draw
/// won (-1 while none is known), and the time left before the next free and paid draws.
/// </summary>
public class DailyDrawData
{
    public const int BONUS_COUNT = 16;

    private int[] m_BonusID = new int[BONUS_COUNT];
    private int m_CurBonusIndex = -1;

    public DailyDrawData()
    {
        CleanUp();
    }

    public int[] BonusID { get { return m_BonusID; } }
    public int CurBonusIndex { get { return m_CurBonusIndex; } }

    /// <summary>Milliseconds before the next free draw; the end time is common data (CD_DAILYDRAW_CD).</summary>
    public long DrawCD
    {
        get { return GetRemainMs(COMMONDATA.CD_DAILYDRAW_CD); }
    }

    /// <summary>Milliseconds before the next paid draw (CD_DAILYDRAW_YUANBAO_CD).</summary>
    public long DrawCDYB
    {
        get { return GetRemainMs(COMMONDATA.CD_DAILYDRAW_YUANBAO_CD); }
    }

    private static long GetRemainMs(COMMONDATA cd)
    {
        long lRemain = PlayerCommonData.GetCommonData(cd) - (long)GameManager.ServerAnsiTime;
        return lRemain > 0 ? lRemain * 1000 : 0;
    }

    public void CleanUp()
    {
        for (int i = 0; i < BONUS_COUNT; i++)
        {
            m_BonusID[i] = -1;
        }
        m_CurBonusIndex = -1;
    }

    /// <summary>Forgets the last result, so a new spin is not stopped by the old one.</summary>
    public void CleanUpCurBonusInfo()
    {
        m_CurBonusIndex = -1;
    }

    /// <summary>The wheel's bonuses (when sent) and the slot a draw won (when sent).</summary>
    public void HandleUpdatePacket(GC_UPDATE_DAILYDRAWDATA packet)
    {
        if (null != packet.bonusid && packet.bonusid.Count > 0)
        {
            for (int i = 0; i < BONUS_COUNT; i++)
            {
                m_BonusID[i] = i < packet.bonusid.Count ? packet.bonusid[i] : -1;
            }
            if (null != DailyDrawWindow.Instance())
            {
                DailyDrawWindow.Instance().UpdateBonusPool();
            }
        }
        if (packet.has_lotterybonusid)
        {
            m_CurBonusIndex = packet.lotterybonusid;
        }
    }
}
