using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

/// <summary>
/// "My team" tab of the team window: up to five member rows filled from PlayerDataPool.TeamInfo,
/// the team target, and one member menu tied to the selected row. When a mercenary list arrived
/// while the window was closed (PlayerDataPool.ShowMercenaryUI), the mercenary panel opens with it.
/// </summary>
public class MyTeamController : MonoBehaviour
{
    private static MyTeamController m_Instance = null;
    public static MyTeamController Instance()
    {
        return m_Instance;
    }

    public TeamMemberItem[] m_MemberItems;
    public TeamMenu m_Menu;
    public UILabel m_TargetLabel;
    public GameObject m_HaveTeamRoot;
    public GameObject m_NoTeamRoot;
    public MercenaryWindow m_MercenaryWindow;

    private TeamMemberItem m_curSelectItem = null;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        m_curSelectItem = null;
        UpdateTeamMember();
    }

    void OnDisable()
    {
        CloseMenu();
    }

    /// <summary>
    /// Rows are cleared, then refilled in member order; a member slot with no guid leaves no gap.
    /// </summary>
    public void UpdateTeamMember()
    {
        CloseMenu();
        for (int i = 0; i < m_MemberItems.Length; i++)
        {
            if (null != m_MemberItems[i])
            {
                m_MemberItems[i].CleanUp();
                m_MemberItems[i].gameObject.SetActive(false);
            }
        }

        bool bHaveTeam = GameManager.PlayerDataPool.IsHaveTeam();
        if (null != m_HaveTeamRoot)
        {
            m_HaveTeamRoot.SetActive(bHaveTeam);
        }
        if (null != m_NoTeamRoot)
        {
            m_NoTeamRoot.SetActive(!bHaveTeam);
        }

        if (bHaveTeam)
        {
            int nIndex = 0;
            TeamMember[] members = GameManager.PlayerDataPool.TeamInfo.teamMember;
            for (int i = 0; i < members.Length && nIndex < m_MemberItems.Length; i++)
            {
                if (null == members[i] || members[i].Guid == ulong.MaxValue || null == m_MemberItems[nIndex])
                {
                    continue;
                }
                m_MemberItems[nIndex].UpdateInfo(members[i], nIndex);
                nIndex++;
            }
            for (int i = 0; i < PVPData.MercenaryEmployedList.Count && nIndex < m_MemberItems.Length; i++)
            {
                if (PVPData.MercenaryEmployedList[i].Guid == ulong.MaxValue || null == m_MemberItems[nIndex])
                {
                    continue;
                }
                m_MemberItems[nIndex].UpdateInfo(PVPData.MercenaryEmployedList[i], nIndex);
                nIndex++;
            }
        }

        UpdateTargetLabel();

        if (GameManager.PlayerDataPool.ShowMercenaryUI)
        {
            GameManager.PlayerDataPool.ShowMercenaryUI = false;
            if (null != m_MercenaryWindow)
            {
                m_MercenaryWindow.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the activity name of the team's target; empty without a team or a table row.
    /// </summary>
    public void UpdateTargetLabel()
    {
        if (null == m_TargetLabel)
        {
            return;
        }
        m_TargetLabel.text = string.Empty;
        if (!GameManager.PlayerDataPool.IsHaveTeam())
        {
            return;
        }
        Games.Table.Tab_TeamPlatform platf = Team.GetTeamPlatfInfo(GameManager.PlayerDataPool.TeamInfo.TargetId);
        if (null != platf)
        {
            m_TargetLabel.text = platf.SubActName;
        }
    }

    /// <summary>
    /// Clicking the selected row again deselects it and closes the menu; clicking another row moves
    /// the highlight and opens the menu for that member.
    /// </summary>
    public void OnItemClick(TeamMemberItem item)
    {
        if (null == item)
        {
            return;
        }
        bool bSame = (item == m_curSelectItem);
        CloseMenu();
        if (bSame)
        {
            return;
        }

        m_curSelectItem = item;
        m_curSelectItem.EnableHighlight(true);
        if (null != m_Menu)
        {
            m_Menu.m_Guid = item.Guid;
            m_Menu.m_PlayerName = item.PlayerName;
            m_Menu.m_Profession = item.Profession;
            m_Menu.OnShowTeamMenu();
        }
    }

    void CloseMenu()
    {
        if (null != m_curSelectItem)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
        }
        if (null != m_Menu && m_Menu.gameObject.activeSelf)
        {
            m_Menu.OnCancel();
        }
    }
}
