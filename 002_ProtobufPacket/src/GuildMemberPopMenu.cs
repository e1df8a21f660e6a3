//  Description :显示公会界面 成员界面----成员弹出菜单

using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Pop menu for one selected row. The owner sets CurItem and m_bShowReservePopmenu before
/// activating it. OnEnable then picks buttons from those fields and the main player's authority,
/// and places the menu beside the row. Action handlers send their request and then close, which
/// also clears the owner's selection.
/// </summary>
public class GuildMemberPopMenu : MonoBehaviour
{
    public GameObject m_ChangeJobBtn;        // 职位调换按钮
    public GameObject m_KickBtn;             // 踢人
    public GameObject m_MuteBtn;             // 禁言
    public GameObject m_ChangeJobButtons;    // 职位调动按钮锚

    public GameObject m_AgreeBtn;            // 预备成员 同意
    public GameObject m_DisagreeBtn;         // 预备成员 不同意

    public GameObject m_AddFriendBtn;        // 加好友
    public GameObject m_InviteTeamBtn;       // 请组队
    public GameObject m_JoinTeamBtn;         // 加入组队
    public GameObject m_ReportBtn;           // 预备成员 举报

    public UILabel[] m_GuildJobNameLabel;   // 公会职位名字
    public UIGrid m_FirstClassGrid;          // 一级目录 重新布局
    /// <summary>
    /// Set by GuildMemberLogic.ShowPopMenu; true selects the reserve actions.
    /// </summary>
    public bool m_bShowReservePopmenu = false;

    private GuildMemberListItemLogic m_CurItem = null;   // 当前的那个item

    /// <summary>
    /// Filled by OnClickChat and read by OnSocialLoaded instead of m_CurItem, which OnDisable
    /// clears. ulong.MaxValue means no member has been stored.
    /// </summary>
    private ulong m_MemberGuid = ulong.MaxValue;                   // 备份成员guid
    private int m_MemberProf = -1;                                 // 备份成员职业
    private string m_MemberName = string.Empty;                    // 备份成员名字

    public GuildMemberListItemLogic CurItem
    {
        get { return m_CurItem; }
        set { m_CurItem = value; }
    }

    void OnEnable()
    {
        // Every button starts hidden so buttons from the previous row do not remain. The checks
        // below re-enable only the allowed ones.
        m_ChangeJobBtn.SetActive( false );
        m_KickBtn.SetActive( false );
        m_MuteBtn.SetActive( false );
        m_AgreeBtn.SetActive( false );
        m_DisagreeBtn.SetActive( false );
        m_ChangeJobButtons.SetActive( false );
        m_AddFriendBtn.SetActive( false );
        m_InviteTeamBtn.SetActive( false );
        m_JoinTeamBtn.SetActive( false );
        m_ReportBtn.SetActive( false );
       
        // With no item or no guild data, the menu shows with every button hidden and is not
        // repositioned.
        if (m_CurItem == null)
            return;
        if( GameManager.PlayerDataPool.GuildInfo == null )
            return;
        Guild guild = GameManager.PlayerDataPool.GuildInfo;
        // Agree, disagree and report appear together, and only with audit authority.
        if (m_bShowReservePopmenu)  // 预备成员弹出菜单操作
        {
            if (ObjManager.MainPlayer != null && guild.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_AuditMem))
            {
                m_AgreeBtn.SetActive( true );
                m_DisagreeBtn.SetActive( true );
                m_ReportBtn.SetActive( true );
            }
        }
        else   // 正式成员弹出菜单操作
        {
            // Invite always shows, and add friend shows only if the member is not already a
            // friend. Change job and kick also need the viewer's job value to be smaller than the
            // target's. Example: job 1 against a member with job 3 passes, but equal jobs do not.
            m_InviteTeamBtn.SetActive( true );
            if (GameManager.PlayerDataPool.FriendList.IsExist(m_CurItem.MemberInfo.Guid) == false)
                m_AddFriendBtn.SetActive(true);
            if (ObjManager.MainPlayer != null && guild.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ChangeJob) &&
                guild.GetMemberJob( ObjManager.MainPlayer.GUID ) < m_CurItem.MemberInfo.Job)
                m_ChangeJobBtn.SetActive(true);
            if (ObjManager.MainPlayer != null && guild.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ExcludeMem) && 
                guild.GetMemberJob( ObjManager.MainPlayer.GUID ) < m_CurItem.MemberInfo.Job)
                m_KickBtn.SetActive( true );
        }

        // Asks the grid to lay out again, since some buttons are now hidden.
        m_FirstClassGrid.repositionNow = true;

        if (null != m_CurItem)   // 根据之前已有节点的相对位置来确定新节点的位置
        {
            int fPosX = 400;
            int fPosY = 100;
            if (m_bShowReservePopmenu)   // 预备成员菜单比较长
            {
                fPosY = 0;
            }
            // Moves the menu to the row's world position, then offsets it by 400 on x and 100 on y
            // in local units. The longer reserve menu keeps a 0 y offset.
            Vector3 vChildPos = m_CurItem.gameObject.transform.position;
            gameObject.transform.position = vChildPos;
            gameObject.transform.localPosition += new Vector3(fPosX, fPosY, 0.0f);
        }
    }

    private void OnDisable()
    {
        // Dropping the item means that a later enable without a fresh CurItem shows an empty menu.
        m_CurItem = null;
    }

    public void OnClickMuteBtn() 
    {
    }


    // 点击职位调动按钮
    public void OnClickChangeJobBtn()   
    {
        // Toggles the job submenu. It fills labels with job names for indices 0 to 5, stopping
        // sooner if there are fewer labels.
        m_ChangeJobButtons.SetActive( !m_ChangeJobButtons.activeInHierarchy );
        for (int i = 0; i < m_GuildJobNameLabel.Length && i < 6; ++i)
        {
            m_GuildJobNameLabel[i].text = GameManager.PlayerDataPool.GuildInfo.GetJobName( i );
        }
        
    }

    // 同意接收预备队员
    public void OnClickAgreeReserveMember()
    {
        if (null == ObjManager.MainPlayer)
            return;
        // The three reserve handlers differ only in the last two arguments: agree sends 1 and
        // false, disagree sends 0 and false, and report sends 0 and true.
        ObjManager.MainPlayer.ReqApproveGuildMember(m_CurItem.MemberInfo.Guid, 1, false);
        OnClose();
    }

    // 不同意接收预备队员
    public void OnClickDisagreeReserveMember()
    {
        if (null == ObjManager.MainPlayer)
            return;
        ObjManager.MainPlayer.ReqApproveGuildMember(m_CurItem.MemberInfo.Guid, 0, false);
        OnClose();
    }

    // 举报接收预备队员
    public void OnClickReportReserveMember()
    {
        if (null == ObjManager.MainPlayer)
            return;
        ObjManager.MainPlayer.ReqApproveGuildMember(m_CurItem.MemberInfo.Guid, 0, true);
        OnClose();
    }

    // 点击踢人按钮
    public void OnClickKickMember()
    {
        if (null == ObjManager.MainPlayer)
            return;

        if (null == m_CurItem)
            return;

        // Repeats the authority test, then lets the parent panel open the kick window for the row
        // that is still selected. The menu closes only when that parent is found.
        if (!GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ExcludeMem ))
        {
            Utils.CentreNotice(707);
            return;
        }

        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.ShowKickMemberWnd();
            OnClose();
        }
    }

    // 会长
    public void OnClickChangeJob_Chief()
    {
        if (null == ObjManager.MainPlayer)
            return;

        if (null == m_CurItem)
            return;

        // Only the chief may transfer. The transfer is refused while GuildNewChiefGuid holds
        // anything other than ulong.MaxValue, because the change does not take effect at once.
        if (!GameManager.PlayerDataPool.IsGuildChief())
        {
            Utils.CentreNotice(707);
            return;
        }

        if(GameManager.PlayerDataPool.GuildInfo.GuildNewChiefGuid != ulong.MaxValue)
        {
            Utils.CentreNotice(1417);
            return;
        }

        ObjManager.MainPlayer.ReqChangeGuildMaster(m_CurItem.MemberInfo.Guid);  // 修改会长不会立即修改
        // Each job handler clears the owner's selection and closes the menu only when a
        // GuildMemberLogic parent is found. Otherwise the menu stays open.
        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.CancelGuildMemberItemSelected();
            OnClose();
        }
    }

    // 副会长
    public void OnClickChangeJob_ViceChief()
    {
        if (null == ObjManager.MainPlayer)
            return;

        if (null == m_CurItem)
            return;

        if (!GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ChangeJob))
        {
            Utils.CentreNotice(707);
            return;
        }

        // The other job handlers share the ChangeJob authority check and differ only in the
        // GuildPosition they send.
        ObjManager.MainPlayer.ReqChangeGuildMemberJob(m_CurItem.MemberInfo.Guid, (int)GuildPosition.GuildPosition_ViceMaster);
        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.CancelGuildMemberItemSelected();
            OnClose();
        }
    }

    // 精英
    public void OnClickChangeJob_Elite()
    {
        if (null == ObjManager.MainPlayer)
            return;

        if (null == m_CurItem)
            return;
        if (!GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ChangeJob))
        {
            Utils.CentreNotice(707);
            return;
        }

        ObjManager.MainPlayer.ReqChangeGuildMemberJob(m_CurItem.MemberInfo.Guid, (int)GuildPosition.GuildPosition_Challenger);
        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.CancelGuildMemberItemSelected();
            OnClose();
        }
    }

    // 堂主
    public void OnClickChangeJob_TangZhu()
    {
        if (null == ObjManager.MainPlayer)
            return;

        if (null == m_CurItem)
            return;

        if (!GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ChangeJob))
        {
            Utils.CentreNotice(707);
            return;
        }

        ObjManager.MainPlayer.ReqChangeGuildMemberJob(m_CurItem.MemberInfo.Guid, (int)GuildPosition.GuildPosition_TangZhu);
        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.CancelGuildMemberItemSelected();
            OnClose();
        }
    }

    // 成员
    public void OnClickChangeJob_Member()
    {
        if (null == ObjManager.MainPlayer)
            return;

        if (null == m_CurItem)
            return;
        if (!GameManager.PlayerDataPool.GuildInfo.IsHaveAuthority(ObjManager.MainPlayer.GUID, (int)GuildAuthority.GuildAuthority_ChangeJob))
        {
            Utils.CentreNotice(707);
            return;
        }

        ObjManager.MainPlayer.ReqChangeGuildMemberJob(m_CurItem.MemberInfo.Guid, (int)GuildPosition.GuildPosition_Member);
        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.CancelGuildMemberItemSelected();
            OnClose();
        }
    }

    // 组队
    public void OnClickInviteTeam()
    {
        if (null == m_CurItem)
            return;

        // Invite, join and add friend each require the member to be online. Otherwise a notice is
        // shown and the menu closes without a request.
        if (m_CurItem.MemberInfo.State != (int)MEMBERSTATE.MEMBER_STATE_LINE)
        {
            Utils.CentreNotice(1940);
            OnClose();
            return;
        }

        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqInviteTeam(m_CurItem.MemberInfo.Guid, 0 );
        }
        OnClose();
    }

    // 加入组队
    public void OnClickJoinTeam()
    {
        if (null == m_CurItem)
            return;

        if (m_CurItem.MemberInfo.State != (int)MEMBERSTATE.MEMBER_STATE_LINE)
        {
            Utils.CentreNotice(1940);
            OnClose();
            return;
        }

        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqJoinTeam(m_CurItem.MemberInfo.Guid );
        }
        OnClose();
    }

    // 添加好友
    public void OnClickAddFriend()
    {
        if (null == m_CurItem)
            return;

        if (m_CurItem.MemberInfo.State != (int)MEMBERSTATE.MEMBER_STATE_LINE)
        {
            Utils.CentreNotice(1940);
            OnClose();
            return;
        }

        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqAddFriend(m_CurItem.MemberInfo.Guid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
        }
        OnClose();
    }

    //  聊天
    public void OnClickChat()
    {
        if (null == m_CurItem)
            return;
        // Copies are taken before ShowUI, because the social UI reports back through
        // OnSocialLoaded later.
        m_MemberGuid = m_CurItem.MemberInfo.Guid;
        m_MemberProf = m_CurItem.MemberInfo.Profession;
        m_MemberName = m_CurItem.MemberInfo.MemberName;
        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
    }

    public void OnSocialLoaded(bool bSuccess, object param)
    {
        // Does nothing if loading failed or no member was stored. The static enter type and target
        // are set before UpdateRelationPanel, so the panel opens the chat relation for that
        // member.
        if (!bSuccess)
            return;

        if (m_MemberGuid == ulong.MaxValue)
            return;

        if (SocialRootController.Instance() != null)
        {
            SocialRootController.Instance().OpenRelation();
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
            SocialRootController.RelationToFriend.Guid = m_MemberGuid;
            SocialRootController.RelationToFriend.Profession = m_MemberProf;
            SocialRootController.RelationToFriend.Name = m_MemberName;
            SocialRootController.Instance().UpdateRelationPanel();
        }
    }

    // 取消
    public void OnClickCancel() 
    {
        OnClose();
    }

    public void OnClose()
    {
        // Every action ends here. The owner's selection is cleared, and hiding the menu runs
        // OnDisable, which drops m_CurItem.
        GuildMemberLogic guild = gameObject.GetComponentInParent<GuildMemberLogic>();
        if (null != guild)
        {
            guild.CancelGuildMemberItemSelected();
        }
        gameObject.SetActive(false);
    }
}
