/*
 * Context menu for one team member, filled in by TeamList before OnShowMenu is called. m_Guid,
 * m_bFollow, m_PlayerName and m_Profession describe the target, and ulong.MaxValue in m_Guid means
 * none. OnShowMenu picks the visible buttons based on whether the target is the main player and
 * whether the player leads the team, then asks the grid to reposition and resizes the background
 * to fit. Each button handler sends its request through the main player, a packet or another
 * window, then hides the menu. Only OnCancel also resets the target fields.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;


public class TeamListMenu : MonoBehaviour 
{
    public UIGrid m_buttons;
    public UISprite m_bg;


    public GameObject m_FollowBtn;
    public UILabel m_FollowLabel;

    public GameObject m_GatherTeam;

    public GameObject m_Leader;

    public GameObject m_LeaveBtn;
    public UILabel m_LeaveLabel;

    public GameObject m_SendChat;

    public GameObject m_AddFriend;

    public GameObject m_View;

    /// <summary>
    /// Whether the target member is following, copied from the slot. It decides the player's own
    /// follow action and whether the follow button appears for others.
    /// </summary>
    public bool m_bFollow = false;

    public int m_Profession = 0;


    public ulong m_Guid = ulong.MaxValue;
    public string m_PlayerName = string.Empty;

    //pop menu
    public void OnClickFollowBtn()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if(player != null && m_Guid != ulong.MaxValue)
        {
            // On the player's own row the button toggles self-follow: a non-leader who is not
            // marked as following starts, and anyone else stops. For another member's row, a
            // follow request is sent with that member's guid.
            if (player.GUID == m_Guid)
            {
                if (!player.IsTeamLeader() && ! m_bFollow)
                {
                    player.AskTeamFollow();
                }
                else
                {
                    player.AskLeaveTeamFollow();
                }

            }
            else
            {
                player.ReqTeamFollow(m_Guid);
            }
        }
        gameObject.SetActive(false);
    }

    public void OnClickLeaveBtn()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player != null && m_Guid != ulong.MaxValue)
        {
            // The player's own row leaves the team. Another member's row kicks that member, a
            // button OnShowMenu shows only to the leader.
            if (player.GUID == m_Guid)
            {
                player.ReqLeaveTeam();   
            }
            else
            {
                player.ReqKickTeamMember(m_Guid);
            }
        }
        gameObject.SetActive(false);
    }
    public void OnClickLeaderBtn()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player != null && m_Guid != ulong.MaxValue)
        {
            // Leadership can only be handed from the leader to someone else; in other cases the
            // menu just closes.
            if (player.IsTeamLeader() && player.GUID != m_Guid)
            {
                player.ReqChangeTeamLeader(m_Guid);
            }
        }
        gameObject.SetActive(false);
    }
    
    void UpdateBtnBg()
    {
        if(m_bg == null)
            return;

        // Starts from seven buttons and subtracts each assigned button that is inactive. An
        // unassigned button is still counted.
        int nBtnNum = 7;
        if (m_FollowBtn != null && !m_FollowBtn.activeSelf)
            --nBtnNum;
        if (m_GatherTeam != null && !m_GatherTeam.activeSelf)
            --nBtnNum;
        if (m_Leader != null && !m_Leader.activeSelf)
            --nBtnNum;
        if (m_AddFriend != null && !m_AddFriend.activeSelf)
            --nBtnNum;
        if (m_SendChat != null && !m_SendChat.activeSelf)
            --nBtnNum;
        if (m_LeaveBtn != null && !m_LeaveBtn.activeSelf)
            --nBtnNum;
        if (m_View != null && !m_View.activeSelf)
            --nBtnNum;

        // The background is sized for at most four rows of 75 units, and each row count has its
        // own offset. For example, three visible buttons give height 225 at y 24, one gives 75 at
        // y 92, and four or more give 300 at y 9.
        if (nBtnNum > 4)
            nBtnNum = 4;
        m_bg.height = 75 * nBtnNum;

        Vector3 pos = m_bg.transform.localPosition;
        if (nBtnNum == 3)
            pos.y = 24;
        else if (nBtnNum == 2)
            pos.y = 45;
        else if (nBtnNum == 1)
            pos.y = 92;
        else
            pos.y = 9;
        m_bg.transform.localPosition = pos;
    }

    public void OnShowMenu()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (null != player && m_Guid != ulong.MaxValue)
        {
            if (player.GUID == m_Guid)
            {
                m_LeaveLabel.text = StrDictionary.GetClientDictionaryString("#{292}");
                m_FollowLabel.text = StrDictionary.GetClientDictionaryString("#{291}");

                // The first team entry is treated as the leader.
                TeamMember leaderInfo = GameManager.PlayerDataPool.TeamInfo.teamMember[0];

                // The leader's own follow button appears only while already following, so it can
                // only be used to stop.
                if (player.GUID == leaderInfo.Guid)
                {
                    SetFollowTeam(player.IsInTeamFollow);
                }
                else
                {
                    // A non-leader not marked as following gets a different label. The button
                    // appears when either the player or the leader is in follow state.
                    if (!m_bFollow)
                    {
                        m_FollowLabel.text = StrDictionary.GetClientDictionaryString("#{1934}");

                    }
                    SetFollowTeam(player.IsInTeamFollow || (leaderInfo.MemberState == (int)EM_TeamMemberState._TEAM_IN_FOLLOW));
                }

                UpdateGatherTeam();

                // On the player's own row only leave can be visible, plus the follow and gather
                // buttons chosen above.
                SetSendChat(false);
                SetAddFriend(false);
                SetView(false);
                SetLeader(false);
                SetLeave(true);
            }
            else
            {

                // On another member's row, kick and leader transfer are for the leader only. The
                // follow button appears only when the leader is following and the target is not.
                bool bLeader = player.IsTeamLeader();
                m_LeaveLabel.text = StrDictionary.GetClientDictionaryString("#{294}");
                m_FollowLabel.text = StrDictionary.GetClientDictionaryString("#{293}");
                SetFollowTeam(bLeader && player.IsInTeamFollow && !m_bFollow);
                SetLeave(bLeader);
                SetLeader(bLeader);
                SetGatherTeam(false);
                SetSendChat(true);
                SetAddFriend(true);
                SetView(true);
            }

            // The grid is told to re-lay out the newly toggled buttons, and the background is
            // resized from the same active states.
            m_buttons.repositionNow = true;
            UpdateBtnBg();

            gameObject.SetActive(true);
        }
    }

    void SetGatherTeam(bool isShow)
    {
        if (m_GatherTeam)
            m_GatherTeam.SetActive(isShow);
    }

    void SetLeader(bool isShow)
    {
        if (m_Leader)
        { m_Leader.SetActive(isShow);}     
    }

    void SetFollowTeam(bool isShow)
    {
        if(m_FollowBtn)
            m_FollowBtn.SetActive(isShow);
    }

    void SetSendChat(bool isShow)
    {
        if(m_SendChat)
            m_SendChat.SetActive(isShow);
    }
    void SetView(bool isShow)
    {
        if(m_View)
            m_View.SetActive(isShow);
    }

    void SetAddFriend(bool isShow)
    {
        if(m_AddFriend)
            m_AddFriend.SetActive(isShow);
    }

    void SetLeave(bool isShow)
    {
        if (m_LeaveBtn)
            m_LeaveBtn.SetActive(isShow);
    }

    /// <summary>
    /// Resets the target to the no-player state and blanks both labels. Both labels must be
    /// assigned, since they are used without a null check.
    /// </summary>
    public void OnCancel()
    {
        m_Guid = ulong.MaxValue;
        m_bFollow = false;
        m_PlayerName = string.Empty;
        m_Profession = 0;
        m_FollowLabel.text = string.Empty;
        m_LeaveLabel.text = string.Empty;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Gather is offered only to a leader who is not following, in a team of at least two members.
    /// </summary>
    void UpdateGatherTeam()
    {
        if (m_GatherTeam == null)
            return;

        bool isShow = false;
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player != null && player.IsTeamLeader() 
            && GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount() >= 2
            && !player.IsInTeamFollow )
            isShow = true;

        m_GatherTeam.SetActive(isShow);
    }

    public void OnGatherTeam()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (player != null)
        {
            // The same conditions are checked again at click time, because team state can change
            // while the menu is open. Too few members shows notice 61.
            if (!player.IsTeamLeader() || player.IsInTeamFollow)
            {
                gameObject.SetActive(false);
                return;
            }
                
            if (GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount() < 2)
            {
                Utils.CentreNotice(61);
                gameObject.SetActive(false);
                return;
            }
            player.ReqCallMember();
        }
        gameObject.SetActive(false);
    }

    public void OnClickAddFriendBtn()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (null != player && m_Guid != ulong.MaxValue)
        {
            // An existing friend gets notice 107 instead of a second request.
            if (GameManager.PlayerDataPool.FriendList.IsExist(m_Guid))
                Utils.CentreNotice(107);
            else
                player.ReqAddFriend(m_Guid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
        }
        gameObject.SetActive(false);
    }

    public void OnClickChatBtn()
    {
        // The social window is opened only when ChatInfoController has no instance. The target is
        // passed on in ShowChatInfoOver once the window has loaded.
        if (m_Guid != ulong.MaxValue && null == ChatInfoController.Instance())
        {
            UIManager.ShowUI(UIInfo.SocialRoot, ShowChatInfoOver, null);
        }
        
        gameObject.SetActive(false);
    }

    void ShowChatInfoOver(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }
        
        // Copies the target's guid, profession and name into RelationToFriend and sets the entry
        // type, then refreshes the panel after all of them are set.
        if (null != SocialRootController.Instance())
        {
            SocialRootController.Instance().OpenRelation();
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
            SocialRootController.RelationToFriend.Guid = m_Guid;
            SocialRootController.RelationToFriend.Profession = m_Profession;
            SocialRootController.RelationToFriend.Name = m_PlayerName;
            SocialRootController.Instance().UpdateRelationPanel();
        }
    }

    public void OnClickViewBtn()
    {
        if (m_Guid != ulong.MaxValue)
        {
            // Sends the view request for the target guid without checking the main player.
            CG_ASKOTHEROLE_VIEWINFO_PAK msg = new CG_ASKOTHEROLE_VIEWINFO_PAK();
            msg.data.roleguid = m_Guid;
            msg.SendPacket();
        }
        gameObject.SetActive(false);
    }
}
