/*
 * Stores the welfare page's state as the server syncs it: the award tables for online time, the
 * money tree's shake count and whether a justice-or-evil award waits. Each packet handler writes
 * one value into its data object and then calls OnWelfareChanged, which asks the welfare page and
 * the function button to redraw their dots. CleanUp calls CleanUpWelfare to reset these objects
 * when the role is forgotten.
 */
using ProtobufPacket;

/// <summary>
/// The welfare (福利) page's data: online award tables, money tree, justice-or-evil. Each sync
/// refreshes the page and the function button's dot when they are open.
/// </summary>
public partial class PlayerData
{
    private OnLineAwardData m_OnLineAwardData = new OnLineAwardData();
    private MoneyTreeInfo m_MoneyTreeInfo = new MoneyTreeInfo();
    private JusticeOrEvilInfo m_JusticeOrEvilInfo = new JusticeOrEvilInfo();
    /// <summary>
    /// Both sign records use the same class and differ only by the common flag each is built with.
    /// </summary>
    private SignInfo m_DailySignInfo = new SignInfo(Games.GlobeDefine.COMMONFLAG.CF_DAYSIGN_CYCLEDAILY);
    private SignInfo m_MonthCardInfo = new SignInfo(Games.GlobeDefine.COMMONFLAG.CF_DAYSIGN_MONTHCARD);
    private SoaringPreheatData m_PlayerSoaringPreheatData = new SoaringPreheatData();

    public SignInfo DailySignInfo { get { return m_DailySignInfo; } }
    public SignInfo MonthCardInfo { get { return m_MonthCardInfo; } }
    public SoaringPreheatData PlayerSoaringPreheatData { get { return m_PlayerSoaringPreheatData; } }

    /// <summary>The daily draw wheel.</summary>
    public DailyDrawData m_DailyDrawData = new DailyDrawData();

    public OnLineAwardData OnLineAwardData { get { return m_OnLineAwardData; } }
    public MoneyTreeInfo MoneyTreeInfo { get { return m_MoneyTreeInfo; } }
    public JusticeOrEvilInfo JusticeOrEvilInfo { get { return m_JusticeOrEvilInfo; } }

    public void HandlePacket(GC_SYNC_KXJFAWARDTABLE packet)
    {
        // A full-table sync passes Set the open flag together with the award states; the
        // *_AWARD_DATA handlers below change a single index through SetState instead.
        m_OnLineAwardData.Kxjf.Set(packet.IsOpen, packet.AwardState);
        OnWelfareChanged();
    }

    public void HandlePacket(GC_SYNC_JXGZAWARDTABLE packet)
    {
        m_OnLineAwardData.Jxgz.Set(packet.IsOpen, packet.AwardState);
        OnWelfareChanged();
    }

    public void HandlePacket(GC_SYNC_TGCFAWARDTABLE packet)
    {
        m_OnLineAwardData.Tgcf.Set(packet.IsOpen, packet.AwardState);
        OnWelfareChanged();
    }

    public void HandlePacket(GC_TGCFAWARD_DATA packet)
    {
        // Updates only the award at packet.Index and leaves the rest of the Tgcf table as it was.
        m_OnLineAwardData.Tgcf.SetState(packet.Index, packet.State);
        OnWelfareChanged();
    }

    public void HandlePacket(GC_SYNC_XCTJAWARDTABLE packet)
    {
        m_OnLineAwardData.Xctj.Set(packet.IsOpen, packet.AwardState);
        OnWelfareChanged();
    }

    public void HandlePacket(GC_XCTJAWARD_DATA packet)
    {
        m_OnLineAwardData.Xctj.SetState(packet.Index, packet.State);
        OnWelfareChanged();
    }

    public void HandlePacket(GC_SYNC_MONEYTREE_INFO packet)
    {
        m_MoneyTreeInfo.CanShakeTime = packet.CanShakeTime;
        OnWelfareChanged();
    }

    public void HandlePacket(GC_SYN_JUSTICEOREVIL_INFO packet)
    {
        m_JusticeOrEvilInfo.HaveAward = packet.HaveAward;
        OnWelfareChanged();
    }

    /// <summary>
    /// Each controller is skipped when Instance() returns null; the data has already been stored
    /// before this runs.
    /// </summary>
    private static void OnWelfareChanged()
    {
        if (null != FuLiRootController.Instance())
        {
            FuLiRootController.Instance().UpdateRedDot();
        }
        if (null != FunctionButtonController.Instance())
        {
            FunctionButtonController.Instance().UpdateFuLiRedDot();
        }
    }

    /// <summary>
    /// The objects are reset in place, not replaced, so references read through the getters still
    /// point at live data.
    /// </summary>
    partial void CleanUpWelfare()
    {
        m_OnLineAwardData.CleanUp();
        m_MoneyTreeInfo.CleanUp();
        m_JusticeOrEvilInfo.CleanUp();
        m_DailyDrawData.CleanUp();
        m_DailySignInfo.CleanUp();
        m_MonthCardInfo.CleanUp();
    }
}
