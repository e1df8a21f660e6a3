/*
 * Shares the current live-show room to chat channels and then returns the player to the room's own
 * UI. OnEnable unticks the world, guild and family toggles each time the dialog opens and shows
 * the room id. OnClickShareBtn builds one room link and a message chosen by room type. It sends
 * them to each ticked channel, with guild and family only for members. Every exit goes through
 * OnClose, which closes this dialog and then calls OpenLiveShowHostUI. That method picks the host
 * or viewer window for a normal or duel room.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

public class LiveShowRoomShareLogic : MonoBehaviour
{
    public UIToggle m_WorldChannelToggle;
    public UIToggle m_GuildChannelToggle;
    public UIToggle m_FamilyChannelToggle;
    public UILabel m_RoomIDLabel;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() is null while no dialog exists.
    /// </summary>
    static private LiveShowRoomShareLogic m_Instance = null;
    static public LiveShowRoomShareLogic Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

	/// <summary>
	/// If there is no room info, the id label keeps its previous text.
	/// </summary>
	void OnEnable ()
    {
        m_WorldChannelToggle.value = false;
        m_GuildChannelToggle.value = false;
        m_FamilyChannelToggle.value = false;

        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
        {
            m_RoomIDLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID.ToString();
        }
	}

    public void OnClickShareBtn()
    {
        // With no channel ticked the dialog just closes, which still reopens the room UI.
        if (!m_WorldChannelToggle.value && !m_GuildChannelToggle.value && !m_FamilyChannelToggle.value)
        {
            OnClose();
            return;
        }
        
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
        {
            int roomId = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoomID;

            if (roomId > -1)
            {
                // One link list is built once and passed to every channel send below.
                System.Collections.Generic.List<Games.Chat.ChatLinkInfo> chatListInfo = new System.Collections.Generic.List<Games.Chat.ChatLinkInfo>();
                chatListInfo.Add(new Games.Chat.ChatLinkInfo(ProtobufPacket.CG_CHAT.LINKTYPE.LINK_LIVESHOW
                    , Games.Chat.ChatTool.MakeChatLink(ProtobufPacket.CG_CHAT.LINKTYPE.LINK_LIVESHOW, roomId)
                    , string.Empty));

                string szTXTKey = string.Empty;

                // Only normal and duel rooms have a message. Any other room type leaves the key
                // empty, and the check below closes without sending.
                if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.ROOM_NORMAL)
                {
                    szTXTKey = StrDictionary.GetClientDictionaryString("#{3303}",roomId);
                }
                else if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.DUEL)
                {
                    szTXTKey = StrDictionary.GetClientDictionaryString("#{3285}", roomId);
                }

                if (szTXTKey.Length <= 0)
                {
                    OnClose();
                    return;
                }

                if (m_WorldChannelToggle.value)
                {
                    // The world channel has no membership check. Guild and family sends are
                    // skipped with a notice when the player has no guild or family.
                    Games.Chat.ChatTool.SendChatPacket(szTXTKey, "World", null, (int)CHATBUBBLETYPE.CHAT_BUBBLE_NORMAL, chatListInfo);
                }
                if (m_GuildChannelToggle.value)
                {
                    if (GameManager.PlayerDataPool.IsHaveGuild())
                    {
                        Games.Chat.ChatTool.SendChatPacket(szTXTKey, "Guild", null, (int)CHATBUBBLETYPE.CHAT_BUBBLE_NORMAL, chatListInfo);
                    }
                    else
                    {
                        Utils.CentreNotice(3281, false);
                    }
                }
                if (m_FamilyChannelToggle.value)
                {
                    if (GameManager.PlayerDataPool.IsHaveFamily())
                    {
                        Games.Chat.ChatTool.SendChatPacket(szTXTKey, "Family", null, (int)CHATBUBBLETYPE.CHAT_BUBBLE_NORMAL, chatListInfo);
                    }
                    else
                    {
                        Utils.CentreNotice(3282, false);
                    }
                }
            }
        }

        // Reached after sending, and also when there is no room info or the room id is below 0.
        // Nothing is sent in those cases.
        OnClose();
    }

    /// <summary>
    /// A host of a normal room gets the equip-intensity window with "tabRefine" as its parameter,
    /// which OnEquipIntensityOpen uses. A duel host gets the PK host frame. For a viewer, a normal
    /// room opens the refine root or refreshes the one already open. A duel room compares the
    /// host's GUID with the main player to pick the host or viewer PK frame.
    /// </summary>
    public void OpenLiveShowHostUI()
    {
        if (GameManager.PlayerDataPool.IsLiveShowHost())
        {
            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.ROOM_NORMAL)
            {
                UIManager.ShowUI(UIInfo.EquipIntensity, new UIManager.OnOpenUIDelegate(OnEquipIntensityOpen), "tabRefine");
            }
            else if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.DUEL)
            {
                UIManager.ShowUI(UIInfo.LiveShowPKHostFrame, null, null);
            }
        }
        else
        {
            LiveShowRoomInfo roominfo = GameManager.PlayerDataPool.m_LiveShowRoomInfo;

            if (roominfo == null)
            {
                return;
            }

            if (roominfo.GetRoomType() == LIVESHOW_ROOM_TYPE.ROOM_NORMAL)
            {
                if (null == LiveShowEquipRefineController.Instance())
                {
                    UIManager.ShowUI(UIInfo.LiveShowEquipRefineRoot);
                }
                else
                {
                    LiveShowEquipRefineController.Instance().UpdateData();
                }
            }
            else if (roominfo.GetRoomType() == LIVESHOW_ROOM_TYPE.DUEL)
            {
                // If the room info is not a LiveShowDuelRoomInfo, the cast gives null and no frame
                // opens.
                LiveShowDuelRoomInfo duelRoomInfo = roominfo as LiveShowDuelRoomInfo;

                if (duelRoomInfo != null)
                {
                    if (ObjManager.MainPlayer != null && duelRoomInfo.m_Host.m_Guid == ObjManager.MainPlayer.GUID)
                    {
                        UIManager.ShowUI(UIInfo.LiveShowPKHostFrame);
                    }
                    else
                    {
                        UIManager.ShowUI(UIInfo.LiveShowPKViewerFrame);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Switches the intensity window to the tab named by param, only when the open succeeded, param
    /// is a string and the controller exists.
    /// </summary>
    public void OnEquipIntensityOpen(bool bSuccess, object param)
    {
        if (!bSuccess)
            return;
        if (param.GetType() != typeof(string))
            return;
        if (EquipIntensityController.Instance() == null)
            return;
        EquipIntensityController.Instance().m_tabBtnController.ChangeTab(param as string);
    }

    /// <summary>
    /// Closes first, then opens the room UI, so the share dialog is not left over the reopened
    /// window.
    /// </summary>
    public void OnClose()
    {
        UIManager.CloseUI(UIInfo.LiveShowShareRoot);
        OpenLiveShowHostUI();
    }

}
