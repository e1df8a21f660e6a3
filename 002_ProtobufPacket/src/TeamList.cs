/*
 * Drives a team panel of up to five member slots. On enable, and whenever UpdateTeamMember is
 * called, it clears every slot and refills them from GameManager.PlayerDataPool; for a team leader
 * it then appends PVPData.MercenaryEmployedList entries after the real members. Clicking a slot
 * highlights it and opens the shared TeamListMenu beside it. The chosen guid is kept in
 * m_lastGuid, so a refresh can reattach the menu to the same member or close it if that member is
 * gone. The follow button's label and action depend on the player's role, and m_ZhiYin is shown by
 * ActiveZhiYin and hidden by a per-frame countdown about one second later.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;


public class TeamList : MonoBehaviour
{
    /// <summary>
    /// Slot widgets in display order. At most the first five are ever filled, and null entries are
    /// skipped everywhere.
    /// </summary>
    public TeamMemberUIInfo[] m_TeamMemberUI;

    /// <summary>
    /// Currently highlighted slot. ClearTeamListUI clears it on every refresh, while m_lastGuid
    /// normally survives the refresh.
    /// </summary>
    private TeamMemberUIInfo m_curSelectItem = null;
    /// <summary>
    /// Guid of the member whose menu is open. ulong.MaxValue means none, the same value that marks
    /// empty team entries.
    /// </summary>
    private ulong m_lastGuid = ulong.MaxValue;
    public TeamListMenu m_Menu;
    public GameObject m_BtnGrid;
    public GameObject m_TeamBak;
    public GameObject m_NoTeamBak;
    public GameObject m_FollowBtnGrid;
    public GameObject m_LeaveFollowBtn;
    public UILabel m_FollowLabel;
    public GameObject m_ZhiYin;
    /// <summary>
    /// Seconds accumulated since the countdown last ticked. m_fCountDown holds the seconds left,
    /// with -1 meaning no countdown is running.
    /// </summary>
    private float m_fCountDownTime = 0f;
    private float m_fCountDown = -1;
    #region 界面操作

    private static TeamList m_Instance = null;
    /// <summary>
    /// Awake registers the component and OnDestroy clears it, so callers get null while no panel
    /// exists.
    /// </summary>
    public static TeamList Instance()
    {
        return m_Instance;
    }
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
        // Selection and countdown are reset before refreshing, so a reopened panel starts with no
        // highlighted slot and no running countdown.
        m_curSelectItem = null;
        m_fCountDownTime = 0.0f;
        m_fCountDown = -1;

        UpdateTeamMember();
    }

    void OnDisable()
    {
        if (m_Menu != null && m_Menu.gameObject.activeSelf)
            m_Menu.OnCancel();

        if (m_curSelectItem != null)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
            m_lastGuid = ulong.MaxValue;
        }
        if (m_ZhiYin && m_ZhiYin.activeSelf )
        {
            m_ZhiYin.SetActive(false);
        }
    }

    void Update()
    {
        Tick_CountDownBox();
    }

    void Tick_CountDownBox()
    {
        // Counts down only while m_ZhiYin is visible, and time is consumed in chunks of at least
        // one second. For example, after ActiveZhiYin sets 1, frames summing to 1.02 s give 1 -
        // 1.02 = -0.02, which is clamped to 0 and hides the object.
        if (m_fCountDown > 0 && m_ZhiYin && m_ZhiYin.activeSelf)
        {
            m_fCountDownTime += Time.deltaTime;
            if (m_fCountDownTime >= 1f)
            {
                m_fCountDown -= m_fCountDownTime;
                if (m_fCountDown <= 0)
                {
                    m_fCountDown = 0f;
                    m_ZhiYin.SetActive(false);
                }
                m_fCountDownTime = 0f;
            }

        }
    }

    /// <summary>
    /// Shows the object only to a team member who is not the leader and is currently following. In
    /// any other state the object is left untouched.
    /// </summary>
    public void ActiveZhiYin()
    {
        if (m_ZhiYin == null) return;
        if (!GameManager.PlayerDataPool.IsHaveTeam())
            return;

        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player == null)
            return;
        if (player.IsTeamLeader())
            return;

        if (! player.IsInTeamFollow )
            return;

        // Restarts the one-second countdown, even if the object was already visible.
        m_ZhiYin.SetActive(true);
        m_fCountDownTime = 0f;
        m_fCountDown = 1f;
    }
    #endregion

    #region 显示
    public void UpdateTeamMember()
    {
        // Clearing first also decides which slots are visible, using the member and mercenary
        // counts, before any data is written into them.
        ClearTeamListUI();

        TeamInfoImpart teamInfo = GameManager.PlayerDataPool.TeamInfo;
        // A negative TeamID means no team, so the slots stay cleared and the follow controls stay
        // hidden by ClearTeamListUI.
        if (teamInfo.TeamID < 0)
             return;

        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (null == player)
             return;

        bool isHaveLeaderPower = player.IsTeamLeader();
        // The label follows the same three-way role split as OnFollow: leader, following member,
        // or member not following.
        if (m_FollowLabel)
        {
            string cmd = string.Empty;
            if (isHaveLeaderPower)
            {
                cmd = StrDictionary.GetDicByID(975);
            }
            else if (player.IsInTeamFollow)
            {
                cmd = StrDictionary.GetDicByID(291);
            }
            else
            { 
                cmd = StrDictionary.GetDicByID(5279);
            }
            m_FollowLabel.text = cmd;
        }

        if (m_LeaveFollowBtn)
        {
            m_LeaveFollowBtn.SetActive(isHaveLeaderPower);
        }
        if (m_FollowBtnGrid)
        {
            m_FollowBtnGrid.SetActive(true);
        }

        int nIndex = 0;
        TeamMember[] members = GameManager.PlayerDataPool.TeamInfo.teamMember;
        // Empty team entries are skipped and the rest are packed into consecutive slots; for
        // example, members [A, empty, B] fill slots 0 and 1. The loop stops at the shorter of the
        // two arrays or at five slots.
        for (int i = 0; i < members.Length && i < m_TeamMemberUI.Length && nIndex < m_TeamMemberUI.Length && nIndex < 5; i++)
        {
            if (members[i].Guid == ulong.MaxValue)
            {
                continue;
            }

            ShowMemberInfo(m_TeamMemberUI[nIndex], members[i], nIndex);
            nIndex++;
        }

        // 显示战魂
        ShowMercenaryEmployed();

        //刷新menu
        if (m_lastGuid != ulong.MaxValue && m_Menu != null && m_Menu.gameObject.activeSelf)
        {
            // If the menu was open for a member, the refreshed slots are searched for that guid
            // and its click is replayed. Otherwise the guid is forgotten and the menu closed.
            bool bFind = false;
            for (int i = 0; i < m_TeamMemberUI.Length; i++)
            {
                if (m_TeamMemberUI[i] == null)
                    continue;

                if (m_TeamMemberUI[i].Guid == m_lastGuid)
                {
                    m_TeamMemberUI[i].OnItemClick();
                    bFind = true;
                    break;
                }
            }
            if (bFind == false)
            {
                m_lastGuid = ulong.MaxValue;
                m_Menu.OnCancel();
            }
        }
    }

    void ShowMercenaryEmployed()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer || !mainPlayer.IsTeamLeader())
            return;

        // Mercenaries start right after the real members, so three members put the first mercenary
        // in slot 3. With no members, nothing is appended.
        int nIndex = GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount();
        if (nIndex <= 0)
            return;

        // Same packing as the member loop: empty guids are skipped, and filling stops at slot five
        // or at the end of m_TeamMemberUI.
        for (int i = 0; i < PVPData.MercenaryEmployedList.Count && nIndex < m_TeamMemberUI.Length && nIndex < 5; i++)
        {
            if (PVPData.MercenaryEmployedList[i].Guid == ulong.MaxValue)
            {
                continue;
            }

            ShowMemberInfo(m_TeamMemberUI[nIndex], PVPData.MercenaryEmployedList[i], nIndex);
            nIndex++;
        }
    }

    void ShowMemberInfo( TeamMemberUIInfo teamMemberUI, TeamMember memberInfo, int index)
    {
        if (null == teamMemberUI || memberInfo == null)
            return;

        teamMemberUI.UpdateInfo(memberInfo, index);
    }

    /// <summary>
    /// A slot is visible when its index is below five and below the member count plus, for a leader
    /// only, the full mercenary list count. For example, two members and one mercenary show slots 0
    /// to 2.
    /// </summary>
    bool IsShowMemUI(int index)
    {
        if(index >= 0 && index < 5)
        {
            int nMercenaryEmployedNum = 0;
            if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.IsTeamLeader())
            {
                nMercenaryEmployedNum = PVPData.MercenaryEmployedList.Count;
            }

            return index < (GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount() + nMercenaryEmployedNum);
        }

        return false;
    }

    public void ClearTeamListUI()
    {
        if(m_curSelectItem != null)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
        }
        for(int i = 0; i < m_TeamMemberUI.Length; i ++)
        {
            if (null == m_TeamMemberUI[i])
                continue;

            m_TeamMemberUI[i].CleanUp();

            if (!IsShowMemUI(i))
            {

                if (m_TeamMemberUI[i].gameObject.activeSelf)
                    m_TeamMemberUI[i].gameObject.SetActive(false);
            }
            else
            {
                if (!m_TeamMemberUI[i].gameObject.activeSelf)
                    m_TeamMemberUI[i].gameObject.SetActive(true);
            }
        }

        // The team and no-team backgrounds are mutually exclusive, and the button grid shows only
        // when there is no team.
        bool bHaveTeam = GameManager.PlayerDataPool.IsHaveTeam();

        if(m_TeamBak)
            m_TeamBak.SetActive(bHaveTeam);
        if(m_NoTeamBak)
            m_NoTeamBak.SetActive(!bHaveTeam);
        if(m_BtnGrid)
            m_BtnGrid.SetActive(!bHaveTeam);

        // Without a team there is no member to act on, so an open menu is closed and the
        // remembered guid dropped.
        if(!bHaveTeam)
        {
            if(m_Menu != null && m_Menu.gameObject.activeSelf)
            {
                m_lastGuid = ulong.MaxValue;
                m_Menu.OnCancel();
            }
        }

        if (m_FollowBtnGrid)
        {
            // Hidden here, and shown again only by UpdateTeamMember once a valid team and main
            // player are found.
            m_FollowBtnGrid.SetActive(false);
        }

        if (m_ZhiYin != null && m_ZhiYin.activeSelf)
        {
            // Hides m_ZhiYin once the conditions checked by ActiveZhiYin no longer hold.
            if (!bHaveTeam || ObjManager.MainPlayer == null || ObjManager.MainPlayer.IsTeamLeader()
                || ! ObjManager.MainPlayer.IsInTeamFollow)
            {
                m_ZhiYin.SetActive(false);
            }
        }
    }
    #endregion
    #region 按钮触发事件
    public void OnItemClick(TeamMemberUIInfo item)
    {
        if (m_Menu == null)
            return;
        if (item == null)
            return;

        // The previous highlight and menu are cleared first. OnCancel also wipes the menu's target
        // fields, which is why they are filled only afterwards.
        if(null != m_curSelectItem)
        {
            m_curSelectItem.EnableHighlight(false);
            m_Menu.OnCancel();
        }

        // Clicking the highlighted slot again acts as a toggle and leaves nothing selected.
        if(m_curSelectItem == item)
        {
            m_lastGuid = ulong.MaxValue;
            m_curSelectItem = null;
            return;
        }

        m_curSelectItem = item;
        m_lastGuid = item.Guid;
        m_curSelectItem.EnableHighlight(true);

        m_Menu.m_Guid = item.Guid;
        m_Menu.m_bFollow = item.Follow;
        m_Menu.m_PlayerName = item.PlayerName;
        m_Menu.m_Profession = item.PlayerProf;
        //根据UIindex 设置菜单位置
        Vector3 localpos = m_Menu.transform.localPosition;
        // Moves the menu 40 units down per slot, starting at 35: slot 0 gives 35 and slot 2 gives
        // -45.
        localpos.y = 35 - item.Index * 40;
        m_Menu.transform.localPosition = localpos;

        m_Menu.OnShowMenu();

        // Details are requested only when that player is present in the current scene, and the
        // packet uses its server id rather than its guid.
        Obj_Player player = ObjManager.FindOtherPlayerInScene(item.Guid);
        if (player != null)
        {
            CG_ASK_SELOBJ_INFO_PAK packet = new CG_ASK_SELOBJ_INFO_PAK();
            packet.data.seleobjId = player.ServerID;
            packet.SendPacket();
        }
    }
    public void OnCloseMenu()
    {
        if(m_curSelectItem != null)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
            m_lastGuid = ulong.MaxValue;
        }
        if(m_Menu != null)
        {
            m_Menu.OnCancel();
        }
    }

    public void OnCreateTeam()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (mainPlayer != null)
        {
            // Calls the invite request with ulong.MaxValue, the value this class uses for no
            // player, as the target.
            mainPlayer.ReqInviteTeam(ulong.MaxValue,0);
        }
    }

    public void OnFindPeople()
    {
        // In the big world a notice is shown instead of opening the FastTeam window.
        if (GameManager.IsInBigWorld)
        {
            Utils.CentreNotice(7427);
        }
        else
        {
            UIManager.ShowUI(UIInfo.FastTeam);
        }
    }

    public void OnFollow()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (mainPlayer == null)
            return;

        // The leader calls the members; a following member stops following; any other member
        // starts following.
        if (mainPlayer.IsTeamLeader())
        {
            mainPlayer.ReqCallMember();
        }
        else if (mainPlayer.IsInTeamFollow)
        {
            mainPlayer.AskLeaveTeamFollow();
        }
        else
        {
            mainPlayer.AskTeamFollow();
        }
    }

    public void OnLeaveFollow()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (mainPlayer == null)
            return;

        // Only the leader may use this button, matching UpdateTeamMember, which shows it only to
        // the leader.
        if (!mainPlayer.IsTeamLeader())
            return;

        mainPlayer.AskLeaveTeamFollow();
    }
    #endregion
}
