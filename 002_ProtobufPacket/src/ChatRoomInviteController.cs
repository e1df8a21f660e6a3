using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Invitation to the chat room of a couple (UIInfo.InviteChatRoomMessage); the invite packet is
/// left in m_Packet before the window opens. Accepting opens the room list of the chat room window.
/// </summary>
public class ChatRoomInviteController : UIControllerBase<ChatRoomInviteController>
{
    public static GC_CHATROOM_INVIT m_Packet = null;

    public UILabel m_InviteLabel;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        m_InviteLabel.text = string.Empty;
        if (null == m_Packet)
        {
            return;
        }
        // The couple is named when they are in the friend list.
        m_InviteLabel.text = string.Format("{0} {1}", GetFriendName(m_Packet.groomGuid), GetFriendName(m_Packet.bridgeGuid)).Trim();
    }

    static string GetFriendName(ulong guid)
    {
        Relation relation;
        if (GameManager.PlayerDataPool.FriendList.RelationDataList.TryGetValue(guid, out relation) && null != relation)
        {
            return relation.Name;
        }
        return string.Empty;
    }

    public void OnClickAccept()
    {
        m_Packet = null;
        UIManager.CloseUI(UIInfo.InviteChatRoomMessage);
        UIManager.ShowUI(UIInfo.ChatRoom, OnChatRoomOpen);
    }

    static void OnChatRoomOpen(bool bSuccess, object param)
    {
        if (bSuccess && null != ChatRoomController.Instance())
        {
            ChatRoomController.Instance().ChangeTab("ChatList");
        }
    }

    public void OnClickRefuse()
    {
        m_Packet = null;
        UIManager.CloseUI(UIInfo.InviteChatRoomMessage);
    }
}
