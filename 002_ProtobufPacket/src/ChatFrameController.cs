/*
 * Drives the in-game chat HUD as a scene singleton. HandleChat routes each incoming item by
 * channel: loudspeaker and TianQi items become a marquee banner that scrolls across in Update, and
 * any other item goes into a newest-first desktop list capped at 18. The Up and Down buttons step
 * that list through three expansion states, which decide how many pooled rows are shown and how
 * tall the background is. The class also handles team/guild push-to-talk with a one-second hold
 * delay and a 20-second result timeout, a pool of drop icons animated from a queue drained every
 * 0.1 s, and new-message badges. OnEnable and OnDisable pair up delegate subscriptions and
 * repeating timers, and banner items that arrive while the object is inactive are buffered until
 * OnEnable.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Anchor;

public class ChatFrameController : MonoBehaviour
{
    static ChatFrameController m_Instance = null;
    /// <summary>
    /// Returns null before Awake has run and after OnDestroy, so callers have to null-check the
    /// result.
    /// </summary>
    static public ChatFrameController Instance() { return m_Instance; }

    /// <summary>
    /// Speed in local units per second. Update subtracts speed × deltaTime from x each frame, so at
    /// 60 fps the banner moves about 1.67 units per frame.
    /// </summary>
    const int LoudSpeakerMoveSpeed = 100;
    const int TianQiMoveSpeed = 100;
    /// <summary>
    /// Cap on m_DesktopChat. It also sets the names of new rows as 18 − rowCount − 1, so the first
    /// row created gets "17", the next "16", and so on.
    /// </summary>
    const int DesktopChatCount = 18;
    // 桌面窗口上升和下降的状态
    public enum DesktopChatState
    {
        /// <summary>
        /// The integer value of each state indexes DesktopChatShow and DesktopChatBG, so the order
        /// of these members must match those arrays.
        /// </summary>
        Normal,
        Part,
        Whole,
    }

    public UITable m_DesktopChatTable;
    public UISprite m_DesktopChatBG;
    public BoxCollider m_OpenChatInfoBox;
    public GameObject m_DesktopChatUpBtn;
    public GameObject m_DesktopChatDownBtn;
    public UIGrid m_DesktopChatBtnGrid;

    // 大喇叭信息
    public UILabel m_LoudSpeakerLabel;
    public GameObject m_LoudSpeakerFrame;
    public UIPanel m_LoudSpeakerPanel;
    /// <summary>
    /// Holds the latest loudspeaker item that arrived while the object was inactive in the
    /// hierarchy. A newer item overwrites it, and OnEnable shows it after a 0.1 s delay.
    /// </summary>
    private Games.Chat.ChatItem m_LoudSpeakerBuffer = null;				  //缓存大喇叭信息
    public Transform m_LoudSpeakerTrans;
    public GameObject m_LoudSpeakerVoiceBtn;
    public UILabel m_LoudSpeakerVoiceDurLabel;
    public GameObject m_LoudSpeakerNewVoicePic;
    public UISprite m_LoudSpeakerVoiceBtnBG;
    public GameObject m_LoudSpeakerVoiceBtnPlaying;

    /// <summary>
    /// The move flag and the distance accumulated by Update decide when the banner has fully passed
    /// and must be cleared.
    /// </summary>
    private bool m_bLoudSpeakerMove = false;
    private float m_LoudSpeakerMoveDis = 0f;
    /// <summary>
    /// -1 means the current banner has no voice clip. The play-button handler returns early in that
    /// case.
    /// </summary>
    private int m_LoudSpeakerVoiceIndex = -1;				    //播放语音的标示
    /// <summary>
    /// Set by HandlePlayVoiceChat when this banner's clip starts, so that HandlePlayVoiceChatFinish
    /// only hides the playing icon if the banner still shows the same clip.
    /// </summary>
    private int m_LoudSpeakerPlayVoiceIndex = -1;
    private bool m_LoudSpeakerIsVoiceOrigin = true;

	// 发送语音状态
	public enum SendVoice
	{
		Invalid,
		Team,
		Guild
	}
    /// <summary>
    /// Becomes Team or Guild only when a hold delay expires while no send is pending. It returns to
    /// Invalid through the cancel callback, a result with a known channel, an error, or the 20 s
    /// timeout.
    /// </summary>
    private SendVoice m_CurSendVoice = SendVoice.Invalid;
    public GameObject m_TeamVoiceBtn;
    public GameObject m_GuildVoiceBtn;
    public SpeakVoiceBtn m_TeamSpeakBtn;
    public SpeakVoiceBtn m_GuildSpeakBtn;
    /// <summary>
    /// True from a press until the one-second hold timer fires. A release while it is still true
    /// counts as a tap and never starts recording.
    /// </summary>
    private bool m_bTeamVoiceWait = false;
    private bool m_bGuildVoiceWait = false;

	// 掉落物品
    public GameObject m_DropIconItem;               // 克隆的掉落物品的Icon
    public Transform m_DropIconParent;              // 掉落物品Icon的父节点
    public Animation m_BackPackDropAni;             // 背包掉落动画
    /// <summary>
    /// Pool of icon objects. An entry is free when its GameObject is inactive, and CreateDropIcon
    /// reuses the first free one before cloning a new one.
    /// </summary>
    private List<GameObject> m_DropIconItemCache = new List<GameObject>();
    /// <summary>
    /// FIFO queue: DropIconPlayAnim starts and removes the head every 0.1 s, so a burst of drops
    /// animates in staggered order.
    /// </summary>
    private List<DropIconItem> m_DropIconAnimList = new List<DropIconItem>();

	// 新私聊信息
    public GameObject m_NewChatRed;
    public GameObject m_NewChatTell;

    // 桌面聊天框
    public GameObject m_ChatFrameItem;
    public ChatFrameItem m_FirstChatItem;
    public UITable m_ChatFrameTable;
    public UIPanel m_ChatFramePanel;
    public UIScrollView m_ChatFrameScroll;
    private DesktopChatState m_DesktopChatState = DesktopChatState.Normal;
    /// <summary>
    /// Captured in Start while the state is Normal. Every later height is this value times a
    /// DesktopChatBG factor, so it must not be re-read after a resize.
    /// </summary>
    private int m_ChatFrameBGHeight; // 记录聊天框BG的最大高度
    /// <summary>
    /// Newest item at index 0, holding at most DesktopChatCount entries. Only items that passed the
    /// channel filter when they arrived are added.
    /// </summary>
    private List<Games.Chat.ChatItem> m_DesktopChat = new List<Games.Chat.ChatItem>();
    /// <summary>
    /// Rows are inserted at index 0 when created. Rows are only ever added, never destroyed, and
    /// the expansion state just toggles how many are active.
    /// </summary>
    private List<ChatFrameItem> m_ChatFrameItemList = new List<ChatFrameItem>();
    /// <summary>
    /// Visible row count per state: Normal shows none because it uses m_FirstChatItem, Part shows 9
    /// and Whole shows 18.
    /// </summary>
    static int[] DesktopChatShow = new int[] {0, 9, 18 };
    /// <summary>
    /// Background height multiplier per state. With a base height of 40, the states give 40, 120
    /// and 240.
    /// </summary>
    static int[] DesktopChatBG = new int[] {1, 3, 6 };

    // 天器消息
    public UILabel m_TianQiLabel;
    public GameObject m_TianQiFrame;
    public UIPanel m_TianQiPanel;
    private Games.Chat.ChatItem m_TianQiBuffer = null;				//缓存天器消息
    public Transform m_TianQiTrans;
    public GameObject m_TianQiVoiceBtn;
    public UILabel m_TianQiVoiceDurLabel;
    public GameObject m_TianQiNewVoicePic;
    public UISprite m_TianQiVoiceBtnBG;
    public GameObject m_TianQiVoiceBtnPlaying;
    private bool m_bTianQiMove = false;
    private float m_TianQiMoveDis = 0f;
    private int m_TianQiVoiceIndex = -1;				    //播放语音的标示
    private int m_TianQiPlayVoiceIndex = -1;
    private bool m_TianQiIsVoiceOrigin = true;

    // 记录下当前正在播放的语音对应的聊天条目
    private int m_PlayVoiceIndex = -1;

    void Awake()
    {
        m_Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        m_LoudSpeakerFrame.SetActive(false);
        m_LoudSpeakerVoiceBtn.SetActive(false);
        m_TeamSpeakBtn.Init(OnVoiceCancel);
        m_GuildSpeakBtn.Init(OnVoiceCancel);

        m_DesktopChatUpBtn.SetActive(true);
        m_DesktopChatDownBtn.SetActive(false);
        m_DesktopChatBtnGrid.Reposition();

        // Must run before any state change, because the state handlers overwrite
        // m_DesktopChatBG.height.
        m_ChatFrameBGHeight = m_DesktopChatBG.height;
        m_FirstChatItem.SelfItemType = ChatFrameItem.ItemType.Normal;

        m_TianQiFrame.SetActive(false);
        m_TianQiVoiceBtn.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Both marquees finish once the moved distance reaches label width plus panel view width,
        // so the text has fully entered and left the view. For example, a 400-wide label in a
        // 300-wide view at 100 units/s runs 7 seconds before it resets and clears.
        if (m_bTianQiMove)
        {
            m_TianQiMoveDis += TianQiMoveSpeed * Time.deltaTime;
            m_TianQiTrans.localPosition -= Vector3.right * TianQiMoveSpeed * Time.deltaTime;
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
            if (m_LoudSpeakerMoveDis >= m_LoudSpeakerLabel.printedSize.x + m_LoudSpeakerPanel.GetViewSize().x)
            {
                m_LoudSpeakerTrans.localPosition = LoudSpeakerStartPos;
                m_LoudSpeakerMoveDis = 0;

                ClearCurLoudSpeaker();
            }
        }
    }

    void OnEnable()
    {
		// 更新语音按钮显示
        UpdateVoiceBtnShow();

        // TianQi takes priority. Showing the buffered TianQi item discards any buffered
        // loudspeaker item, matching how the two banners clear each other.
        if (m_TianQiBuffer != null && m_TianQiBuffer.IsValid())
        {
            m_TianQiFrame.SetActive(true);
            m_LoudSpeakerBuffer = null;
            // Delayed 0.1 s instead of shown immediately. The existing comment on WaitShowTianQi
            // gives the reason: UIScrollView.ResetPosition errors.
            Invoke("WaitShowTianQi", 0.1f);
        }
        else if (m_LoudSpeakerBuffer != null && m_LoudSpeakerBuffer.IsValid())
        {
            m_LoudSpeakerFrame.SetActive(true);
            Invoke("WaitShowLoudSpeaker", 0.1f);
        }

        // 初始化掉落物品的Icon缓存和动画列表
        m_DropIconItemCache.Clear();
        // The cache list is emptied and the parent passed to Utils.CleanGrid, so the pool is
        // rebuilt from scratch on every enable rather than accumulating across cycles.
        Utils.CleanGrid(m_DropIconParent.gameObject);
        m_DropIconAnimList.Clear();

        // 注册新私聊信息的标志委托
        PlayerData.delegateOnUpdateNewChatRed += UpdateNewChatRed;
        PlayerData.delegateOnUpdateNewChatTell += UpdateNewChatTell;
        UpdateNewChatRed();
        UpdateNewChatTell();
        // First tick runs immediately and then every 0.1 s. OnDisable cancels it.
        InvokeRepeating("DropIconPlayAnim", 0, 0.1f);
        // 克隆 10 个对象，用以掉落物品的动画显示
        for (int i = 0; i < 10; i++)
        {
            // A failed clone is skipped, so the pool may start with fewer than 10 objects.
            // CreateDropIcon clones more on demand.
            GameObject obj = AssetManager.InstantiateObjToParent(m_DropIconItem, m_DropIconParent);
            if (null == obj)
                continue;
            obj.SetActive(false);
            m_DropIconItemCache.Add(obj);
        }

        // Rebuilds the rows from m_DesktopChat using the current tab filter, since the filter or
        // data may have changed while the object was disabled.
        RefreshChatFrameItem();
        m_ChatFrameTable.Reposition();
        
        AnchorManager.RequestFunctionState();
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    //刷新桌面聊天框
    void RefreshChatFrameItem()
    {
        // In Normal, m_FirstChatItem shows the newest stored item that passes the filter, and if
        // none passes it keeps its old content. In the other states, i walks messages and j walks
        // rows, and a filtered-out message does not use up a row. Rows beyond the matching
        // messages keep their previous content.
        switch(m_DesktopChatState)
        {
            case DesktopChatState.Normal:
                if (m_DesktopChat.Count > 0)
                {
                    for (int i = 0; i < m_DesktopChat.Count; i++)
                    {
                        if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
                            m_DesktopChat[i].Channel, m_DesktopChat[i].SenderGuid))
                            continue;
                        m_FirstChatItem.Init(m_DesktopChat[i]);
                        break;
                    }
                }
                break;
            default:
                for (int i = 0, j = 0; i < m_DesktopChat.Count && j < m_ChatFrameItemList.Count; i++)
                {
                    if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
                            m_DesktopChat[i].Channel, m_DesktopChat[i].SenderGuid))
                            continue;
                    m_ChatFrameItemList[j].Init(m_DesktopChat[i]);
                    j++;
                }
                m_ChatFrameTable.Reposition();
                break;
        }
    }
    void OnDisable()
    {
        // Stops any recording that is still in progress when the HUD goes away, then removes the
        // delegates and the drop-animation timer added in OnEnable.
        if( SendVoice.Invalid != m_CurSendVoice )
        {
            if( m_TeamSpeakBtn && m_TeamSpeakBtn.IsRecording )
            {
                m_TeamSpeakBtn.VoiceStop();
            }
            if( m_GuildSpeakBtn && m_GuildSpeakBtn.IsRecording )
            {
                m_GuildSpeakBtn.VoiceStop();
            }
        }
        PlayerData.delegateOnUpdateNewChatRed -= UpdateNewChatRed;
        PlayerData.delegateOnUpdateNewChatTell -= UpdateNewChatTell;
        CancelInvoke("DropIconPlayAnim");
    }

    // 掉落物品的Icon的动画序列
    void DropIconPlayAnim()
    {
        // A null head entry still uses up one tick and is removed.
        if (m_DropIconAnimList.Count > 0)
        {
            if (m_DropIconAnimList[0] != null)
                m_DropIconAnimList[0].PlayAnim();
            m_DropIconAnimList.RemoveAt(0);
        }
    }

    // 延迟一段时间之后，再开始显示大喇叭信息，防止出现UIScrollView.ResetPosition()错误的情况
    void WaitShowLoudSpeaker()
    {
        // Clearing the buffer afterwards keeps the next OnEnable from replaying the same item.
        ShowLoudSpeaker(m_LoudSpeakerBuffer);
        m_LoudSpeakerBuffer = null;
    }
    // 延迟一段时间之后，再开始显示天器消息，防止出现UIScrollView.ResetPosition()错误的情况
    void WaitShowTianQi()
    {
        ShowTianQi(m_TianQiBuffer);
        m_TianQiBuffer = null;
    }

    // 处理聊天信息
    public void HandleChat(Games.Chat.ChatItem item)
    {
        if (item == null)
            return;

        // Loudspeaker and TianQi items go to their banners. Every other channel goes to the
        // desktop list, which applies its own filter.
        if (item.Channel == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER)
            ShowLoudSpeaker(item);
        else if (item.Channel == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_TIANQI)
            ShowTianQi(item);
        else
            ShowChat(item);
    }

    // 显示大喇叭信息
    void ShowLoudSpeaker(Games.Chat.ChatItem item)
    {
        if (item == null)
            return;

        // Only one banner runs at a time, so a running TianQi banner is cleared before the
        // loudspeaker banner is shown.
        if(m_bTianQiMove)
            ClearCurTianQi();

        // When inactive, the item is buffered instead of shown, and only the latest buffered item
        // is kept.
        if( gameObject.activeInHierarchy )		// 显示聊天公告
        {
            m_LoudSpeakerFrame.SetActive(true);

            string vipStr = string.Empty;
            if (item.SenderVip > 0)
            {
                vipStr = StrDictionary.GetClientDictionaryString("#{1015}", string.Format("VIP{0}", item.SenderVip));
            }
            string senderStr = string.Empty;
            if (!string.IsNullOrEmpty(item.SenderName))
            {
                senderStr = StrDictionary.GetClientDictionaryString("#{1015}", item.SenderName);
            }
            // The header is channel colour + VIP tag + sender name, followed by "[-]", which ends
            // the NGUI colour tag so that the content keeps the label's default colour.
            string str = Games.Chat.ChatTool.GetChatFrameChannelColor(item.Channel) + vipStr + senderStr + "[-]";

            if (item.VoiceIndex >= 0 )
            {
                m_LoudSpeakerVoiceBtn.SetActive(true);

                m_LoudSpeakerVoiceDurLabel.text = string.Format("{0}s", item.VoiceDuration);
                if (null == ObjManager.MainPlayer)
                {
                    m_LoudSpeakerNewVoicePic.SetActive(item.VoiceIsPlayed);
                }
                else
                {
                    // With a main player, the new-voice marker shows only for an unplayed clip
                    // from someone else.
                    m_LoudSpeakerNewVoicePic.SetActive(!item.VoiceIsPlayed && item.SenderGuid != ObjManager.MainPlayer.GUID);
                }

                m_LoudSpeakerLabel.UpdateNGUIText();
                // The header alone is put on the label first so that printedSize below measures
                // just the header. That width is where the voice button goes.
                m_LoudSpeakerLabel.text = str;
                // Number of full-width spaces needed to leave room for the button. A 50-wide
                // button background with font size 20 gives ceil(2.5) = 3 spaces.
                int nVoiceTagCount = Mathf.CeilToInt((float)m_LoudSpeakerVoiceBtnBG.width / (float)m_LoudSpeakerLabel.fontSize);
                for (int i = 0; i < nVoiceTagCount; i++)
                {
                    str += "　";
                }
                
                // The button is centred in the reserved gap: header end plus half the padding
                // width. With 3 spaces at size 20, that is 30 units past the header. It sits half
                // a font size below the label's y.
                float width = m_LoudSpeakerLabel.transform.localPosition.x + m_LoudSpeakerLabel.printedSize.x + (nVoiceTagCount / 2.0f) * m_LoudSpeakerLabel.fontSize;
                float height = m_LoudSpeakerLabel.transform.localPosition.y - m_LoudSpeakerLabel.fontSize / 2.0f;
                m_LoudSpeakerVoiceBtn.transform.localPosition = new Vector3(width, height, 0);
            }
            else
            {
                m_LoudSpeakerVoiceBtn.SetActive(false);
            }

            string content = item.Content;
            Games.Chat.ChatTool.TranslateLinkData2String(item, ref content);

            // Final text is the header (padded if there is a voice clip) followed by the content
            // with link data translated.
            m_LoudSpeakerLabel.text = str + content;
            m_LoudSpeakerVoiceIndex = item.VoiceIndex;
            m_LoudSpeakerIsVoiceOrigin = item.IsVoiceOrigin;

            // Each new item restarts the banner from the right edge with zero distance, replacing
            // anything still scrolling.
            m_LoudSpeakerTrans.localPosition = LoudSpeakerStartPos;
            PlayLoudSpeakerMove();

            // 更新桌面UI
            m_DesktopChatTable.Reposition();
        }
        else
            m_LoudSpeakerBuffer = item;
    }

    // 显示天器信息
    void ShowTianQi(Games.Chat.ChatItem item)
    {
        if (item == null)
            return;

        // Mirror of ShowLoudSpeaker: a running loudspeaker banner is cleared first.
        if (m_bLoudSpeakerMove)
            ClearCurLoudSpeaker();

        if( gameObject.activeInHierarchy )		// 显示天器消息
        {
            m_TianQiFrame.SetActive(true);
            string vipStr = string.Empty;
            if (item.SenderVip > 0)
            {
                vipStr = StrDictionary.GetClientDictionaryString("#{1015}", string.Format("VIP{0}", item.SenderVip));
            }
            string senderStr = string.Empty;
            if (!string.IsNullOrEmpty(item.SenderName))
            {
                senderStr = StrDictionary.GetClientDictionaryString("#{1015}", item.SenderName);
            }

            // Unlike the loudspeaker header, this has no colour wrapper. The colour is applied
            // around the whole text below.
            string str = vipStr + senderStr;
            if (item.VoiceIndex >= 0)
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
                m_TianQiLabel.text = str;
                int nVoiceTagCount = Mathf.CeilToInt((float)m_TianQiVoiceBtnBG.width / (float)m_TianQiLabel.fontSize);
                for (int i = 0; i < nVoiceTagCount; i++)
                {
                    str += "　";
                }

                float width = m_TianQiLabel.transform.localPosition.x + m_TianQiLabel.printedSize.x + (nVoiceTagCount / 2.0f) * m_TianQiLabel.fontSize;
                float height = m_TianQiLabel.transform.localPosition.y - m_TianQiLabel.fontSize / 2.0f;
                m_TianQiVoiceBtn.transform.localPosition = new Vector3(width, height, 0);
            }
            else
            {
                m_TianQiVoiceBtn.SetActive(false);
            }

            string content = item.Content;
            Games.Chat.ChatTool.TranslateLinkData2String(item, ref content);
            // The channel colour wraps header, padding and content together, so the whole TianQi
            // line is tinted.
            m_TianQiLabel.text = Games.Chat.ChatTool.GetChatFrameChannelColor(item.Channel) + str + content + "[-]";
            m_TianQiVoiceIndex = item.VoiceIndex;
            m_TianQiIsVoiceOrigin = item.IsVoiceOrigin;

            m_TianQiTrans.localPosition = TianQiStartPos;
            PlayTianQiMove();

            // 更新桌面UI
            m_DesktopChatTable.Reposition();
            
        }
        else
            m_TianQiBuffer = item;
    }

    // 显示聊天信息
    void ShowChat(Games.Chat.ChatItem item)
    {
        // Returns without storing anything when there is no main player yet, so those messages
        // never reach the desktop list.
        if (ObjManager.MainPlayer == null)
            return;

        if (item == null)
            return;

        // Items hidden by the current tab are dropped at arrival. Changing tabs later cannot bring
        // them back.
        if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
            item.Channel, item.SenderGuid))
            return;

        // Removes the oldest entry (the last one) before inserting, so the list stays at 18 or
        // fewer.
        if (m_DesktopChat.Count >= DesktopChatCount)
        {
            m_DesktopChat.RemoveAt(m_DesktopChat.Count - 1);
        }
        m_DesktopChat.Insert(0, item);

        switch(m_DesktopChatState)
        {
            case DesktopChatState.Normal:
                m_FirstChatItem.Init(item);
                break;
            default:
                // When fewer rows exist than the state shows, one new row is created for this
                // message and placed at the front. Older rows are not re-initialised on this path.
                if (m_ChatFrameItemList.Count < DesktopChatShow[(int)m_DesktopChatState])
                {
                    // With 3 rows already present the name is 18 − 3 − 1 = "14", so newer rows get
                    // smaller names.
                    string _itemname = (DesktopChatCount - m_ChatFrameItemList.Count - 1).ToString();
                    GameObject _chatitem = AssetManager.InstantiateObjToParent(m_ChatFrameItem, m_ChatFrameTable.transform, _itemname);
                    // A failed instantiate or a missing component returns after the item is
                    // already stored in m_DesktopChat, so later refreshes can still show it.
                    if (_chatitem == null)
                        return;

                    ChatFrameItem _scriptchatitem = _chatitem.GetComponent<ChatFrameItem>();
                    if (_scriptchatitem == null)
                        return;

                    _scriptchatitem.SelfItemType = ChatFrameItem.ItemType.Scroll;

                    _scriptchatitem.Init(item);
                    m_ChatFrameItemList.Insert(0, _scriptchatitem);
                    m_ChatFrameTable.Reposition();
                }
                else
                {
                    // Once all rows exist, every row is re-initialised from the list so the new
                    // item appears at the top and the others shift down.
                    for (int i = 0, j = 0; i < m_DesktopChat.Count && j < m_ChatFrameItemList.Count; i++)
                    {
                        if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
                                m_DesktopChat[i].Channel, m_DesktopChat[i].SenderGuid))
                                continue;
                        m_ChatFrameItemList[j].SelfItemType = ChatFrameItem.ItemType.Scroll;
                        m_ChatFrameItemList[j].Init(m_DesktopChat[i]);
                        j++;
                    }
                }
                m_ChatFrameTable.Reposition();
                break;
        }
    }

    /// <summary>
    /// Hides the loudspeaker banner and resets its position and distance. Update also calls this
    /// when a pass finishes.
    /// </summary>
    void ClearCurLoudSpeaker()
    {
        m_LoudSpeakerVoiceBtn.SetActive(false);
        m_LoudSpeakerLabel.text = string.Empty;
        m_LoudSpeakerFrame.SetActive(false);
        m_bLoudSpeakerMove = false;
        m_LoudSpeakerTrans.localPosition = LoudSpeakerStartPos;
        m_LoudSpeakerMoveDis = 0;
    }

    void ClearCurTianQi()
    {
        m_TianQiVoiceBtn.SetActive(false);
        m_TianQiLabel.text = string.Empty;
        m_TianQiFrame.SetActive(false);
        m_bTianQiMove = false;
        m_TianQiTrans.localPosition = TianQiStartPos;
        m_TianQiMoveDis = 0;
    }

    void PlayLoudSpeakerMove()
    {
        // Only sets the flag and distance. Callers set the start position before this.
        m_bLoudSpeakerMove = true;
        m_LoudSpeakerMoveDis = 0;
    }

    void PlayTianQiMove()
    {
        m_bTianQiMove = true;
        m_TianQiMoveDis = 0;
    }

    public void OnChatInfoClick()
    {
        UIManager.ShowUI(UIInfo.ChatInfo);
    }

    public void OnChatSetupClick()
    {
    }

    public void OnLoudSpeakerVoicePlayBtnClick()
    {
        // Returns when the banner has no voice clip or no voice history exists. Otherwise it
        // passes the stored index and origin flag to the history player.
        if( m_LoudSpeakerVoiceIndex < 0 )
            return;

        if (GameManager.PlayerDataPool.VoiceChatHistory == null)
            return;

        GameManager.PlayerDataPool.VoiceChatHistory.PlayVoiceChat(
            m_LoudSpeakerVoiceIndex, m_LoudSpeakerIsVoiceOrigin, 6);
    }

    public void OnTianQiVoicePlayBtnClick()
    {
        if (m_TianQiVoiceIndex < 0)
            return;

        if (GameManager.PlayerDataPool.VoiceChatHistory == null)
            return;

        GameManager.PlayerDataPool.VoiceChatHistory.PlayVoiceChat(
            m_TianQiVoiceIndex, m_TianQiIsVoiceOrigin, 11);
    }

    public void HandlePlayVoiceChat(int voiceindex)
    {
        // The TianQi banner is checked first. If both banners carry the same index, only TianQi is
        // marked as playing.
        if (voiceindex == m_TianQiVoiceIndex)
        {
            m_TianQiPlayVoiceIndex = voiceindex;
            m_TianQiNewVoicePic.SetActive(false);
            m_TianQiVoiceBtnPlaying.SetActive(true);
        }
        else if (voiceindex == m_LoudSpeakerVoiceIndex)
        {
            m_LoudSpeakerPlayVoiceIndex = voiceindex;
            m_LoudSpeakerNewVoicePic.SetActive(false);
            m_LoudSpeakerVoiceBtnPlaying.SetActive(true);
        }

        // 桌面聊天框显示
        for (int i = 0; i < m_ChatFrameItemList.Count; i++)
        {
            if (m_ChatFrameItemList[i].VoiceIndex == voiceindex)
            {
                m_ChatFrameItemList[i].HandlePlayVoiceChat(voiceindex);
                m_PlayVoiceIndex = voiceindex;
                break;
            }
        }
    }

    public void HandlePlayVoiceChatFinish()
    {
        // m_PlayVoiceIndex is reset only when a row still carrying that index is found.
        if (m_PlayVoiceIndex != -1)
        {
            for (int i = 0; i < m_ChatFrameItemList.Count; i++)
            {
                if (m_ChatFrameItemList[i].VoiceIndex == m_PlayVoiceIndex)
                {
                    m_ChatFrameItemList[i].HandlePlayVoiceChatFinish(m_PlayVoiceIndex);
                    m_PlayVoiceIndex = -1;
                    break;
                }
            }
        }

        // Each banner's playing icon is hidden only if the banner still shows the clip that
        // started, so a banner replaced mid-playback is left alone.
        if (m_LoudSpeakerPlayVoiceIndex != -1 && m_LoudSpeakerPlayVoiceIndex == m_LoudSpeakerVoiceIndex)
        {
            m_LoudSpeakerPlayVoiceIndex = -1;
            m_LoudSpeakerVoiceBtnPlaying.SetActive(false);
        }
        if (m_TianQiPlayVoiceIndex != -1 && m_TianQiPlayVoiceIndex == m_TianQiVoiceIndex)
        {
            m_TianQiPlayVoiceIndex = -1;
            m_TianQiVoiceBtnPlaying.SetActive(false);
        }
    }

    public void UpdateVoiceBtnShow()
    {
        // At most one voice button shows, and team takes priority over guild.
        if (GameManager.PlayerDataPool.IsHaveTeam())
        {
            m_TeamVoiceBtn.SetActive(true);
            m_GuildVoiceBtn.SetActive(false);
        }
        else if (GameManager.PlayerDataPool.IsHaveGuild())
        {
            m_TeamVoiceBtn.SetActive(false);
            m_GuildVoiceBtn.SetActive(true);
        }
        else
        {
            m_TeamVoiceBtn.SetActive(false);
            m_GuildVoiceBtn.SetActive(false);
        }
    }

    public void OnTeamVoiceClick()
    {
        // Swaps to the guild button when the player has a guild, and cancels the pending hold
        // timer.
        if (GameManager.PlayerDataPool.IsHaveGuild())
        {
            m_TeamVoiceBtn.SetActive(false);
            m_GuildVoiceBtn.SetActive(true);
        }
        CancelInvoke("WaitTeamVoicePress");
    }

    public void OnGuildVoiceClick()
    {
        if (GameManager.PlayerDataPool.IsHaveTeam())
        {
            m_TeamVoiceBtn.SetActive(true);
            m_GuildVoiceBtn.SetActive(false);
        }
        CancelInvoke("WaitGuildVoicePress");
    }

    public void OnTeamVoicePress()
    {
        // Recording starts only if the button is still held after 1.0 s. A release within that
        // time counts as a tap.
        m_bTeamVoiceWait = true;
        Invoke("WaitTeamVoicePress", 1.0f);
    }
    void WaitTeamVoicePress()
    {
        m_bTeamVoiceWait = false;
        // Skipped while another send is pending. It cancels the pending 20 s timeout before
        // marking Team and starting the recording.
        if (SendVoice.Invalid == m_CurSendVoice)
        {
            CancelInvoke("WaitSougouSpeechResult");
            m_CurSendVoice = SendVoice.Team;
            m_TeamSpeakBtn.HandleOnPress(true);
        }
    }
    public void OnGuildVoicePress()
    {
        m_bGuildVoiceWait = true;
        Invoke("WaitGuildVoicePress", 1.0f);
    }
    void WaitGuildVoicePress()
    {
        m_bGuildVoiceWait = false;
        if (SendVoice.Invalid == m_CurSendVoice)
        {
            CancelInvoke("WaitSougouSpeechResult");
            m_CurSendVoice = SendVoice.Guild;
            m_GuildSpeakBtn.HandleOnPress(true);
        }
    }
    public void OnTeamVoiceRelease()
    {
        if (m_bTeamVoiceWait)
        {
            m_bTeamVoiceWait = false;
            CancelInvoke("WaitTeamVoicePress");
        }
        else
        {
            // Only the button that started recording is told to stop. The team channel is set and
            // the 20 s timeout is armed even when no team recording is pending.
            if (m_CurSendVoice == SendVoice.Team)
            {
                m_TeamSpeakBtn.HandleOnPress(false);
            }
            ChatInfoController.SetDefaultChannel(ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_TEAM);
            // If no speech result arrives within 20 s, the timeout returns the send state to
            // Invalid so a new press can record.
            Invoke("WaitSougouSpeechResult", 20.0f);
        }
    }
    public void OnGuildVoiceRelease()
    {
        if (m_bGuildVoiceWait)
        {
            m_bGuildVoiceWait = false;
            CancelInvoke("WaitGuildVoicePress");
        }
        else
        {
            if (m_CurSendVoice == SendVoice.Guild)
            {
                m_GuildSpeakBtn.HandleOnPress(false);
            }
            ChatInfoController.SetDefaultChannel(ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_GUILD);
            Invoke("WaitSougouSpeechResult", 20.0f);
        }
    }

    /// <summary>
    /// Passed to both speak buttons in Start. It clears the pending send state when they report a
    /// cancel.
    /// </summary>
    private void OnVoiceCancel()
    {
        m_CurSendVoice = SendVoice.Invalid;
    }

    void WaitSougouSpeechResult()
    {
        m_CurSendVoice = SendVoice.Invalid;
    }

    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        // A null voice buffer returns without resetting the send state, which then waits for the
        // timeout.
        if (voice == null)
            return;

        // The channel comes from the pending send state. If that state is Invalid, for example
        // after the timeout, the result is dropped.
        string channelname = string.Empty;
        if (m_CurSendVoice == SendVoice.Team)
        {
            channelname = "Team";
        }
        if (m_CurSendVoice == SendVoice.Guild)
        {
            channelname = "Guild";
        }

        if (string.IsNullOrEmpty(channelname))
            return;

        // The text result, channel name and audio are sent together. The send state is reset only
        // after a successful lookup.
        Games.Chat.ChatTool.SendChatPacket(result, channelname, voice, 1);

        m_CurSendVoice = SendVoice.Invalid;
    }

    public void OnSougouSpeechError()
    {
        m_CurSendVoice = SendVoice.Invalid;
    }

    // 背包
    public void OnClickBackPack()
    {
        UIManager.ShowUI(UIInfo.Knapsack);
    }

    // 获得掉落物品, 参数 nDropType 代表掉落类型
    public void CreateDropIcon(int nDropType, int nItemId)
    {
        GameObject obj = null;
        bool bNewAdd = false;
        // 优先从缓存中获得
        for (int i = 0; i < m_DropIconItemCache.Count; i++)
        {
            if (!m_DropIconItemCache[i].activeSelf)
            {
                obj = m_DropIconItemCache[i];
                obj.SetActive(true);
                obj.transform.localPosition = Vector3.zero;
                break;
            }
        }
        // 缓存没有再去克隆
        if (null == obj)
        {
            bNewAdd = true;
            // A fresh clone is added to the cache only after its DropIconItem is found and
            // initialised.
            obj = AssetManager.InstantiateObjToParent(m_DropIconItem, m_DropIconParent);
        }

        // 最后还没有
        if (null == obj)
            return;

        DropIconItem scriptItem = obj.GetComponent<DropIconItem>();
        if (null == scriptItem)
            return;

        scriptItem.Init(nDropType, nItemId);

        // Queued rather than played at once, so DropIconPlayAnim spaces the animations 0.1 s
        // apart.
        m_DropIconAnimList.Add(scriptItem);
        if (bNewAdd)
            m_DropIconItemCache.Add(obj);
    }

    // 掉落物品的动画完成后，会回调到这里
    public void OnDropIconItemAnimOver()
    {
        // Stopping first makes the backpack clip restart from the beginning even if a previous
        // drop is still mid-animation.
        m_BackPackDropAni.Stop("DropBackPack");
        m_BackPackDropAni.Play("DropBackPack");
    }

    // 更新新信息标志
    private void UpdateNewChatRed()
    {
        Games.Chat.ChatHistory chatHistory = GameManager.PlayerDataPool.ChatHistory;
        // The badge is lit if any of the five channel flags is set.
        if (chatHistory.NewChat_Team || chatHistory.NewChat_Guild ||
            chatHistory.NewChat_Family || chatHistory.NewChat_Tell ||
            chatHistory.NewChat_Anchor)
        {
            m_NewChatRed.SetActive(true);
        }
        else
        {
            m_NewChatRed.SetActive(false);
        }

    }
    // 更新新私聊信息标志
    private void UpdateNewChatTell()
    {
        if (GameManager.PlayerDataPool.ChatHistory.NewChat_Tell)
        {
            m_NewChatTell.SetActive(true);
        }
        else
        {
            m_NewChatTell.SetActive(false);
        }
    }

    public void OnDesktopStateUpClick()
    {
        // Each click raises the state one step: Normal to Part, then Part to Whole. Whole stays
        // unchanged but still runs the layout below.
        switch(m_DesktopChatState)
        {
            case DesktopChatState.Normal:
                m_DesktopChatState = DesktopChatState.Part;
                m_FirstChatItem.gameObject.SetActive(false);
                m_DesktopChatUpBtn.SetActive(true);
                m_DesktopChatDownBtn.SetActive(true);
                m_DesktopChatBtnGrid.Reposition();
                break;
            case DesktopChatState.Part:
                m_DesktopChatState = DesktopChatState.Whole;
                m_DesktopChatUpBtn.SetActive(false);
                m_DesktopChatDownBtn.SetActive(true);
                m_DesktopChatBtnGrid.Reposition();
                break;
            default:
                break;
        }

        if ((int)m_DesktopChatState >= 0 || (int)m_DesktopChatState < DesktopChatShow.Length)
        {
            // Creates only the missing rows, up to the lower of the message count and the state's
            // row count. With 0 rows, 5 messages and Part (9), five rows named "17" to "13" are
            // made.
            if (m_ChatFrameItemList.Count < DesktopChatShow[(int)m_DesktopChatState] && m_ChatFrameItemList.Count < m_DesktopChat.Count)
            {
                for (int i = m_ChatFrameItemList.Count, j = 0; 
                     j < m_DesktopChat.Count - i && j < DesktopChatShow[(int)m_DesktopChatState] - i; j++)
                {
                    string _itemname = (DesktopChatCount - m_ChatFrameItemList.Count - 1).ToString();
                    GameObject _chatitem = AssetManager.InstantiateObjToParent(m_ChatFrameItem, m_ChatFrameTable.transform, _itemname);
                    if (_chatitem == null)
                        return;

                    ChatFrameItem _scriptchatitem = _chatitem.GetComponent<ChatFrameItem>();
                    if (_scriptchatitem == null)
                        return;

                    m_ChatFrameItemList.Insert(0, _scriptchatitem);
                }
            }

            for (int i = 0; i < m_ChatFrameItemList.Count; i++)
            {
                // Rows at index below the state's count are shown. Dragging is enabled only on
                // shown rows outside Normal.
                m_ChatFrameItemList[i].gameObject.SetActive(i < DesktopChatShow[(int)m_DesktopChatState] ? true : false);
                UIDragScrollView _dragscrollview = m_ChatFrameItemList[i].GetComponent<UIDragScrollView>();
                if (_dragscrollview != null)
                    _dragscrollview.enabled = m_ChatFrameItemList[i].gameObject.activeSelf && 
                        m_DesktopChatState != DesktopChatState.Normal ? true : false;
            }

            // The background, its click box and the panel clip grow together. The clip is centred
            // at half the height with a fixed width of 330.
            m_DesktopChatBG.height = m_ChatFrameBGHeight * DesktopChatBG[(int)m_DesktopChatState];
            m_OpenChatInfoBox.size = new Vector3(m_DesktopChatBG.width, m_DesktopChatBG.height, 0);
            m_DesktopChatTable.Reposition();
            m_ChatFramePanel.baseClipRegion = new Vector4(0,
                                                          m_DesktopChatBG.height / 2f,
                                                          330,
                                                          m_DesktopChatBG.height);

            // Re-fills the shown rows newest-first through the tab filter. j stops at the state's
            // count, so hidden rows are not re-initialised.
            for (int i = 0, j = 0; i < m_DesktopChat.Count && j < m_ChatFrameItemList.Count && j < DesktopChatShow[(int)m_DesktopChatState]; i++)
            {
                if (!m_ChatFrameItemList[j].gameObject.activeSelf)
                    continue;

                if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
                            m_DesktopChat[i].Channel, m_DesktopChat[i].SenderGuid))
                            continue;
                m_ChatFrameItemList[j].SelfItemType = ChatFrameItem.ItemType.Scroll;
                m_ChatFrameItemList[j].Init(m_DesktopChat[i]);
                j++;
            }
            m_ChatFrameTable.Reposition();
            // Resets the scroll view so the resized list starts from its top position instead of
            // an offset left from the old size.
            m_ChatFrameScroll.ResetPosition();
        }
    }

    public void OnDesktopStateDownClick()
    {
        // Each click lowers the state one step: Whole to Part, then Part to Normal. When returning
        // to Normal, m_FirstChatItem is shown again with the newest message that passes the
        // filter.
        switch(m_DesktopChatState)
        {
            case DesktopChatState.Whole:
                m_DesktopChatState = DesktopChatState.Part;
                m_DesktopChatUpBtn.SetActive(true);
                m_DesktopChatDownBtn.SetActive(true);
                m_DesktopChatBtnGrid.Reposition();
                break;
            case DesktopChatState.Part:
                m_DesktopChatState = DesktopChatState.Normal;
                m_FirstChatItem.gameObject.SetActive(true);
                if (m_DesktopChat.Count > 0)
                {
                    for (int i = 0; i < m_DesktopChat.Count; i++)
                    {
                        if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
                            m_DesktopChat[i].Channel, m_DesktopChat[i].SenderGuid))
                            continue;
                        m_FirstChatItem.Init(m_DesktopChat[i]);
                        break;
                    }
                }
                m_DesktopChatUpBtn.SetActive(true);
                m_DesktopChatDownBtn.SetActive(false);
                m_DesktopChatBtnGrid.Reposition();
                break;
            default:
                break;
        }

        if ((int)m_DesktopChatState >= 0 || (int)m_DesktopChatState < DesktopChatShow.Length)
        {
            for (int i = 0; i < m_ChatFrameItemList.Count; i++)
            {
                // In Normal the count is 0, so every row is hidden, the background returns to
                // factor 1 and the fill loop below does not run.
                m_ChatFrameItemList[i].gameObject.SetActive(i < DesktopChatShow[(int)m_DesktopChatState] ? true : false);
                UIDragScrollView _dragscrollview = m_ChatFrameItemList[i].GetComponent<UIDragScrollView>();
                if (_dragscrollview != null)
                    _dragscrollview.enabled = m_ChatFrameItemList[i].gameObject.activeSelf && 
                        m_DesktopChatState != DesktopChatState.Normal ? true : false;
            }

            m_DesktopChatBG.height = m_ChatFrameBGHeight * DesktopChatBG[(int)m_DesktopChatState];
            m_OpenChatInfoBox.size = new Vector3(m_DesktopChatBG.width, m_DesktopChatBG.height, 0);
            m_DesktopChatTable.Reposition();
            m_ChatFramePanel.baseClipRegion = new Vector4(0,
                                                          m_DesktopChatBG.height / 2f,
                                                          330,
                                                          m_DesktopChatBG.height);

            for (int i = 0, j = 0; i < m_DesktopChat.Count && j < m_ChatFrameItemList.Count && j < DesktopChatShow[(int)m_DesktopChatState]; i++)
            {
                if (!m_ChatFrameItemList[j].gameObject.activeSelf)
                    continue;

                if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(Games.Chat.ChatTool.TranslateChannelNameByTab(ChatInfoController.m_CurTabName),
                            m_DesktopChat[i].Channel, m_DesktopChat[i].SenderGuid))
                            continue;
                m_ChatFrameItemList[j].SelfItemType = ChatFrameItem.ItemType.Scroll;
                m_ChatFrameItemList[j].Init(m_DesktopChat[i]);
                j++;
            }
            m_ChatFrameTable.Reposition();
            m_ChatFrameScroll.ResetPosition();
        }
    }

    /// <summary>
    /// Both banners start 220 units right of their parent and go back here after each pass or
    /// clear.
    /// </summary>
    private static Vector3 LoudSpeakerStartPos = new Vector3(220f, 0f, 0f);
    private static Vector3 TianQiStartPos = new Vector3(220f, 0f, 0f);
}
