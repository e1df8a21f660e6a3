
/// <summary>
/// Plain holder of flags and counters with no logic of its own. The two login-day fields start at
/// -1, and loginCount starts at 0.
/// </summary>
public class AppScoreSaveData
{
    public bool bAlreadyGiveScore = false;
    public int lastProgramVersion;
    public int alreadyTipTime;
    public int firstLoginDay = -1;
    public int lastLoginDay = -1;
    public bool bTip29Level = false;
    public bool bTipGoodRewardNewer = false;
    public bool bTipDayLoginNewer = false;
    public int loginCount = 0;
    public bool bTipGoodRewardOlder = false;
    public bool bTipDayLoginOlder = false;
}
