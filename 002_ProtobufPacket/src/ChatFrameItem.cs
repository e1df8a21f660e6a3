/*
 * Fills one chat-frame line from a ChatItem: the channel sprite, then text built from the channel
 * colour, an optional VIP tag, the sender name and the message with its link data turned into
 * text. Voice messages also get a button with the duration and a new-voice marker. A click plays
 * the voice from the voice chat history by the stored index, and the play callbacks switch the
 * markers only on the item whose index matches. Init must run first, since it stores the index,
 * origin flag and channel that playback uses.
 */
using UnityEngine;
using Games.Chat;
using Games.LogicObj;

/// <summary>
/// One line of the chat frame on the main screen: channel, sender and text of a message, with a
/// voice button for voice messages. The Normal item is the single line of the closed frame, Scroll
/// items are the rows of the opened frame and grow with their text.
/// </summary>
public class ChatFrameItem : MonoBehaviour
{
    public enum ItemType
    {
        Normal = 0,     // 单行
        Scroll = 1,     // 展开后的滚动行
    }

    public UILabel m_ChatLabel;
    public UISprite m_ChannelSprite;
    public GameObject m_VoiceBtn;
    public UILabel m_VoiceDurLabel;
    public GameObject m_NewVoicePic;
    public GameObject m_VoicePlaying;

    private ItemType m_SelfItemType = ItemType.Normal;
    private int m_VoiceIndex = -1;
    private bool m_IsVoiceOrigin = false;
    private ProtobufPacket.GC_CHAT.CHANNELTYPE m_Channel = ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_NORMAL;

    public ItemType SelfItemType
    {
        get { return m_SelfItemType; }
        set
        {
            m_SelfItemType = value;
            // The single closed-frame line clamps its text to a fixed size, while scroll rows
            // resize their height to fit long messages.
            m_ChatLabel.overflowMethod = (value == ItemType.Normal) ? UILabel.Overflow.ClampContent : UILabel.Overflow.ResizeHeight;
        }
    }

    public int VoiceIndex
    {
        get { return m_VoiceIndex; }
    }

    public void Init(ChatItem item)
    {
        gameObject.SetActive(true);
        m_VoicePlaying.SetActive(false);
        if (null == item)
        {
            // An index of -1 makes the play button and both play callbacks ignore this line.
            m_VoiceIndex = -1;
            m_ChatLabel.text = string.Empty;
            m_ChannelSprite.spriteName = string.Empty;
            m_VoiceBtn.SetActive(false);
            return;
        }
        m_Channel = item.Channel;
        m_VoiceIndex = item.VoiceIndex;
        m_IsVoiceOrigin = item.IsVoiceOrigin;
        m_ChannelSprite.spriteName = ChatTool.GetChannelPic(item.Channel);

        string str = ChatTool.GetChatFrameChannelColor(item.Channel);
        // A VIP level of 0 or below adds no tag. Level 3, for example, adds "VIP3" through
        // dictionary string 1015.
        if (item.SenderVip > 0)
        {
            str += StrDictionary.GetClientDictionaryString("#{1015}", string.Format("VIP{0}", item.SenderVip));
        }
        if (!string.IsNullOrEmpty(item.SenderName))
        {
            str += StrDictionary.GetClientDictionaryString("#{1015}", item.SenderName);
        }
        string content = item.Content;
        ChatTool.TranslateLinkData2String(item, ref content);
        m_ChatLabel.text = str + content + "[-]";

        if (m_VoiceIndex >= 0)
        {
            m_VoiceBtn.SetActive(true);
            m_VoiceDurLabel.text = string.Format("{0}s", item.VoiceDuration);
            // A voice of the main player himself is never marked new.
            bool bSelf = (null != ObjManager.MainPlayer && item.SenderGuid == ObjManager.MainPlayer.GUID);
            m_NewVoicePic.SetActive(!item.VoiceIsPlayed && !bSelf);
        }
        else
        {
            m_VoiceBtn.SetActive(false);
        }
    }

    public void OnVoicePlayBtnClick()
    {
        // A negative index means the line carries no voice.
        if (m_VoiceIndex < 0 || GameManager.PlayerDataPool.VoiceChatHistory == null)
        {
            return;
        }
        GameManager.PlayerDataPool.VoiceChatHistory.PlayVoiceChat(m_VoiceIndex, m_IsVoiceOrigin, (int)m_Channel);
    }

    public void HandlePlayVoiceChat(int voiceindex)
    {
        // Every line may get this notice, so only the line holding the played index hides its new
        // marker and shows the playing one.
        if (voiceindex != m_VoiceIndex)
        {
            return;
        }
        m_NewVoicePic.SetActive(false);
        m_VoicePlaying.SetActive(true);
    }

    public void HandlePlayVoiceChatFinish(int voiceindex)
    {
        if (voiceindex == m_VoiceIndex)
        {
            m_VoicePlaying.SetActive(false);
        }
    }
}
