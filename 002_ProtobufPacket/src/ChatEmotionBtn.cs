using UnityEngine;

/// <summary>
/// One emoticon of the chat function window. Its sprite name is the emoticon; big emoticons are
/// sprites named with "b_" and several numbered frames, sent by the name without the frame number.
/// A click goes to the chat window the function window sits in.
/// </summary>
public class ChatEmotionBtn : MonoBehaviour
{
    public UISprite m_EmotionSprite;

    private string m_SpriteName = string.Empty;

    public string SpriteName
    {
        get { return m_SpriteName; }
    }

    public bool IsBigEmotion
    {
        get { return m_SpriteName.Contains("b_"); }
    }

    public void Init(string spriteName)
    {
        m_SpriteName = (null != spriteName) ? spriteName : string.Empty;
        if (null != m_EmotionSprite)
        {
            m_EmotionSprite.spriteName = m_SpriteName;
        }
    }

    /// <summary>
    /// The sprite name without its trailing frame number, e.g. "b_xiao1" gives "b_xiao".
    /// </summary>
    public string GetSpriteNamePrefix()
    {
        return m_SpriteName.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
    }

    public void OnClick()
    {
        if (string.IsNullOrEmpty(m_SpriteName))
        {
            return;
        }
        // The loudspeaker input takes small emoticons by name while its send panel is open.
        if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeInHierarchy)
        {
            LoudSpeakerWindow.Instance().OnChatEmotionBtnClick(m_SpriteName);
            return;
        }
        for (Transform parent = transform.parent; null != parent; parent = parent.parent)
        {
            ChatRoomChatController chatRoom = parent.GetComponent<ChatRoomChatController>();
            if (null != chatRoom)
            {
                chatRoom.OnChatEmotionBtnClick(this);
                return;
            }
            ChatInfoController chatInfo = parent.GetComponent<ChatInfoController>();
            if (null != chatInfo)
            {
                chatInfo.OnChatEmotionBtnClick(this);
                return;
            }
            FriendChatLogic friendChat = parent.GetComponent<FriendChatLogic>();
            if (null != friendChat)
            {
                friendChat.OnChatEmotionBtnClick(this);
                return;
            }
        }
    }
}
