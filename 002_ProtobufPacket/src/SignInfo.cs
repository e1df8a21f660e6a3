using Games.GlobeDefine;

/// <summary>
/// A sign-in page of the welfare window (the daily cycle sign, the month card sign): while the
/// page is open it can be signed once a day; the common flag tells whether today's sign is
/// taken. CurActivityPoint is the player's activeness, which the page shows.
/// </summary>
public class SignInfo
{
    private COMMONFLAG m_SignedFlag;

    public int CurActivityPoint = 0;

    public SignInfo(COMMONFLAG signedFlag)
    {
        m_SignedFlag = signedFlag;
    }

    private bool IsOpen()
    {
        return m_SignedFlag == COMMONFLAG.CF_DAYSIGN_MONTHCARD
            ? GlobeVar._GameConfig.m_bOpenMonthCardSign
            : GlobeVar._GameConfig.m_bOpenCycleDailySign;
    }

    public bool IsHaveNewSignCanDraw()
    {
        return IsOpen() && !PlayerCommonData.GetCommondFlag(m_SignedFlag);
    }

    public void CleanUp()
    {
        CurActivityPoint = 0;
    }
}
