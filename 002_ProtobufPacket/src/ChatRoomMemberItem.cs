/*
 * Draws one member row of a chat room and keeps the member it shows. SetData stores the member,
 * sets the host marks, clears the highlight, and fills the head, name, level and sent-gift labels.
 * The properties read from the stored member and let ChatRoomViewController fill its menu from a
 * clicked row. OnClick does nothing when no ChatRoomViewController instance exists.
 */
using UnityEngine;
using Games.Chat;

/// <summary>
/// One member row of the chat room member list; a click goes to ChatRoomViewController, which
/// highlights the row and shows the member menu.
/// </summary>
public class ChatRoomMemberItem : MonoBehaviour
{
    public UISprite m_HeadSprite;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_GiftLabel;
    public GameObject m_HostMark;
    public GameObject m_FHostMark;
    public GameObject m_Highlight;

    private ChatRoomMember m_Member = null;

    /// <summary>
    /// Without a member, these properties return the same empty values that a new ChatRoomMember
    /// holds, such as ulong.MaxValue and -1.
    /// </summary>
    public ulong Guid
    {
        get { return (null != m_Member) ? m_Member.m_Guid : ulong.MaxValue; }
    }

    public string PlayerName
    {
        get { return (null != m_Member) ? m_Member.m_szName : string.Empty; }
    }

    public int Profession
    {
        get { return (null != m_Member) ? m_Member.m_nProfession : -1; }
    }

    public int TeamId
    {
        get { return (null != m_Member) ? m_Member.m_nTeamId : -1; }
    }

    public void SetData(ChatRoomMember member, bool bHost, bool bFHost)
    {
        m_Member = member;
        m_HostMark.SetActive(bHost);
        m_FHostMark.SetActive(bFHost);
        // The highlight is cleared on every SetData, so a reused row does not keep a previous
        // selection.
        EnableHighlight(false);
        // The host marks are set before this check, so an empty host slot can still show its mark
        // with blank labels.
        if (null == member || !member.IsValid())
        {
            m_HeadSprite.spriteName = string.Empty;
            m_NameLabel.text = string.Empty;
            m_LevelLabel.text = string.Empty;
            m_GiftLabel.text = string.Empty;
            return;
        }
        m_HeadSprite.spriteName = ChatTool.GetChatHeadPic(member.m_nProfession, member.m_nSex);
        m_NameLabel.text = member.m_szName;
        m_LevelLabel.text = member.m_nLevel.ToString();
        m_GiftLabel.text = member.m_nSentGiftCount.ToString();
    }

    public void EnableHighlight(bool bEnable)
    {
        m_Highlight.SetActive(bEnable);
    }

    public void OnClick()
    {
        if (null != ChatRoomViewController.Instance())
        {
            ChatRoomViewController.Instance().OnItemClick(this);
        }
    }
}
