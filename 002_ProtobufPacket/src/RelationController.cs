using UnityEngine;
using System.Collections.Generic;
using Games.Chat;
using Games.Item;
using Games.Table;

/// <summary>
/// Relation page of the social window. It lists friends, recent contacts, a friend group or
/// recommended friends (one row each, a click opens the chat), holds the chat with one player
/// (FriendChatLogic), the player's own personal space (with the black list) and another player's
/// space. The relation packets, the platform photo callbacks and the chat-link buttons of the tips
/// windows reach those parts through it. Instance() is set only while the page is shown.
/// </summary>
public class RelationController : MonoBehaviour
{
    public const string TAB_FRIEND = "tabFriend";
    public const string TAB_RECENT = "tabRecent";

    /// <summary>
    /// Set by the love wall before it opens a chat, so the chat starts with its greeting.
    /// </summary>
    public static bool m_bOpenChatFromLoveWall = false;
    /// <summary>
    /// Local index of the voice chat playing now; empty when none.
    /// </summary>
    public static string m_CurPlayVoiceLocalIndex = string.Empty;

    private static RelationController m_Instance = null;
    public static RelationController Instance()
    {
        return m_Instance;
    }

    public TabController m_ListTab;
    public UIGrid m_RelationGrid;
    public UILabel m_RelationItem;
    public FriendChatLogic m_FriendChat;
    public PersonalSpace m_SelfPersonalSpace;
    public PersonalSpace m_OtherPersonalSpace;
    public GameObject m_OtherInviteTeamBtn;
    public GameObject m_OtherJoinTeamBtn;
    public UILabel m_OtherLocationLabel;
    public UILabel m_GroupNameLabel;
    public UILabel m_GroupCountLabel;
    public GameObject m_RecommendTip;

    private List<Relation> m_ShownRelations = new List<Relation>();
    private ulong m_OtherSpaceGuid = ulong.MaxValue;
    private bool m_bPendingOtherSpace = false;

    void OnEnable()
    {
        m_Instance = this;
        if (null != m_ListTab)
        {
            m_ListTab.delTabChanged = OnListTabChanged;
        }
        ShowRelations(GetCurListRelations());
    }

    void OnDisable()
    {
        m_Instance = null;
        m_bPendingOtherSpace = false;
    }

    /// <summary>
    /// Shows the space of SocialRootController.RelationToFriend asked for by the social window,
    /// with the team the player was seen in when the space was asked for from outside.
    /// </summary>
    void Update()
    {
        if (!m_bPendingOtherSpace)
        {
            return;
        }
        m_bPendingOtherSpace = false;
        int nTeamNum = -1;
        bool bIsTeamLeader = false;
        if (null != ObjManager.MainPlayer)
        {
            nTeamNum = ObjManager.MainPlayer.GetoutsideShowSpacePanelTeamNum();
            bIsTeamLeader = ObjManager.MainPlayer.GetoutsideShowSpacePanelIsTeamLeader();
        }
        DealOtherPersonalSpacePanel(SocialRootController.RelationToFriend, nTeamNum, bIsTeamLeader);
    }

    void OnListTabChanged(TabButton tab)
    {
        ShowRelations(GetCurListRelations());
    }

    bool IsListTab(string szTab)
    {
        return null != m_ListTab && null != m_ListTab.GetHighlightTab() && m_ListTab.GetHighlightTab().name == szTab;
    }

    /// <summary>
    /// The relations of the list tab shown: recent contacts on their tab, friends otherwise.
    /// </summary>
    List<Relation> GetCurListRelations()
    {
        RelationList list = IsListTab(TAB_RECENT) ? GameManager.PlayerDataPool.RecentContactList : GameManager.PlayerDataPool.FriendList;
        return null != list ? new List<Relation>(list.RelationDataList.Values) : new List<Relation>();
    }

    /// <summary>
    /// One row per relation, in the given order; rows without a relation are skipped.
    /// </summary>
    void ShowRelations(IEnumerable<Relation> relations)
    {
        m_ShownRelations.Clear();
        Utils.CleanGrid(m_RelationGrid.gameObject);
        foreach (Relation relation in relations)
        {
            if (null == relation)
            {
                continue;
            }
            GameObject obj = AssetManager.InstantiateObjToParent(m_RelationItem.gameObject, m_RelationGrid.transform, (m_ShownRelations.Count + 1000).ToString());
            if (null == obj)
            {
                continue;
            }
            obj.SetActive(true);
            UILabel label = obj.GetComponent<UILabel>();
            if (null != label)
            {
                label.text = relation.Name + "  " + Utils.GetLevelName(relation.Level);
            }
            Relation rowRelation = relation;
            UIEventListener.Get(obj).onClick = (go) => OpenChat(rowRelation);
            m_ShownRelations.Add(relation);
        }
        m_RelationGrid.Reposition();
    }

    /// <summary>
    /// Opens the chat with a player.
    /// </summary>
    public void OpenChat(Relation relation)
    {
        if (null == relation || null == m_FriendChat)
        {
            return;
        }
        m_FriendChat.gameObject.SetActive(true);
        m_FriendChat.Init(relation);
    }

    /// <summary>
    /// Shows what the social window was opened for (SocialRootController.EnterRelationType):
    /// the friend list, the chat with a player, the own space with its editor (birthday), or
    /// another player's space.
    /// </summary>
    public void ShowEnterType(SocialRootController.RELATION_ENTER_TYPE enterType, Relation target)
    {
        switch (enterType)
        {
            case SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION:
                OpenChat(target);
                break;
            case SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_ENTERBIRTHDAY:
                if (null != m_SelfPersonalSpace && null != GameManager.PlayerDataPool.SelfRelationData)
                {
                    m_SelfPersonalSpace.gameObject.SetActive(true);
                    m_SelfPersonalSpace.Init(GameManager.PlayerDataPool.SelfRelationData, true);
                    m_SelfPersonalSpace.OnClickEditPersonalSpace();
                }
                break;
            case SocialRootController.RELATION_ENTER_TYPE.RELATION_VIEW_OTHERPERSONALSPACE:
                // The opener sets RelationToFriend after this call, so the space is shown on the
                // next frame.
                m_bPendingOtherSpace = true;
                break;
            default:
                if (null != m_ListTab)
                {
                    m_ListTab.ChangeTab(TAB_FRIEND);
                }
                break;
        }
    }

    /// <summary>
    /// Rebuilds the friend rows when the friend list is shown; true when it did. bKeepChat false
    /// (a friend was removed) closes a chat with a player who is no longer a friend.
    /// </summary>
    public bool NeedToUpdateRelationList(bool bKeepChat = true)
    {
        if (!bKeepChat && IsChatWndOpenedInSocial())
        {
            m_FriendChat.gameObject.SetActive(false);
        }
        if (IsListTab(TAB_RECENT))
        {
            return false;
        }
        ShowRelations(GetCurListRelations());
        return true;
    }

    public void NeedToUpdateRecentContactList()
    {
        if (IsListTab(TAB_RECENT))
        {
            ShowRelations(GetCurListRelations());
        }
    }

    public void NeedToUpdateBlackList()
    {
        if (null != m_SelfPersonalSpace && m_SelfPersonalSpace.gameObject.activeInHierarchy)
        {
            m_SelfPersonalSpace.Init_BlackList();
        }
    }

    public bool IsChatWndOpenedInSocial()
    {
        return null != m_FriendChat && m_FriendChat.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// True while the personal chat is shown, so new chats need no tip.
    /// </summary>
    public bool GetChatWindowStatus()
    {
        return IsChatWndOpenedInSocial();
    }

    public void SetTipsBtnLink(Item item)
    {
        if (null == item || !item.IsValid() || !IsChatWndOpenedInSocial())
        {
            return;
        }
        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_ITEM;
        m_FriendChat.AddChatLinkInfo(linktype, ChatTool.MakeChatLink(linktype, item), item.GetName());
    }

    public void SetTipsBtnLink(Fellow fellow)
    {
        if (null == fellow || !fellow.IsValid() || !IsChatWndOpenedInSocial())
        {
            return;
        }
        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_FELLOW;
        m_FriendChat.AddChatLinkInfo(linktype, ChatTool.MakeChatLink(linktype, fellow), fellow.Name);
    }

    public void SetTipsBtnLink(int nTitleId, string szTitleName)
    {
        if (null == TableManager.GetTitleDataByID(nTitleId, 0) || !IsChatWndOpenedInSocial())
        {
            return;
        }
        ProtobufPacket.CG_CHAT.LINKTYPE linktype = ProtobufPacket.CG_CHAT.LINKTYPE.LINK_TITLE;
        m_FriendChat.AddChatLinkInfo(linktype, ChatTool.MakeChatLink(linktype, nTitleId), szTitleName);
    }

    public void SetMountTipsBtnLink(int nMountBaseId, string szMountName)
    {
        if (null == TableManager.GetMountBaseByID(nMountBaseId, 0) || !IsChatWndOpenedInSocial())
        {
            return;
        }
        m_FriendChat.AddChatLinkInfo(ProtobufPacket.CG_CHAT.LINKTYPE.LINK_MOUNT, nMountBaseId, szMountName);
    }

    public void HandlePlayVoiceChatFinish()
    {
        if (IsChatWndOpenedInSocial())
        {
            m_FriendChat.HandlePlayVoiceChatFinish();
        }
    }

    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        if (IsChatWndOpenedInSocial())
        {
            m_FriendChat.OnSougouSpeechResult(result, voice);
        }
    }

    public void OnDelEmotionBtnClicked()
    {
        if (IsChatWndOpenedInSocial())
        {
            m_FriendChat.OnDelEmotionClick();
        }
    }

    public void UpdateChatFriendPointValue(ulong friendGuid, int nPointValue)
    {
        if (IsChatWndOpenedInSocial())
        {
            m_FriendChat.UpdateChatFriendPointValue(friendGuid, nPointValue);
        }
    }

    public void UpdateFriendPointValueRewardPanel(ulong friendGuid)
    {
        if (IsChatWndOpenedInSocial())
        {
            m_FriendChat.InitFriendPointValueRewardInfo(friendGuid);
        }
    }

    /// <summary>
    /// A player put on (bAdd) or taken off the black list: the chat and the lists follow.
    /// </summary>
    public void DealwithBlackListOption(bool bAdd, ulong guid)
    {
        if (IsChatWndOpenedInSocial())
        {
            if (bAdd)
            {
                m_FriendChat.OnBlackAdded(guid);
            }
            else
            {
                m_FriendChat.OnBlackDeleted(guid);
            }
        }
        ShowRelations(GetCurListRelations());
        NeedToUpdateBlackList();
    }

    /// <summary>
    /// Shows another player's personal space; the team buttons depend on that player's team:
    /// invite when the player has none, join when the player leads one.
    /// </summary>
    public void DealOtherPersonalSpacePanel(Relation info, int nTeamNum, bool bIsTeamLeader)
    {
        if (null == info || null == m_OtherPersonalSpace)
        {
            return;
        }
        m_OtherSpaceGuid = info.Guid;
        m_OtherPersonalSpace.gameObject.SetActive(true);
        m_OtherPersonalSpace.Init(info, false);
        if (null != m_OtherInviteTeamBtn)
        {
            m_OtherInviteTeamBtn.SetActive(nTeamNum <= 0);
        }
        if (null != m_OtherJoinTeamBtn)
        {
            m_OtherJoinTeamBtn.SetActive(nTeamNum > 0 && bIsTeamLeader);
        }
    }

    /// <summary>
    /// Removes the player whose space is shown from the friends; GC_DELFRIEND closes the space.
    /// </summary>
    public void OnDelFriendBtnClicked()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqDelFriend(m_OtherSpaceGuid);
        }
    }

    public void CloseDelFriendSpaceWindow(ulong guid)
    {
        if (null != m_OtherPersonalSpace && m_OtherSpaceGuid == guid)
        {
            m_OtherPersonalSpace.gameObject.SetActive(false);
            m_OtherSpaceGuid = ulong.MaxValue;
        }
    }

    /// <summary>
    /// The server's answer about a player picked in a list: on success (nReturnRet 0) the
    /// player's space is shown with the scene and position the player is at.
    /// </summary>
    public void OnReceivedOptionPanelInfo(Relation relation, int nTeamMemberNum, bool bIsTeamLeader, int nOptionType, ulong guildGuid, int nReturnRet,
        int nSceneClassId, int nSceneInstId, float fPosX, float fPosZ, int nHeight)
    {
        if (nReturnRet != 0 || null == relation)
        {
            return;
        }
        DealOtherPersonalSpacePanel(relation, nTeamMemberNum, bIsTeamLeader);
        if (null != m_OtherLocationLabel)
        {
            Tab_SceneClass tabScene = TableManager.GetSceneClassByID(nSceneClassId, 0);
            m_OtherLocationLabel.text = null != tabScene ? string.Format("{0} ({1},{2})", tabScene.Name, (int)fPosX, (int)fPosZ) : string.Empty;
        }
    }

    public void RespondGroupInfo(int nGroupId, string szGroupName, int nMaxMemberNum, int nCurMemberNum, List<ulong> playerGuids)
    {
        m_GroupNameLabel.text = szGroupName;
        m_GroupCountLabel.text = nCurMemberNum + "/" + nMaxMemberNum;
    }

    /// <summary>
    /// The members of a friend group.
    /// </summary>
    public void RespondFriendsInfo(int nGroupId, List<Relation> friends)
    {
        ShowRelations(friends);
    }

    /// <summary>
    /// Friends who have not logged in for a while, recommended for a visit.
    /// </summary>
    public void ReopenRelationType(int nId, Relation[] relations)
    {
        ShowRelations(relations);
    }

    public void ShowCondationRecmmendResult(ProtobufPacket.GC_RECOMMEND_FRIENDRET packet)
    {
        if (null != m_RecommendTip)
        {
            m_RecommendTip.SetActive(true);
        }
    }

    /// <summary>
    /// The server signed the upload of the photo picked for the personal space.
    /// </summary>
    public void ServerSignGenerated(string szBucket, int nAppId, string szSign, string szFilePath, string szFileId, string szReqSignType)
    {
        if (null != m_SelfPersonalSpace && null != m_SelfPersonalSpace.m_UploadingNow)
        {
            m_SelfPersonalSpace.m_UploadingNow.SetActive(true);
        }
        PlatformHelper.UploadUTPic(nAppId.ToString(), szFilePath, szBucket, szFileId, szSign);
    }

    public void ServerSignForDelGenerated(string szBucket, int nAppId, string szSign, string szFileId, string szReqSignType)
    {
        PlatformHelper.DelUTPic(nAppId.ToString(), szBucket, szFileId, szSign);
    }

    /// <summary>
    /// The platform offers no picture check, so only the signature is logged.
    /// </summary>
    public void ServerSignForDetectionGenerated(string szBucket, int nAppId, string szSign, string szFileId, string szReqSignType)
    {
        LogModule.DebugLog("relation: detection sign for " + szFileId);
    }

    /// <summary>
    /// param is the url of the uploaded photo, which becomes the player's head picture.
    /// </summary>
    public void OnSuccessUploadAndroindCallBack(string param)
    {
        if (null == m_SelfPersonalSpace)
        {
            return;
        }
        if (null != m_SelfPersonalSpace.m_UploadingNow)
        {
            m_SelfPersonalSpace.m_UploadingNow.SetActive(false);
        }
        Relation self = GameManager.PlayerDataPool.SelfRelationData;
        if (null != self && !string.IsNullOrEmpty(param))
        {
            self.PersonalLHPUrl = param;
            self.MediumPersonalHPUrl = param;
            self.LargePersonalHPUrl = param;
            m_SelfPersonalSpace.SetLocalPersonalHeadPic(param);
            if (null != ObjManager.MainPlayer)
            {
                ObjManager.MainPlayer.ReqSavePersonalSpaceInfo(self);
            }
        }
    }

    public void OnFailedToUploadPic(string param)
    {
        if (null != m_SelfPersonalSpace && null != m_SelfPersonalSpace.m_UploadingNow)
        {
            m_SelfPersonalSpace.m_UploadingNow.SetActive(false);
        }
        LogModule.WarningLog("relation: photo upload failed " + param);
    }

    public void OnSuccessToDelPic(string param)
    {
        Relation self = GameManager.PlayerDataPool.SelfRelationData;
        if (null != self)
        {
            self.PersonalLHPUrl = string.Empty;
            self.MediumPersonalHPUrl = string.Empty;
            self.LargePersonalHPUrl = string.Empty;
            if (null != ObjManager.MainPlayer)
            {
                ObjManager.MainPlayer.ReqSavePersonalSpaceInfo(self);
            }
        }
        if (null != m_SelfPersonalSpace)
        {
            m_SelfPersonalSpace.DelSelfPhoto();
        }
    }

    public void OnFailedToDelPic(string param)
    {
        LogModule.WarningLog("relation: photo delete failed " + param);
    }
}
