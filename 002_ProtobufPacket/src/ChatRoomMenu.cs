/*
 * Turns the buttons of a chat room member menu into requests about that member. The public fields
 * hold the member chosen by ChatRoomViewController, and OnShowMenu shows the join button only for
 * a member in a team. Each handler acts only when IsValidTarget passes and then closes the menu
 * through OnCancel, even when nothing was sent.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Menu of a chat room member, filled by ChatRoomViewController before OnShowMenu.
/// </summary>
public class ChatRoomMenu : MonoBehaviour
{
    /// <summary>
    /// ulong.MaxValue means no member, and IsValidTarget refuses it.
    /// </summary>
    public ulong m_Guid = ulong.MaxValue;
    public string m_PlayerName = string.Empty;
    public int m_Profession = -1;
    public int m_TeamId = -1;

    public GameObject m_JoinTeamBtn;

    public void OnShowMenu()
    {
        gameObject.SetActive(true);
        m_JoinTeamBtn.SetActive(m_TeamId >= 0);
    }

    public void OnCancel()
    {
        gameObject.SetActive(false);
    }

    bool IsValidTarget()
    {
        return null != ObjManager.MainPlayer && m_Guid != ulong.MaxValue && m_Guid != ObjManager.MainPlayer.GUID;
    }

    public void OnClickAddFriend()
    {
        if (IsValidTarget())
        {
            ObjManager.MainPlayer.PopEditAddFriendMsgLogic(m_Guid, AddFrienType.RETTYPE_TRYADD);
        }
        OnCancel();
    }

    public void OnClickTell()
    {
        if (IsValidTarget())
        {
            ChatInfoController.SetTellChatPlayer(m_Guid, m_PlayerName);
            // Besides setting the private chat receiver, this opens the chat window, which the
            // room window does not show by itself.
            UIManager.ShowUI(UIInfo.ChatInfo);
        }
        OnCancel();
    }

    public void OnClickInviteTeam()
    {
        if (IsValidTarget())
        {
            ObjManager.MainPlayer.ReqInviteTeam(m_Guid, 0);
        }
        OnCancel();
    }

    public void OnClickJoinTeam()
    {
        // The team id is checked again here, so a member with no team (-1) sends no join request
        // even if the handler is called.
        if (IsValidTarget() && m_TeamId >= 0)
        {
            ObjManager.MainPlayer.ReqJoinTeam(m_Guid);
        }
        OnCancel();
    }

    public void OnClickViewInfo()
    {
        if (IsValidTarget())
        {
            CG_ASKOTHEROLE_VIEWINFO_PAK packet = new CG_ASKOTHEROLE_VIEWINFO_PAK();
            packet.data.roleguid = m_Guid;
            packet.SendPacket();
        }
        OnCancel();
    }
}
