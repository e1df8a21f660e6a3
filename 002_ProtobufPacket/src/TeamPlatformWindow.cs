using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Team platform (find a team) window (UIInfo.FastTeam): rows of teams looking for members, and the
/// auto-team item that shows while the player is being matched for a target. Joining a team
/// closes it. Instance() is set only while the window is shown.
/// </summary>
public class TeamPlatformWindow : MonoBehaviour
{
    /// <summary>
    /// One team row: its leader, how many members it has and its target (a TeamPlatform id).
    /// </summary>
    public class TeamPlatformTeamInfo
    {
        public ulong leaderGuid = ulong.MaxValue;
        public string leaderName = string.Empty;
        public int leaderLevel = 0;
        public int memberCount = 0;
        public int target = -1;
    }

    private static TeamPlatformWindow m_Instance = null;
    public static TeamPlatformWindow Instance()
    {
        return m_Instance;
    }

    public UIGrid m_TeamGrid;
    public TeamPlatformItem m_TeamItem;
    public GameObject m_AutoTeamItem;
    public UILabel m_AutoTeamTargetLabel;

    private List<TeamPlatformTeamInfo> m_TeamList = new List<TeamPlatformTeamInfo>();

    void OnEnable()
    {
        m_Instance = this;
        UpdateAutoTeamItem(GameManager.PlayerDataPool.AutoTeamTargetId >= 0);
        UpdateTeamList(m_TeamList);
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void UpdateTeamList(List<TeamPlatformTeamInfo> teams)
    {
        m_TeamList = teams;
        Utils.CleanGrid(m_TeamGrid.gameObject);
        for (int i = 0; i < teams.Count; i++)
        {
            GameObject obj = AssetManager.InstantiateObjToParent(m_TeamItem.gameObject, m_TeamGrid.transform, (i + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            TeamPlatformItem item = obj.GetComponent<TeamPlatformItem>();
            if (null != item)
            {
                item.UpdateUI(teams[i]);
            }
        }
        m_TeamGrid.Reposition();
    }

    /// <summary>
    /// Shows the matching item with the target's name while matching, hides it otherwise.
    /// </summary>
    public void UpdateAutoTeamItem(bool bAutoTeam)
    {
        m_AutoTeamItem.SetActive(bAutoTeam);
        m_AutoTeamTargetLabel.text = string.Empty;
        if (bAutoTeam)
        {
            Games.Table.Tab_TeamPlatform platf = Team.GetTeamPlatfInfo(GameManager.PlayerDataPool.AutoTeamTargetId);
            if (null != platf)
            {
                m_AutoTeamTargetLabel.text = platf.SubActName;
            }
        }
    }

    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.FastTeam);
    }
}
