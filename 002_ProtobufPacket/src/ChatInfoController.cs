/*
 * Drives the chat panel: it routes incoming chat items into the view for the highlighted channel
 * tab, sends text, voice, emotion and link messages through ChatTool, and keeps buttons, input
 * hints and red dots in step with tab changes. Static fields (last tab, pending input, link list,
 * private-chat target) outlive the panel, so static entry points can prepare state and open the
 * UI, and OnEnable applies that state. Incoming items go into the active item table, or into a
 * lock buffer while the player has scrolled away from the newest messages; UnlockChatInfo replays
 * that buffer. A text or voice send runs through SendChat or the speech callback, then an optional
 * cost prompt, then SendCostSilverOK, which clears the composed state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;
using Games.Chat;

public class ChatInfoController : MonoBehaviour
{
    /// <summary>
    /// Passed as the amount to MessageBoxController.TryCostSilver for Normal, World and
    /// SameOriginalWorld sends.
    /// </summary>
    public const int SendCostSilver = 0;
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable. The static helpers check it to decide whether to
    /// edit the open panel or to store state and open the UI.
    /// </summary>
    private static ChatInfoController m_Instance = null;
    /// <summary>
    /// Static, so the panel reopens on the last tab chosen. SetDefaultChannel overwrites it, and
    /// OnEnable applies it through ChangeTab.
    /// </summary>
    public static string m_CurTabName = "tabchannel02-World";

    public UIInput m_ChatInput;
    public GameObject m_ChatInputDis;
    public TabController m_ChannelTabCtrl;
    public UIGrid m_ChannelTabGrid;
    /// <summary>
    /// Not a fixed reference: SwitchChatItemView points it at either m_NormalItemTable or
    /// m_AnchorItemTable, so every add, clean and reposition targets whichever list is visible.
    /// </summary>
    public GameObject m_ChatItemTable;
    public GameObject m_ChatItem;
    public GameObject m_SystemChatItem;
    public UIButton m_FunctionBtn;
    public UIButton m_SendBtn;
    public UILabel m_SendBtnLabel;
    public UIButton m_VoiceBtn;
    /// <summary>
    /// Like m_ChatItemTable, it is reassigned by SwitchChatItemView to the scroll view of the
    /// active list.
    /// </summary>
    public UIScrollView m_ScrollView;
    public ChatPlayerWindow m_PlayerWindow;
    public GameObject m_FunctionWindow;
    public GameObject m_TeamTab;
    public GameObject m_GuildTab;
    public GameObject m_FamilyTab;
    public GameObject m_SameServerTab;
    public GameObject m_TeamNewChatRed;
    public GameObject m_GuildNewChatRed;
    public GameObject m_FamilyNewChatRed;
    public GameObject m_TellNewChatRed;
    public GameObject m_AnchorNewChatRed;
    public GameObject m_NewChatCount;
    public UILabel m_NewChatCountLabel;
    public SpeakVoiceBtn m_SpeakBtn;
    public GameObject m_SetupBtn;
    public ChatSetupWindow m_SetupWindow;
    public AnchorChatWindow m_AnchorChat;
    // 常规栏和主播栏所需变量
    public GameObject m_NormalItemTable;
    public GameObject m_AnchorItemTable;
    public UIScrollView m_NormalItemScrollView;
    public UIScrollView m_AnchorItemScrollView;
    /// <summary>
    /// The resting local y of each scroll view, captured in OnEnable. OnItemSrcollViewDragFinish
    /// compares the current position against the active one to decide whether to lock.
    /// </summary>
    private float m_NormalScrollViewBottom;
    private float m_AnchorScrollViewBottom;
    // end 常规栏和主播栏所需变量
    private string m_ChatContent = string.Empty;
    /// <summary>
    /// Non-null only between a speech result and the end of its send. SendCostSilverOK uses this to
    /// tell voice sends from text sends.
    /// </summary>
    private byte[] m_VoiceBuffer;

    /// <summary>
    /// True while new chat is held back in m_LockBuffer instead of being added to the view. The
    /// pair is cleared on tab change and on disable.
    /// </summary>
    private bool m_bLock;
    private List<ChatItem> m_LockBuffer = new List<ChatItem>();
    private float m_ScrollViewBottom;

    /// <summary>
    /// Index of the voice message now playing, or -1 when none is playing.
    /// HandlePlayVoiceChatFinish does nothing while it is -1.
    /// </summary>
    private int m_PlayVoiceIndex = -1;
    /// <summary>
    /// Channel name seen on the previous tab change. It is used only to detect crossing into or out
    /// of LoudSpeaker.
    /// </summary>
    private string m_OldChannel = string.Empty;

    /// <summary>
    /// Gates Update, so input syncing and deferred history loading run only after OnEnable has
    /// finished wiring everything.
    /// </summary>
    private bool m_bInited;
    /// <summary>
    /// Set when a tab change happens before the main player exists. Update then calls
    /// RefreshChatHistory once the player appears.
    /// </summary>
    private bool m_WaitMainPlayer;
    /// <summary>
    /// -1 until a loudspeaker sub-tab is chosen. OnLoudTabChanged sets it to 6 or 11, and any other
    /// value falls to the else branch of UpdateLoudInputDefaultText.
    /// </summary>
    private int m_CurLoudChannel = -1;

    public GameObject m_ButtonGuildHongBao;

    /// <summary>
    /// Channel captured when voice recording stops. The voice send uses this rather than the tab
    /// that is highlighted when the speech result arrives. An empty value means the recording was
    /// cancelled.
    /// </summary>
    string m_VoiceSendChannel = string.Empty;

    public static ChatInfoController Instance()
    {
        return m_Instance;
    }
    /// <summary>
    /// The anchor manager's UserGuid, or empty when there is no anchor manager. SendCostSilverOK
    /// passes it as extraInfo for Anchor sends.
    /// </summary>
    public string CurrUserUuidInAnchor
    {
        get {
            if (GameManager.PlayerDataPool.AnchorMgr != null)
                return GameManager.PlayerDataPool.AnchorMgr.UserGuid;
            return string.Empty;
        }
    }

    public TabController m_LoudTabCtrl;     // 喇叭 页签
    public static string m_CurLoudTabName = "zhenyanBth";   

    /// <summary>
    /// Sprite names of small emotions appended to the input, in insertion order. OnDelEmotionClick
    /// pops from the end to delete a whole "&amp;name" token at once.
    /// </summary>
    static List<string> m_InputEmotionList = new List<string>();
    /// <summary>
    /// Links attached to the message being composed. Static, so links added while the panel is
    /// closed survive until OnEnable places the matching text in the input.
    /// </summary>
    static List<ChatLinkInfo> m_LinkInfo = new List<ChatLinkInfo>();
    /// <summary>
    /// Pending input text. Update mirrors the live input into it every frame, and OnDisable does
    /// not clear it, so unsent text reappears when the panel reopens.
    /// </summary>
    static string m_DefaultInput = string.Empty;

    /// <summary>
    /// Private-chat target. ulong.MaxValue together with an empty name means no target;
    /// CleanTellChat restores that pair.
    /// </summary>
    static ulong m_TellChatGuid = ulong.MaxValue;
    static string m_TellChatName = string.Empty;

    public bool LockHistory
    {
        get { return m_bLock; }
    }

    /// <summary>
    /// Delegates are assigned with "=" and replace earlier handlers, while the scroll, red-dot and
    /// anchor-state events are added here and removed in OnDisable to keep subscriptions balanced.
    /// </summary>
    void OnEnable()
    {
        m_Instance = this;

        m_ChannelTabCtrl.delTabChanged = OnChannelTabChange;
        m_ChannelTabCtrl.delTabWillChange = OnChannelTabWillChange;

        m_LoudTabCtrl.delTabChanged = OnLoudTabChanged;

        m_PlayerWindow.Hide();

        if (m_ButtonGuildHongBao)
        {
            m_ButtonGuildHongBao.SetActive(false);
        }
        // Refreshes which conditional tabs (team, guild, family, same server) exist before a tab
        // is chosen.
        UpdateTabShow("All");

        // Points m_ChatItemTable and m_ScrollView at the right list before the reposition and tab
        // change below use them.
        SwitchChatItemView();
        if (!m_bLock)
        {
            if (m_NormalItemTable.GetComponent<UITable>() != null)
            {
                m_NormalItemTable.GetComponent<UITable>().Reposition();
            }
            m_NormalItemScrollView.ResetPosition();

            if (m_AnchorItemTable.GetComponent<UITable>() != null)
            {
                m_AnchorItemTable.GetComponent<UITable>().Reposition();
            }
            m_AnchorItemScrollView.ResetPosition();

            // Restores the remembered tab, which runs the normal tab-change path.
            m_ChannelTabCtrl.ChangeTab(m_CurTabName);
        }

        // 来自主播房间聊天界面， 更换主播房间
        if (!string.IsNullOrEmpty(m_DefaultInput)
            && ChatTool.GetChatChannelByName(GetCurChannelName()) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR)
        {
            Utils.CentreNotice("#{8754}");
        }

        // Moves any pending input into the field and clears it. Update copies the field back into
        // m_DefaultInput on later frames.
        m_ChatInput.value = m_DefaultInput;
        m_DefaultInput = string.Empty;

        m_SpeakBtn.Init(null);

        // Captures each scroll view's resting y, then picks the active one to match whichever list
        // SwitchChatItemView selected.
        m_NormalScrollViewBottom = m_NormalItemScrollView.transform.localPosition.y;
        m_AnchorScrollViewBottom = m_AnchorItemScrollView.transform.localPosition.y;
        m_ScrollViewBottom = (m_ScrollView == m_AnchorItemScrollView) ? m_AnchorScrollViewBottom : m_NormalScrollViewBottom;
        m_NormalItemScrollView.onDragFinished += OnItemSrcollViewDragFinish;
        m_AnchorItemScrollView.onDragFinished += OnItemSrcollViewDragFinish;

        m_NewChatCount.SetActive(false);
        m_NewChatCountLabel.text = string.Empty;

        PlayerData.delegateOnUpdateNewChatRed += UpdateNewChatRed;
        // Called once directly so the red dots are correct without waiting for the first event.
        UpdateNewChatRed();

        GameManager.PlayerDataPool.AnchorMgr.DelRoomStateChange += OnAnchorRoomStateChange;

        Games.Anchor.AnchorManager.RequestFunctionState();  // 打开ChatInfo界面读取下主播功能是否已开启

        // 当前显示页签为主播， 且主播功能已关闭， 则跳到世界
        // 或者消息红点需要消除
        if (ChatTool.GetChatChannelByName(GetCurChannelName()) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR)
        {
            // Reopening on the anchor tab when the feature is off switches to the world tab.
            // Otherwise, because the player is already looking at the anchor channel, its red dot
            // is cleared and recorded as seen.
            if (!Games.Anchor.AnchorManager.IsFunctionOpened())
            {
                m_ChannelTabCtrl.ChangeTab(ChatTool.TranslateTabNameByGCChat(ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_WORLD));
            }
            else
            {
                if (m_AnchorNewChatRed.activeSelf)
                {
                    m_AnchorNewChatRed.SetActive(false);
                    GameManager.PlayerDataPool.ChatHistory.NewChat_Anchor = false;
                    if (null != ObjManager.MainPlayer)
                        PlayerPreferenceData.SetAnchorRedDotTipFinished(ObjManager.MainPlayer.GUID, true);
                }
            }
        }

        m_bInited = true;
    }

    /// <summary>
    /// Clears transient sending, lock and voice-playback state and removes the event handlers.
    /// Static composition state (pending input, links, tell target, tab names) is kept for the next
    /// open.
    /// </summary>
    void OnDisable()
    {
        m_Instance = null;

        // Stops an in-progress recording so it cannot finish against a disabled panel.
        if (m_SpeakBtn && m_SpeakBtn.IsRecording)
        {
            m_SpeakBtn.VoiceStop();
        }

        m_ChatContent = string.Empty;
        m_VoiceBuffer = null;
        if (m_LockBuffer != null)
        {
            m_LockBuffer.Clear();
        }
        m_bLock = false;
        m_PlayVoiceIndex = -1;

        if (m_NormalItemScrollView)
        {
            m_NormalItemScrollView.onDragFinished -= OnItemSrcollViewDragFinish;
        }
        if (m_AnchorItemScrollView != null)
        {
            m_AnchorItemScrollView.onDragFinished -= OnItemSrcollViewDragFinish;
        }

        PlayerData.delegateOnUpdateNewChatRed -= UpdateNewChatRed;
        GameManager.PlayerDataPool.AnchorMgr.DelRoomStateChange -= OnAnchorRoomStateChange;

        m_bInited = false;
        m_WaitMainPlayer = false;

        m_OldChannel = string.Empty;
        m_VoiceSendChannel = string.Empty;
    }

    /// <summary>
    /// Toggles between the two list views. The anchor channel gets its own table, scroll view and
    /// chat window, no voice or function buttons, and a disabled setup button. Every other channel
    /// uses the normal list.
    /// </summary>
    private void SwitchChatItemView()
    {
        if (ChatTool.GetChatChannelByName(GetCurChannelName()) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR)
        {// 主播频道
            // Links and pending text are discarded on entering the anchor channel; AddChatLinkInfo
            // likewise refuses links while the anchor tab is shown.
            m_LinkInfo.Clear();
            m_DefaultInput = string.Empty;
            m_ChatInput.value = string.Empty;

            m_VoiceBtn.gameObject.SetActive(false);
            m_FunctionBtn.gameObject.SetActive(false);

            m_SetupBtn.gameObject.SetActive(true);
            var setupBtn = m_SetupBtn.GetComponent<UIButton>();
            if (null != setupBtn)
            {
                setupBtn.isEnabled = false;
            }

            m_AnchorChat.gameObject.SetActive(true);
            m_AnchorItemScrollView.gameObject.SetActive(true);
            m_NormalItemScrollView.gameObject.SetActive(false);
            m_ScrollViewBottom = m_AnchorScrollViewBottom;
            m_ChatItemTable = m_AnchorItemTable;
            m_ScrollView = m_AnchorItemScrollView;
        }
        else
        {
            m_VoiceBtn.gameObject.SetActive(true);
            m_FunctionBtn.gameObject.SetActive(true);

            var setupBtn = m_SetupBtn.GetComponent<UIButton>();
            if (null != setupBtn)
            {
                setupBtn.isEnabled = true;
            }

            m_AnchorChat.gameObject.SetActive(false);
            m_AnchorItemScrollView.gameObject.SetActive(false);
            m_NormalItemScrollView.gameObject.SetActive(true);
            m_ScrollViewBottom = m_NormalScrollViewBottom;
            m_ChatItemTable = m_NormalItemTable;
            m_ScrollView = m_NormalItemScrollView;
        }
    }

    /// <summary>
    /// Also called directly by the Anchor case of OnChannelTabChange, so the send button is enabled
    /// only while a live room exists; the label is greyed to match.
    /// </summary>
    private void OnAnchorRoomStateChange(bool bAnchorLiving)
    {
        m_SendBtn.isEnabled = bAnchorLiving;
        if (bAnchorLiving)
            m_SendBtnLabel.color = Color.white;
        else
            m_SendBtnLabel.color = Color.gray;
    }


    void Update()
    {
        if (m_bInited == false)
            return;

        // Keeps the static m_DefaultInput equal to the field every frame, so text typed before
        // closing is restored by OnEnable.
        if (m_DefaultInput != m_ChatInput.value)
        {
            m_DefaultInput = m_ChatInput.value;
        }

        if (m_WaitMainPlayer && ObjManager.MainPlayer != null)
        {
            m_WaitMainPlayer = false;
            RefreshChatHistory();
        }
    }  


    public void  OnCutscenePlay()  
    {
        m_ChatInput.isSelected = false;       
    }

    /// <summary>
    /// Veto callback: returning false keeps the current tab. Every switch is blocked while
    /// recording. Entering the anchor channel also needs a main player, the anchor feature enabled
    /// in config, and a level of at least m_AnchorEnterLevel.
    /// </summary>
    bool OnChannelTabWillChange(TabButton tab)
    {
        if (m_SpeakBtn.IsRecording)
        {
            return false;
        }
        // 进入主播频道时
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR)
        {
            if (null == ObjManager.MainPlayer)
                return false;
            if (!GlobeVar._GameConfig.IsOpenAnchor)
            {
                Utils.CentreNotice("#{8315}");
                return false;
            }

            if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_AnchorEnterLevel)
            {
                Utils.CentreNotice(8777, false, GlobeVar._GameConfig.m_AnchorEnterLevel);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Runs after a switch is accepted. It records the tab, clears that channel's red dot, lays out
    /// the input controls for the channel, drops any lock buffer and rebuilds the history list.
    /// </summary>
    void OnChannelTabChange(TabButton tab)    
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }

        // Stored statically so the next OnEnable returns to this tab.
        m_CurTabName = tab.name;

        // 队伍消息时
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_TEAM)
        {
            if (m_TeamNewChatRed.activeSelf)
            {
                m_TeamNewChatRed.SetActive(false);
                GameManager.PlayerDataPool.ChatHistory.NewChat_Team = false;
            }
        }
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_TELL)
        {
            if (m_TellNewChatRed.activeSelf)
            {
                m_TellNewChatRed.SetActive(false);
                GameManager.PlayerDataPool.ChatHistory.NewChat_Tell = false;
            }
        }
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_GUILD)
        {
            if (m_GuildNewChatRed.activeSelf)
            {
                m_GuildNewChatRed.SetActive(false);
                GameManager.PlayerDataPool.ChatHistory.NewChat_Guild = false;
            }
        }
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_FAMILY)
        {
            if (m_FamilyNewChatRed.activeSelf)
            {
                m_FamilyNewChatRed.SetActive(false);
                GameManager.PlayerDataPool.ChatHistory.NewChat_Family = false;
            }
        }
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_ANCHOR)
        {
            if (m_AnchorNewChatRed.activeSelf)
            {
                m_AnchorNewChatRed.SetActive(false);
                GameManager.PlayerDataPool.ChatHistory.NewChat_Anchor = false;
                if (null != ObjManager.MainPlayer)
                    PlayerPreferenceData.SetAnchorRedDotTipFinished(ObjManager.MainPlayer.GUID, true);
            }
        }

        // The loudspeaker sub-tabs are shown only for the loudspeaker channel, where the last
        // chosen sub-tab is reapplied.
        if (ChatTool.TranslateGCChatByTabName(tab.name) == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_LOUDSPEAKER)
        {
            m_LoudTabCtrl.gameObject.SetActive(true);
            m_LoudTabCtrl.ChangeTab(m_CurLoudTabName);
        }
        else
        {
            m_LoudTabCtrl.gameObject.SetActive(false);
        }

        // 是否显示红包
        bool bShowHongBao = ("Guild" == GetCurChannelName() && !GameManager.IsInBigWorld);
        m_ButtonGuildHongBao.SetActive(bShowHongBao);

        // Must run before RefreshChatHistory below so the history is built into the table for the
        // new channel.
        SwitchChatItemView();

        // GetCurChannelName returns an empty string when no tab is highlighted, which falls to the
        // default case and leaves the controls as they are.
        switch (GetCurChannelName())
        {
            case "Normal":
                {
                    this.OnKeyBtnClick();

                    m_VoiceBtn.isEnabled = false;
                    m_FunctionBtn.isEnabled = true;
                    m_SendBtn.isEnabled = true;
                    m_SendBtnLabel.color = Color.white;
                    m_ChatInput.gameObject.SetActive(true);
                    m_ChatInputDis.SetActive(false);
                    m_SetupBtn.SetActive(true);
                    m_ChatInput.defaultText = string.Empty;
                }
                break;
            case "World":
            case "SameOriginalWorld":
            case "Team":
            case "Guild":
            case "Family":
            case "Tell":
            case "LoudSpeaker":
                {
                    m_VoiceBtn.isEnabled = true;
                    m_FunctionBtn.isEnabled = true;
                    m_SendBtn.isEnabled = true;
                    m_SendBtnLabel.color = Color.white;
                    m_ChatInput.gameObject.SetActive(true);
                    m_ChatInputDis.SetActive(false);
                    m_SetupBtn.SetActive(true);

                    if (GetCurChannelName() == "World")
                    {
                        // World, SameOriginalWorld and Anchor show the energy value in the hint;
                        // HandleSyncEnergyValue refreshes it for the same three channels.
                        m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{5353}", GameManager.PlayerDataPool.EnergyValue);
                    }
                    else if (GetCurChannelName() == "Tell")
                    {
                        // 如果有上次私聊玩家, 
                        if (m_TellChatGuid != ulong.MaxValue && !string.IsNullOrEmpty(m_TellChatName))
                        {
                            m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{5671}", m_TellChatName);
                        }
                        else
                        {
                            m_ChatInput.defaultText = string.Empty;
                        }
                    }
                    else if (GetCurChannelName() == "LoudSpeaker")
                    {
                        this.UpdateLoudInputDefaultText();
                    }
                    else if (GetCurChannelName() == "SameOriginalWorld")
                    {
                        m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{5353}", GameManager.PlayerDataPool.EnergyValue);
                        m_SetupBtn.SetActive(false);
                    }
                    else
                    {
                        m_ChatInput.defaultText = string.Empty;
                    }
                }
                break;
            case "System":
                {
                    m_VoiceBtn.isEnabled = false;
                    m_FunctionBtn.isEnabled = false;
                    m_SendBtn.isEnabled = false;
                    m_SendBtnLabel.color = Color.gray;
                    m_ChatInput.gameObject.SetActive(false);
                    m_ChatInputDis.SetActive(true);
                    m_SetupBtn.SetActive(false);
                    m_ChatInput.defaultText = string.Empty;
                }
                break;
            case "Anchor":
                {
                    m_VoiceBtn.isEnabled = false;
                    m_FunctionBtn.isEnabled = false;
                    // A room id above zero counts as a live room, and the send button follows it
                    // through the same handler as the live-state event.
                    bool bAnchorLiving = GameManager.PlayerDataPool.AnchorLivingRoomID > 0;
                    OnAnchorRoomStateChange(bAnchorLiving);
                    m_ChatInput.gameObject.SetActive(true);
                    m_ChatInputDis.SetActive(false);
                    m_SetupBtn.SetActive(true);
                    m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{5353}", GameManager.PlayerDataPool.EnergyValue);
                }
                break;
            default:
                {
                    ;
                }
                break;
        }

        // Buffered messages belong to the old channel, so they are discarded rather than replayed,
        // and the new-message counter is hidden.
        if (m_bLock)
        {
            m_bLock = false;
            m_LockBuffer.Clear();

            m_NewChatCount.SetActive(false);
            m_NewChatCountLabel.text = string.Empty;
        }

        // History needs the main player. If it does not exist yet, Update retries once it does.
        if (ObjManager.MainPlayer == null)
        {
            m_WaitMainPlayer = true;
        }
        else
        {
            RefreshChatHistory();
        }

        // 从喇叭频道 到 非喇叭频道
        if (GetCurChannelName() != "LoudSpeaker" && m_OldChannel == "LoudSpeaker"
            || GetCurChannelName() == "LoudSpeaker" && m_OldChannel != "LoudSpeaker")
        {
            if (ChatFunctionWindow.Instance() != null)
            {
                ChatFunctionWindow.Instance().InitChatEmotionBtn();
            }
        }

        m_OldChannel = GetCurChannelName();
    }

    void UpdateLoudInputDefaultText()
    {
        if (m_CurLoudChannel == 6)    // 6 震天 11 天启
        {
            m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{6545}");
        }
        else
        {
            m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{8217}");
        }
    }

    // 喇叭频道页签切换
    public void OnLoudTabChanged(TabButton tab)
    {
        m_CurLoudTabName = tab.name;

        if (tab.name == "zhenyanBth")
        {
            m_CurLoudChannel = 6;
        }
        else if (tab.name == "tianqiBth")
        {
            m_CurLoudChannel = 11;
        }

        this.UpdateLoudInputDefaultText();
    }


    /// <summary>
    /// Entry point for incoming chat. ChatTool.IsChatInfoChannelReceive decides whether the item
    /// belongs in the current channel. While locked, the item is buffered and the counter shows the
    /// buffer size; otherwise it is added and the list is re-laid out.
    /// </summary>
    public void HandleChat(ChatItem item)
    {
        // 屏蔽主播公会频道
        if (!Games.Chat.ChatTool.IsChatInfoChannelReceive(GetCurChannelName(), item.Channel, item.SenderGuid))
            return;

        if (m_bLock)
        {
            m_LockBuffer.Add(item);
            m_NewChatCount.SetActive(true);
            m_NewChatCountLabel.text = StrDictionary.GetClientDictionaryString("#{5361}", m_LockBuffer.Count);
            return;
        }

        // The table reposition and scroll reset after the add make the new item appear in its
        // laid-out place.
        AddNewChat(item);

        if (m_ChatItemTable.GetComponent<UITable>() != null)
        {
            m_ChatItemTable.GetComponent<UITable>().Reposition();
        }
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Picks the prefab by source: GM and system channels, or a sender guid of ulong.MaxValue, use
    /// the system item; all others use the player item. Each instance is named after item.Id, and a
    /// failed instantiation or a missing component skips the item without error.
    /// </summary>
    void AddNewChat(ChatItem item)
    {
        // ChatInfoItem_System
        if (item.Channel == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_GM
            || item.Channel == ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_SYSTEM
            || item.SenderGuid == ulong.MaxValue)
        {
            GameObject temp = AssetManager.InstantiateObjToParent(m_SystemChatItem, m_ChatItemTable.transform, item.Id.ToString());
            if (temp == null) return;
            if (temp.GetComponent<ChatInfoItem_System>() == null) return;
            temp.GetComponent<ChatInfoItem_System>().Init(item);
        }
        else
        {
            GameObject temp = AssetManager.InstantiateObjToParent(m_ChatItem, m_ChatItemTable.transform, item.Id.ToString());
            if (temp == null) return;
            if (temp.GetComponent<ChatInfoItem>() == null) return;
            temp.GetComponent<ChatInfoItem>().Init(item);
        }
    }

    /// <summary>
    /// Rebuilds the active table from scratch: it empties the grid, asks ChatTool for the stored
    /// items of the current channel, adds them in the order returned, then lays them out once at
    /// the end.
    /// </summary>
    private void RefreshChatHistory()
    {
        Utils.CleanGrid(m_ChatItemTable);

        List<ChatItem> _recv = new List<ChatItem>();
        ChatTool.GetChatInfoChannelReceive(GetCurChannelName(), _recv);
        for (int i = 0; i < _recv.Count; i++)
        {
            AddNewChat(_recv[i]);
        }

        if (m_ChatItemTable.GetComponent<UITable>() != null)
        {
            m_ChatItemTable.GetComponent<UITable>().Reposition();
        }
        m_ScrollView.ResetPosition();
    }
        

    /// <summary>
    /// Commands are recognised by prefix and need at least three characters. For example, ",,a"
    /// goes to SendGMCommand, while ",," alone (length 2) is sent as ordinary chat. The field is
    /// cleared in every case; SendChat has already copied the text into m_ChatContent.
    /// </summary>
    public void OnSendBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }

        string content = m_ChatInput.value;
        if (content.Length >= 3
         && content.Substring(0, 2) == ",,")
        {
            ChatTool.SendGMCommand(content);
        }
        else if (content.Length >= 3
         && content.Substring(0, 2) == "..")
        {
            ChatTool.SendStaffCommand(content);
        }
        else
        {
            SendChat();
        }

        m_ChatInput.value = string.Empty;
    }

    /// <summary>
    /// Rejects empty input with a notice. It then snapshots the text, drops links whose names no
    /// longer appear in it, and checks channel preconditions. SameOriginalWorld needs the big world
    /// and Anchor needs a live room; both fail silently.
    /// </summary>
    void SendChat()
    {
        if (m_ChatInput.value.Length <= 0)
        {
            Utils.CentreNotice("#{1081}");
            return;
        }

        m_ChatContent = m_ChatInput.value;
        CheckInvalidLink();

        string channel = GetCurChannelName();
        if (channel == "SameOriginalWorld")
        {
            if (!GameManager.IsInBigWorld)
                return;
        }
        // 主播频道
        if ("Anchor" == channel)
        {
            if (GameManager.PlayerDataPool.AnchorLivingRoomID <= 0)
                return;
        }

        // These three channels go through the cost prompt with OK and Cancel callbacks; the others
        // call the OK path directly.
        if (channel == "Normal" || channel == "World" || channel == "SameOriginalWorld")
        {
            MessageBoxController.TryCostSilver(SendCostSilver, SendCostSilverOK, SendCostSilverCancel);
        }
        else
        {
            SendCostSilverOK();
        }
    }

    /// <summary>
    /// Shared final step for text and voice. A voice send uses the channel captured when recording
    /// stopped, and prunes links here because SendChat was not on its path.
    /// </summary>
    void SendCostSilverOK()
    {
        if (m_VoiceBuffer != null)
        {
            CheckInvalidLink();
        }
        string channel = string.Empty;
        if (m_VoiceBuffer == null)
        {
            channel = GetCurChannelName();
        }
        else
        {
            channel = m_VoiceSendChannel;
        }

        // This loudspeaker sub-channel requires at least one of the backpack item checked below,
        // otherwise a notice is shown and nothing is sent or cleared. The send passes true as the
        // ninth argument, where the other branch passes false plus extraInfo.
        if (channel == "LoudSpeaker" && m_CurLoudChannel == 11)   // 天启频道  11
        {
            if (GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(22102) < 1)
            {
                Utils.CentreNotice("#{8216}");
                return;
            }
            else
            {
                // 天启频道 免费发送
                ChatTool.SendChatPacket(m_ChatContent,
                                    channel,
                                    m_VoiceBuffer,
                                    1,
                                    m_LinkInfo,
                                    true,
                                    m_TellChatGuid,
                                    m_TellChatName, true);
            }
        }
        else
        {
            string extraInfo = string.Empty;
            // 主播
            if ("Anchor" == channel)
            {
                extraInfo = this.CurrUserUuidInAnchor;
            }

            ChatTool.SendChatPacket(m_ChatContent,
                                    channel,
                                    m_VoiceBuffer,
                                    1,
                                    m_LinkInfo,
                                    true,
                                    m_TellChatGuid,
                                    m_TellChatName, false, extraInfo);
        }

        // Scans the chat effect table, using the first row of each entry, and plays the scene
        // effect of the first row whose keyword appears in the sent text. The break limits it to
        // one effect per send.
        foreach (var effect in TableManager.GetChatEffect())
        {
            Tab_ChatEffect chatEffect = effect.Value[0];
            if (null == chatEffect)
                continue;
            if (m_ChatContent.Contains(chatEffect.KeyWords))
            {
                EffectCameraLogic.Instance().PlaySceneEffect(chatEffect.EffectId, null, null, null);
                break;
            }
        }

        // Resets all composed state so the next message starts without stale voice data, links or
        // emotion tokens.
        m_ChatContent = string.Empty;
        m_VoiceBuffer = null;
        m_LinkInfo.Clear();
        m_InputEmotionList.Clear();
        m_VoiceSendChannel = string.Empty;

        // Sending while scrolled up unlocks the view, so buffered messages are flushed and later
        // ones appear at once.
        if (m_bLock)
        {
            this.UnlockChatInfo();
        }
    }

    /// <summary>
    /// Drops the snapshot and voice data only. Links and emotion tokens stay, and the input has
    /// already been cleared by OnSendBtnClick or was never filled for voice.
    /// </summary>
    void SendCostSilverCancel()
    {
        m_ChatContent = string.Empty;
        m_VoiceBuffer = null;
    }

    /// <summary>
    /// Converts the highlighted tab's object name into a channel name such as "World" or "Anchor";
    /// it returns empty when no tab is highlighted.
    /// </summary>
    public string GetCurChannelName()
    {
        if (m_ChannelTabCtrl.GetHighlightTab() == null)
        {
            return string.Empty;
        }

        return ChatTool.TranslateChannelNameByTab(m_ChannelTabCtrl.GetHighlightTab().name);
    }

    public void OnCloseClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().OnCloseClick();
        }
    }

    public void OnFunctionBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().OnFunctionBtnClick();
        }
        m_PlayerWindow.Hide();
    }

    public void OnVoiceBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().OnVoiceBtnClick();
        }
        m_ChatInput.isSelected = false;
        m_PlayerWindow.Hide();
    }

    public void OnKeyBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
    }

    public void OnInputSelect()
    {
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().OnInputSelect();
        }

        m_PlayerWindow.Hide();
    }

    public void OnInputDeselect()
    {
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().OnInputDeselect();
        }
    }

    public void OnChatItemEmptyClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().OnChatItemEmptyClick();
        }
    }

    /// <summary>
    /// Toggle behaviour: clicking the sender whose window is already shown hides it, and any other
    /// valid sender opens the window with their details. Items with sentinel data (guid
    /// ulong.MaxValue, empty name, profession or sex -1), a missing main player, and the main
    /// player's own messages are ignored.
    /// </summary>
    public void OnChatItemClick(ulong guid,
                                string szName,
                                int nProfession,
                                int nSex,
                                int nTeamId,
                                string chattext,
                                int viplevel,
                                int level,
                                string guildname)
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        
        // Also gives ChatInfoTween its empty-click handling before the player window is shown.
        OnChatItemEmptyClick();

        if (guid == ulong.MaxValue
         || string.IsNullOrEmpty(szName)
         || nProfession == -1
         || nSex == -1)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (ObjManager.MainPlayer.GUID == guid)
        {
            return;
        }

        if (guid == m_PlayerWindow.PlayerGuid)
        {
            m_PlayerWindow.Hide();
        }
        else
        {
            m_PlayerWindow.Show(guid, szName, nProfession, nSex, nTeamId, chattext, viplevel, level, guildname);
        }
    }

    /// <summary>
    /// The mode limits which of the team, guild and family tabs are recomputed; "All" recomputes
    /// all three. The same-server tab and the grid layout are updated whatever the mode, so, for
    /// example, "Guild" still refreshes the same-server tab.
    /// </summary>
    public void UpdateTabShow(string mode)
    {
        if (mode == "Team" || mode == "All")
        {
            m_TeamTab.SetActive(GameManager.PlayerDataPool.IsHaveTeam());
        }

        if (mode == "Guild" || mode == "All")
        {
            m_GuildTab.SetActive(GameManager.PlayerDataPool.IsHaveGuild());
        }

        if (mode == "Family" || mode == "All")
        {
            m_FamilyTab.SetActive(GameManager.PlayerDataPool.IsHaveFamily());
        }

        m_SameServerTab.SetActive(GameManager.IsInBigWorld);

        m_ChannelTabGrid.Reposition();
    }

    // 表情的点击
    public void OnChatEmotionBtnClick(ChatEmotionBtn emotion)
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        if (emotion == null || string.IsNullOrEmpty(emotion.SpriteName))
        {
            return;
        }

        // Big emotions are sent at once as a standalone "&prefix" message with no voice or links.
        // Small ones are appended to the input as "&name" and recorded for token-wise deletion.
        if (emotion.IsBigEmotion)
        {
            ChatTool.SendChatPacket(string.Format("&{0}", emotion.GetSpriteNamePrefix()),
                                GetCurChannelName(),
                                null,
                                1,
                                null,
                                true,
                                m_TellChatGuid,
                                m_TellChatName);

            if (m_bLock)
            {
                this.UnlockChatInfo();
            }
        }
        else
        {
            m_InputEmotionList.Add(emotion.SpriteName);
            m_ChatInput.value = string.Format("{0}&{1}", m_ChatInput.value, emotion.SpriteName);
        }
    }

    /// <summary>
    /// Deletes the newest small emotion as a whole token when it ends the text, otherwise one
    /// character. Example: input "hi&amp;smile" with ["smile"] finds "&amp;smile" at index 2, and
    /// 2+6 reaches length 8, so the input becomes "hi" and the entry is popped. With
    /// "hi&amp;smilex" only the "x" is removed and the list is kept.
    /// </summary>
    public void OnDelEmotionClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }

        if (string.IsNullOrEmpty(this.m_ChatInput.value))
        {
            return;
        }

        if (m_InputEmotionList.Count <= 0)
        {
            this.m_ChatInput.value = this.m_ChatInput.value.Substring(0, this.m_ChatInput.value.Length - 1);
        }
        else
        {
            string spriteName = m_InputEmotionList[m_InputEmotionList.Count - 1];
            string findName = string.Format("&{0}", spriteName);

            int findIndex = m_ChatInput.value.LastIndexOf(findName);
            // The token is no longer in the text because it was edited away by hand, so the stale
            // entry is dropped and one character is removed instead.
            if (findIndex < 0)
            {
                m_InputEmotionList.RemoveAt(m_InputEmotionList.Count - 1);
                m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
                return;
            }

            if (findIndex + findName.Length >= m_ChatInput.value.Length)
            {
                if (findIndex == 0)
                {
                    m_ChatInput.value = string.Empty;
                }
                else
                {
                    m_ChatInput.value = m_ChatInput.value.Substring(0, findIndex);
                }

                m_InputEmotionList.RemoveAt(m_InputEmotionList.Count - 1);
            }
            else
            {
                m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
            }
        }
    }

    public void HandleLoudSpeakerNormal()
    {
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().HandleLoudSpeakerNormal();
        }
    }

    public void HandleLoudSpeakerFunction()
    {
        if (ChatInfoTween.Instance() != null)
        {
            ChatInfoTween.Instance().HandleLoudSpeakerFunction();
        }
    }

    /// <summary>
    /// Starts buffering incoming chat. The check on m_bLock means a second lock does not wipe a
    /// buffer that is already collecting.
    /// </summary>
    public void LockChatInfo()
    {
        if (m_SpeakBtn.IsRecording || m_bLock)
        {
            return;
        }

        m_bLock = true;
        m_LockBuffer.Clear();
    }

    /// <summary>
    /// m_bLock is cleared before the replay so each buffered item passes through HandleChat into
    /// the view instead of being buffered again; the buffer is cleared only after the loop.
    /// </summary>
    public void UnlockChatInfo()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }

        m_bLock = false;

        for (int i = 0; i < m_LockBuffer.Count; i++)
        {
            HandleChat(m_LockBuffer[i]);
        }
        m_LockBuffer.Clear();

        m_NewChatCount.SetActive(false);
        m_NewChatCountLabel.text = string.Empty;
    }

    /// <summary>
    /// Speech-recognition callback. It is ignored without voice data or once the recording was
    /// cancelled (empty m_VoiceSendChannel). Otherwise it fills the send snapshot and follows the
    /// same cost rule as SendChat, keyed on the captured channel.
    /// </summary>
    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        if (voice == null)
        {
            return;
        }

        if (String.IsNullOrEmpty(m_VoiceSendChannel))
        {
            return;
        }

        m_ChatContent = result;
        m_VoiceBuffer = voice;

        if (m_VoiceSendChannel == "Normal" || m_VoiceSendChannel == "World" || m_VoiceSendChannel == "SameOriginalWorld")
        {
            MessageBoxController.TryCostSilver(SendCostSilver, SendCostSilverOK, SendCostSilverCancel);
        }
        else
        {
            SendCostSilverOK();
        }
    }

    /// <summary>
    /// Remembers the playing index and tells every player chat item in the active table. Children
    /// without a ChatInfoItem component are skipped.
    /// </summary>
    public void HandlePlayVoiceChat(int voiceindex)
    {
        m_PlayVoiceIndex = voiceindex;
        Transform trans = m_ChatItemTable.transform;

        for (int i = 0; i < trans.childCount; i++)
        {
            if (trans.GetChild(i) == null)
            {
                continue;
            }
            ChatInfoItem item = trans.GetChild(i).GetComponent<ChatInfoItem>();
            if (item == null)
            {
                continue;
            }

            item.HandlePlayVoiceChat(voiceindex);
        }
    }

    /// <summary>
    /// Notifies items with the stored index rather than a parameter, then resets it to -1 so a
    /// repeated finish call does nothing.
    /// </summary>
    public void HandlePlayVoiceChatFinish()
    {
        if (m_PlayVoiceIndex == -1)
        {
            return;
        }

        Transform trans = m_ChatItemTable.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            if (trans.GetChild(i) == null)
            {
                continue;
            }
            ChatInfoItem item = trans.GetChild(i).GetComponent<ChatInfoItem>();
            if (item == null)
            {
                continue;
            }

            item.HandlePlayVoiceFinish(m_PlayVoiceIndex);
        }

        m_PlayVoiceIndex = -1;
    }

    void GoToFriendChat()
    {
        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded);
    }

    /// <summary>
    /// Callback of GoToFriendChat once the social UI loads. With unread private messages and a
    /// newest relation found, it preselects that contact in the chat-relation list; otherwise it
    /// opens the normal list.
    /// </summary>
    public void OnSocialLoaded(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (ObjManager.MainPlayer == null)
        {
            return;
        }
        ulong mainPlayerGuid = ObjManager.MainPlayer.GUID;

        if (SocialRootController.Instance() != null)
        {
            SocialRootController.m_bOpenChatFromChatInfo = true;
            SocialRootController.Instance().OpenRelation();

            int nUnreadCount = PersonalChatData.PlayerChatData.GetNewestConstractUnreadCount(mainPlayerGuid.ToString());
            if (nUnreadCount > 0)
            {
                // 有未读消息
                SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
                Relation sel = PersonalChatData.PlayerChatData.GetNewestChatRelation(mainPlayerGuid.ToString());
                if (sel != null)
                {
                    SocialRootController.RelationToFriend.Guid = sel.Guid;
                    SocialRootController.RelationToFriend.Profession = sel.Profession;
                    SocialRootController.RelationToFriend.Name = sel.Name;
                }
                else
                {
                    SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_NORMAL;
                }
            }
            else
            {
                SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_NORMAL;
            }

            SocialRootController.Instance().UpdateRelationPanel();
        }
    }

    /// <summary>
    /// The link overloads validate their source and then hand a link built by
    /// ChatTool.MakeChatLink, plus a display name, to AddChatLinkInfo.
    /// </summary>
    public static void SetTipsBtnLink(Item item)
    {
        if (item == null || !item.IsValid())
        {
            return;
        }

        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_ITEM;
        AddChatLinkInfo(linktype, ChatTool.MakeChatLink(linktype, item), item.GetName());
    }

    public static void SetTipsBtnLink(Fellow fellow)
    {
        if (fellow == null || !fellow.IsValid())
        {
            return;
        }

        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_FELLOW;
        AddChatLinkInfo(linktype, ChatTool.MakeChatLink(linktype, fellow), fellow.Name);
    }
    
    public static void SetTipsBtnLink(int titleid, string titlename)
    {
        Tab_TitleData titledata = TableManager.GetTitleDataByID(titleid, 0);
        if (titledata == null)
        {
            return;
        }

        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_TITLE;
        AddChatLinkInfo(linktype, ChatTool.MakeChatLink(linktype, titleid), titlename);
    }

    /// <summary>
    /// Requires a mount base row and the collect flag for that mount. The mount id itself is passed
    /// as the link parameter.
    /// </summary>
    public static void SetMountTipsBtnLink( int nMountBaseId, string mountName)
    {
        Tab_MountBase mountBase = TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (null == mountBase)
        {
            return;
        }

        if (!GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(nMountBaseId))
        {
            return;
        }

        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_MOUNT;
        AddChatLinkInfo(linktype, nMountBaseId, mountName);
    }

    /// <summary>
    /// With the panel closed, the link is stored and the pending input is set to "[name]",
    /// replacing any earlier pending text, and the chat UI is opened. With the panel open, links
    /// are refused on the anchor tab. Otherwise the link is appended as "[name]", or, once three
    /// links exist, it replaces the newest one in place: input "x[A][B][C]" plus D becomes
    /// "x[A][B][D]".
    /// </summary>
    private static void AddChatLinkInfo(ProtobufPacket.CG_CHAT.LINKTYPE linktype, object linkparam, string linkname)
    {
        ChatLinkInfo linkinfo = new ChatLinkInfo(linktype, linkparam, linkname);

        if (m_Instance == null)
        {
            m_LinkInfo.Add(linkinfo);
            m_DefaultInput = string.Format("[{0}]", linkname);

            UIManager.ShowUI(UIInfo.ChatInfo);
        }
        else
        {
            if ("Anchor" == m_Instance.GetCurChannelName())
            {
                Utils.CentreNotice("#{8754}");
                return;
            }

            CheckInvalidLink();
            if (m_LinkInfo.Count >= 3)
            {
                string rpStr = string.Format("[{0}]", m_LinkInfo[m_LinkInfo.Count - 1].m_LinkName);
                int lastindex = m_Instance.m_ChatInput.value.LastIndexOf(rpStr);
                // If the newest link's text cannot be found in the input, neither the input nor
                // the link list changes and the new link is dropped.
                if (lastindex != -1)
                {
                    m_Instance.m_ChatInput.value = m_Instance.m_ChatInput.value.Remove(lastindex, rpStr.Length);
                    m_LinkInfo.RemoveAt(m_LinkInfo.Count - 1);
                    m_LinkInfo.Add(linkinfo);
                    m_Instance.m_ChatInput.value = m_Instance.m_ChatInput.value.Insert(lastindex, string.Format("[{0}]", linkname));
                }
            }
            else
            {
                m_LinkInfo.Add(linkinfo);
                m_Instance.m_ChatInput.value = m_Instance.m_ChatInput.value + string.Format("[{0}]", linkname);
            }
        }
    }

    /// <summary>
    /// Keeps m_LinkInfo consistent with the text by removing any link whose name no longer occurs
    /// in the input. Matches are collected first and removed afterwards so the list is not changed
    /// during the scan. With the panel closed it does nothing, so stored links survive.
    /// </summary>
    private static void CheckInvalidLink()
    {
        if (m_Instance == null)
        {
            return;
        }

        List<ChatLinkInfo> delList = new List<ChatLinkInfo>();
        for (int i = 0; i < m_LinkInfo.Count; i++)
        {
            if (!m_Instance.m_ChatInput.value.Contains(m_LinkInfo[i].m_LinkName))
            {
                delList.Add(m_LinkInfo[i]);
            }
        }
        for (int i = 0; i < delList.Count; i++)
        {
            m_LinkInfo.Remove(delList[i]);
        }
    }
    
    public void OnSetupBtnClick()
    {
        m_SetupWindow.Show(ChatTool.GetChatChannelByName(GetCurChannelName()));
    }

    /// <summary>
    /// Only changes the remembered tab; it takes effect on the next OnEnable.
    /// </summary>
    public static void SetDefaultChannel(ProtobufPacket.GC_CHAT.CHANNELTYPE channel)
    {
        m_CurTabName = ChatTool.TranslateTabNameByGCChat(channel);        
    }

    /// <summary>
    /// Called when a drag ends on either list. A position below the resting y captured in OnEnable
    /// locks the view and buffers new chat; any other position unlocks and flushes the buffer.
    /// </summary>
    private void OnItemSrcollViewDragFinish()
    {
        if (m_ScrollView.transform.localPosition.y < m_ScrollViewBottom)
        {
            this.LockChatInfo();
        }
        else
        {
            this.UnlockChatInfo();
        }
    }

    /// <summary>
    /// Mirrors the ChatHistory new-message flags onto the tab dots; it runs on the PlayerData event
    /// and once in OnEnable.
    /// </summary>
    private void UpdateNewChatRed()
    {
        m_TeamNewChatRed.SetActive(GameManager.PlayerDataPool.ChatHistory.NewChat_Team);
        m_GuildNewChatRed.SetActive(GameManager.PlayerDataPool.ChatHistory.NewChat_Guild);
        m_FamilyNewChatRed.SetActive(GameManager.PlayerDataPool.ChatHistory.NewChat_Family);
        m_TellNewChatRed.SetActive(GameManager.PlayerDataPool.ChatHistory.NewChat_Tell);
        m_AnchorNewChatRed.SetActive(GameManager.PlayerDataPool.ChatHistory.NewChat_Anchor);
    }

    public void OnHongBaoClick()
    {
        HongBaoSendRoot.ShowSendHongBao(CHANNEL.HONGBAO_CHANNEL_GUILD);
    }

    public void HandleSyncEnergyValue()
    {
        if (GetCurChannelName() == "World" || GetCurChannelName() == "Anchor" || GetCurChannelName() == "SameOriginalWorld")
        {
            m_ChatInput.defaultText = StrDictionary.GetClientDictionaryString("#{5353}", GameManager.PlayerDataPool.EnergyValue);
        }
    }

    /// <summary>
    /// Ignores an invalid target. It stores the target, then either presets the Tell tab and opens
    /// the UI or switches the open panel to the Tell tab at once.
    /// </summary>
    public static void BeginTellChat(ulong receiverGuid, string receiverName)
    {
        if (receiverGuid == ulong.MaxValue || string.IsNullOrEmpty(receiverName) == true)
        {
            return;
        }

        m_TellChatGuid = receiverGuid;
        m_TellChatName = receiverName;

        if (m_Instance == null)
        {
            SetDefaultChannel(ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_TELL);
            UIManager.ShowUI(UIInfo.ChatInfo);
        }
        else
        {
            m_Instance.m_ChannelTabCtrl.ChangeTab(ChatTool.TranslateTabNameByGCChat(ProtobufPacket.GC_CHAT.CHANNELTYPE.CHANNEL_TELL));
        }
    }

    public static bool IsHaveTellChatPlayer()
    {
        return (m_TellChatGuid != ulong.MaxValue && string.IsNullOrEmpty(m_TellChatName) == false);
    }

    /// <summary>
    /// Stores the target only, without changing tabs or opening the UI; invalid input leaves the
    /// previous target.
    /// </summary>
    public static void SetTellChatPlayer(ulong receiverGuid, string receiverName)
    {
        if (receiverGuid == ulong.MaxValue || string.IsNullOrEmpty(receiverName) == true)
        {
            return;
        }

        m_TellChatGuid = receiverGuid;
        m_TellChatName = receiverName;
    }

    public static void CleanTellChat()
    {
        m_TellChatGuid = ulong.MaxValue;
        m_TellChatName = string.Empty;
    }

    /// <summary>
    /// Items whose content contains "&amp;b_" are sent immediately through ChatTool. Others are
    /// loaded into the input with their links, which replace the current link list so
    /// CheckInvalidLink matches the new text.
    /// </summary>
    public void HandleChatInfoSendItemClick(ChatSendItem item)
    {
        if (item == null)
        {
            return;
        }

        if (item.Content.Contains("&b_"))
        {
            ChatTool.SendChatPacket(item, GetCurChannelName(), m_TellChatGuid, m_TellChatName);
        }
        else
        {
            m_ChatInput.value = item.Content;
            m_LinkInfo.Clear();
            for (int i = 0; i < item.LinkInfo.Count; i++)
            {
                m_LinkInfo.Add(item.LinkInfo[i]);
            }
        }
    }

    public void DealwithBlackOptionInPlayerWindow(bool isAdd, ulong playerGuid)
    {
        if (m_PlayerWindow != null)
        {
            if (isAdd)
            {
                m_PlayerWindow.OnBlackAdded(playerGuid);
            }
            else
            {
                m_PlayerWindow.OnBlackDeleted(playerGuid);
            }
        }
    }

    /// <summary>
    /// Records the channel when recording stops so the later speech result is sent there even if
    /// the tab has changed by then.
    /// </summary>
    public void HandleSpeakVoiceBtnVoiceStop()
    {
        m_VoiceSendChannel = GetCurChannelName();
    }

    public void HandleSpeakVoiceBtnVoiceCancel()
    {
        m_VoiceSendChannel = string.Empty;
    }
}
