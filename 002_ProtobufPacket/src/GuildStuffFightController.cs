/*
 * Main window of the activity. It switches between a not-open view and an active view by activity
 * state, and it hosts the finish window, the reward window and a paged guide. Start requests info
 * with reqType 0 when the state is ACTIVE and otherwise shows the not-open view;
 * FreshGuildInstData and FreshTeamInstData switch to the active view and fill it. ShowFinishWindow
 * works whether or not the window exists: it sets a static flag and opens the UI, and Start
 * consumes the flag to show the result. FreshRank and FreshResult pass ranking and award updates
 * on to the finish window.
 */
using UnityEngine;

public class GuildStuffFightController : UIControllerBase<GuildStuffFightController>
{
    private enum WindowType
    {
        NONE = 0,
        NOTOPEN = 1,
        ACTIVE = 2,
        FINISH = 3,
    }
    public GameObject objActivityTip;
    //未开启
    public GameObject objNotOpenWindow;
    //活动中
    public GuildStuffFightActiveWindow activeWindow;
    //活动结束
    public GuildStuffFightFinishWindow finishWindow;

    public GameObject objRewardWindow;

    public UIButton btnCheckReward;

    public GameObject objGuide;
    public GameObject[] objGuideHight;
    public GameObject[] objGuidePic;
    public GameObject objGuidePageLeft;
    public GameObject objGuidePageRight;

    private int m_curGuildPage;

    string[] m_picNames = new string[]
    {
        string.Empty,
        string.Empty,
        string.Empty,
    };

    /// <summary>
    /// Set by ShowFinishWindow when no instance exists. Start clears it after showing the result,
    /// so the request survives until the window is built.
    /// </summary>
    static bool s_bShowFinishWindow = false;
    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {
        // The reward check button is usable only in the FINISH state, and this is evaluated again
        // on every enable.
        if (GuildStuffFightData.GetState() == GuildStuffFightState.FINISH)
        {
            btnCheckReward.isEnabled = true;
        }
        else
        {
            btnCheckReward.isEnabled = false;
        }
    }

    public static void ShowFinishWindow()
    {
        if (null == Instance())
        {
            s_bShowFinishWindow = true;
            UIManager.ShowUI(UIInfo.GuildStuffFight);
        }
        else
        {
            Instance().finishWindow.ShowResult();
        }
    }

    // Use this for initialization
	void Start () 
    {
        if (s_bShowFinishWindow)
        {
            s_bShowFinishWindow = false;
            finishWindow.ShowResult();
        }

        if (GuildStuffFightData.GetState() == GuildStuffFightState.ACTIVE)
        {
            // NONE hides both the not-open and the active views until FreshGuildInstData or
            // FreshTeamInstData switches to the active one.
            ShowWindow(WindowType.NONE);
            CG_GSF_REQINFO_PAK pakActive = new CG_GSF_REQINFO_PAK();
            pakActive.data.reqType = 0;
            pakActive.SendPacket();
        }
        else
        {
            ShowWindow(WindowType.NOTOPEN);
        }
	}

    public void ShowActivityTip()
    {
        ShowGuidePage(0);
        objActivityTip.SetActive(true);
    }

    public void OnClickHideActivityTip()
    {
        objActivityTip.SetActive(false);
        activeWindow.FreshGuildLineInfo();
    }

    public void OnClickGoToBW()
    {
        // If the player is already in the big world, only the notice is shown; otherwise the scene
        // changes and this window closes.
        if (GameManager.IsInBigWorld)
        {
            Utils.CentreNotice(8652, false);
        }
        else
        {
            GameManager.ChangeToBigWorldMainCity();
            UIManager.CloseUI(UIInfo.GuildStuffFight);
        }
    }

    public void OnClickShowReward()
    {
        objRewardWindow.SetActive(true);
    }

    public void FreshGuildInstData()
    {
        ShowWindow(WindowType.ACTIVE);
        activeWindow.FreshGuildLineInfo();
    }

    public void FreshTeamInstData()
    {
        ShowWindow(WindowType.ACTIVE);
        activeWindow.ShowTeamLineInfo();
    }

    public void OnCloseClick()
    {
        UIManager.CloseUI(UIInfo.GuildStuffFight);
    }

    public void OnClickShowResult()
    {
        finishWindow.gameObject.SetActive(true);
    }

    void ShowWindow(WindowType windowType)
    {
        // Only the not-open and active views are toggled here; the finish and reward windows keep
        // their state.
        objNotOpenWindow.SetActive(windowType == WindowType.NOTOPEN);
        activeWindow.gameObject.SetActive(windowType == WindowType.ACTIVE);
    }

    public void FreshRank(int rankType)
    {
        // Rank type 0 refreshes the guild ranking and any other value refreshes the player
        // ranking. This matches reqType 0 and 1 in the finish window's rank requests.
        if (rankType == 0)
        {
            finishWindow.UpdateGuildRank();
        }
        else
        {
            finishWindow.UpdatePlayerRank();
        }
    }

    public void FreshResult()
    {
        finishWindow.FreshResult();
    }

    public void OnClickGuideLeftPage()
    {
        ShowGuidePage(m_curGuildPage - 1);
    }

    public void OnClickGuideRightPage()
    {
        ShowGuidePage(m_curGuildPage + 1);
    }

    void ShowGuidePage(int page)
    {
        // A page out of range is ignored and m_curGuildPage stays unchanged, so the arrow handlers
        // cannot step past either end.
        if (page < 0 ||
            page >= objGuideHight.Length ||
            page >= m_picNames.Length ||
            page >= objGuidePic.Length)
        {
            return;
        }
        // Example with three pages: page 0 hides the left arrow, page 2 hides the right arrow, and
        // page 1 shows both.
        objGuidePageLeft.SetActive(page > 0);
        objGuidePageRight.SetActive(page < objGuideHight.Length - 1);

        for (int i = 0; i < objGuideHight.Length; ++i )
        {
            objGuideHight[i].SetActive(i == page);
        }

        for (int i = 0; i < objGuidePic.Length; ++i )
        {
            objGuidePic[i].SetActive(i == page);
        }

        m_curGuildPage = page;
    }
}
