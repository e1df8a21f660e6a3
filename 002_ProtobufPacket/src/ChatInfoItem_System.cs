using UnityEngine;
using Games.Chat;

/// <summary>
/// One system or GM line in the chat window: the channel icon and the message text in the
/// channel's colour, with its links made clickable.
/// </summary>
public class ChatInfoItem_System : MonoBehaviour
{
    public UISprite m_ChannelSprite;
    public UILabel m_ContentLabel;

    public void Init(ChatItem item)
    {
        if (null == item)
        {
            return;
        }
        if (null != m_ChannelSprite)
        {
            m_ChannelSprite.spriteName = ChatTool.GetChannelPic(item.Channel);
        }
        string content = StrDictionary.GetServerDictionaryFormatString(item.Content);
        ChatTool.TranslateLinkData2String(item, ref content);
        if (null != m_ContentLabel)
        {
            m_ContentLabel.text = ChatTool.GetChatInfoChannelColor(item.Channel) + content;
        }
    }
}
