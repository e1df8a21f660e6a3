/*
 * Pop-up action menu for another team member, identified by m_Guid, m_PlayerName and m_Profession,
 * which the caller fills in before calling OnShowTeamMenu. On enable it looks that player up in
 * the scene to pick the team-button label. It hides the job-change and kick buttons unless the
 * local player is chief, and resizes the background to the buttons left. Button handlers send
 * requests through the main player; kicking first opens a confirm box whose OK callback sends the
 * request.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;

public class SwordTeamMemberMenu : MonoBehaviour
{
    public int m_Profession;
    public UILabel m_TeamLabel;
    public GameObject m_ChangeJob;
    public GameObject m_kickMember;
    public UISprite m_bg;
    public ulong m_Guid = ulong.MaxValue;
    public string m_PlayerName = string.Empty;

    Obj_Player m_PlayerTarget;

    /// <summary>
    /// Looked up again on each enable; it is null when that player is not in the current scene.
    /// </summary>
    void OnEnable()
    {
        m_PlayerTarget = ObjManager.FindOtherPlayerInScene(m_Guid);
        if (null != m_PlayerTarget)
        {
            // Label 638 is used only when the target has a team and the local player has none;
            // every other case, including a target not found, uses 637.
            if (m_PlayerTarget.TeamID != -1)
            {
                if (GameManager.PlayerDataPool.IsHaveTeam() == false)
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
        }
        else
        {
            m_TeamLabel.text = StrDictionary.GetDicByID(637);
        }

        // Re-shown on every enable, so a chief sees it even after an earlier non-chief pass hid
        // it.
        m_ChangeJob.SetActive(true);
        if (GameManager.PlayerDataPool.IsSwordTeamChief() == false)
        {
            m_ChangeJob.SetActive(false);
            m_kickMember.SetActive(false);
        }
        UpdateBtnBg();
    }

    private void UpdateBtnBg()
    {
        if (m_bg == null)
        {
            return;
        }
        // Starts from five 60-unit rows and drops one per hidden optional button: all shown gives
        // height 300 at y 0, one hidden gives 240 at y 25, both hidden give 180 at y 55.
        int nCount = 5;
        if (m_kickMember != null && m_kickMember.activeSelf == false)
        {
            --nCount;
        }
        if (m_ChangeJob != null && m_ChangeJob.activeSelf == false)
        {
            --nCount;
        }
        m_bg.height = nCount * 60;
        Vector3 vPos = m_bg.transform.localPosition;
        if (nCount == 4)
        {
            vPos.y = 25.0f;
        }
        else if (nCount < 4)
        {
            vPos.y = 55.0f;
        }
        else
        {
            vPos.y = 0.0f;
        }
        m_bg.transform.localPosition = vPos;
    }

    public void OnShowTeamMenu()
    {
        Obj_MainPlayer pPlayer = ObjManager.MainPlayer;
        // Shows the menu only for a real, other player; the default MaxValue guid means no target.
        if (null != pPlayer && m_Guid != ulong.MaxValue && m_Guid != pPlayer.GUID)
        {
            this.gameObject.SetActive(true);
        }
    }

    public void OnChatClick()
    {
        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
        
    }

    void OnSocialLoaded(bool bSuccess, object param)
    {
        if (!bSuccess)    
            return;

        if (SocialRootController.Instance() != null)
        {
            SocialRootController.Instance().OpenRelation();
            // The static relation target is filled after OpenRelation and before
            // UpdateRelationPanel, so the refresh reads this member's guid, profession and name.
            SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
            SocialRootController.RelationToFriend.Guid = m_Guid;
            SocialRootController.RelationToFriend.Profession = m_Profession;
            SocialRootController.RelationToFriend.Name = m_PlayerName;
            SocialRootController.Instance().UpdateRelationPanel();
        }
        
    }

    public void OnTeamClick()
    {
        if (null == ObjManager.MainPlayer
            || m_Guid == ulong.MaxValue
            || m_Guid == ObjManager.MainPlayer.GUID)
        {
            return;
        }
        // m_PlayerTarget is the player found at the last OnEnable. A target with a team gets a
        // join request; a target without one, or not found in the scene, is invited instead.
        if (m_PlayerTarget != null)
        {
            if (m_PlayerTarget.TeamID != -1)
            {
                ObjManager.MainPlayer.ReqJoinTeam(m_Guid);
            }
            else
            {
                ObjManager.MainPlayer.ReqInviteTeam(m_Guid, 0);
            }
        }
        else
        {
            ObjManager.MainPlayer.ReqInviteTeam(m_Guid, 0);
        }
    }

    public void OnLeaderClick()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        // Non-chiefs get a centre notice and no request is sent.
        if (GameManager.PlayerDataPool.IsSwordTeamChief() == false)
        {
            Utils.CentreNotice( 707 );
            return;
        }
        ObjManager.MainPlayer.ReqChangeSwordTeamMaster(m_Guid);
    }

    public void OnKickClick()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        if (m_Guid == ulong.MaxValue)
        {
            return;            
        }
        if (GameManager.PlayerDataPool.IsSwordTeamChief() == false)
        {
            Utils.CentreNotice(707);
            return;
        }
        // Only asks for confirmation; the kick is sent from MsgBoxOK, which reads m_Guid at that
        // moment, so changing m_Guid while the box is open changes who is kicked.
        MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{7114}", m_PlayerName), string.Empty
            , MsgBoxOK, null, MessageBoxController.PASSWORD.INVALID);
    }

    void MsgBoxOK()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        ObjManager.MainPlayer.ReqKickSwordTeamMember(m_Guid);
    }

    public void OnFriendClick()
    {
        if (ObjManager.MainPlayer != null && m_Guid != ulong.MaxValue && m_Guid != ObjManager.MainPlayer.GUID)
        {
            ObjManager.MainPlayer.ReqAddFriend(m_Guid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
        }
    }

    public void OnCancel()
    {
        this.gameObject.SetActive(false);
    }
}
