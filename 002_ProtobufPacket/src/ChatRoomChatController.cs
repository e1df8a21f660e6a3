/*
 * Runs a chat-room panel. It shows the one or two hosts with their names, gift progress and 3D
 * models, lists the room's chat messages, and sends text, voice, emote and link messages. OnEnable
 * resets the layout, fills in the host info and rebuilds the history; after that, Update mirrors
 * the input into a static field and waits for the main player if there is none yet. Incoming
 * messages arrive through HandleChat and are either added to the table or held in a buffer while
 * the list is dragged away from its resting position; UnlockChatInfo later replays them. Outgoing
 * text goes through SendChat, an optional silver prompt and SendCostSilverOK, and carries the
 * static link list built by the SetTipsBtnLink methods. Panel movement is kept in two small state
 * machines, and each tween starts from the position of the current state.
 */
using System;
using System.Collections.Generic;
using Games.Chat;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Games.Table;
using ProtobufPacket;
using UnityEngine;

/// <summary>
/// Instance() reaches the one live panel between Awake and OnDestroy. The static link list and
/// default input outlive the panel, so a link picked while the chat is closed can open it with the
/// text already filled in.
/// </summary>
public class ChatRoomChatController : MonoBehaviour
{
    public UILabel m_HostName;
    public UILabel m_fHostName;
    public UILabel m_HostGiftCount;
    public UILabel m_fHostGiftCount;

    /// <summary>
    /// OnSendGiftClick opens this gift sender, and CleanUp cancels it on every enable.
    /// </summary>
    public ChatRoomGiftController m_SendGift;

    public UIViewport m_ModelViewGroom;
    /// <summary>
    /// These model objects are kept across refreshes. CreateModelFakeObjGroom and
    /// CreateModelFakeObjBridge rebuild them only when profession or sex changes; otherwise they
    /// only swap face and hair.
    /// </summary>
    Obj_Fake m_ModelFakeObjGroom = null;

    public UIViewport m_ModelViewBridge;
    Obj_Fake m_ModelFakeObjBridge = null;
    /// <summary>
    /// Body visual id passed for both host models in place of the member's own body, so only face
    /// and hair follow the member's data.
    /// </summary>
    private const int MARRY_VISUAL_BODY = 109;

    public UIInput m_ChatInput;
    public GameObject m_ChatItemTable;
    public GameObject m_ChatItem;
    public UIScrollView m_ScrollView;
    public ChatPlayerWindow m_PlayerWindow;

    /// <summary>
    /// Height of the main and chat modules. OnFunctionBtnClick, OnInputSelect, OnInputDeselect,
    /// OnVoiceBtnClick and OnChatItemEmptyClick move between these states, and each tween starts
    /// from the position of the state being left.
    /// </summary>
    public enum MainModuleState
    {
        Normal,
        Function,
        Keyboard,
    }


    /// <summary>
    /// Whether the function window is raised. m_FunctionWindowBox is enabled exactly while the
    /// state is MainModule, and every transition sets both together.
    /// </summary>
    public enum FunctionWindowState
    {
        Normal,
        MainModule,
    }

    public GameObject m_FunctionWindow;
    public TweenPosition m_MainModuleTween;
    public TweenPosition m_ChatMainModuleTween;
    public TweenPosition m_FunctionWindowTween;

    public BoxCollider m_FunctionWindowBox;
    public GameObject m_NewChatCount;
    public UILabel m_NewChatCountLabel;
    public SpeakVoiceBtn m_SpeakBtn;

    /// <summary>
    /// Starting values only. CleanUp overwrites all of these, and picks the function-related ones
    /// by logic height, on each enable.
    /// </summary>
    Vector3 MainPos_Normal = new Vector3(0f, 0f, 0f);
    Vector3 MainPos_Function = new Vector3(0f, 250f, 0f);
    Vector3 MainPos_KeyBoard = new Vector3(0f, 450f, 0f);

    Vector3 FunctionPos_Normal = new Vector3(0f, -590f, 0f);
    Vector3 FunctionPos_MainModule = new Vector3(0f, -180f, 0f);

    MainModuleState m_MainModuleState = MainModuleState.Normal;
    FunctionWindowState m_FunctionState = FunctionWindowState.Normal;

    /// <summary>
    /// Silver amount passed to TryCostSilver for non-host sends; hosts skip the prompt and send
    /// directly.
    /// </summary>
    public const int SendCostSilver = 0;
    private const int VoiceTimeMax = 10;

    /// <summary>
    /// Sprite names of small emotes appended to the input, oldest first. OnDelEmotionClick reads
    /// the last entry to delete a whole "&amp;name" token at once.
    /// </summary>
    List<string> m_InputEmotionList = new List<string>();

    /// <summary>
    /// Pending message held between SendChat or OnSougouSpeechResult and the OK or cancel callback.
    /// Both callbacks reset it.
    /// </summary>
    string m_ChatContent = string.Empty;
    byte[] m_VoiceBuffer = null;

    /// <summary>
    /// True while the list is held. HandleChat then queues messages in m_LockBuffer and shows a
    /// count badge instead of adding rows.
    /// </summary>
    bool m_bLock = false;
    /// <summary>
    /// Set by InitChatInfo when no main player exists yet; Update clears it and rebuilds the
    /// history once the player appears.
    /// </summary>
    bool m_bWaitMainPlayer = false;
    /// <summary>
    /// Update does nothing until OnEnable has finished its setup. OnDestroy clears this flag.
    /// </summary>
    bool m_bInited = false;
    /// <summary>
    /// Local y of the scroll view captured on enable; OnItemSrcollViewDragFinish compares against
    /// it to decide between lock and unlock.
    /// </summary>
    float m_ScrollViewBottom = 0.0f;
    /// <summary>
    /// Index of the voice message being played, or -1 when none. HandlePlayVoiceChatFinish uses it
    /// to tell the same rows the playback ended.
    /// </summary>
    int m_PlayVoiceIndex = -1;
    List<ChatItem> m_LockBuffer = new List<ChatItem>();
    static Color NomalColor = new Color(1f, 1f, 1f, 1f);
    static Color FullColor = new Color(42 / 255f, 255 / 255f, 0f, 1f);
    /// <summary>
    /// Links attached to the message being composed. The list is static, so SetTipsBtnLink can fill
    /// it with no panel open. Entries are matched to the input by plain name text.
    /// </summary>
    static List<ChatLinkInfo> m_LinkInfo = new List<ChatLinkInfo>();
    /// <summary>
    /// Static copy of the input text. Update mirrors the input into it each frame, and CleanUp
    /// writes it back on the next enable, so typed text survives a disable and re-enable.
    /// AddChatLinkInfo also sets it to "[name]" when no panel exists.
    /// </summary>
    static string m_DefaultInput = string.Empty;

    public FunctionWindowState FunctionState
    {
        get { return m_FunctionState; }
    }

    public bool LockHistory
    {
        get { return m_bLock; }
    }

    public GameObject m_HongBaoRobBotton;
    static ChatRoomChatController m_Instance = null;
    /// <summary>
    /// Returns null before any Awake and after OnDestroy. Callers such as AddChatLinkInfo branch on
    /// that.
    /// </summary>
    static public ChatRoomChatController Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    /// <summary>
    /// Runs only after OnEnable completes. It keeps m_DefaultInput in step with the input and does
    /// the deferred history rebuild once, when the main player shows up.
    /// </summary>
    void Update()
    {
        if (!m_bInited)
        {
            return;
        }
        if (m_DefaultInput != m_ChatInput.value)
        {
            m_DefaultInput = m_ChatInput.value;
        }
        if (m_bWaitMainPlayer && ObjManager.MainPlayer != null)
        {
            m_bWaitMainPlayer = false;
            RefreshChatHistory();
        }
    }

    /// <summary>
    /// Stops an active recording and resets all per-instance state. It also closes any open HongBao
    /// send, rob or tips window. m_LinkInfo and m_DefaultInput are static and left as they are, so
    /// they carry over to the next instance.
    /// </summary>
    private void OnDestroy()
    {
        m_Instance = null;

        if (m_SpeakBtn && m_SpeakBtn.IsRecording)
        {
            m_SpeakBtn.VoiceStop();
        }

        if (m_InputEmotionList != null)
        {
            m_InputEmotionList.Clear();
        }
        m_ChatContent = string.Empty;
        m_VoiceBuffer = null;
        if (m_LockBuffer != null)
        {
            m_LockBuffer.Clear();
        }
        m_bLock = false;
        m_PlayVoiceIndex = -1;
        m_bWaitMainPlayer = false;
        m_bInited = false;

        if (HongBaoSendRoot.Instance())
        {
            UIManager.CloseUI(UIInfo.HongBaoSendRoot);
        }
        if (HongBaoRobRoot.Instance())
        {
            UIManager.CloseUI(UIInfo.HongBaoRobRoot);
        }
        if (HongBaoTips.Instance())
        {
            UIManager.CloseUI(UIInfo.HongBaoTips);
        }
    }

    /// <summary>
    /// Writes each host's progress from dictionary string #{3886} with the current count and the
    /// table target. Index 0 is the first host and index 1 the second. For example, a count of 5
    /// against a target of 10 keeps the normal color; a count of 10 or more turns it to FullColor.
    /// Only CleanUp resets the color, so a full count stays highlighted until the next enable.
    /// </summary>
    public void UpdateHostGiftCount()
    {
        ChatRoomInfo tCurRoom = null;
        tCurRoom = GameManager.PlayerDataPool.m_ChatRoomInfo;
        if (tCurRoom == null || !tCurRoom.IsValid())
        {
            return;
        }

        Tab_ChatRoomInfo tTabRoomInfo = TableManager.GetChatRoomInfoByID(tCurRoom.m_nRoomType, 0);
        if (tTabRoomInfo == null)
        {
            return;
        }

        if (m_HostGiftCount && tCurRoom.m_Host != null && tCurRoom.m_Host.IsValid())
        {
            m_HostGiftCount.text = StrDictionary.GetClientDictionaryString("#{3886}", tCurRoom.m_nGiftCount, tTabRoomInfo.GetGiftCountbyIndex(0));
            if (tCurRoom.m_nGiftCount >= tTabRoomInfo.GetGiftCountbyIndex(0))
            {
                m_HostGiftCount.color = FullColor;
            }
        }
		
        // Only room types 1 and 2 show a second host. For other types, the second labels keep the
        // empty text CleanUp gave them.
        if (tCurRoom.m_nRoomType == 1 || tCurRoom.m_nRoomType == 2)
        {
			if (m_fHostGiftCount && tCurRoom.m_fHost != null && tCurRoom.m_fHost.IsValid())
			{
            m_fHostGiftCount.text = StrDictionary.GetClientDictionaryString("#{3886}", tCurRoom.m_nFGiftCount, tTabRoomInfo.GetGiftCountbyIndex(1));
            if (tCurRoom.m_nFGiftCount >= tTabRoomInfo.GetGiftCountbyIndex(1))
            {
                m_fHostGiftCount.color = FullColor;
            }
			}
        }
    }

    /// <summary>
    /// The order matters. CleanUp resets the layout and restores the saved input before the host
    /// info and history are filled. m_bInited is set last so Update never runs against a half-built
    /// panel.
    /// </summary>
    void OnEnable()
    {
        CleanUp();
        InitBaseInfo();
        InitChatInfo();
        m_bInited = true;
    }

    /// <summary>
    /// Returns the panel to its closed layout: no function window, modules at normal height, host
    /// labels blank, gift and player windows closed. It also recomputes the tween positions for the
    /// current screen height.
    /// </summary>
    void CleanUp()
    {
        if (m_ChatItemTable && m_ChatItemTable.GetComponent<UITable>() != null)
        {
            m_ChatItemTable.GetComponent<UITable>().Reposition();
        }

        if (m_ScrollView)
        {
            m_ScrollView.ResetPosition();
        }

        if (m_HostName)
        {
            m_HostName.text = string.Empty;
        }

        if (m_fHostName)
        {
            m_fHostName.text = string.Empty;
        }

        if (m_HostGiftCount)
        {
            m_HostGiftCount.text = string.Empty;
            m_HostGiftCount.color = NomalColor;
        }

        if (m_fHostGiftCount)
        {
            m_fHostGiftCount.text = string.Empty;
            m_fHostGiftCount.color = NomalColor;
        }

        if (m_SendGift)
        {
            m_SendGift.OnCancel();
        }

        if (m_PlayerWindow)
        {
            m_PlayerWindow.Hide();
        }


        m_MainModuleState = MainModuleState.Normal;
        m_FunctionState = FunctionWindowState.Normal;

        if (m_FunctionWindowBox)
        {
            m_FunctionWindowBox.enabled = false;
        }
        if (m_ChatInput)
        {
            m_ChatInput.value = string.Empty;
        }

        MainPos_Normal = new Vector3(0f, 0f, 0f);
        MainPos_KeyBoard = new Vector3(0f, 450f, 0f);

        // Positions depend on logic height. At 640, the function window slides between -500 and
        // -162 and the modules rise to 265. Otherwise it slides between -590 and -180 and the
        // modules rise to 250.
        if (UIRootAdapter.GetLogicHeight() == 640)
        {
            MainPos_Function = new Vector3(0f, 265f, 0f);
            FunctionPos_Normal = new Vector3(0f, -500f, 0f);
            FunctionPos_MainModule = new Vector3(0f, -162f, 0f);
        }
        else
        {
            MainPos_Function = new Vector3(0f, 250f, 0f);
            FunctionPos_Normal = new Vector3(0f, -590f, 0f);
            FunctionPos_MainModule = new Vector3(0f, -180f, 0f);
        }

        if (m_MainModuleTween)
        {
            m_MainModuleTween.transform.localPosition = MainPos_Normal;
        }

        if (m_ChatMainModuleTween)
        {
            m_ChatMainModuleTween.transform.localPosition = MainPos_Normal;
        }

        if (m_FunctionWindowTween)
        {
            m_FunctionWindowTween.transform.localPosition = FunctionPos_Normal;
            m_FunctionWindowTween.from = FunctionPos_Normal;
        }

        if (m_InputEmotionList != null)
        {
            m_InputEmotionList.Clear();
        }

        // This supersedes the empty value set above. Text saved by Update, or "[name]" set by
        // AddChatLinkInfo, is put back. The static copy is cleared so the same text is not
        // restored again; Update refills it from the input on the next frame.
        m_ChatInput.value = m_DefaultInput;
        m_DefaultInput = string.Empty;
    }

    /// <summary>
    /// Returns early on a missing or invalid room, leaving the labels blank. A valid room shows the
    /// host name and model, adds the second host for room types 1 and 2, and then refreshes the
    /// gift counts.
    /// </summary>
    void InitBaseInfo()
    {
        ChatRoomInfo tCurRoom = null;
        tCurRoom = GameManager.PlayerDataPool.m_ChatRoomInfo;
        if (tCurRoom == null || !tCurRoom.IsValid())
        {
            return;
        }

        if (m_HostName && tCurRoom.m_Host != null && tCurRoom.m_Host.IsValid())
        {
            m_HostName.text = tCurRoom.m_Host.m_szName;
            CreateModelFakeObjGroom(tCurRoom.m_Host);
        }

        if (tCurRoom.m_nRoomType == 1 || tCurRoom.m_nRoomType == 2)
        {
            if (m_fHostName && tCurRoom.m_fHost != null && tCurRoom.m_fHost.IsValid())
            {
                m_fHostName.text = tCurRoom.m_fHost.m_szName;
                CreateModelFakeObjBridge(tCurRoom.m_fHost);
            }
        }

        UpdateHostGiftCount();
    }

    /// <summary>
    /// Builds or updates the first host's model in m_ModelViewGroom, rendered through the active
    /// scene's UI camera. The body always comes from MARRY_VISUAL_BODY; face and hair ids are
    /// resolved from the member's ids for its profession and sex.
    /// </summary>
    public void CreateModelFakeObjGroom(ChatRoomMember data)
    {
        if (data == null || !data.IsValid() || m_ModelViewGroom == null || GameManager.CurActiveScene == null)
            return;

        m_ModelViewGroom.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();
        AvatarLoadInfo loadinfo = new AvatarLoadInfo();
        loadinfo.m_BodyId = Obj_Char.GetModelID(MARRY_VISUAL_BODY, data.m_nProfession, data.m_nSex, "Body");
        loadinfo.m_FaceId = Obj_Char.GetModelID(data.m_nFaceID, data.m_nProfession, data.m_nSex, "Face");
        loadinfo.m_HairId = Obj_Char.GetModelID(data.m_nHeadID, data.m_nProfession, data.m_nSex, "Hair");

        int nFakeObjId = Obj_Char.GetChatRoomPlayerFakeObjId(data.m_nProfession, data.m_nSex);
        if (m_ModelFakeObjGroom == null)
        {
            m_ModelFakeObjGroom = ObjManager.CreateFakeObj(nFakeObjId, loadinfo, data.m_nProfession, string.Empty, m_ModelViewGroom.transform, 16, data.m_nSex, null);
        }
        else
        {
            // A change of profession or sex needs a different model object, so the old one is
            // destroyed and a new one is created with the full load info. The face and hair checks
            // below are then skipped.
            if (m_ModelFakeObjGroom.Profession != data.m_nProfession || m_ModelFakeObjGroom.SexType != data.m_nSex)
            {
                AssetManager.DestroyObjImmediate(m_ModelFakeObjGroom.gameObject);
                m_ModelFakeObjGroom = ObjManager.CreateFakeObj(nFakeObjId, loadinfo, data.m_nProfession, string.Empty, m_ModelViewGroom.transform, 16, data.m_nSex, null);
                return;
            }

            // The comparison uses the resolved model ids, so a face or hair change is applied only
            // when the resolved model differs. The change calls themselves receive the member's
            // raw ids.
            if (loadinfo.m_FaceId != m_ModelFakeObjGroom.FakeAvatar.FaceId)
            {
                m_ModelFakeObjGroom.ChangeFaceVisual(data.m_nFaceID);
            }

            if (loadinfo.m_HairId != m_ModelFakeObjGroom.FakeAvatar.HairId)
            {
                m_ModelFakeObjGroom.ChangeHairVisual(data.m_nHeadID);
            }
        }
    }

    /// <summary>
    /// Same flow as CreateModelFakeObjGroom, but for the second host, in m_ModelViewBridge and
    /// m_ModelFakeObjBridge.
    /// </summary>
    public void CreateModelFakeObjBridge(ChatRoomMember data)
    {
        if (data == null || !data.IsValid() || m_ModelViewBridge == null || GameManager.CurActiveScene == null)
            return;

        m_ModelViewBridge.sourceCamera = GameManager.CurActiveScene.UICamera.GetComponent<Camera>();
        AvatarLoadInfo loadinfo = new AvatarLoadInfo();
        loadinfo.m_BodyId = Obj_Char.GetModelID(MARRY_VISUAL_BODY, data.m_nProfession, data.m_nSex, "Body");
        loadinfo.m_FaceId = Obj_Char.GetModelID(data.m_nFaceID, data.m_nProfession, data.m_nSex, "Face");
        loadinfo.m_HairId = Obj_Char.GetModelID(data.m_nHeadID, data.m_nProfession, data.m_nSex, "Hair");

        int nFakeObjId = Obj_Char.GetChatRoomPlayerFakeObjId(data.m_nProfession, data.m_nSex);
        if (m_ModelFakeObjBridge == null)
        {
            m_ModelFakeObjBridge = ObjManager.CreateFakeObj(nFakeObjId, loadinfo, data.m_nProfession, string.Empty, m_ModelViewBridge.transform, 16, data.m_nSex, null);
        }
        else
        {
            if (m_ModelFakeObjBridge.Profession != data.m_nProfession || m_ModelFakeObjBridge.SexType != data.m_nSex)
            {
                AssetManager.DestroyObjImmediate(m_ModelFakeObjBridge.gameObject);
                m_ModelFakeObjBridge = ObjManager.CreateFakeObj(nFakeObjId, loadinfo, data.m_nProfession, string.Empty, m_ModelViewBridge.transform, 16, data.m_nSex, null);
                return;
            }

            if (loadinfo.m_FaceId != m_ModelFakeObjBridge.FakeAvatar.FaceId)
            {
                m_ModelFakeObjBridge.ChangeFaceVisual(data.m_nFaceID);
            }

            if (loadinfo.m_HairId != m_ModelFakeObjBridge.FakeAvatar.HairId)
            {
                m_ModelFakeObjBridge.ChangeHairVisual(data.m_nHeadID);
            }
        }
    }

    /// <summary>
    /// Captures the scroll view's resting y, hooks drag-finish, hides the new-message badge and
    /// sets up the voice button. It then rebuilds the history now, or defers that to Update when
    /// there is no main player yet.
    /// </summary>
    void InitChatInfo()
    {
        m_ScrollViewBottom = m_ScrollView.transform.localPosition.y;
        m_ScrollView.onDragFinished += OnItemSrcollViewDragFinish;
        m_NewChatCount.SetActive(false);
        m_NewChatCountLabel.text = string.Empty;

        m_SpeakBtn.Init(null);

        // A lock left over from before the panel was disabled is dropped with its held messages.
        // The history rebuild reads ChatTool's cache instead, so those messages are not replayed
        // one by one.
        if(m_bLock)
        {
            m_bLock = false;
            if (m_LockBuffer != null)
            {
                m_LockBuffer.Clear();
            }
        }

        if (ObjManager.MainPlayer == null)
        {
            m_bWaitMainPlayer = true;
        }
        else
        {
            RefreshChatHistory();
        }
    }

    /// <summary>
    /// Compares the scroll view's y with the value recorded on enable. With a recorded 0, ending a
    /// drag at -120 locks the list; ending at 0 or above unlocks it and flushes held messages.
    /// </summary>
    void OnItemSrcollViewDragFinish()
    {
        if (m_ScrollView.transform.localPosition.y < m_ScrollViewBottom)
        {
            LockChatInfo();
        }
        else
        {
            UnlockChatInfo();
        }
    }

    public string GetCurChannelName()
    {
        return "ChatRoom";
    }

    /// <summary>
    /// Entry point for new messages. Only valid chat-room messages with a real sender guid that
    /// pass ChatTool's receive filter for this channel are kept.
    /// </summary>
    public void HandleChat(ChatItem item)
    {
        if (item == null)
        {
            return;
        }
        if (item.Channel != GC_CHAT.CHANNELTYPE.CHANNEL_CHATROOM || !item.IsValid() || item.SenderGuid == UInt64.MaxValue)
        {
            return;
        }
        if (!ChatTool.IsChatInfoChannelReceive(GetCurChannelName(), item.Channel, item.SenderGuid))
        {
            return;
        }

        // While locked, the message is queued and the badge shows #{5361} with the queue length.
        // After three held messages, it shows 3.
        if (m_bLock)
        {
            m_LockBuffer.Add(item);
            m_NewChatCount.SetActive(true);
            m_NewChatCountLabel.text = StrDictionary.GetClientDictionaryString("#{5361}", m_LockBuffer.Count);
            return;
        }
        // After adding the row, the table is re-laid out and the scroll view reset, so the new row
        // gets a place in the list.
        AddNewChat(item);

        if (m_ChatItemTable && m_ChatItemTable.GetComponent<UITable>() != null)
        {
            m_ChatItemTable.GetComponent<UITable>().Reposition();
        }

        if (m_ScrollView)
        {
            m_ScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Repeats HandleChat's validity checks because RefreshChatHistory calls this directly with
    /// cached items. Each row is a copy of m_ChatItem named by the message Id, and
    /// ChatInfoItem.Init fills it. A prefab without ChatInfoItem is left unfilled.
    /// </summary>
    void AddNewChat(ChatItem item)
    {
        if (item == null || m_ChatItem == null || m_ChatItemTable == null)
        {
            return;
        }
        if (!item.IsValid() || item.Channel != GC_CHAT.CHANNELTYPE.CHANNEL_CHATROOM || item.SenderGuid == UInt64.MaxValue)
        {
            return;
        }
        GameObject NewChat = AssetManager.InstantiateObjToParent(m_ChatItem, m_ChatItemTable.transform, item.Id.ToString());
        if (NewChat == null)
        {
            return;
        }
        if (NewChat.GetComponent<ChatInfoItem>() == null)
        {
            return;
        }
        NewChat.GetComponent<ChatInfoItem>().Init(item);
    }

    /// <summary>
    /// Clears every row, then re-adds all messages ChatTool has cached for the "ChatRoom" channel,
    /// in the order returned, and lays the table out once at the end.
    /// </summary>
    void RefreshChatHistory()
    {
        if (m_ChatItemTable == null)
        {
            return;
        }
        Utils.CleanGrid(m_ChatItemTable);

        List<ChatItem> ChatCache = new List<ChatItem>();
        ChatTool.GetChatInfoChannelReceive(GetCurChannelName(), ChatCache);
        for (int i = 0; i < ChatCache.Count; ++i)
        {
            AddNewChat(ChatCache[i]);
        }
        if (m_ChatItemTable.GetComponent<UITable>() != null)
        {
            m_ChatItemTable.GetComponent<UITable>().Reposition();
        }

        if (m_ScrollView)
        {
            m_ScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Ignored while recording. The input is cleared right after SendChat even when SendChat
    /// rejected empty text or a silver prompt is still open. This is why SendChat copies the text
    /// into m_ChatContent first.
    /// </summary>
    public void OnSendBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        SendChat();
        m_ChatInput.value = string.Empty;
    }

    /// <summary>
    /// Empty input only shows notice #{1081}. Otherwise the text is copied and m_LinkInfo is pruned
    /// to the links still named in it. Hosts send at once; others answer the silver prompt, which
    /// calls back SendCostSilverOK or SendCostSilverCancel.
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

        if (GameManager.PlayerDataPool.IsChatRoomHost())
        {
            SendCostSilverOK();
        }
        else
        {
            MessageBoxController.TryCostSilver(SendCostSilver, SendCostSilverOK, SendCostSilverCancel);
        }
    }

    /// <summary>
    /// Text links are pruned in SendChat while m_ChatInput still holds the text, because the input
    /// may be cleared before the prompt is confirmed; voice sends prune them here. All pending send
    /// state is then reset, and a locked history is released so the player sees their own message.
    /// </summary>
    void SendCostSilverOK()
    {
        if (m_VoiceBuffer != null)
        {
            CheckInvalidLink();
        }
        ChatTool.SendChatPacket(m_ChatContent, GetCurChannelName(), m_VoiceBuffer, 1, m_LinkInfo);

        m_ChatContent = string.Empty;
        m_VoiceBuffer = null;
        m_LinkInfo.Clear();

        if (m_bLock)
        {
            UnlockChatInfo();
        }
    }

    /// <summary>
    /// Drops the pending text and voice. m_LinkInfo is left as is, and the next CheckInvalidLink
    /// removes entries whose names are no longer in the input.
    /// </summary>
    void SendCostSilverCancel()
    {
        m_ChatContent = string.Empty;
        m_VoiceBuffer = null;
    }

    /// <summary>
    /// Starts a fresh hold buffer unless the history is already locked, in which case the held
    /// messages and the badge are kept. It is ignored while recording, so a drag during recording
    /// leaves the lock state unchanged.
    /// </summary>
    public void LockChatInfo()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        if (m_bLock)
        {
            return;
        }
        m_bLock = true;
        if (m_LockBuffer != null)
        {
            m_LockBuffer.Clear();
        }
    }

    /// <summary>
    /// m_bLock is cleared before the replay so that each held message goes through HandleChat to a
    /// new row instead of back into the buffer. The replay also re-applies HandleChat's filters.
    /// Ignored while recording, so the list stays locked until the next unlock.
    /// </summary>
    public void UnlockChatInfo()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        m_bLock = false;
        if (m_LockBuffer == null)
        {
            return;
        }
        for (int i = 0; i < m_LockBuffer.Count; ++i)
        {
            HandleChat(m_LockBuffer[i]);
        }
        m_LockBuffer.Clear();
        m_NewChatCount.SetActive(false);
        m_NewChatCountLabel.text = string.Empty;
    }

    /// <summary>
    /// Receives recognized text and the recorded audio. A null audio buffer is ignored. Otherwise
    /// it follows the same host or prompt path as text, and SendCostSilverOK attaches the audio to
    /// the packet.
    /// </summary>
    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        if (voice == null)
        {
            return;
        }

        m_ChatContent = result;
        m_VoiceBuffer = voice;

        if (GameManager.PlayerDataPool.IsChatRoomHost())
        {
            SendCostSilverOK();
        }
        else
        {
            MessageBoxController.TryCostSilver(SendCostSilver, SendCostSilverOK, SendCostSilverCancel);
        }
    }

    /// <summary>
    /// Broadcasts the index to every ChatInfoItem row so each can update its own playback display.
    /// The index is remembered for HandlePlayVoiceChatFinish; children without ChatInfoItem are
    /// skipped.
    /// </summary>
    public void HandlePlayVoiceChat(int voiceindex)
    {
        if (m_ChatItemTable == null)
        {
            return;
        }
        m_PlayVoiceIndex = voiceindex;
        Transform parent = m_ChatItemTable.transform;
        for (int index = 0; index < parent.childCount; ++index)
        {
            if (parent.GetChild(index) == null)
            {
                continue;
            }
            ChatInfoItem item = parent.GetChild(index).GetComponent<ChatInfoItem>();
            if (item == null)
            {
                continue;
            }
            item.HandlePlayVoiceChat(voiceindex);
        }
    }

    /// <summary>
    /// Does nothing unless a playback index is remembered. Otherwise it tells every row which index
    /// finished and forgets the index, so a second finish call is a no-op.
    /// </summary>
    public void HandlePlayVoiceChatFinish()
    {
        if (m_PlayVoiceIndex == -1)
        {
            return;
        }
        Transform parent = m_ChatItemTable.transform;
        for (int index = 0; index < parent.childCount; ++index)
        {
            if (parent.GetChild(index) == null)
            {
                continue;
            }
            ChatInfoItem item = parent.GetChild(index).GetComponent<ChatInfoItem>();
            if (item == null)
            {
                continue;
            }
            item.HandlePlayVoiceFinish(m_PlayVoiceIndex);
        }
        m_PlayVoiceIndex = -1;
    }

    /// <summary>
    /// Toggles the function window. Opening it raises the window and moves the modules to the
    /// Function height, unless they are there already. Closing it lowers the window and brings the
    /// modules back to Normal. For example, from Keyboard on a non-640 screen, opening slides the
    /// window from -590 to -180 and the modules from 450 to 250. The player window is hidden either
    /// way.
    /// </summary>
    public void OnFunctionBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        if (m_FunctionState == FunctionWindowState.Normal)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_Normal;
            m_FunctionWindowTween.to = FunctionPos_MainModule;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.MainModule;
            m_FunctionWindowBox.enabled = true;
            if (m_MainModuleState != MainModuleState.Function)
            {
                m_MainModuleTween.ResetToBeginning();
                m_ChatMainModuleTween.ResetToBeginning();
                if (m_MainModuleState == MainModuleState.Normal)
                {
                    m_MainModuleTween.from = MainPos_Normal;
                    m_ChatMainModuleTween.from = MainPos_Normal;
                }
                if (m_MainModuleState == MainModuleState.Keyboard)
                {
                    m_MainModuleTween.from = MainPos_KeyBoard;
                    m_ChatMainModuleTween.from = MainPos_KeyBoard;
                }
                m_MainModuleTween.to = MainPos_Function;
                m_MainModuleTween.PlayForward();
                m_ChatMainModuleTween.to = MainPos_Function;
                m_ChatMainModuleTween.PlayForward();
                m_MainModuleState = MainModuleState.Function;
            }
        }
        else if (m_FunctionState == FunctionWindowState.MainModule)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;

            if (m_MainModuleState != MainModuleState.Normal)
            {
                m_MainModuleTween.ResetToBeginning();
                m_ChatMainModuleTween.ResetToBeginning();
                if (m_MainModuleState == MainModuleState.Function)
                {
                    m_MainModuleTween.from = MainPos_Function;
                    m_ChatMainModuleTween.from = MainPos_Function;
                }
                if (m_MainModuleState == MainModuleState.Keyboard)
                {
                    m_MainModuleTween.from = MainPos_KeyBoard;
                    m_ChatMainModuleTween.from = MainPos_KeyBoard;
                }
                m_MainModuleTween.to = MainPos_Normal;
                m_MainModuleTween.PlayForward();
                m_ChatMainModuleTween.to = MainPos_Normal;
                m_ChatMainModuleTween.PlayForward();
                m_MainModuleState = MainModuleState.Normal;
            }
        }
        m_PlayerWindow.Hide();
    }

    /// <summary>
    /// Ignored while recording. It deselects the text input and hides the player window, then
    /// closes the function window and returns the modules to Normal height.
    /// </summary>
    public void OnVoiceBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        m_ChatInput.isSelected = false;
        m_PlayerWindow.Hide();

        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }

        if (m_MainModuleState != MainModuleState.Normal)
        {
            m_MainModuleTween.ResetToBeginning();
            m_ChatMainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
                m_ChatMainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                m_MainModuleTween.from = MainPos_KeyBoard;
                m_ChatMainModuleTween.from = MainPos_KeyBoard;
            }
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_ChatMainModuleTween.to = MainPos_Normal;
            m_ChatMainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    public void OnKeyBtnClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
    }

    /// <summary>
    /// Raises the modules to the keyboard height from whichever state they are in, and closes the
    /// function window if it is open. Unlike most handlers, it does not check recording.
    /// </summary>
    public void OnInputSelect()
    {
        if (m_MainModuleState != MainModuleState.Keyboard)
        {
            m_MainModuleTween.ResetToBeginning();
            m_ChatMainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Normal)
            {
                m_MainModuleTween.from = MainPos_Normal;
                m_ChatMainModuleTween.from = MainPos_Normal;
            }
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
                m_ChatMainModuleTween.from = MainPos_Function;
            }
            m_MainModuleTween.to = MainPos_KeyBoard;
            m_MainModuleTween.PlayForward();
            m_ChatMainModuleTween.to = MainPos_KeyBoard;
            m_ChatMainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Keyboard;
        }

        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }
    }

    /// <summary>
    /// Only the Keyboard state has anything to undo here. From Function or Normal, deselecting
    /// leaves the layout as it is.
    /// </summary>
    public void OnInputDeselect()
    {
        if (m_MainModuleState == MainModuleState.Keyboard)
        {
            m_MainModuleTween.ResetToBeginning();
            m_MainModuleTween.from = MainPos_KeyBoard;
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_ChatMainModuleTween.ResetToBeginning();
            m_ChatMainModuleTween.from = MainPos_KeyBoard;
            m_ChatMainModuleTween.to = MainPos_Normal;
            m_ChatMainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    /// <summary>
    /// Tapping empty chat space collapses the layout: function window down, modules to Normal.
    /// OnChatItemClick also calls this first.
    /// </summary>
    public void OnChatItemEmptyClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }

        if (m_MainModuleState != MainModuleState.Normal)
        {
            m_MainModuleTween.ResetToBeginning();
            m_ChatMainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
                m_ChatMainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                m_MainModuleTween.from = MainPos_KeyBoard;
                m_ChatMainModuleTween.from = MainPos_KeyBoard;
            }
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_ChatMainModuleTween.to = MainPos_Normal;
            m_ChatMainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    /// <summary>
    /// Collapses the layout, then ignores incomplete sender data, a missing main player and the
    /// player's own messages. Clicking the sender whose window is already open closes it; any other
    /// sender opens it with that sender's details.
    /// </summary>
    public void OnChatItemClick(UInt64 guid, string szName, int nProfession, int nSex, int nTeamId, string chattext, int viplevel, int level, string guildname)
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        OnChatItemEmptyClick();
        if (guid == UInt64.MaxValue || string.IsNullOrEmpty(szName) || nProfession == -1 || nSex == -1)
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
    /// Big emotes are sent at once as "&amp;" plus the sprite prefix, and a held list is released.
    /// Small emotes are appended as a token and tracked: input "hi" with sprite "smile" becomes
    /// "hi&amp;smile", and the list gains "smile".
    /// </summary>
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
        if (emotion.IsBigEmotion)
        {
            ChatTool.SendChatPacket(string.Format("&{0}", emotion.GetSpriteNamePrefix()), GetCurChannelName(), null);
            if (m_bLock)
            {
                UnlockChatInfo();
            }
        }
        else
        {
            m_InputEmotionList.Add(emotion.SpriteName);
            m_ChatInput.value = string.Format("{0}&{1}", m_ChatInput.value, emotion.SpriteName);
        }
    }

    /// <summary>
    /// Deletes from the end of the input. If the text ends with the newest emote token "&amp;name",
    /// the whole token is removed together with its list entry. Otherwise only one character is
    /// removed; the newest list entry is dropped too when its token is no longer in the input.
    /// </summary>
    public void OnDelEmotionClick()
    {
        if (m_SpeakBtn.IsRecording)
        {
            return;
        }
        if (string.IsNullOrEmpty(m_ChatInput.value))
        {
            return;
        }
        if (m_InputEmotionList.Count <= 0)
        {
            m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
        }
        else
        {
            string emotionname = m_InputEmotionList[m_InputEmotionList.Count - 1];
            string sprstr = string.Format("&{0}", emotionname);
            int index = m_ChatInput.value.LastIndexOf(sprstr);
            if (index < 0)
            {
                m_InputEmotionList.RemoveAt(m_InputEmotionList.Count - 1);
                m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
                return;
            }
            // Example trace: with input "hi&smile" and last entry "smile", the token is found at 2
            // and 2+6 reaches the length 8, so the input becomes "hi" and the entry is dropped.
            // With "hi&smilex", 8 is less than 9, so only "x" is removed.
            if (index + sprstr.Length >= m_ChatInput.value.Length)
            {
                if (index == 0)
                {
                    m_ChatInput.value = string.Empty;
                }
                else
                {
                    m_ChatInput.value = m_ChatInput.value.Substring(0, index);
                }
                m_InputEmotionList.RemoveAt(m_InputEmotionList.Count - 1);
            }
            else
            {
                m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
            }
        }
    }

    /// <summary>
    /// Only works with a valid room. Hosts get notice 3835 and cannot open the gift sender; other
    /// players get it shown.
    /// </summary>
    public void OnSendGiftClick()
    {
        ChatRoomInfo tCurRoom = null;
        tCurRoom = GameManager.PlayerDataPool.m_ChatRoomInfo;
        if (tCurRoom == null || !tCurRoom.IsValid())
        {
            return;
        }
        if (GameManager.PlayerDataPool.IsChatRoomHost())
        {
            Utils.CentreNotice(3835);
            return;
        }

        if (m_SendGift)
        {
            m_SendGift.OnShowGift();
        }

    }

    /// <summary>
    /// Static so that item tips can attach a link whether or not the chat panel exists. Invalid
    /// items are ignored; the link shows the item's name.
    /// </summary>
    public static void SetTipsBtnLink(Item item)
    {
        if (item == null || !item.IsValid())
            return;

        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_ITEM, ChatTool.MakeChatLink(CG_CHAT.LINKTYPE.LINK_ITEM, item), item.GetName());
    }

    /// <summary>
    /// Same as the item overload, but the link names the fellow and uses the fellow link type.
    /// </summary>
    public static void SetTipsBtnLink(Fellow fellow)
    {
        if (fellow == null || !fellow.IsValid())
            return;

        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_FELLOW, ChatTool.MakeChatLink(CG_CHAT.LINKTYPE.LINK_FELLOW, fellow), fellow.Name);
    }

    /// <summary>
    /// Needs a title table row for the id. The shown name comes from the caller, not from the
    /// table.
    /// </summary>
    public static void SetTipsBtnLink(int titleid, string titlename)
    {
        Tab_TitleData titledata = TableManager.GetTitleDataByID(titleid, 0);
        if (titledata == null)
        {
            return;
        }
        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_TITLE, ChatTool.MakeChatLink(CG_CHAT.LINKTYPE.LINK_TITLE, titleid), titlename);
    }

    /// <summary>
    /// Needs both a mount table row and the player's collect flag for that mount. Unlike the other
    /// overloads, the raw base id is stored as the link parameter.
    /// </summary>
    public static void SetMountTipsBtnLink(int nMountBaseId, string mountName)
    {
        Tab_MountBase mountdata = TableManager.GetMountBaseByID(nMountBaseId, 0);
        if (mountdata == null)
        {
            return;
        }

        if (!GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(nMountBaseId))
        {
            return;
        }

        AddChatLinkInfo(CG_CHAT.LINKTYPE.LINK_MOUNT, nMountBaseId, mountName);
    }

    /// <summary>
    /// With no panel open, the link is stored, the next input is preset to "[name]" and the
    /// ChatInfo UI is shown. With a panel open, stale links are pruned first. Below three links,
    /// "[name]" is appended to the input. At three, the newest link's text is replaced in place:
    /// "a[X][Y][Z]" plus W becomes "a[X][Y][W]".
    /// </summary>
    static void AddChatLinkInfo(CG_CHAT.LINKTYPE linktype, object linkparam, string linkname)
    {
        ChatLinkInfo info = new ChatLinkInfo(linktype, linkparam, linkname);
        if (m_Instance == null)
        {
            m_LinkInfo.Add(info);
            m_DefaultInput = string.Format("[{0}]", linkname);
            UIManager.ShowUI(UIInfo.ChatInfo);
        }
        else
        {
            CheckInvalidLink();
            if (m_LinkInfo.Count >= 3)
            {
                string replacetext = string.Format("[{0}]", m_LinkInfo[m_LinkInfo.Count - 1].m_LinkName);
                int index = m_Instance.m_ChatInput.value.LastIndexOf(replacetext);
                // If the newest link's bracketed text is no longer in the input, nothing changes
                // and the new link is not added.
                if (index != -1)
                {
                    m_Instance.m_ChatInput.value = m_Instance.m_ChatInput.value.Remove(index, replacetext.Length);
                    m_LinkInfo.RemoveAt(m_LinkInfo.Count - 1);
                    m_LinkInfo.Add(info);
                    m_Instance.m_ChatInput.value = m_Instance.m_ChatInput.value.Insert(index, string.Format("[{0}]", linkname));
                }
            }
            else
            {
                m_LinkInfo.Add(info);
                m_Instance.m_ChatInput.value = m_Instance.m_ChatInput.value + string.Format("[{0}]", linkname);
            }
        }
    }

    /// <summary>
    /// Removes links whose names no longer appear anywhere in the input. The match is plain
    /// Contains on the name without brackets, so a name still present elsewhere in the text keeps
    /// its link. Removal happens in a second pass so the index loop never skips entries. With no
    /// panel, nothing is pruned.
    /// </summary>
    static void CheckInvalidLink()
    {
        if (m_Instance == null)
        {
            return;
        }
        List<ChatLinkInfo> RemoveBuffer = new List<ChatLinkInfo>();
        for (int index = 0; index < m_LinkInfo.Count; ++index)
        {
            if (m_Instance.m_ChatInput.value.Contains(m_LinkInfo[index].m_LinkName))
            {
                continue;
            }
            RemoveBuffer.Add(m_LinkInfo[index]);
        }
        for (int index = 0; index < RemoveBuffer.Count; ++index)
        {
            m_LinkInfo.Remove(RemoveBuffer[index]);
        }
    }

    public void OnHelpClick()
    {
        // Opens the help tips with dictionary entries 5183 and 5182 as its two arguments.
        Utils.HelpTips(StrDictionary.GetDicByID(5183), StrDictionary.GetDicByID(5182));
    }

    public void OnSendHongBaoClick()
    {
        HongBaoSendRoot.ShowSendHongBao(CHANNEL.HONGBAO_CHANNEL_CHATROOM);
    }

    public void OnRobHongBaoClick()
    {
        UpdateHongBaoTip(false);
        HongBaoRobRoot.ShowHongBao(CHANNEL.HONGBAO_CHANNEL_CHATROOM);
    }

    public void UpdateHongBaoTip(bool bIsShow)
    {
    }

    /// <summary>
    /// Content containing "&amp;b_" is sent again at once through ChatTool. Any other content is
    /// loaded into the input, and m_LinkInfo is replaced with the item's links so they go out again
    /// on the next send.
    /// </summary>
    public void HandleChatInfoSendItemClick(ChatSendItem item)
    {
        if (item == null)
        {
            return;
        }
        if (item.Content.Contains("&b_"))
        {
            ChatTool.SendChatPacket(item, GetCurChannelName());
        }
        else
        {
            m_ChatInput.value = item.Content;
            m_LinkInfo.Clear();
            for (int index = 0; index < item.LinkInfo.Count; ++index)
            {
                m_LinkInfo.Add(item.LinkInfo[index]);
            }
        }
    }

}
