/*
 * Runs a Unity panel for listening to live anchor rooms and sending gifts to the current anchor.
 * It reads login, room and anchor state from the shared AnchorManager and sends requests back to
 * it. OnEnable registers the window as the static instance and subscribes to manager and backpack
 * events, and OnDisable removes the same handlers. Most of those events lead to UpdateAllUI, which
 * rebuilds the anchor info and the channel widgets from the manager's current state. Click
 * handlers check level, login, room and gift conditions before asking the manager to log in, fetch
 * rooms, play, stop, enter a room or send a gift. The gift frame keeps a selected index into a
 * fixed count table, and the count label, the buttons, the leave-words input and the send request
 * all read from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Anchor;
using Games.Item;

public class AnchorChatWindow : MonoBehaviour
{
    //UI Widget
    // Gift Btn
    public UIButton m_BtnGift = null;
    public UILabel m_GiftBtnLabel = null;
    // Rank Btn
    public UIButton m_BtnRank = null;
    // Chat Content
    public UIScrollView m_ScrollViewChatHistory = null;
    public UITable m_TableChatItem = null;
    // Anchor Info
    public UITexture m_IconHead = null;
    public UILabel m_LblAnchorName = null;
    /// <summary>
    /// Every write to this toggle is null-guarded, so the play state can still show through
    /// m_ObjPlaying and m_ObjStoping when it is not assigned.
    /// </summary>
    public UIToggle m_RadioOnOff = null;  
    public GameObject m_ObjPlaying = null;
    public GameObject m_ObjStoping = null;
    // Gift Give Frame
    public GameObject m_ObjGiftFrame = null;
    public KnapsackItem m_IconGift = null;
    public UIButton m_BtnGiftPlus = null;
    public UIButton m_BtnMinus = null;
    public UILabel m_LblGiftCount = null;
    public UIInput m_InputGiftLeaveWords = null;
    public UIButton m_BtnGiftGive = null;
    public UILabel m_LblRemainGiftCount = null;
    // Rank Window
    public GameObject m_ObjRank = null;
    // Ad Window
    public GameObject m_ObjAd = null;
    // Gift Effect
    public GameObject m_ObjGiftEffect = null;
    // Channel PopList
    public UIButton m_BtnChannelChange = null;
    public UILabel m_LblCurrentChannel = null;
    public GameObject m_ObjPopListDownFlag = null;
    public GameObject m_ObjPopListUpFlag = null;
    public UIGrid m_GridChannel = null;
    public GameObject m_ObjChannelTemplateItem = null;

    // Local Data
    // Channel
    bool m_IsChannelPoplistOpened = false;
    /// <summary>
    /// Pooled poplist entries. When fewer channels are open, the extra items are hidden and kept,
    /// not destroyed. Each item is named with its index string, which OnClickChannelPoplistItem
    /// parses back into a room index.
    /// </summary>
    List<GameObject> m_ListChannelItem = new List<GameObject>();

    //静态变量
    private const int g_CanLeaveWordsCount = 66;   //能赠送礼物留言最低礼物数量

    //Gift
    Games.Item.Item mGiftItem = null;      //在赠送礼物UI里显示的礼物
    /// <summary>
    /// Kept within 0..m_ListGiftCount.Length-1 by the add and minus handlers, and reset to 0
    /// whenever the gift frame is toggled. Readers fall back to a count of 1 if it is ever out of
    /// range.
    /// </summary>
    int m_SelectedCountIndex = 0;    // 选择的礼物数量号
    /// <summary>
    /// With g_CanLeaveWordsCount at 66, only the last two entries, 66 and 520, allow a leave-words
    /// message.
    /// </summary>
    int[] m_ListGiftCount = new int[] { 1, 10, 66, 520 };

    // Icon
    public const string iconUrl = "http://picture.show.173.com/fac/fac_{0}?op=imageView2&mode=2&height=70&width=70&quality=100";

    // wifi设置检测
    private bool m_IsGainWifiStateWaitting = false;

    /// <summary>
    /// Compared against Utils.GetUIStringProbableLength of the input, not against the raw character
    /// count.
    /// </summary>
    public const int MAX_LEAVE_WORLDS_COUNT = 64;

    #region 初始化与退出
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null while the window is
    /// inactive.
    /// </summary>
    private static AnchorChatWindow m_Instance = null;
    public static AnchorChatWindow Instance()
    {
        return m_Instance;
    }
    void OnEnable()
    {
        m_Instance = this;
        m_IsChannelPoplistOpened = false;
        AnchorMgr.DelEnterRoomResultSuccess += OnEnterRoomResultSuccess;
        AnchorMgr.DelEnterRoomResultFailed += OnEnterRoomResultFailed;
        AnchorMgr.DelLeaveRoom += OnLeaveRoom;
        AnchorMgr.DelUpdateOpenedRoomList += OnUpdateOpenedRoomList;
        AnchorMgr.DelNewRoomOpen += OnNewRoomOpen;
        AnchorMgr.DelRoomClose += OnRoomClose;
        AnchorMgr.DelRoomStateChange += OnRoomStateChange;
        AnchorMgr.DelActorInfoUpdate += OnActorInfoUpdate;
        AnchorMgr.DelSendGiftFinish += OnSendGiftFinish;
        AnchorMgr.DelRoomPlayFailed += OnRoomPlayFailed;
        AnchorMgr.DelRoomStopFailed += OnRoomStopFailed;
        PlayerData.delegateBackPackItemChanged += UpdateRemainGiftUI;
        // Must run before UpdateAllUI. UpdateBaseInfoUI keeps the gift frame's current active
        // state while a room is living, so hiding the frame first makes the window always open
        // with the frame closed.
        m_ObjGiftFrame.SetActive(false);
        m_ObjAd.SetActive(false);
        UpdateAllUI();
        // Login results come back through the events subscribed above and refresh the UI.
        if (!AnchorMgr.IsUserLogined())
        {
            AnchorMgr.RequestLogin();
        }
    }
    /// <summary>
    /// Mirrors OnEnable handler for handler. Any subscription added there must be removed here, or
    /// the manager keeps calling into a disabled window.
    /// </summary>
    void OnDisable()
    {
        m_Instance = null;
        AnchorMgr.DelEnterRoomResultSuccess -= OnEnterRoomResultSuccess;
        AnchorMgr.DelEnterRoomResultFailed -= OnEnterRoomResultFailed;
        AnchorMgr.DelLeaveRoom -= OnLeaveRoom;
        AnchorMgr.DelUpdateOpenedRoomList -= OnUpdateOpenedRoomList;
        AnchorMgr.DelNewRoomOpen -= OnNewRoomOpen;
        AnchorMgr.DelRoomClose -= OnRoomClose;
        AnchorMgr.DelRoomStateChange -= OnRoomStateChange;
        AnchorMgr.DelActorInfoUpdate -= OnActorInfoUpdate;
        AnchorMgr.DelSendGiftFinish -= OnSendGiftFinish;
        AnchorMgr.DelRoomPlayFailed -= OnRoomPlayFailed;
        AnchorMgr.DelRoomStopFailed -= OnRoomStopFailed;
        PlayerData.delegateBackPackItemChanged -= UpdateRemainGiftUI;
    }
    /// <summary>
    /// The index is reset on both open and close, so reopening the frame always starts at a count
    /// of 1.
    /// </summary>
    void OnOpenGiftGiveUI(bool bOpen)
    {
        m_SelectedCountIndex = 0;
        if (bOpen)
            UpdateGiftGiveUI();
    }

    #endregion 初始化与退出

    #region 界面更新
    /// <summary>
    /// Example: at index 2 the label shows 66, plus is enabled (2 &lt; 3), minus is enabled, and
    /// leave words are allowed because 66 &gt;= 66. At index 1 the count is 10, so the input is
    /// cleared and locked.
    /// </summary>
    void UpdateGiftGiveUI()
    {
        int selectGiftCount = 1;
        if (m_SelectedCountIndex >= 0 && m_SelectedCountIndex < m_ListGiftCount.Length)
        {
            selectGiftCount = m_ListGiftCount[m_SelectedCountIndex];
        }
        bool bGiftEnough = IsGiftEnough();
        m_LblGiftCount.text = selectGiftCount.ToString();
        m_BtnGiftPlus.isEnabled = (m_SelectedCountIndex < (m_ListGiftCount.Length - 1));
        m_BtnMinus.isEnabled = (m_SelectedCountIndex > 0);
        if (IsCanLeaveWords(22150, selectGiftCount))
        {
            // Turning the BoxCollider off stops taps from reaching the input. Clearing the value
            // in the else branch means words typed at a higher count are not sent after stepping
            // down below the threshold.
            m_InputGiftLeaveWords.gameObject.GetComponent<BoxCollider>().enabled = true;
            m_InputGiftLeaveWords.defaultText = StrDictionary.GetClientDictionaryString("#{8403}");
        }
        else
        {
            m_InputGiftLeaveWords.value = string.Empty;
            m_InputGiftLeaveWords.gameObject.GetComponent<BoxCollider>().enabled = false;
            m_InputGiftLeaveWords.defaultText = StrDictionary.GetClientDictionaryString("#{8301}");
        }
        // The display item is created once with the gift DataID and reused on every refresh.
        if (mGiftItem == null)
        {
            mGiftItem = new Games.Item.Item();
            mGiftItem.DataID = 22150;
        }
        this.m_IconGift.Init_Item(mGiftItem, null, false, string.Empty, false, false, false);
        UpdateRemainGiftUI();
    }
    /// <summary>
    /// Also the backpack-changed handler. It returns early while the gift frame is hidden, and the
    /// count is refreshed when the frame opens through UpdateGiftGiveUI.
    /// </summary>
    void UpdateRemainGiftUI()
    {
        if (!m_ObjGiftFrame.activeSelf)
            return;
        int nRemainGiftCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(22150);
        m_LblRemainGiftCount.text = StrDictionary.GetClientDictionaryString("#{8778}", nRemainGiftCount);
    }
    #endregion 界面更新

    #region 数据访问
    /// <summary>
    /// Read through GameManager on every access, never cached, so it always reflects the pool's
    /// current manager.
    /// </summary>
    public AnchorManager AnchorMgr
    {
        get { return GameManager.PlayerDataPool.AnchorMgr; }
    }
    public int CurrentChannelIndex
    {
        // Position of the entered room in the opened-room list. UpdateChannelUI treats a negative
        // value as no match and uses the base label key.
        get { return AnchorMgr.GetOpenedRoomIndexById(AnchorMgr.EnterRoomID); }
    }
    /// <summary>
    /// Example: with 15 gifts in the backpack, a selection of 10 passes and a selection of 66
    /// fails.
    /// </summary>
    public bool IsGiftEnough()
    {
        int selectGiftCount = 1;
        if (m_SelectedCountIndex >= 0 && m_SelectedCountIndex < m_ListGiftCount.Length)
        {
            selectGiftCount = m_ListGiftCount[m_SelectedCountIndex];
        }

        int nRemainGiftCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(22150);
        if (nRemainGiftCount >= selectGiftCount)
        {
            return true;
        }
        return false;
    }
    public static bool IsCanLeaveWords(int giftItemId, int giftCount)
    {
        if (giftCount >= g_CanLeaveWordsCount)
            return true;
        return false;
    }
    // 功能开启条件
    public bool IsFunctionOpened()
    {
        // The gates are checked in order: config switch, main player present, then level. The null
        // check must come before the Level read.
        if(!GlobeVar._GameConfig.IsOpenAnchor)
            return false;
        if (null == ObjManager.MainPlayer)
            return false;
        if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_AnchorEnterLevel)
            return false;
        return true;
    }
    // 送礼物功能开启条件
    public bool IsSendGiftFunctionOpened()
    {
        if (!IsFunctionOpened())
            return false;
        // MainPlayer is non-null here because IsFunctionOpened has already passed.
        if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_AnchorSendGiftLevel)
            return false;
        return true;
    }
    // 房间是否开启表演
    public bool IsRoomLiving()
    {
        return AnchorMgr.IsRoomLiving;
    }
    public bool IsValidLeaveWords()
    {
        // A message that trips the chat filter is rejected here. A message that passes is still
        // run through StrFilter_Chat before it is sent.
        if(ChatFilter.IsStrFilter_Chat(m_InputGiftLeaveWords.value))
            return false;
        return true;
    }
    public bool IsLeaveWorldLengthOver()
    {
        int strLength = Utils.GetUIStringProbableLength(m_InputGiftLeaveWords.value);
        if (strLength > MAX_LEAVE_WORLDS_COUNT)
            return true;
        return false;
    }

    #endregion 数据访问
    // 点击事件定义
    #region 点击事件
    public void OnClickGift()
    {
        // The send-gift level is checked before IsFunctionOpened, so a low-level player gets the
        // notice that names the required level instead of the generic one.
        if (null == ObjManager.MainPlayer) return;
        if (ObjManager.MainPlayer.Level < GlobeVar._GameConfig.m_AnchorSendGiftLevel)
        {
            Utils.CentreNotice(8760, false, GlobeVar._GameConfig.m_AnchorSendGiftLevel);
            return ;
        }
        if (!IsFunctionOpened())
        {
            Utils.CentreNotice("#{8315}");
            return ;
        }
        bool bGiftFrameOpen = m_ObjGiftFrame.activeSelf;
        m_ObjGiftFrame.SetActive(!bGiftFrameOpen);
        OnOpenGiftGiveUI(!bGiftFrameOpen);
    }
    public void OnClickRank()
    {
        if (!IsFunctionOpened())
        {
            Utils.CentreNotice("#{8315}");
            return;
        }
        bool bRankOpen = m_ObjRank.activeSelf;
        m_ObjRank.SetActive(!bRankOpen);
    }
    public void OnClickAnchorIcon()
    {
        bool bAdOpen = m_ObjAd.activeSelf;
        m_ObjAd.SetActive(!bAdOpen);
    }
    public void OnClickGiftCountAdd()
    {
        // Stops at the last index, 3, which selects 520.
        if (m_SelectedCountIndex < (m_ListGiftCount.Length-1))
        {
            m_SelectedCountIndex++;
            UpdateGiftGiveUI();
        }
    }
    public void OnClickGiftCountMinus()
    {
        if (m_SelectedCountIndex > 0)
        {
            m_SelectedCountIndex--;
            UpdateGiftGiveUI();
        }
    }
    public void OnClickGiftGive()
    {
        // Checks run in order: feature and level, live room, enough gifts, filter, then length.
        // The first failure shows its notice and nothing is sent.
        if (!IsSendGiftFunctionOpened())
        {
            Utils.CentreNotice("#{8315}");
            return;
        }
        if (!IsRoomLiving())
        {
            Utils.CentreNotice("#{8316}");
            return;
        }
        if (!IsGiftEnough())        // 礼物足够
        {
            // When gifts are short, the OK button leads to OnClickSureToBuyItem and the shop.
            // Cancel does nothing.
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{8317}"), string.Empty, OnClickSureToBuyItem);
            return;
        }
        if (!IsValidLeaveWords())       
        {
            Utils.CentreNotice("#{3607}");
            return;
        }
        if (IsLeaveWorldLengthOver())       // 长度控制
        {
            Utils.CentreNotice("#{3300}");
            return;
        }
        // This notice is shown before the request is sent. The send outcome arrives later through
        // DelSendGiftFinish.
        Utils.CentreNotice("#{8320}");
        string strLeaveWords = m_InputGiftLeaveWords.value;
        if (!string.IsNullOrEmpty(strLeaveWords))
        {
            strLeaveWords = ChatFilter.StrFilter_Chat(strLeaveWords);
            if(strLeaveWords.Contains("&cg1"))
                strLeaveWords = strLeaveWords.Replace("&cg1","***");
        }
        // The count comes from the same table lookup as the label, so the request matches what the
        // player saw.
        AnchorMgr.RequestSendGift(GetSelectedGiftCount(), strLeaveWords);
        OnClickGiftWindowClose();
    }

    // 跳转商城
    public void OnClickSureToBuyItem()
    {
        // A temporary Item with the gift DataID supplies the gift's name as the shop search text.
        // OnAfterOpenTab is then registered as UIManager's after-start callback.
        YuanBaoShopWindow.SetDefaultSearchWords(new Games.Item.Item(){DataID=22150}.GetName());
        ShoppingMallController.ShowShangCheng();
        UIManager.m_delAfterStart = OnAfterOpenTab;
    }

    /// <summary>
    /// Static, so the callback kept by UIManager does not depend on this window instance.
    /// </summary>
    public static void OnAfterOpenTab()
    {
        UIManager.ShowUI(UIInfo.ChatInfo, ShowTabByType);
    }
    static void ShowTabByType(bool bSuccess, object param)
    {
    }
    public void OnInputGiftLeaveWordsChange(UIInput input)
    {

    }
    public void OnInputGiftLeaveWordsSubmit(UIInput input)
    {
        
    }
    public void OnClickGiftWindowClose()
    {
        m_ObjGiftFrame.SetActive(false);
    }
    public void OnClickAdLink()
    {
        // When no room has been entered (id <= 0), the manager's default room id is appended to
        // the base link instead.
        int nRoomId = AnchorMgr.EnterRoomID;
        if (nRoomId <= 0)
        {
            nRoomId = AnchorManager.ANCHOR_DEFAULT_ROOM_ID;
        }
        Application.OpenURL(AnchorManager.AD_LINK_URL_MAIN + nRoomId);
    }
    public void OnClickAdWindowClose()
    {
        m_ObjAd.SetActive(false);
    }
    /// <summary>
    /// Works in two passes. The first reuses pooled items, relabelling those below the channel
    /// count and hiding the rest. The second creates items from the template for the remaining
    /// channels. Example: 3 pooled and 5 channels gives items 0–2 relabelled and items 3–4 created.
    /// 3 pooled and 2 channels gives item 2 hidden.
    /// </summary>
    void CreateOrUpdateChannelPoplist()
    {
        int channelCount = AnchorMgr.ListOpenedRoom.Count;
        int i = 0;
        for (i = 0; i < m_ListChannelItem.Count; ++i)
        {
            if (i < channelCount)
            {
                m_ListChannelItem[i].SetActive(true);
                UILabel lbl = m_ListChannelItem[i].GetComponentInChildren<UILabel>();
                if (null != lbl)
                {
                    // The label key is 8600 plus the index, so channel 2 reads "#{8602}". This is
                    // the same key UpdateChannelUI uses for the current channel.
                    lbl.text = StrDictionary.GetClientDictionaryString("#{" + (8600 + i) + "}");
                }
            }
            else
            {
                m_ListChannelItem[i].SetActive(false);
            }
        }
        for (; i < channelCount; ++i)
        {
            // The item is named with its index so a click can be mapped back to a room index.
            GameObject objNewItem = AssetManager.InstantiateObjToParent(m_ObjChannelTemplateItem, m_GridChannel.transform, i.ToString());
            // If instantiation fails, adding stops and the items created so far stay in the list.
            if (null == objNewItem)
                return;
            // The list count equals i just before Add, so the new item lands at index i.
            m_ListChannelItem.Add(objNewItem);
            m_ListChannelItem[i].SetActive(true);
            UILabel lbl = m_ListChannelItem[i].GetComponentInChildren<UILabel>();
            if (null != lbl)
            {
                lbl.text = StrDictionary.GetClientDictionaryString("#{" + (8600 + i) + "}");
            }
        }
        m_GridChannel.Reposition();
    }
    public void OnClickChannel()
    {
        // With no rooms known, the button requests login or the room list depending on login state
        // and shows a notice instead of opening the poplist.
        if (AnchorMgr.ListOpenedRoom.Count == 0)
        {
            if (!AnchorMgr.IsUserLogined())
            {
                AnchorMgr.RequestLogin();
            }
            else 
            {
                AnchorMgr.RequestOpenedRoomList();
            }
            Utils.CentreNotice("#{8315}");
            return;
        }
        m_IsChannelPoplistOpened = !m_IsChannelPoplistOpened;
        UpdateChannelUI();
    }
    public void OnClickPlay()
    {
        if (!IsFunctionOpened())
        {
            Utils.CentreNotice("#{8315}");
            return;
        }
        // Test modes skip the Wi-Fi check and start playing immediately.
        if (AnchorMgr.IsClientTest || AnchorMgr.IsServerTestWithoutSDK)
        {
            OnRadioChange(true);
        }
        else
        {
            // The flag must be set before the platform query, because the answer arrives
            // separately through OnWifiEnable.
            m_IsGainWifiStateWaitting = true;
            PlatformHelper.IsWifiEnable();
        }
    }
    public void OnWifiEnable(bool enable)
    {
        // Answers that no OnClickPlay asked for are ignored. Clearing the flag means only the
        // first answer acts.
        if (!m_IsGainWifiStateWaitting)
            return;
        m_IsGainWifiStateWaitting = false;
        if (enable)
        {
            OnRadioChange(true);
        }
        else
        {
            // 弹出wifi设置提示
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{8770}"), string.Empty, OnClickSureOpenWifi, OnClickCancelOpenWifi);
        }
    }
    /// <summary>
    /// Confirming the Wi-Fi prompt still starts playback. The cancel handler does nothing.
    /// </summary>
    void OnClickSureOpenWifi()
    {
        OnRadioChange(true);
    }
    void OnClickCancelOpenWifi()
    {
    }
    public void OnClickStop()
    {
        OnRadioChange(false);
    }
    public void OnRadioChange(UIToggle tog)
    {
        bool bVal = tog.value;
        OnRadioChange(bVal);
    }
    /// <summary>
    /// Steps in order: a logged-in user whose entered room can't play gets a list refresh and a
    /// notice. Turning on while logged out requests login but continues. An empty room list
    /// triggers a fetch, forces the toggle off and stops. Otherwise the entered room is played or
    /// stopped.
    /// </summary>
    public void OnRadioChange(bool val)
    {
        // 未登录时直接常请求登录
        if(AnchorMgr.IsUserLogined() && AnchorMgr.ListOpenedRoom.Count > 0 &&  !AnchorMgr.IsCanPlay(AnchorMgr.EnterRoomID))
        {
            AnchorMgr.RequestOpenedRoomList();
            Utils.CentreNotice("#{8769}");
            return ;
        }
        if (val && !AnchorMgr.IsUserLogined())
        {
            AnchorMgr.RequestLogin();
        }
        if (AnchorMgr.ListOpenedRoom.Count == 0)
        {
            AnchorMgr.RequestOpenedRoomList();
            if (null != m_RadioOnOff)
            {
                m_RadioOnOff.value = false;
            }
            Utils.CentreNotice("#{8315}");
            return;
        }
        if (val)
        {
            int nRoomId = AnchorMgr.EnterRoomID;
            // EnterRoomID <= 0 means no room has been entered, so the first opened room is played.
            if (nRoomId <= 0)
            {
                nRoomId = AnchorMgr.GetOpenedRoomIdByRoomIndex(0);
            }
            AnchorMgr.RequestRoomPlay(nRoomId);
        }
        else
        {
            AnchorMgr.RequestRoomStop(AnchorMgr.EnterRoomID);
        }
    }
    public void OnClickChannelPoplistItem(GameObject objItem)
    {
        if (null == objItem)
            return;
        int nItemIndex = 0;
        // Non-numeric names are ignored. The poplist names its items with index strings.
        if (!int.TryParse(objItem.name, out nItemIndex))
            return;
        m_IsChannelPoplistOpened = false;
        int nTargetRoomId = AnchorMgr.GetOpenedRoomIdByRoomIndex(nItemIndex);
        // An unplayable target refreshes the room list and leaves the current room unchanged.
        if (AnchorMgr.IsUserLogined() && AnchorMgr.ListOpenedRoom.Count > 0 && !AnchorMgr.IsCanPlay(nTargetRoomId))
        {
            AnchorMgr.RequestOpenedRoomList();
            UpdateChannelUI();
            Utils.CentreNotice("#{8769}");
            return;
        }
        // While audio is live, picking another room switches playback with RequestRoomPlay.
        // Otherwise the room is only entered. Picking the current room sends no request.
        if (AnchorMgr.IsRoomLiving)
        {
            if (nTargetRoomId != AnchorMgr.EnterRoomID)
            {
                AnchorMgr.RequestRoomPlay(nTargetRoomId);
            }
        }
        else
        {
            if (nTargetRoomId != AnchorMgr.EnterRoomID)
            {
                AnchorMgr.RequestEnterRoom(nTargetRoomId);
            }
        }
        UpdateChannelUI();
    }
#endregion 点击事件
    #region 事件通知
    /// <summary>
    /// This handler and the room open/close handlers ignore their arguments and rebuild from
    /// AnchorMgr's current state.
    /// </summary>
    void OnUpdateOpenedRoomList(List<AnchorRoom> roomList)
    {
        UpdateAllUI();
    }
    void OnNewRoomOpen(int roomId)
    {
        UpdateAllUI();
    }
    void OnRoomClose(int roomId)
    {
        UpdateAllUI();
    }
    void OnEnterRoomResultSuccess(int oldRoomId, int targetRoomId)
    {
        UpdateAllUI();
    }
    void OnEnterRoomResultFailed(int oldRoomIndex, int targetRoomIndex)
    {
        UpdateAllUI();
    }
    void OnLeaveRoom(bool bSuccess)
    {
        // Only a successful leave refreshes the UI.
        if (bSuccess)
        {
            UpdateAllUI();
        }
    }
    void OnRoomStateChange(bool bLiving)
    {
        UpdateAllUI();
    }
    void OnActorInfoUpdate(int actorId)
    {
        if (actorId > 0)
        {
            // The icon is requested for the manager's current anchor id, not for the actorId
            // argument.
            RequestArtistIcon(AnchorMgr.GetCurrentAnchorID());
        }
        UpdateAllUI();
    }

    void OnSendGiftFinish(bool bSucess, int giftCount)
    {
        if (bSucess)
        {
        }
    }

    void OnRoomPlayFailed()
    {
        UpdateAllUI();
    }
    void OnRoomStopFailed()
    {
        UpdateAllUI();
    }
    void UpdateAllUI()
    {
        // Base info runs first because it can close the gift frame when the room is not living.
        UpdateBaseInfoUI();
        UpdateChannelUI();
    }
    void UpdateChannelUI()
    {
        bool bLiving = AnchorMgr.IsRoomLiving;
        if (m_IsChannelPoplistOpened)
        {
            m_ObjPopListDownFlag.SetActive(false);
            m_ObjPopListUpFlag.SetActive(true);
            m_GridChannel.gameObject.SetActive(true);
            // The poplist is rebuilt only while open. When it is closed, its grid is just hidden.
            CreateOrUpdateChannelPoplist();
        }
        else
        {
            m_ObjPopListDownFlag.SetActive(true);
            m_ObjPopListUpFlag.SetActive(false);
            m_GridChannel.gameObject.SetActive(false);
        }

        // Example: CurrentChannelIndex 2 gives key "#{8602}", matching poplist item 2. An index of
        // -1 leaves 8600.
        int nLbIndex = 8600;        // 用以获取频道号
        if (CurrentChannelIndex >= 0)
        {
            nLbIndex += CurrentChannelIndex;
        }
        m_LblCurrentChannel.text = StrDictionary.GetClientDictionaryString("#{" + nLbIndex + "}");
  
        if (null != m_RadioOnOff)
        {
            m_RadioOnOff.value = bLiving;
        }
        m_ObjPlaying.SetActive(bLiving);
        m_ObjStoping.SetActive(!bLiving);
    }
    void UpdateBaseInfoUI()
    {
        // The gift button is enabled only when an anchor exists (id > 0) and the room is living.
        // The frame keeps its state while live and is forced closed otherwise.
        bool bLiving = AnchorMgr.IsRoomLiving;
        int nActorId = AnchorMgr.GetCurrentAnchorID();
        string szAnchorName = string.Empty;
        bool bEnableGift = false;
        bool bGiftOpen = m_ObjGiftFrame.activeSelf;
        if (nActorId > 0)
        {
            szAnchorName = AnchorMgr.GetCurrentAnchorNick();
            bEnableGift = bLiving;
        }
        if (!bLiving)
        {
            bGiftOpen = false;
        }
        m_LblAnchorName.text = szAnchorName;
        m_BtnGift.isEnabled = bEnableGift;
        if (bEnableGift)
        {
            m_GiftBtnLabel.color = Color.white;
        }
        else
        {
            m_GiftBtnLabel.color = Color.gray;
        }
        m_ObjGiftFrame.SetActive(bGiftOpen);
    }
    #endregion 事件通知
    public int GetSelectedGiftCount()
    {
        // Same lookup and fallback of 1 as UpdateGiftGiveUI and IsGiftEnough.
        int selectGiftCount = 1;
        if (m_SelectedCountIndex >= 0 && m_SelectedCountIndex < m_ListGiftCount.Length)
        {
            selectGiftCount = m_ListGiftCount[m_SelectedCountIndex];
        }
        return selectGiftCount;
    }
    #region 网络请求
    public void RequestArtistIcon(int artistId)
    {
        // Ids <= 0 are ignored. Otherwise the id fills the {0} slot of iconUrl.
        if (artistId <= 0)
            return;
        string url = string.Format(iconUrl, artistId);
        StartCoroutine(StartDownloadIcon(url, (tex) =>
        {
            m_IconHead.mainTexture = tex;
        }));
    }
    IEnumerator StartDownloadIcon(string url, System.Action<UnityEngine.Texture2D> act)
    {
        // The coroutine yields until the download finishes. The callback runs only when there is
        // no error, and the request is disposed either way.
        var www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error) && act != null)
        {
            act(www.texture);
        }
        www.Dispose();
    }
    #endregion 网络请求
}
