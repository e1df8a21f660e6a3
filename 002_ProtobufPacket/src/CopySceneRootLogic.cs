using System;
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Activity and copy scene window (UIInfo.CopySceneRoot). Activities are rows of the ActivityInfo
/// table; their Page is the tab ("01_Button", "02_Button", ...) they are listed on. A tab shows a
/// red dot while one of its activities can be joined now. The static checks are used all over the
/// game to tell whether an activity can be joined.
/// </summary>
public class CopySceneRootLogic : UIControllerBase<CopySceneRootLogic>
{
    /// <summary>
    /// Tab to open, set before the window is shown; used once.
    /// </summary>
    public static string strStartTabName = string.Empty;

    /// <summary>
    /// Activity to open, set before the window is shown: the window opens on its tab; used once.
    /// </summary>
    public static int m_DirectOpenACopyScene = -1;

    public TabController m_TabController;
    public GameObject[] m_TabRedDot;        // by Page - 1
    public GameObject m_ToBigWorldBtn;
    public GameObject m_BackOriginWorldBtn;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        if (!string.IsNullOrEmpty(strStartTabName))
        {
            m_TabController.ChangeTab(strStartTabName);
            strStartTabName = string.Empty;
        }
        else if (m_DirectOpenACopyScene >= 0)
        {
            Tab_ActivityInfo tabActivity = TableManager.GetActivityInfoByID(m_DirectOpenACopyScene, 0);
            if (null != tabActivity)
            {
                m_TabController.ChangeTab(GetTabName(tabActivity.Page));
            }
        }
        m_DirectOpenACopyScene = -1;
        OnCopySceneCountChange();
        UpdateBWButton();
    }

    public static string GetTabName(int nPage)
    {
        return string.Format("{0:D2}_Button", nPage);
    }

    /// <summary>
    /// A join count changed somewhere: the red dots of the tabs are worked out again.
    /// </summary>
    public void OnCopySceneCountChange()
    {
        bool[] bRed = new bool[m_TabRedDot.Length];
        foreach (var pair in TableManager.GetActivityInfo())
        {
            Tab_ActivityInfo info = pair.Value[0];
            int nIndex = info.Page - 1;
            if (nIndex < 0 || nIndex >= bRed.Length || bRed[nIndex])
            {
                continue;
            }
            bRed[nIndex] = IsActivityShowNow(info.Id) && IsActivityCanJoin(info.Id) && IsActivityHaveCount(info.Id) && IsActivityOpenNow(info.Id);
        }
        for (int i = 0; i < m_TabRedDot.Length; i++)
        {
            m_TabRedDot[i].SetActive(bRed[i]);
        }
    }

    /// <summary>
    /// The go-to-big-world button shows when the server allows the manual change and the player is
    /// in his own world; the way back shows in the big world.
    /// </summary>
    public void UpdateBWButton()
    {
        m_ToBigWorldBtn.SetActive(GlobeVar._GameConfig.OpenManualChangeToBigWorld && !GameManager.IsInBigWorld);
        m_BackOriginWorldBtn.SetActive(GameManager.IsInBigWorld);
    }

    public void OnClickToBigWorld()
    {
        GameManager.ChangeToBigWorldMainCity();
    }

    public void OnClickBackOriginWorld()
    {
        GameManager.ChangeBackOriginWorld();
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.CopySceneRoot);
    }

    /// <summary>
    /// The main player has the level the activity asks for (ShowGrade).
    /// </summary>
    public static bool IsActivityCanJoin(int nActivityID)
    {
        Tab_ActivityInfo tabActivity = TableManager.GetActivityInfoByID(nActivityID, 0);
        if (null == tabActivity || null == ObjManager.MainPlayer)
        {
            return false;
        }
        return ObjManager.MainPlayer.Level >= tabActivity.ShowGrade;
    }

    public static bool IsActivityCanJoin(ACTIVITY_ID activityID)
    {
        return IsActivityCanJoin((int)activityID);
    }

    /// <summary>
    /// A ShowSort of -1 or below hides the activity.
    /// </summary>
    public static bool IsActivityShowNow(int nActivityID)
    {
        Tab_ActivityInfo tabActivity = TableManager.GetActivityInfoByID(nActivityID, 0);
        return null != tabActivity && tabActivity.ShowSort > -1;
    }

    /// <summary>
    /// Type is the cycle of the activity: 0 every day, 1 to 7 one day of the week (1 Monday,
    /// 7 Sunday), by server time.
    /// </summary>
    public static bool IsActivityOpenNow(int nActivityID)
    {
        Tab_ActivityInfo tabActivity = TableManager.GetActivityInfoByID(nActivityID, 0);
        if (null == tabActivity)
        {
            return false;
        }
        if (tabActivity.Type == 0)
        {
            return true;
        }
        DateTime now = Utils.GetServerDateTime();
        int nWeekDay = (now.DayOfWeek == DayOfWeek.Sunday) ? 7 : (int)now.DayOfWeek;
        return tabActivity.Type == nWeekDay;
    }

    /// <summary>
    /// An activity with an activeness row may be done until the activeness it gave today reaches
    /// the row's maximum; ActivenessAddTimesList holds the times done, by activity id.
    /// </summary>
    public static bool IsActivityHaveCount(int nActivityID)
    {
        Tab_ActivenessInfo tabActiveness = TableManager.GetActivenessInfoByID(nActivityID, 0);
        if (null == tabActiveness || tabActiveness.ValueEachTime <= 0)
        {
            return true;
        }
        int nDoneTimes = 0;
        if (nActivityID >= 0 && nActivityID < GameManager.PlayerDataPool.ActivenessAddTimesList.Count)
        {
            nDoneTimes = GameManager.PlayerDataPool.ActivenessAddTimesList[nActivityID];
        }
        return nDoneTimes * tabActiveness.ValueEachTime < tabActiveness.MaxTimes;
    }
}
