/*
 * A popup menu of actions on one family member. The caller sets m_Guid, m_PlayerName, m_Profession
 * and m_IsTempMember, and OnEnable reads them, so they must be in place before the object is
 * activated. OnEnable looks the member up among players in the scene and caches the result in
 * m_PlayerTarget, which the team and chat handlers use later. It also hides buttons the viewer may
 * not use and resizes the background to fit. The button handlers turn clicks into requests on the
 * main player, and kicking goes through a confirmation box to MsgBoxOK. OnCancel clears the member
 * fields and hides the menu.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Network;

public class FamilyMemberMenu : MonoBehaviour
{
    public int				m_Profession = 0;
    public UILabel			m_TeamLabel = null;
	public GameObject       m_ChangeJob;
	public GameObject       m_kickMember;
    public UISprite         m_bg = null;

	/// <summary>
	/// ulong.MaxValue marks "no member set". OnCancel restores it, and the team, friend and kick
	/// handlers do nothing while it holds.
	/// </summary>
	public ulong			m_Guid = ulong.MaxValue;											// 家族成员的Guid
	public string			m_PlayerName = string.Empty;										// 家族成员的名字

	public bool				m_IsTempMember = true;												// 是否为暂离成员

    /// <summary>
    /// Null when the member is not in the current scene; the handlers then fall back to the stored
    /// guid, profession and name.
    /// </summary>
    private Obj_Player      m_PlayerTarget = null;
	
	void OnEnable()
    {
        // Refreshed on every activation, so it follows whether the member is currently in the
        // scene.
        m_PlayerTarget = ObjManager.FindOtherPlayerInScene(m_Guid);
        if( null != m_PlayerTarget )
        {
		    // A TeamID of -1 counts as having no team. A member who is not in the scene gets the
		    // same label as one without a team.
		    if( -1 != m_PlayerTarget.TeamID )
		    {
			    m_TeamLabel.text = StrDictionary.GetDicByID(638);
		    }
		    else
		    {
			    m_TeamLabel.text = StrDictionary.GetDicByID(637);
		    }
        }
        else
        {
            m_TeamLabel.text = StrDictionary.GetDicByID(637);
        }

		if( m_IsTempMember == true )
		{
			m_ChangeJob.SetActive(false);
		}
		else
		{
			m_ChangeJob.SetActive(true);
		}

		// Runs after the temp-member check so that it wins: a viewer who is not the chief never
		// sees the job or kick buttons, whatever the member's status.
		if(!GameManager.PlayerDataPool.IsFamilyChief())
		{
			m_ChangeJob.SetActive(false);
			m_kickMember.SetActive(false);
		}

        // Must come after the SetActive calls above, because UpdateBtnBg counts buttons by their
        // activeSelf.
        UpdateBtnBg();
	}

    /// <summary>
    /// Sizes the background as 60 per visible button out of 5. A null button counts as visible.
    /// With neither optional button hidden, it gets height 300 and y 0. With one hidden, height 240
    /// and y 25. With both hidden, height 180 and y 55.
    /// </summary>
    private void UpdateBtnBg()
    {
        if (null == m_bg)
            return;

        int btnNum = 5;
        if (null != m_kickMember && !m_kickMember.activeSelf)
            --btnNum;

        if (null != m_ChangeJob && !m_ChangeJob.activeSelf)
            --btnNum;

        m_bg.height = 60 * btnNum;
        Vector3 pos = m_bg.transform.localPosition;
        if (btnNum == 4)
            pos.y = 25.0f;
        else if (btnNum < 4)
            pos.y = 55.0f;
        else
            pos.y = 0.0f;
        m_bg.transform.localPosition = pos;
    }
	
	/// <summary>
	/// Opens the menu only for a real member who is not the viewer, which also triggers OnEnable.
	/// </summary>
	public void OnShowTeamMenu()
	{
		Obj_MainPlayer MainPlayer = ObjManager.MainPlayer;
		if( null != MainPlayer && m_Guid != ulong.MaxValue && m_Guid != MainPlayer.GUID)
		{
			gameObject.SetActive(true);
		}
	}

	public void OnChatClick()
	{
		UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded );
	}

	/// <summary>
	/// Callback for when the social UI finishes loading. It fills the chat target from the scene
	/// player if one was found, otherwise from the stored fields, then refreshes the relation
	/// panel.
	/// </summary>
	private void OnSocialLoaded(bool bSuccess, object param)
	{
		if (!bSuccess) return;
		if (SocialRootController.Instance() != null)
		{
			SocialRootController.Instance().OpenRelation();
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
			if (null != m_PlayerTarget)
			{
				SocialRootController.RelationToFriend.Guid = m_PlayerTarget.GUID;
				SocialRootController.RelationToFriend.Profession = m_PlayerTarget.Profession;
				SocialRootController.RelationToFriend.Name = m_PlayerTarget.RoleName;
			}
			else
			{
				SocialRootController.RelationToFriend.Guid = m_Guid;
				SocialRootController.RelationToFriend.Profession = m_Profession;
				SocialRootController.RelationToFriend.Name = m_PlayerName;
			}
			SocialRootController.Instance().UpdateRelationPanel();
		}
	}

	public void OnTeamClick()
    {
        if (null == ObjManager.MainPlayer || m_Guid == ulong.MaxValue || m_Guid == ObjManager.MainPlayer.GUID )
        {
            return;
        }

        if (null != m_PlayerTarget)
        {
            //邀请可以交互的组队状态
            if ( m_PlayerTarget.TeamID != -1 )
            {
                ObjManager.MainPlayer.ReqJoinTeam( m_Guid );
            }
            else
            {
                ObjManager.MainPlayer.ReqInviteTeam( m_Guid, 0 );
            }
        }
        else
        {
            ObjManager.MainPlayer.ReqInviteTeam( m_Guid, 0 );
        }
    }

    /// <summary>
    /// The chief check also runs here, so the request is refused even if the button is reached
    /// while the viewer is not the chief.
    /// </summary>
    public void OnLeaderClick()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

		if(!GameManager.PlayerDataPool.IsFamilyChief())
		{
			Utils.CentreNotice(707,false);
			return;
		}

        /// 换族长功能
        ObjManager.MainPlayer.ReqChangeFamilyMaster(m_Guid);
    }

	public void OnKickClick()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

		if(m_Guid == ulong.MaxValue)
		{
			return;
		}

		if(!GameManager.PlayerDataPool.IsFamilyChief())
		{
			Utils.CentreNotice(707,false);
			return;
		}
		// The kick goes out only from MsgBoxOK, after the player confirms the box that shows the
		// member's name.
		MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{6958}", m_PlayerName), string.Empty, MsgBoxOK);
	}

	private void MsgBoxOK()
	{
		if (null == ObjManager.MainPlayer)
		{
			return;
		}

		// Reads m_Guid at the moment of confirmation, not at the moment the kick was clicked.
		ObjManager.MainPlayer.ReqKickFamilyMember(m_Guid);
	}

	public void OnFriendClick()
    {
        if (ObjManager.MainPlayer != null && m_Guid != ulong.MaxValue && m_Guid != ObjManager.MainPlayer.GUID)
        {
			ObjManager.MainPlayer.ReqAddFriend(m_Guid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
	    }
    }

    /// <summary>
    /// Restores every field to its "no member" value before hiding, so a later activation starts
    /// clean.
    /// </summary>
    public void OnCancel()
    {
        m_Guid = ulong.MaxValue;
		m_PlayerName = string.Empty;
        m_Profession = 0;
        gameObject.SetActive(false);
    }
}
