/*
 * Pop-up action menu for one team member, whose guid, name and profession are held in the public
 * fields. OnShowTeamMenu opens it only for a valid player other than the local one. It shows the
 * kick and change-leader buttons only to the team leader and resizes the background to match. Each
 * button handler checks the stored guid against ulong.MaxValue, sends its request and hides the
 * menu. OnCancel also clears the stored target.
 */
using System;
using UnityEngine;

public class TeamMenu : MonoBehaviour
{
    public GameObject m_LeaderBtn;
    public GameObject m_KickBtn;
    public UISprite m_bg;

    public int m_Profession = 0;
    public ulong m_Guid = ulong.MaxValue;
    public string m_PlayerName = string.Empty;

    /// <summary>
    /// Only the team leader can hand over leadership, and never to themselves. The menu closes
    /// whether or not a request was sent.
    /// </summary>
    public void OnClickLeaderBtn()
    {
        Games.LogicObj.Obj_MainPlayer mainplayer = ObjManager.MainPlayer;
        if (mainplayer != null && m_Guid != ulong.MaxValue && m_Guid != mainplayer.GUID)
        {
            if (mainplayer.IsTeamLeader())
            {
                mainplayer.ReqChangeTeamLeader(m_Guid);
            }
        }

        gameObject.SetActive(false);
    }

    // 踢出队伍
    public void OnClickKickBtn()
    {
        Games.LogicObj.Obj_MainPlayer mainplayer = ObjManager.MainPlayer;
        if (mainplayer != null && m_Guid != ulong.MaxValue && m_Guid != mainplayer.GUID)
        {
            if (mainplayer.IsTeamLeader())
            {
                mainplayer.ReqKickTeamMember(m_Guid);
            }
        }

        gameObject.SetActive(false);
    }

    public void OnClickAddFriendBtn()
    {
        Games.LogicObj.Obj_MainPlayer mainplayer = ObjManager.MainPlayer;
        if (null != mainplayer)
        {
            if (m_Guid != ulong.MaxValue)
            {
                // For an existing friend, this shows a notice and returns before the menu is
                // hidden, so the menu stays open.
                if (GameManager.PlayerDataPool.FriendList.IsExist(m_Guid))
                {
                    Utils.CentreNotice(107, false);
                    return;
                }

                mainplayer.ReqAddFriend(m_Guid, Games.GlobeDefine.AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
            }
        }

        gameObject.SetActive(false);
    }

    public void OnClickChatBtn()
    {
        if (m_Guid != ulong.MaxValue /*打开ChatInfo需要先打开社交窗口，所以判断的时候加上ChatInfoController是否为空*/
            && null == ChatInfoController.Instance())
        {
            // ShowChatInfoOver runs as the callback once the social window show completes.
            UIManager.ShowUI(UIInfo.SocialRoot, ShowChatInfoOver, null);
        }

        gameObject.SetActive(false);
    }

    void UpdateBtnBg()
    {
        if (m_bg == null) return;

        // Starts from 5 rows of 60 height and drops one row per hidden kick or leader button. Both
        // hidden gives 3 rows, height 180 and y 26; none hidden gives height 300 and y -27.
        int baseLenth = 5;
        if (m_KickBtn != null && !m_KickBtn.activeSelf) baseLenth--;
        if (m_LeaderBtn != null && !m_LeaderBtn.activeSelf) baseLenth--;

        m_bg.height = 60 * baseLenth;
        Vector3 vPos = m_bg.transform.localPosition;

        if (baseLenth < 5)
        {
            vPos.y = 26;
        }
        else
        {
            vPos.y = -27;
        }

        m_bg.transform.localPosition = vPos;
    }

    public void OnShowTeamMenu()
    {

        Games.LogicObj.Obj_MainPlayer mainplayer = ObjManager.MainPlayer;
        if (null != mainplayer)
        {
            if (m_Guid != ulong.MaxValue && m_Guid != mainplayer.GUID)
            {
                if (m_KickBtn)
                {
                    m_KickBtn.SetActive(mainplayer.IsTeamLeader());
                }
                if (m_LeaderBtn)
                {
                    m_LeaderBtn.SetActive(mainplayer.IsTeamLeader());
                }

                // Button visibility must be set before UpdateBtnBg, which reads activeSelf to size
                // the background.
                UpdateBtnBg();
                gameObject.SetActive(true);
            }
        }
    }

    public void OnCancel()
    {
        gameObject.SetActive(false);
        m_Guid = ulong.MaxValue;
        m_PlayerName = string.Empty;
    }

    void ShowChatInfoOver(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (null != SocialRootController.Instance())
        {
            SocialRootController.Instance().OpenRelation();
            // The entry type and chat target are filled from this menu's fields before
            // UpdateRelationPanel is called. A failed show returns without touching them.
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

            // Sends a view-info request for the stored guid, then marks the view as opened from
            // the team.
            CG_ASKOTHEROLE_VIEWINFO_PAK msg = new CG_ASKOTHEROLE_VIEWINFO_PAK();
            msg.data.roleguid = m_Guid;
            msg.SendPacket();

			OtherRoleViewController.SetOpenType (OtherRoleViewController.OPEN_TYPE.OPEN_TYPE_MYTEAM);
        }
        gameObject.SetActive(false);
    }
}
