using System.Collections.Generic;
using Games.GlobeDefine;

/// <summary>
/// One welfare award table (online award, lucky star, promotion, surprise): whether the server
/// offers it now, and the state of each of its awards.
/// </summary>
public class WelfareAwardTable
{
    public const int STATE_NOTREACHED = 0;
    public const int STATE_CANGET = 1;
    public const int STATE_GOT = 2;

    public bool IsOpen = false;
    public List<int> AwardState = new List<int>();

    public void Set(bool bOpen, List<int> awardState)
    {
        IsOpen = bOpen;
        AwardState.Clear();
        AwardState.AddRange(awardState);
    }

    public void SetState(int nIndex, int nState)
    {
        if (nIndex >= 0 && nIndex < AwardState.Count)
        {
            AwardState[nIndex] = nState;
        }
    }

    public bool HaveAwardCanGet()
    {
        return IsOpen && AwardState.Contains(STATE_CANGET);
    }

    public void CleanUp()
    {
        IsOpen = false;
        AwardState.Clear();
    }
}

/// <summary>
/// The welfare page's online award tables: 开心积分 (Kxjf), 吉星高照 (Jxgz), 推广福利 (Tgcf) and
/// 喜从天降 (Xctj). A page shows while its table is open; its dot while an award can be taken.
/// </summary>
public class OnLineAwardData
{
    public WelfareAwardTable Kxjf = new WelfareAwardTable();
    public WelfareAwardTable Jxgz = new WelfareAwardTable();
    public WelfareAwardTable Tgcf = new WelfareAwardTable();
    public WelfareAwardTable Xctj = new WelfareAwardTable();

    public bool ShowKxjfWin { get { return Kxjf.IsOpen; } }
    public bool ShowJxgzWin { get { return Jxgz.IsOpen; } }
    public bool ShowTgcfWin { get { return Tgcf.IsOpen; } }
    public bool ShowXctjWin { get { return Xctj.IsOpen; } }

    public bool HaveKxjfAwardCanGet() { return Kxjf.HaveAwardCanGet(); }
    public bool HaveJxgzAwardCanGet() { return Jxgz.HaveAwardCanGet(); }
    public bool IsShowTgcfRedDot() { return Tgcf.HaveAwardCanGet(); }
    public bool IsShowXctjRedDot() { return Xctj.HaveAwardCanGet(); }

    public void CleanUp()
    {
        Kxjf.CleanUp();
        Jxgz.CleanUp();
        Tgcf.CleanUp();
        Xctj.CleanUp();
    }
}

/// <summary>
/// The money tree (摇钱树) activity: open from the configured level; it can be shaken again from
/// CanShakeTime (server ansi time) on.
/// </summary>
public class MoneyTreeInfo
{
    public int CanShakeTime = 0;

    public bool IsShowMoneyTreeActivity()
    {
        return GlobeVar._GameConfig.m_bIsOpenMoneyTreeActivity && null != ObjManager.MainPlayer
            && ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nMoneyTreeActivityLevelLimit;
    }

    public bool IsShowMoneyTreeActivityRedDot()
    {
        return IsShowMoneyTreeActivity() && GameManager.ServerAnsiTime >= CanShakeTime;
    }

    public void CleanUp()
    {
        CanShakeTime = 0;
    }
}

/// <summary>
/// The justice-or-evil (正邪对决) activity: open from the configured level; its dot shows while
/// an award waits.
/// </summary>
public class JusticeOrEvilInfo
{
    public bool HaveAward = false;

    public bool IsShowJusticeOrEvilActivity()
    {
        return GlobeVar._GameConfig.m_bOpenJusticeOrEvilActivity && null != ObjManager.MainPlayer
            && ObjManager.MainPlayer.Level >= GlobeVar._GameConfig.m_nJusticeOrEvilActivityLevelLimit;
    }

    public bool IsShowJusticeOrEvilRedDot()
    {
        return IsShowJusticeOrEvilActivity() && HaveAward;
    }

    public void CleanUp()
    {
        HaveAward = false;
    }
}
