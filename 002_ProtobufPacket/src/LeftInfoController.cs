using UnityEngine;

/// <summary>
/// Left panel of the main screen (UIInfo.LeftInfo) with a task tab ("RenWu") and a team tab
/// ("ZuDui"); the tab shown is kept in PlayerPreferenceData.LeftInfoTab (0 task, 1 team). The
/// team tab gets a red dot when the team changed while it was hidden or when players ask to join.
/// </summary>
public class LeftInfoController : UIControllerBase<LeftInfoController>
{
    public const string TaskTabName = "RenWu";
    public const string TeamTabName = "ZuDui";
    private const int TaskTab = 0;
    private const int TeamTab = 1;

    /// <summary>
    /// Set when the number of team members changed while the team tab was not shown.
    /// </summary>
    public static bool m_bIsTeamCountChange = false;

    public TabController m_TabController;
    public GameObject m_TeamRedDot;
    public GameObject m_TeamFlag;

    void Awake()
    {
        SetInstance(this);
        m_TabController.delTabChanged = OnTabChanged;
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        ProcessForEnterScene();
    }

    void OnTabChanged(TabButton tab)
    {
        bool bTeam = (tab.name == TeamTabName);
        PlayerPreferenceData.LeftInfoTab = bTeam ? TeamTab : TaskTab;
        if (bTeam)
        {
            m_bIsTeamCountChange = false;
        }
        UpdateTeamRedDotShow();
    }

    public void ChangeTab(string szTabName)
    {
        m_TabController.ChangeTab(szTabName);
    }

    /// <summary>
    /// A new scene shows the tab the player left it on.
    /// </summary>
    public void ProcessForEnterScene()
    {
        ChangeTab(PlayerPreferenceData.LeftInfoTab == TeamTab ? TeamTabName : TaskTabName);
        UpdateTeamRedDotShow();
        UpdateRedFlagShow();
    }

    public void UpdateTeamRedDotShow()
    {
        bool bOnTeamTab = (PlayerPreferenceData.LeftInfoTab == TeamTab);
        bool bApplicant = GameManager.PlayerDataPool.TeamInfo.GetTeamApplicantCount() > 0;
        m_TeamRedDot.SetActive(!bOnTeamTab && (m_bIsTeamCountChange || bApplicant));
    }

    /// <summary>
    /// The team tab carries the team flag while the player is in a team.
    /// </summary>
    public void UpdateRedFlagShow()
    {
        m_TeamFlag.SetActive(GameManager.PlayerDataPool.IsHaveTeam());
    }
}
