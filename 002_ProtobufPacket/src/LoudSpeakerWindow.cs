/*
 * Shows two scrolling banners, the loudspeaker one and the TianQi one, and runs a send panel for
 * writing such messages. HandleLoudSpeaker and HandleTianQi build a coloured label from VIP level,
 * sender name, an optional voice button and the content, reset the banner to its start position
 * and set a move flag. Update then slides the banner left each frame until it has fully crossed
 * the panel, and clears it. Each handler clears the other banner, so only one scrolls at a time.
 * The send panel tweens between Normal, KeyBoard and Function positions, collects emotes and up to
 * three links in the input text, and sends text or recorded voice through ChatTool on the channel
 * kept by the static OpenSendClickWindowTool.
 */
using System;
using System.Collections.Generic;
using Games.Chat;
using Games.Item;
using Games.GlobeDefine;
using Games.Table;
using ProtobufPacket;
using UnityEngine;

public class LoudSpeakerWindow : MonoBehaviour
{
    public UILabel m_ChatLabel;
    public GameObject m_LoudSpeakerSend;
    public UIInput m_LoudSpeakerInput;
    public TweenPosition m_SendWindowTween;
    public BoxCollider m_FunctionWindowBox;
    public GameObject m_LoudSpeakerFrame;

    /// <summary>
    /// The three send-panel positions start at zero and are only given real values in OnEnable, so
    /// tweens must not run before the window is enabled.
    /// </summary>
    private Vector3 SendWindowPos_Normal = new Vector3();
    private Vector3 SendWindowPos_KeyBoard = new Vector3();
    private Vector3 SendWindowPos_Function = new Vector3();
    /// <summary>
    /// Tracks which of the three positions the send panel is at or tweening to. Every tween handler
    /// uses it to pick the tween's starting point.
    /// </summary>
    private SendWindowState m_SendWindowState;

    /// <summary>
    /// Emotes appended to the input, in insertion order. OnDelEmotionClick uses the last entry to
    /// delete a whole emote at once.
    /// </summary>
    private List<string> m_InputEmotionList = new List<string>();

    //语音部分
    //喇叭
    public UIPanel m_LoudSpeakerPanel;
    public Transform m_LoudSpeakerTrans;
    private const int LoudSpeakerMoveSpeed = 100;
    /// <summary>
    /// Both banners restart here, to the right of their panels, and scroll leftwards from this
    /// point.
    /// </summary>
    private static Vector3 LoudSpeakerStartPos = new Vector3(820, -280, 0);
    public GameObject m_VoicePlayBtn;
    public GameObject m_NewVoicePic;
    /// <summary>
    /// A value of -1 means the current loudspeaker message has no voice. Any other value is passed
    /// to VoiceChatHistory when the play button is clicked.
    /// </summary>
    private int m_VoiceIndex = -1;
    private bool m_IsVoiceOrigin = true;
    public UILabel m_VoiceDurLabel;
    private bool m_bLoudSpeakerMove = false;
    /// <summary>
    /// Distance scrolled so far, in local units. It is compared against label width plus panel
    /// width to decide when the banner has fully passed.
    /// </summary>
    private float m_LoudSpeakerMoveDis = 0;
    
    //世界
    public UILabel m_TianQiLabel;
    public GameObject m_TianQiFrame;
    public UIPanel m_TianQiPanel;
    public Transform m_TianQiTrans;
    private const int TianQiMoveSpeed = 100;
    private static Vector3 TianQiStartPos = new Vector3(820, -280, 0);
    public GameObject m_TianQiVoiceBtn;
    public UILabel m_TianQiVoiceDurLabel;
    public GameObject m_TianQiNewVoicePic;
    public UISprite m_TianQiVoiceBtnBG;

    private int m_TianQiVoiceIndex = -1;
    private bool m_TianQiIsVoiceOrigin = true;
    private bool m_bTianQiMove = false;
    private float m_TianQiMoveDis = 0;

    public UISprite m_VoiceBtnBG;
    public GameObject m_VoiceBtnPlaying;
    
    public SpeakVoiceBtn m_SpeakBtn;

    /// <summary>
    /// Links currently embedded in the input as "[name]". AddChatLinkInfo keeps this list at three
    /// entries or fewer, and CheckInvalidLink prunes it against the input text.
    /// </summary>
    private List<ChatLinkInfo> m_LinkInfo = new List<ChatLinkInfo>();

    /// <summary>
    /// Index of the loudspeaker voice now playing, or -1. The finish handler hides the playing
    /// indicator only while this still matches m_VoiceIndex.
    /// </summary>
    private int m_PlayVoiceIndex = -1;
    public GameObject m_TianQiVoiceBtnPlaying;
    private int m_TianQiPlayVoiceIndex = -1;

    public enum SendWindowState
    {
        Normal,
        KeyBoard,
        Function,
    }

    public enum SendClickChannelType
    {
        LOUDSPEAKER,    //大喇叭
        TIANQI,         //世界
    }

    /// <summary>
    /// A single live instance is published through the static Instance, set in OnEnable and cleared
    /// in OnDisable. Callers such as OnOpenLoudSpeakerUse and CheckInvalidLink get null while the
    /// window is disabled.
    /// </summary>
    private static LoudSpeakerWindow m_Instance = null;
    public static LoudSpeakerWindow Instance()
    {
        return m_Instance;
    }
    
    private void OnEnable()
    {
        m_Instance = this;
        // The KeyBoard and Function positions are the same point, so a tween between those two
        // states has no visible motion.
        SendWindowPos_Normal = new Vector3(0, 0, 0);
        SendWindowPos_KeyBoard = new Vector3(0, 160, 0);
        SendWindowPos_Function = new Vector3(0, 160, 0);
        m_VoicePlayBtn.SetActive(false);
        m_LoudSpeakerFrame.SetActive(false);
        
        //世界
        m_TianQiFrame.SetActive(false);
        m_TianQiVoiceBtn.SetActive(false);

        // Loading the pending banner is delayed 0.1 s through Invoke rather than run here in
        // OnEnable.
        Invoke("InitLoudSpeaker", 0.1f);
        // Passing null to Init here is what this window depends on; what Init does with it is up
        // to SpeakVoiceBtn.
        m_SpeakBtn.Init(null);
    }

    private void OnDisable()
    {
        m_Instance = null;
        // Recording is stopped when the window goes away, so the voice button is not left
        // recording with no window to receive the result.
        if (m_SpeakBtn != null && m_SpeakBtn.IsRecording)
        {
            m_SpeakBtn.VoiceStop();
        }
    }

    void Update()
    {
        // At a constant 100 units per second, a banner whose text is 400 wide in a 300-wide panel
        // finishes after 700 units, about 7 seconds. It then snaps back to the start and is
        // cleared.
        if (m_bTianQiMove)
        {
            m_TianQiMoveDis += TianQiMoveSpeed * Time.deltaTime;
            m_TianQiTrans.localPosition -= Vector3.right * TianQiMoveSpeed * Time.deltaTime;
            
            //世界
            if (m_TianQiMoveDis >= m_TianQiLabel.printedSize.x + m_TianQiPanel.GetViewSize().x)
            {
                m_TianQiTrans.localPosition = TianQiStartPos;
                m_TianQiMoveDis = 0;
                ClearCurTianQi();
            }
        }

        if (m_bLoudSpeakerMove)
        {
            m_LoudSpeakerMoveDis += LoudSpeakerMoveSpeed * Time.deltaTime;
            m_LoudSpeakerTrans.localPosition -= Vector3.right * LoudSpeakerMoveSpeed * Time.deltaTime;
            
            //喇叭
            if (m_LoudSpeakerMoveDis >= m_ChatLabel.printedSize.x + m_LoudSpeakerPanel.GetViewSize().x)
            {
                m_LoudSpeakerTrans.localPosition = LoudSpeakerStartPos;
                m_LoudSpeakerMoveDis = 0;
                ClearCurLoudSpeaker();
            }
        }
    }

    /// <summary>
    /// A valid pending TianQi message takes priority: it is shown and any pending loudspeaker
    /// message is dropped, not queued. Otherwise a valid pending loudspeaker message is shown.
    /// </summary>
    private void InitLoudSpeaker()
    {
        if (GameManager.PlayerDataPool.ChatHistory.CurTianQi != null && GameManager.PlayerDataPool.ChatHistory.CurTianQi.IsValid())
        {//tianqi
            HandleTianQi(GameManager.PlayerDataPool.ChatHistory.CurTianQi);
            GameManager.PlayerDataPool.ChatHistory.CurLoudSpeaker = null;
        }
        else if(GameManager.PlayerDataPool.ChatHistory.CurLoudSpeaker != null && GameManager.PlayerDataPool.ChatHistory.CurLoudSpeaker.IsValid())
        {//loudspeaker
            HandleLoudSpeaker(GameManager.PlayerDataPool.ChatHistory.CurLoudSpeaker);
        }
    }

    //处理大喇叭
    public void HandleLoudSpeaker(ChatItem item)
    {
        if (item == null)
        {
            return ;
        }

        // Starting a loudspeaker banner cuts off a TianQi banner still scrolling, so the two never
        // overlap.
        if (m_bTianQiMove)
        {
            ClearCurTianQi();
        }
        m_LoudSpeakerFrame.SetActive(true);
        string viplevel = string.Empty;
        if (item.SenderVip > 0)
        {
            viplevel = StrDictionary.GetClientDictionaryString("#{1015}", string.Format("VIP{0}", item.SenderVip));
        }
        
        string sendername = string.Empty;
        if (!string.IsNullOrEmpty(item.SenderName))
        {
            sendername = StrDictionary.GetClientDictionaryString("#{1015}", item.SenderName);
        }

        string sendtext = viplevel + sendername;
        // For a voice message, the label is first set to the prefix alone so that printedSize
        // measures only the prefix. Full-width spaces are then appended to make room for the
        // button inside the text.
        if (item.VoiceIndex >= 0)//语音
        {
            m_VoicePlayBtn.SetActive(true);
            m_VoiceDurLabel.text = string.Format("{0}s", item.VoiceDuration);
            // With no main player, the new-voice marker follows VoiceIsPlayed directly. With a
            // main player, the marker shows only for unplayed voice sent by someone else.
            if (null == ObjManager.MainPlayer)
            {
                m_NewVoicePic.SetActive(item.VoiceIsPlayed);
            }
            else
            {
                m_NewVoicePic.SetActive(!item.VoiceIsPlayed && item.SenderGuid != ObjManager.MainPlayer.GUID);
            }
            // UpdateNGUIText is called before the label's text is set to the prefix and before
            // printedSize is read for the button position.
            m_ChatLabel.UpdateNGUIText();
            m_ChatLabel.text = sendtext;

            // The number of spaces is the button background width divided by the font size,
            // rounded up. For example, width 60 and font size 24 give ceil(2.5) = 3 spaces.
            int singlelenght = Mathf.CeilToInt((float)m_VoiceBtnBG.width / m_ChatLabel.fontSize);
            for (int i = 0; i < singlelenght; i++)
            {
                sendtext += "　";
            }

            // The button is centred in the reserved gap. With 3 spaces at size 24, x is the
            // label's x plus the prefix width plus 1.5 × 24 = 36, and y sits half a font height
            // below the label.
            float btnposx = m_ChatLabel.transform.localPosition.x + singlelenght / 2f * m_ChatLabel.fontSize + m_ChatLabel.printedSize.x;
            float btnposy = m_ChatLabel.transform.localPosition.y - (float)m_ChatLabel.fontSize / 2;
            m_VoicePlayBtn.transform.localPosition = new Vector3(btnposx, btnposy, 0);
        }
        else
        {
            m_VoicePlayBtn.SetActive(false);
        }

        string contentstr = item.Content;
        // Link data inside the content is turned into display text before the label is built. The
        // closing "[-]" ends the channel colour opened by the prefix.
        ChatTool.TranslateLinkData2String(item, ref contentstr);
        m_ChatLabel.text = ChatTool.GetChatInfoChannelColor(item.Channel) + sendtext + contentstr + "[-]";

        m_VoiceIndex = item.VoiceIndex;
        m_IsVoiceOrigin = item.IsVoiceOrigin;
        m_LoudSpeakerTrans.localPosition = LoudSpeakerStartPos;
        PlayLoudSpeakerMove();

        // The pending message is cleared once shown, so re-enabling the window through
        // InitLoudSpeaker does not replay it.
        GameManager.PlayerDataPool.ChatHistory.CurLoudSpeaker = null;
    }

    //处理世界(牛逼的大喇叭)
    public void HandleTianQi(ChatItem item)
    {
        if (item == null)
        {
            return ;
        }

        // Starting a TianQi banner cuts off a loudspeaker banner still scrolling.
        if (m_bLoudSpeakerMove)
        {
            ClearCurLoudSpeaker();
        }
        m_TianQiFrame.SetActive(true);

        string viplevel = string.Empty;
        if (item.SenderVip > 0)
        {
            viplevel = StrDictionary.GetClientDictionaryString("#{1015}", string.Format("VIP{0}", item.SenderVip));
        }
        string sendername = string.Empty;
        if (!string.IsNullOrEmpty(item.SenderName))
        {
            sendername = StrDictionary.GetClientDictionaryString("#{1015}", item.SenderName);
        }

        string sendtext = viplevel + sendername;
        if (item.VoiceIndex >= 0)//yuyin
        {
            m_TianQiVoiceBtn.SetActive(true);
            m_TianQiVoiceDurLabel.text = string.Format("{0}s", item.VoiceDuration);
            if (null == ObjManager.MainPlayer)
            {
                m_TianQiNewVoicePic.SetActive(item.VoiceIsPlayed);
            }
            else
            {
                m_TianQiNewVoicePic.SetActive(!item.VoiceIsPlayed && item.SenderGuid != ObjManager.MainPlayer.GUID);
            }
            m_TianQiLabel.UpdateNGUIText();
            m_TianQiLabel.text = sendtext;

            int singlelenght = Mathf.CeilToInt((float)m_TianQiVoiceBtnBG.width / m_TianQiLabel.fontSize);
            for (int i = 0; i < singlelenght; i++)
            {
                sendtext += "　";
            }

            // This uses the same gap maths as the loudspeaker banner, with the TianQi button
            // background and label: the button is centred in the reserved gap.
            float btnposx = m_TianQiLabel.transform.localPosition.x + m_TianQiLabel.printedSize.x + singlelenght / 2f * m_TianQiLabel.fontSize;
            float btnposy = m_TianQiLabel.transform.localPosition.y - (float)m_TianQiLabel.fontSize / 2;
            m_TianQiVoiceBtn.transform.localPosition = new Vector3(btnposx, btnposy, 0);
        }
        else
        {
            m_TianQiVoiceBtn.SetActive(false);
        }

        string contentstr = item.Content;
        ChatTool.TranslateLinkData2String(item, ref contentstr);
        m_TianQiLabel.text = ChatTool.GetChatInfoChannelColor(item.Channel) + sendtext + contentstr + "[-]";

        m_TianQiVoiceIndex = item.VoiceIndex;
        m_TianQiIsVoiceOrigin = item.IsVoiceOrigin;

        m_TianQiTrans.localPosition = TianQiStartPos;

        PlayTianQiMove();

        // The pending TianQi message is cleared once shown, so it is not replayed when the window
        // is re-enabled.
        GameManager.PlayerDataPool.ChatHistory.CurTianQi = null;
    }


    /// <summary>
    /// Hides the frame and stops scrolling. Unlike ClearCurTianQi, it leaves the label text and
    /// voice button as they are.
    /// </summary>
    private void ClearCurLoudSpeaker()
    {
        m_LoudSpeakerFrame.SetActive(false);

        m_bLoudSpeakerMove = false;
        m_LoudSpeakerTrans.localPosition = LoudSpeakerStartPos;
        m_LoudSpeakerMoveDis = 0;
    }

    /// <summary>
    /// Besides stopping the scroll, this empties the label and hides the voice button.
    /// </summary>
    private void ClearCurTianQi()
    {
        m_TianQiFrame.SetActive(false);
        m_TianQiVoiceBtn.SetActive(false);
        m_TianQiLabel.text = string.Empty;

        m_bTianQiMove = false;
        m_TianQiTrans.localPosition = TianQiStartPos;
        m_TianQiMoveDis = 0;
    }


    /// <summary>
    /// Scrolling starts from zero distance. Callers must already have moved the transform to the
    /// start position, because this does not.
    /// </summary>
    private void PlayLoudSpeakerMove()
    {
        m_bLoudSpeakerMove = true;
        m_LoudSpeakerMoveDis = 0;
    }

    private void PlayTianQiMove()
    {
        m_bTianQiMove = true;
        m_TianQiMoveDis = 0;
    }

    public void OnVoicePlayBtnClick()
    {
        // An index of -1 means the shown message has no voice, so there is nothing to play.
        if (m_VoiceIndex < 0)
        {
            return ;
        }

        if (GameManager.PlayerDataPool.VoiceChatHistory == null)
        {
            return ;
        }
        // Playback goes through the shared voice history, tagged with CHANNEL_WORLD_MAX. The
        // TianQi button uses CHANNEL_WORLDBIG_MAX instead.
        GameManager.PlayerDataPool.VoiceChatHistory.PlayVoiceChat(m_VoiceIndex, m_IsVoiceOrigin, (int)CG_CHAT.CHANNEL.CHANNEL_WORLD_MAX);
    }

    public void OnTianQiVoicePlayBtnClick()
    {
        if (m_TianQiVoiceIndex < 0)
        {
            return ;
        }

        if (GameManager.PlayerDataPool.VoiceChatHistory == null)
        {
            return ;
        }
        GameManager.PlayerDataPool.VoiceChatHistory.PlayVoiceChat(m_TianQiVoiceIndex, m_TianQiIsVoiceOrigin, (int)CG_CHAT.CHANNEL.CHANNEL_WORLDBIG_MAX);
    }

    /// <summary>
    /// The TianQi index is checked first. If both banners hold the same voice index, only the
    /// TianQi indicators change.
    /// </summary>
    public void HandlePlayVoiceChat(int voiceindex)
    {
        if (voiceindex == m_TianQiVoiceIndex)
        {
            m_TianQiPlayVoiceIndex = voiceindex;
            m_TianQiNewVoicePic.SetActive(false);
            m_TianQiVoiceBtnPlaying.SetActive(true);
        }
        else if (voiceindex == m_VoiceIndex)
        {
            m_PlayVoiceIndex = voiceindex;
            m_NewVoicePic.SetActive(false);
            m_VoiceBtnPlaying.SetActive(true);
        }
    }

    /// <summary>
    /// Each playing indicator is hidden only if the finished voice's index is still the one shown.
    /// The stored playing index is reset to -1 so that a later finish does not act on it.
    /// </summary>
    public void HandlePlayVoiceChatFinish()
    {
        if (m_PlayVoiceIndex != -1 && m_PlayVoiceIndex == m_VoiceIndex)
        {
            m_PlayVoiceIndex = -1;
            m_VoiceBtnPlaying.SetActive(false);
        }

        if (m_TianQiPlayVoiceIndex != -1 && m_TianQiPlayVoiceIndex == m_TianQiVoiceIndex)
        {
            m_TianQiPlayVoiceIndex = -1;
            m_TianQiVoiceBtnPlaying.SetActive(false);
        }
    }

    /// <summary>
    /// This field is static, so the channel chosen in OpenSendClickWindowTool survives window
    /// instances. It decides the flag passed to SendChatPacket in both send paths.
    /// </summary>
    private static LoudSpeakerWindow.SendClickChannelType m_CurChannelType = LoudSpeakerWindow.SendClickChannelType.LOUDSPEAKER;
    /// <summary>
    /// Stores the channel, then opens the ChatInfo UI. The send panel is opened from the completion
    /// callback, not here.
    /// </summary>
    public static void OpenSendClickWindowTool(LoudSpeakerWindow.SendClickChannelType channelType)
    {
        m_CurChannelType = channelType;
        UIManager.ShowUI(UIInfo.ChatInfo, OnOpenLoudSpeakerUse, null);
    }

    /// <summary>
    /// If the UI failed to open, or this window has no live instance, the send panel simply stays
    /// closed.
    /// </summary>
    private static void OnOpenLoudSpeakerUse(bool bSuccess, System.Object param)
    {
        if (bSuccess == false)
            return;

        if (Instance() != null)
        {
            Instance().OnSendClick();
        }
    }

    public void OnSendClick()
    {
        if (ChatInfoController.Instance() == null)
        {
            return;
        }
        if (ChatInfoTween.Instance() == null)
        {
            return;
        }

        // The panel will not open while ChatInfoController's voice button is recording.
        if (ChatInfoController.Instance().m_SpeakBtn.IsRecording)
        {
            return;
        }

        m_LoudSpeakerSend.SetActive(true);
        // If ChatInfoTween's function area is in MainModule or LoudSpeaker state, the panel opens
        // raised in Function state with its collider enabled. Otherwise it opens at Normal with
        // the collider off.
        if (ChatInfoTween.Instance().FunctionState == ChatInfoTween.FunctionWindowState.MainModule ||
            ChatInfoTween.Instance().FunctionState == ChatInfoTween.FunctionWindowState.LoudSpeaker)
        {
            m_LoudSpeakerSend.transform.localPosition = SendWindowPos_Function;
            m_SendWindowState = SendWindowState.Function;
            ChatInfoController.Instance().HandleLoudSpeakerFunction();
            m_FunctionWindowBox.enabled = true;
        }
        else
        {
            m_LoudSpeakerSend.transform.localPosition = SendWindowPos_Normal;
            m_SendWindowState = SendWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }

        // Emote tracking is reset on each open, so deleting does not refer to emotes from an
        // earlier session.
        m_InputEmotionList.Clear();
        if (ChatFunctionWindow.Instance() != null)
        {
            ChatFunctionWindow.Instance().InitChatEmotionBtn();
        }
    }

    public void OnSubmitClick()
    {
        // Empty input only shows a notice; nothing is sent.
        if (m_LoudSpeakerInput.value.Length <= 0)
        {
            Utils.CentreNotice("#{1081}", false);
            return;
        }

        // Links whose names were erased from the text are dropped before sending, so only links
        // still visible are sent.
        CheckInvalidLink();

        if (m_CurChannelType == SendClickChannelType.TIANQI)
        {
            // The two calls differ only in the ninth argument, true for the TIANQI channel. The
            // link list is cleared afterwards, but the input text is cleared only later by
            // HandleSubmitOK.
            ChatTool.SendChatPacket(m_LoudSpeakerInput.value, "LoudSpeaker", null, (int)CG_CHAT.LINKTYPE.LINK_PLAYER, m_LinkInfo, true, ulong.MaxValue, string.Empty, true, string.Empty);
        }
        else
        {
            ChatTool.SendChatPacket(m_LoudSpeakerInput.value, "LoudSpeaker", null, (int)CG_CHAT.LINKTYPE.LINK_PLAYER, m_LinkInfo, true, ulong.MaxValue, string.Empty, false, string.Empty);
        }
        m_LinkInfo.Clear();
    }

    public void OnChatEmotionBtnClick(string emotion)
    {
        if (string.IsNullOrEmpty(emotion))
        {
            return;
        }
        m_InputEmotionList.Add(emotion);
        // Each emote is stored in the text as "&" followed by its name. OnDelEmotionClick searches
        // for exactly this form.
        m_LoudSpeakerInput.value = m_LoudSpeakerInput.value + "&" + emotion;
    }

    public void OnDelEmotionClick()
    {
        if (string.IsNullOrEmpty(m_LoudSpeakerInput.value))
        {
            return ;
        }

        // With no emotes tracked, delete removes one character. Otherwise it removes the whole
        // last emote, but only if that emote is at the very end of the text; if not, it removes
        // one character and keeps the emote tracked, or drops it when it is gone from the text.
        if (m_InputEmotionList.Count <= 0)
        {
            m_LoudSpeakerInput.value = m_LoudSpeakerInput.value.Substring(0, m_LoudSpeakerInput.value.Length - 1);
        }
        else
        {
            string emotion = m_InputEmotionList[m_InputEmotionList.Count-1];
            string checkEmotion = "&" + emotion;
            // LastIndexOf finds the last occurrence, which is the one matching the most recently
            // added emote.
            int emotionInfoIndex = m_LoudSpeakerInput.value.LastIndexOf(checkEmotion);
            // If the tracked emote is no longer in the text, it is dropped from tracking and one
            // character is deleted.
            if (emotionInfoIndex < 0)
            {
                m_InputEmotionList.RemoveAt(m_InputEmotionList.Count-1);
                m_LoudSpeakerInput.value = m_LoudSpeakerInput.value.Substring(0, m_LoudSpeakerInput.value.Length - 1);
                return ;
            }

            // The emote is only removed whole when it ends the text. For example, with "hi&ab" and
            // emote "ab", "&ab" is found at 2 and 2 + 3 = 5 reaches the length 5, so the text
            // becomes "hi".
            if (emotionInfoIndex + checkEmotion.Length >= m_LoudSpeakerInput.value.Length)
            {
                // When the emote starts at 0, it is the whole text, so the input becomes empty.
                if (emotionInfoIndex == 0)
                {
                    m_LoudSpeakerInput.value = string.Empty;
                }
                else
                {
                    m_LoudSpeakerInput.value = m_LoudSpeakerInput.value.Substring(0, emotionInfoIndex);
                }
                m_InputEmotionList.RemoveAt(m_InputEmotionList.Count-1);
            }
            else
            {
                m_LoudSpeakerInput.value = m_LoudSpeakerInput.value.Substring(0, m_LoudSpeakerInput.value.Length - 1);
            }
        }
    }

    /// <summary>
    /// Hides the panel, stops any recording, returns ChatInfoController to its normal layout and
    /// resets the emote buttons. The input text is kept unless HandleSubmitOK cleared it first.
    /// </summary>
    public void OnCloseClick()
    {
        m_LoudSpeakerSend.SetActive(false);
        if(m_SpeakBtn.IsRecording)
        {
            m_SpeakBtn.VoiceStop();
        }

        if (ChatInfoController.Instance() != null)
        {
            ChatInfoController.Instance().HandleLoudSpeakerNormal();
        }

        if (ChatFunctionWindow.Instance() != null)
        {
            ChatFunctionWindow.Instance().InitChatEmotionBtn();
        }
    }



    /// <summary>
    /// The input is cleared before closing, so the next open starts empty.
    /// </summary>
    public void HandleSubmitOK()
    {
        m_LoudSpeakerInput.value = string.Empty;
        OnCloseClick();
    }

    public void OnInputSelect()
    {
        if (m_SendWindowState != SendWindowState.KeyBoard)
        {
            // The tween is rewound before its endpoints are reassigned, so PlayForward runs from
            // the current state's position to the keyboard position.
            m_SendWindowTween.ResetToBeginning();
            if (m_SendWindowState == SendWindowState.Normal)
            {
                m_SendWindowTween.from = SendWindowPos_Normal;
            }
            if (m_SendWindowState == SendWindowState.Function)
            {
                m_SendWindowTween.from = SendWindowPos_Function;
            }
            m_SendWindowTween.to = SendWindowPos_KeyBoard;
            m_SendWindowTween.PlayForward();
            m_SendWindowState = SendWindowState.KeyBoard;
            // In keyboard state the function-area collider is off, as in Normal state.
            m_FunctionWindowBox.enabled = false;
        }

        if (ChatInfoController.Instance() != null)
        {
            ChatInfoController.Instance().HandleLoudSpeakerNormal();
        }
    }

    public void OnInputDeselect()
    {
        // Only a panel out of Normal state is tweened back down. Calling this while already Normal
        // does nothing.
        if (m_SendWindowState != SendWindowState.Normal)
        {
            m_SendWindowTween.ResetToBeginning();
            if (m_SendWindowState == SendWindowState.KeyBoard)
            {
                m_SendWindowTween.from = SendWindowPos_KeyBoard;
            }
            if (m_SendWindowState == SendWindowState.Function)
            {
                m_SendWindowTween.from = SendWindowPos_Function;
            }
            m_SendWindowTween.to = SendWindowPos_Normal;
            m_SendWindowTween.PlayForward();
            m_SendWindowState = SendWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }
    }

    /// <summary>
    /// Acts as a toggle: from Normal or KeyBoard the panel tweens to Function and
    /// ChatInfoController shows its loudspeaker function layout. Pressing again while in Function
    /// tweens back to Normal.
    /// </summary>
    public void OnFunctionBtnClick()
    {
        if (m_SendWindowState != SendWindowState.Function)
        {
            m_SendWindowTween.ResetToBeginning();
            if (m_SendWindowState == SendWindowState.Normal)
            {
                m_SendWindowTween.from = SendWindowPos_Normal;
            }
            if (m_SendWindowState == SendWindowState.KeyBoard)
            {
                m_SendWindowTween.from = SendWindowPos_KeyBoard;
            }
            m_SendWindowTween.to = SendWindowPos_Function;
            m_SendWindowTween.PlayForward();
            m_SendWindowState = SendWindowState.Function;

            if (ChatInfoController.Instance() != null)
            {
                ChatInfoController.Instance().HandleLoudSpeakerFunction();
            }
            // The collider is enabled only in Function state.
            m_FunctionWindowBox.enabled = true;
        }
        else
        {
            if (m_SendWindowState != SendWindowState.Normal)
            {
                m_SendWindowTween.ResetToBeginning();
                if (m_SendWindowState == SendWindowState.Function)
                {
                    m_SendWindowTween.from = SendWindowPos_Function;
                }
                if (m_SendWindowState == SendWindowState.KeyBoard)
                {
                    m_SendWindowTween.from = SendWindowPos_KeyBoard;
                }
                m_SendWindowTween.to = SendWindowPos_Normal;
                m_SendWindowTween.PlayForward();
                m_SendWindowState = SendWindowState.Normal;

                if (ChatInfoController.Instance() != null)
                {
                    ChatInfoController.Instance().HandleLoudSpeakerNormal();
                }
                m_FunctionWindowBox.enabled = false;
            }
        }
    }

    /// <summary>
    /// Switching to voice input returns the panel to Normal. Links are cleared because a voice send
    /// through OnSougouSpeechResult carries no link list.
    /// </summary>
    public void OnVoiceBtnClick()
    {
        if (m_SendWindowState != SendWindowState.Normal)
        {
            m_SendWindowTween.ResetToBeginning();
            if (m_SendWindowState == SendWindowState.Function)
            {
                m_SendWindowTween.from = SendWindowPos_Function;
            }
            if (m_SendWindowState == SendWindowState.KeyBoard)
            {
                m_SendWindowTween.from = SendWindowPos_KeyBoard;
            }
            m_SendWindowTween.to = SendWindowPos_Normal;
            m_SendWindowTween.PlayForward();
            m_SendWindowState = SendWindowState.Normal;
            m_FunctionWindowBox.enabled = false;

            if (ChatInfoController.Instance() != null)
            {
                ChatInfoController.Instance().HandleLoudSpeakerNormal();
            }
        }

        m_LinkInfo.Clear();

        if (ChatFunctionWindow.Instance() != null)
        {
            ChatFunctionWindow.Instance().InitChatEmotionBtn();
        }
    }

    /// <summary>
    /// Switching back to keyboard stops any recording in progress and resets the emote buttons.
    /// </summary>
    public void OnKeyBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            m_SpeakBtn.VoiceStop();
        }

        if (ChatFunctionWindow.Instance() != null)
        {
            ChatFunctionWindow.Instance().InitChatEmotionBtn();
        }
    }

    /// <summary>
    /// A result with no voice data is ignored. Otherwise the recognised text is sent together with
    /// the voice bytes, with no links, using the channel flag chosen the same way as in
    /// OnSubmitClick.
    /// </summary>
    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        if (voice == null)
        {
            return ;
        }

        if (m_CurChannelType == SendClickChannelType.TIANQI)
        {
            ChatTool.SendChatPacket(result, "LoudSpeaker", voice, (int)CG_CHAT.LINKTYPE.LINK_PLAYER, null, true, ulong.MaxValue, string.Empty, true, string.Empty);
        }
        else
        {
            ChatTool.SendChatPacket(result, "LoudSpeaker", voice, (int)CG_CHAT.LINKTYPE.LINK_PLAYER, null, true, ulong.MaxValue, string.Empty, false, string.Empty);
        }
    }

    /// <summary>
    /// Only a valid item is linked. Its link parameter comes from MakeChatLink, and the name shown
    /// in brackets is the item's name.
    /// </summary>
    public void SetTipsBtnLink(Games.Item.Item item)
    {
        if (item == null || !item.IsValid())
        {
            return ;
        }
        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_ITEM, ChatTool.MakeChatLink(CG_CHAT.LINKTYPE.LINK_ITEM, item), item.GetName());
    }

    public void SetTipsBtnLink(Fellow fellow)
    {
        if (fellow == null || !fellow.IsValid())
        {
            return ;
        }
        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_FELLOW, ChatTool.MakeChatLink(CG_CHAT.LINKTYPE.LINK_FELLOW, fellow), fellow.Name);
    }

    /// <summary>
    /// The title must exist in the title table. The title name shown comes from the caller, not
    /// from the table record.
    /// </summary>
    public void SetTipsBtnLink(int titleid, string titlename)
    {
        Tab_TitleData vTitleRecord = TableManager.GetTitleDataByID(titleid, 0);
        if(null == vTitleRecord)
            return;
        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_TITLE, ChatTool.MakeChatLink(CG_CHAT.LINKTYPE.LINK_TITLE, titleid), titlename);
    }

    /// <summary>
    /// A mount is linked only if its table record exists and the player has collected it. Unlike
    /// the other overloads, the raw base ID is passed as the link parameter.
    /// </summary>
    public void SetMountTipsBtnLink(int nMountBaseId, string mountName)
    {
        Tab_MountBase mountBase = TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (mountBase == null)
            return;

        if (!GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(nMountBaseId))
            return;

        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_MOUNT, nMountBaseId, mountName);
    }

    private void AddChatLinkInfo(CG_CHAT.LINKTYPE linktype, object linkparam, string linkname)
    {
        ChatLinkInfo chatlink = new ChatLinkInfo(linktype, linkparam, linkname);

        // Links whose names were erased from the text are pruned first, so deleted links free up
        // slots before the limit is checked.
        CheckInvalidLink();

        // At three links, the newest link's "[name]" is replaced in place by the new one. For
        // example, with "x[A][B][C]", adding D gives "x[A][B][D]" and the list A, B, D. If "[C]"
        // is not found in the text, nothing is added.
        if (m_LinkInfo.Count >= 3)
        {
            string oldlinkname = string.Format("[{0}]", m_LinkInfo[m_LinkInfo.Count - 1].m_LinkName);
            int searchindex = m_LoudSpeakerInput.value.LastIndexOf(oldlinkname);
            if (searchindex != -1)
            {
                m_LoudSpeakerInput.value = m_LoudSpeakerInput.value.Remove(searchindex, oldlinkname.Length);
                m_LinkInfo.RemoveAt(m_LinkInfo.Count - 1);
                m_LinkInfo.Add(chatlink);
                m_LoudSpeakerInput.value = m_LoudSpeakerInput.value.Insert(searchindex, string.Format("[{0}]", linkname));
            }
        }
        else
        {
            m_LinkInfo.Add(chatlink);
            // Below the limit, the new link is appended to the end of the text in brackets.
            m_LoudSpeakerInput.value = m_LoudSpeakerInput.value + string.Format("[{0}]", linkname);
        }       
    }
    
    /// <summary>
    /// Reads the text from the singleton instance's input rather than this object's. The check
    /// looks for the bare name without brackets, so a link survives if its name appears anywhere in
    /// the text.
    /// </summary>
    private void CheckInvalidLink()
    {
        if (m_Instance == null)
        {
            return ;
        }

        // Invalid entries are collected first and removed in a second pass, so the list is not
        // changed while it is being indexed.
        List<ChatLinkInfo> invalidLinkInfo = new List<ChatLinkInfo>();
        for(int i = 0; i < m_LinkInfo.Count; i++)
        {
            if (!m_Instance.m_LoudSpeakerInput.value.Contains(m_LinkInfo[i].m_LinkName))
            {
                invalidLinkInfo.Add(m_LinkInfo[i]);
            }
        }

        for (int i = 0; i < invalidLinkInfo.Count; i ++)
        {
            m_LinkInfo.Remove(invalidLinkInfo[i]);
        }
    }
    
}
