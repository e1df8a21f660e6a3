/*
 * Fills one chat bubble from either a channel ChatItem or a friend-chat ChatItemPersonal. It keeps
 * the voice index or local id so voice start and finish notifications can find their own bubble.
 * Head clicks are passed to the nearest chat controller above it.
 */
using UnityEngine;
using Games.Chat;
using Games.LogicObj;

/// <summary>
/// One message bubble of a chat list: sender head, name and text, and a voice button for voice
/// messages. Used by the chat window, the chat room (ChatItem) and the friend chat (ChatItemPersonal).
/// A click on the head opens the player menu of the chat window the bubble sits in.
/// </summary>
public class ChatInfoItem : MonoBehaviour
{
    public UISprite m_HeadSprite;
    public UISprite m_ChannelSprite;
    public UILabel m_NameLabel;
    public UILabel m_ContentLabel;
    public GameObject m_VoiceBtn;
    public UILabel m_VoiceDurLabel;
    public GameObject m_NewVoicePic;
    public GameObject m_VoicePlaying;

    /// <summary>
    /// Set only by the channel Init. For friend bubbles it stays null, so voice play and head
    /// clicks do nothing.
    /// </summary>
    private ChatItem m_Item = null;
    /// <summary>
    /// Minus one means the bubble has no voice.
    /// </summary>
    private int m_VoiceIndex = -1;
    /// <summary>
    /// Non-empty only for friend-chat bubbles.
    /// </summary>
    private string m_PersonalLocalIndex = string.Empty;

    public void Init(ChatItem item)
    {
        m_Item = item;
        m_PersonalLocalIndex = string.Empty;
        // Clears any playing mark left from an earlier Init.
        m_VoicePlaying.SetActive(false);
        if (null == item)
        {
            m_VoiceIndex = -1;
            m_VoiceBtn.SetActive(false);
            return;
        }
        m_HeadSprite.spriteName = ChatTool.GetChatHeadPic(item.SenderProfession, item.SenderSex);
        m_ChannelSprite.spriteName = ChatTool.GetChannelPic(item.Channel);

        string strName = item.SenderName;
        // For example, VIP 3 and the name "Hero" give "VIP3 Hero".
        if (item.SenderVip > 0)
        {
            strName = string.Format("VIP{0} {1}", item.SenderVip, item.SenderName);
        }
        // The trailing "[-]" is NGUI's tag ending the colour, so the colour covers only the name.
        m_NameLabel.text = ChatTool.GetChatInfoChannelColor(item.Channel) + strName + "[-]";

        string content = item.Content;
        // The content is passed by ref, and its link data is rewritten into display text.
        ChatTool.TranslateLinkData2String(item, ref content);
        m_ContentLabel.text = content;

        m_VoiceIndex = item.VoiceIndex;
        if (m_VoiceIndex >= 0)
        {
            m_VoiceBtn.SetActive(true);
            m_VoiceDurLabel.text = string.Format("{0}s", item.VoiceDuration);
            // Your own voice messages never show the new mark. With no main player, the sender
            // counts as someone else.
            bool bSelf = (null != ObjManager.MainPlayer && item.SenderGuid == ObjManager.MainPlayer.GUID);
            m_NewVoicePic.SetActive(!item.VoiceIsPlayed && !bSelf);
        }
        else
        {
            m_VoiceBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Friend chat bubble; inverseSubjectIcon mirrors the head for bubbles on the left side. The
    /// local index of its voice is the id of the message.
    /// </summary>
    public void Init(ChatItemPersonal item, bool inverseSubjectIcon)
    {
        // Clearing m_Item and the voice index makes play and head clicks return early for friend
        // bubbles.
        m_Item = null;
        m_VoiceIndex = -1;
        m_VoiceBtn.SetActive(false);
        m_VoicePlaying.SetActive(false);
        if (null == item)
        {
            m_PersonalLocalIndex = string.Empty;
            return;
        }
        m_PersonalLocalIndex = item.Id.ToString();
        // Sex stays 0 if the guid does not parse or the sender is not in the friend list.
        int nSex = 0;
        Relation relation;
        ulong senderGuid;
        if (ulong.TryParse(item.SenderGuid, out senderGuid) &&
            GameManager.PlayerDataPool.FriendList.RelationDataList.TryGetValue(senderGuid, out relation) && null != relation)
        {
            nSex = relation.FriendSex;
        }
        m_HeadSprite.spriteName = ChatTool.GetChatHeadPic(item.SenderProfession, nSex);
        Vector3 scale = m_HeadSprite.transform.localScale;
        // Using Abs makes repeated calls stable, so true always mirrors and false always unmirrors
        // rather than toggling.
        scale.x = inverseSubjectIcon ? -Mathf.Abs(scale.x) : Mathf.Abs(scale.x);
        m_HeadSprite.transform.localScale = scale;
        m_NameLabel.text = item.SenderName;

        string content = item.Content;
        ChatTool.TranslateLinkData2StringPerChat(item, ref content);
        m_ContentLabel.text = content;
    }

    public void OnVoicePlayBtnClick()
    {
        if (null == m_Item || m_VoiceIndex < 0 || GameManager.PlayerDataPool.VoiceChatHistory == null)
        {
            return;
        }
        GameManager.PlayerDataPool.VoiceChatHistory.PlayVoiceChat(m_VoiceIndex, m_Item.IsVoiceOrigin, (int)m_Item.Channel);
    }

    public void HandlePlayVoiceChat(int voiceindex)
    {
        // Only the bubble with the matching voice index lights up. Bubbles with no voice ignore
        // even a -1 index.
        if (voiceindex != m_VoiceIndex || m_VoiceIndex < 0)
        {
            return;
        }
        m_NewVoicePic.SetActive(false);
        m_VoicePlaying.SetActive(true);
    }

    public void HandlePlayVoiceFinish(int voiceindex)
    {
        if (voiceindex == m_VoiceIndex)
        {
            m_VoicePlaying.SetActive(false);
        }
    }

    public void HandlePersonalVoiceChatPlayFinish(string localIndex)
    {
        // An empty index is ignored so channel bubbles, whose local index is empty, never match.
        if (!string.IsNullOrEmpty(localIndex) && localIndex == m_PersonalLocalIndex)
        {
            m_VoicePlaying.SetActive(false);
        }
    }

    public void OnHeadClick()
    {
        if (null == m_Item)
        {
            return;
        }
        // Walks up the parents until it finds a chat room or chat info controller; the room is
        // checked first at each level. If neither is found, nothing happens.
        for (Transform parent = transform.parent; null != parent; parent = parent.parent)
        {
            ChatRoomChatController chatRoom = parent.GetComponent<ChatRoomChatController>();
            if (null != chatRoom)
            {
                chatRoom.OnChatItemClick(m_Item.SenderGuid, m_Item.SenderName, m_Item.SenderProfession, m_Item.SenderSex,
                    m_Item.SenderTeamId, m_Item.Content, m_Item.SenderVip, m_Item.SenderLevel, m_Item.SenderGuildName);
                return;
            }
            ChatInfoController chatInfo = parent.GetComponent<ChatInfoController>();
            if (null != chatInfo)
            {
                chatInfo.OnChatItemClick(m_Item.SenderGuid, m_Item.SenderName, m_Item.SenderProfession, m_Item.SenderSex,
                    m_Item.SenderTeamId, m_Item.Content, m_Item.SenderVip, m_Item.SenderLevel, m_Item.SenderGuildName);
                return;
            }
        }
    }
}
