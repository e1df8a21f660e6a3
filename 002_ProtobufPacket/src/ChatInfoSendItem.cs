using UnityEngine;
using Games.Chat;

/// <summary>
/// One entry of the send history in the chat function window; a click hands the message back to
/// the chat window the function window sits in, to be sent again.
/// </summary>
public class ChatInfoSendItem : MonoBehaviour
{
    public UILabel m_ContentLabel;

    private ChatSendItem m_Item = null;

    public void Init(ChatSendItem item)
    {
        m_Item = item;
        m_ContentLabel.text = (null != item) ? item.Content : string.Empty;
    }

    public void OnClick()
    {
        if (null == m_Item)
        {
            return;
        }
        for (Transform parent = transform.parent; null != parent; parent = parent.parent)
        {
            ChatRoomChatController chatRoom = parent.GetComponent<ChatRoomChatController>();
            if (null != chatRoom)
            {
                chatRoom.HandleChatInfoSendItemClick(m_Item);
                return;
            }
            ChatInfoController chatInfo = parent.GetComponent<ChatInfoController>();
            if (null != chatInfo)
            {
                chatInfo.HandleChatInfoSendItemClick(m_Item);
                return;
            }
            FriendChatLogic friendChat = parent.GetComponent<FriendChatLogic>();
            if (null != friendChat)
            {
                friendChat.SendClickChatItem(m_Item);
                return;
            }
        }
    }
}
