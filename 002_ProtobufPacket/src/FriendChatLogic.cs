/*
 * Runs the one-to-one chat panel: it shows the conversation with one target player, sends text,
 * emoji, link and voice messages, and handles incoming messages. Init binds the panel to a
 * relation, rebuilds the message rows from stored history and fills the header. HandleChat and
 * AddNewChat add incoming rows, and SendChatPacket builds every outgoing packet. Two small state
 * machines track where the main panel and the function window sit, and the tweens on
 * SocialRootController move them; SetTweenInfo must set the target positions before any tween is
 * started. OnDisable stops recording, saves the typed text and resets both states, so the next
 * Init starts closed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtobufPacket;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;
using Games.Chat;

public class FriendChatLogic : MonoBehaviour
{
    public UIInput m_ChatInput;

    public UIScrollView m_ScrollView;

    // item prefab
    public GameObject m_ChatItemTable;
    public GameObject m_ChatItemRight;
    public GameObject m_ChatItemLeft;

    public UILabel m_FriendValue;
    public UISprite m_PlayerProfession;
    public UILabel m_TargetPlayerName;
	

	public GameObject m_FriendPointDetail;
	public UIButton m_FriendPointGetRewardBtn;
	public UISprite m_haveRewardSp;
	public FriendPointValueAwardLogic m_FriendPointRewardPanel;

	public UILabel m_BtnPingbi;
	
    public UIButton m_ChangeVoiceBtn;
    public UIButton m_KeyBtn;
    public UIButton m_VoiceBtn;
    public GameObject m_VoiceWindow;

    #region 状态

    /// <summary>
    /// Tracks where the main chat panel sits or is moving to: its resting place, raised for the
    /// function window, or raised higher for the keyboard. Each transition reads this to choose the
    /// tween's start point.
    /// </summary>
    private MainModuleState m_MainModuleState = MainModuleState.Normal;
    public enum MainModuleState
    {
        Normal = 0,
        Function = 1,
        Keyboard = 2,
    }

    /// <summary>
    /// Whether the function window is hidden (Normal) or slid up beside the main panel
    /// (MainModule); OnFunctionBtnClick toggles between the two.
    /// </summary>
    private FunctionWindowState m_FunctionState = FunctionWindowState.Normal;
    public enum FunctionWindowState
    {
        Normal = 0,
        MainModule = 1,
    }

    #endregion

    /// <summary>
    /// The relation being chatted with. Init replaces it with the value from the friend list, so it
    /// can become null. When it is null, messages are addressed to m_chatStrangerGuid instead.
    /// </summary>
    Relation m_friendRelationInfo = new Relation();


    /// <summary>
    /// These positions are recomputed on each SetTweenInfo call from the screen's logical height,
    /// so values set here are only placeholders until that first call.
    /// </summary>
    private Vector3 MainPos_Normal = new Vector3();
    private Vector3 MainPos_Function = new Vector3();
    private Vector3 MainPos_KeyBoard = new Vector3();
    private Vector3 FunctionPos_Normal = new Vector3();
    private Vector3 FunctionPos_MainModule = new Vector3();

    /// <summary>
    /// Emoji names in the order they were put into the input box as "&amp;name" tokens;
    /// OnDelEmotionClick pops from the end to match the last token.
    /// </summary>
    List<string> m_InputEmotionList = new List<string>();

    /// <summary>
    /// Seconds; OnVoiceSpeakPress passes this to Invoke, so a recording is stopped automatically 10
    /// seconds after it starts.
    /// </summary>
    const int VoiceTimeMax = 10;
    bool m_IsRecording = false;

    public UILabel m_Textsign;

    public void Init(Relation relationInfo)
    {
		// This comparison runs before TryUpdateFriendRelationInfo overwrites the field, so it
		// compares against the previous target. On a switch, the text saved by OnDisable is put
		// back in the input box, the store is emptied and the old target's rows are removed.
		if (m_friendRelationInfo != null &&
		    relationInfo != null &&
			relationInfo.Guid != m_friendRelationInfo.Guid)
		{
			// 如果切换了聊天对象
			// 把正在输入的文字备份
			m_ChatInput.value = AutoPlayerData.PersonalChatInput;
			AutoPlayerData.PersonalChatInput = string.Empty;
			// 把Grid里的子节点清除掉
			Utils.CleanGrid(m_ChatItemTable);
		}
       
        // Both layout states are reset without playing a tween, which matches what OnDisable
        // leaves on the screen.
        m_MainModuleState = MainModuleState.Normal;
        m_FunctionState = FunctionWindowState.Normal;

        // The out argument always overwrites the field. If the lookup yields null, the method
        // stops after the state reset, and the header and rows keep their old content.
        GameManager.PlayerDataPool.FriendList.TryUpdateFriendRelationInfo(relationInfo, out m_friendRelationInfo);
        if (m_friendRelationInfo == null)
        {
            return;
        }
        AutoPlayerData.IsPersonalChatWithSomeone = true;
        DealWithPingBiBtn();
        if (null != m_FriendValue)
        {
            m_FriendValue.text = m_friendRelationInfo.RelationPoint.ToString();
        }
        // Only professions 0 through 4 get an icon; any other value leaves the previous sprite in
        // place.
        if (0 <= relationInfo.Profession && relationInfo.Profession < 5)
        {
            m_PlayerProfession.spriteName = Utils.GetProfessionIconName(relationInfo.Profession);
        }
        m_TargetPlayerName.text = relationInfo.Name;

        // 个性签名
        if (null != m_Textsign && null != relationInfo && null != relationInfo.PernalSign)
        {
            // A signature that is present but empty falls back to the same dictionary string as a
            // missing signature.
            m_Textsign.text = relationInfo.PernalSign.Length == 0 ? StrDictionary.GetClientDictionaryString("#{239}") : relationInfo.PernalSign;
        }
        else if (null != m_Textsign)
        {
            m_Textsign.text = StrDictionary.GetClientDictionaryString("#{239}");
        }

        // For a recent contact, the grid is rebuilt from the stored history through AddNewChat.
        // That call skips invalid or empty entries, so the row count can be lower than the history
        // count.
        if (GameManager.PlayerDataPool.RecentContactList.IsExist(m_friendRelationInfo.Guid))
        {
            Utils.CleanGrid(m_ChatItemTable);
            if (PersonalChatData.PlayerChatData.GetSingleChatList(m_friendRelationInfo.Guid) != null)
            {
                foreach (ChatItemPersonal item in PersonalChatData.PlayerChatData.GetSingleChatList(m_friendRelationInfo.Guid))
                {
                    AddNewChat(item);
                }
            }

            // Reposition must come before ResetPosition, so the scroll view is reset against the
            // laid-out rows.
            if (null != m_ChatItemTable.GetComponent<UITable>())
            {
                m_ChatItemTable.GetComponent<UITable>().Reposition();
            }
            
            m_ScrollView.ResetPosition();

            if (RelationController.m_bOpenChatFromLoveWall)
            {
                RelationController.m_bOpenChatFromLoveWall = false;
                m_ChatInput.value = StrDictionary.GetDicByID(4450);
            }

			// The reward button can be pressed and the badge is computed only for real friends.
			// For other recent contacts the badge is simply hidden.
			bool isFriend = GameManager.PlayerDataPool.FriendList.IsExist(m_friendRelationInfo.Guid);
			
			if (m_FriendPointGetRewardBtn != null)
			{
				m_FriendPointGetRewardBtn.enabled = isFriend;
			}
			
			if (isFriend)
			{
				UpdateHaveFriendPointValueRewardStatus();
			}
			else
			{
				m_haveRewardSp.gameObject.SetActive(false);
			}
        }
        else
        {
            // ulong.MaxValue is the same value this class uses for an unknown stranger guid, so no
            // packet is sent for it. Any other target that is not yet a recent contact gets a
            // filtered empty-content personal chat packet.
            if (m_friendRelationInfo.Guid != ulong.MaxValue)
            {
                // 联系人(-1)不要

                // 如果不是最近联系人,那么在这里就加上
                string emptyStr = string.Empty;
                CG_CHAT_PERSONAL_PAK pak = new CG_CHAT_PERSONAL_PAK();
				pak.data.Content = ChatFilter.StrFilter_Chat(emptyStr);
                pak.data.ReciverGuid = m_friendRelationInfo.Guid;
                pak.SendPacket();
            }

            if (RelationController.m_bOpenChatFromLoveWall)
            {
                RelationController.m_bOpenChatFromLoveWall = false;
                m_ChatInput.value = StrDictionary.GetDicByID(4450);
            }
        }
    }

    /// <summary>
    /// Shows the reward badge if any milestone 0 to n-1 (n = length of RelationPointRewards) has
    /// been reached but not claimed. Example: with 150 points and milestone 0 needing 100,
    /// unclaimed, the loop stops at i = 0 and the badge is shown. Missing table rows are skipped.
    /// The game-config flag can force the badge off either way.
    /// </summary>
    void  UpdateHaveFriendPointValueRewardStatus()
    {
        if (m_friendRelationInfo == null)
        {
            return;
        }
		
		bool bHaveReward = false;
		int rewardCnt = m_friendRelationInfo.RelationPointRewards.Length;
		for (int i = 0; i < rewardCnt; ++i)
		{
			Tab_FrdPointValueMileStoneReward info = TableManager.GetFrdPointValueMileStoneRewardByID(i, 0);
			if (info == null)
			{
				continue;
			}
			bool bGetStatus = GameManager.PlayerDataPool.FriendList.GetFriendPointRewardStatusByIndex(i, 
																										m_friendRelationInfo.Guid);
			if (m_friendRelationInfo.RelationPoint >= info.PointLevelValue
				&& !bGetStatus)
			{
				bHaveReward = true;
				break;
			}
		}
		
		if (GlobeVar._GameConfig.m_bOpenFriendPointReward)
		{
			m_haveRewardSp.gameObject.SetActive(bHaveReward);
		}
		else
		{
			m_haveRewardSp.gameObject.SetActive(false);
		}
    }

    /// <summary>
    /// The order here matters. Layout states are reset and positions are set in leave mode, then
    /// any recording is stopped so the countdown Invoke is cancelled. After that the typed text is
    /// saved for Init to restore, and pending links, the playing-voice index and the in-chat flag
    /// are cleared.
    /// </summary>
    void OnDisable()
    {
        LeaveChangeStateTonormal();
        SetTweenInfo(true);

        if (m_IsRecording)
        {
            VoiceStop();
        }

        if (null != m_ChatInput)
        {
            AutoPlayerData.PersonalChatInput = m_ChatInput.value;
        }

        if (null != m_LinkInfo)
        {
            m_LinkInfo.Clear();
        }

        RelationController.m_CurPlayVoiceLocalIndex = string.Empty;

        AutoPlayerData.IsPersonalChatWithSomeone = false;

        if (null != FunctionButtonController.Instance())
        {
            FunctionButtonController.Instance().SetNewChatStatus(false);
        }
    }

    /// <summary>
    /// Sets the target positions for both tweens. The values depend on whether the logical UI
    /// height is 640. With is_Leave, the MainModule position equals the Normal position, so the
    /// function window stays down. It ends by snapping the function window to its hidden position,
    /// which every caller relies on as the start point.
    /// </summary>
    private void SetTweenInfo(bool is_Leave = false)
    {
        if (SocialRootController.Instance() == null)
        {
            return;
        }
        MainPos_Normal = new Vector3(0f, 0f, 0f);
        MainPos_KeyBoard = new Vector3(0f, 450f, 0f);
        if (UIRootAdapter.GetLogicHeight() == 640)
        {
            MainPos_Function = new Vector3(0f, 250f, 0f);
            FunctionPos_Normal = new Vector3(0f, -790f, 0f);
            FunctionPos_MainModule = new Vector3(0f, -390f, 0f);

            if (is_Leave)
            {
                FunctionPos_MainModule = new Vector3(0f, -790f, 0f);
            }
        }
        else
        {
            MainPos_Function = new Vector3(0f, 151f, 0f);
            FunctionPos_Normal = new Vector3(0f, -890f, 0f);
            FunctionPos_MainModule = new Vector3(0f, -490f, 0f);

            if (is_Leave)
            {
                FunctionPos_MainModule = new Vector3(0f, -890f, 0f);
            }
        }

        // The positions above are still stored when this tween is missing; only the snap is
        // skipped.
        if (SocialRootController.Instance().m_FunctionWindowTween == null)
        {
            return;
        }
        SocialRootController.Instance().m_FunctionWindowTween.transform.localPosition = FunctionPos_Normal;
        SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_Normal;
    }

    // 协议回包
    public void HandleChat(ChatItemPersonal item)
    {
        if (null == item)
        {
            return;
        }

        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer)
        {
            return;
        }

        // Messages that are neither from the current target nor from the local player are dropped,
        // so traffic with other players does not show here.
        if (null != m_friendRelationInfo)
        {
            if (m_friendRelationInfo.Guid.ToString() != item.SenderGuid &&
                item.SenderGuid != mainPlayer.GUID.ToString())
            {
                return;
            }
        }
        else
        {
            // 陌生人
            if (!ulong.TryParse(item.SenderGuid, out m_chatStrangerGuid))
            {
                m_chatStrangerGuid = ulong.MaxValue;
            }
        }

		// For the player's own message the header shows the receiver's name; otherwise it shows
		// the sender's name and profession icon.
		if (item.SenderGuid == mainPlayer.GUID.ToString())
		{
			m_TargetPlayerName.text = item.ReceiverName;
		}
		else
		{
			m_TargetPlayerName.text = item.SenderName;
			if (0 <= item.SenderProfession && item.SenderProfession < 5)
			{
				m_PlayerProfession.spriteName = Utils.GetProfessionIconName(item.SenderProfession);
			}
		}
		
        AddNewChat(item);

        if (null != m_ChatItemTable.GetComponent<UITable>())
        {
            m_ChatItemTable.GetComponent<UITable>().Reposition();
        }
        m_ScrollView.ResetPosition();
    }
	
	/// <summary>
	/// Creates one message row. Own messages use the right-hand prefab with inverseSubjectIcon
	/// false; others use the left-hand prefab with true. Each row object is named after the message
	/// Id. Items that are invalid, or that have an empty sender or content, produce no row.
	/// </summary>
	void AddNewChat(ChatItemPersonal item)
	{
		Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
		if (null == mainPlayer)
		{
			return;
		}
		
		if (null == item)
		{
			return;
		}
		
		if (false == item.IsValid())
		{
			return;
		}
		
		if (string.Empty == item.SenderGuid)
		{
			return;
		}
		
		if (string.Empty == item.Content)
		{
			return;
		}

        GameObject go = null;
        bool inverseSubjectIcon = true;
        if (item.SenderGuid == mainPlayer.GUID.ToString())
        {
            go = AssetManager.InstantiateObjToParent(m_ChatItemRight, m_ChatItemTable.transform, item.Id.ToString());
            inverseSubjectIcon = false;
        }
        else
        {
            go = AssetManager.InstantiateObjToParent(m_ChatItemLeft, m_ChatItemTable.transform, item.Id.ToString());
        }

        if (null == go)
        {
            return;
        }
        ChatInfoItem itemScript = go.GetComponent<ChatInfoItem>();
        if (null != itemScript)
        {
            itemScript.Init(item, inverseSubjectIcon);
        }
	}

    /// <summary>
    /// Empty input and the placeholder text are not sent. After sending, the box is cleared and
    /// OnInputDeselect drops the keyboard layout.
    /// </summary>
    public void SendChat()
    {
        if (m_ChatInput.value.Length == 0 ||
            m_ChatInput.value == StrDictionary.GetClientDictionaryString("#{507}"))			// 您可以在这里与其他玩家聊天……  #{507}
        {
            return;
        }

        SendChatPacket(m_ChatInput.value, null, m_LinkInfo);

        m_ChatInput.value = string.Empty;

        OnInputDeselect();
    }

    /// <summary>
    /// A saved item containing "&amp;b_" is sent at once without links. Any other item is copied
    /// into the input box together with its links, replacing any pending links, so the user can
    /// edit it before sending. Both paths then toggle the function window, which closes it when it
    /// was open.
    /// </summary>
    public void SendClickChatItem(ChatSendItem clickItem)
    {
        if (null == clickItem)
        {
            return;
        }

        if (clickItem.Content.Contains("&b_"))
        {
            // 请求背包展示, 直接发包
            SendChatPacket(clickItem.Content, null, null);
        }
        else
        {
            m_ChatInput.value = clickItem.Content;

            m_LinkInfo.Clear();
            for (int i = 0; i < clickItem.LinkInfo.Count; i++)
            {
                m_LinkInfo.Add(clickItem.LinkInfo[i]);
            }
        }

        OnFunctionBtnClick();
    }

    public void CleanChatGrid()
    {
        Utils.CleanGrid(m_ChatItemTable);
    }

    public void ClearChatInput()
    {
        m_ChatInput.value = string.Empty;
    }

    /// <summary>
    /// SetTweenInfo runs first so the positions are current. Opening slides the function window up,
    /// enables its box collider and lifts the main panel to the Function position from wherever it
    /// was. Closing reverses both and lowers the main panel to Normal, whether it was in the
    /// Function or Keyboard position.
    /// </summary>
    public void OnFunctionBtnClick()
    {
        SetTweenInfo();
        if (SocialRootController.Instance() == null)
        {
            return;
        }

        if (m_FunctionState == FunctionWindowState.Normal)
        {
            SocialRootController.Instance().m_FunctionWindowTween.ResetToBeginning();
            SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_Normal;
            SocialRootController.Instance().m_FunctionWindowTween.to = FunctionPos_MainModule;
            SocialRootController.Instance().m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.MainModule;
            SocialRootController.Instance().m_FunctionWindowBox.enabled = true;

            if (m_MainModuleState != MainModuleState.Function)
            {
                SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
                if (m_MainModuleState == MainModuleState.Normal)
                {
                    SocialRootController.Instance().m_MainModuleTween.from = MainPos_Normal;
                }
                if (m_MainModuleState == MainModuleState.Keyboard)
                {
                    SocialRootController.Instance().m_MainModuleTween.from = MainPos_KeyBoard;
                }
                SocialRootController.Instance().m_MainModuleTween.to = MainPos_Function;
                SocialRootController.Instance().m_MainModuleTween.PlayForward();
                m_MainModuleState = MainModuleState.Function;
            }
        }
        else if (m_FunctionState == FunctionWindowState.MainModule)
        {
            SocialRootController.Instance().m_FunctionWindowTween.ResetToBeginning();
            SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_MainModule;
            SocialRootController.Instance().m_FunctionWindowTween.to = FunctionPos_Normal;
            SocialRootController.Instance().m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            SocialRootController.Instance().m_FunctionWindowBox.enabled = false;

            if (m_MainModuleState != MainModuleState.Normal)
            {
                SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
                if (m_MainModuleState == MainModuleState.Function)
                {
                    SocialRootController.Instance().m_MainModuleTween.from = MainPos_Function;
                }
                if (m_MainModuleState == MainModuleState.Keyboard)
                {
                    SocialRootController.Instance().m_MainModuleTween.from = MainPos_KeyBoard;
                }
                SocialRootController.Instance().m_MainModuleTween.to = MainPos_Normal;
                SocialRootController.Instance().m_MainModuleTween.PlayForward();
                m_MainModuleState = MainModuleState.Normal;
            }
        }
    }

    private void ChangeStateTonormal()
    {
        if (SocialRootController.Instance() == null)
        {
            return;
        }

        SocialRootController.Instance().m_FunctionWindowTween.ResetToBeginning();
        SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_MainModule;
        SocialRootController.Instance().m_FunctionWindowTween.to = FunctionPos_Normal;
        SocialRootController.Instance().m_FunctionWindowTween.PlayForward();
        m_FunctionState = FunctionWindowState.Normal;
        SocialRootController.Instance().m_FunctionWindowBox.enabled = false;

        if (m_MainModuleState != MainModuleState.Normal)
        {
            SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_KeyBoard;
            }
            SocialRootController.Instance().m_MainModuleTween.to = MainPos_Normal;
            SocialRootController.Instance().m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    /// <summary>
    /// The function state is set to Normal before the controller check, so a reopened panel always
    /// starts closed. The function window is not tweened here, because SetTweenInfo(true) in
    /// OnDisable snaps it down afterwards. Only the main panel is animated back.
    /// </summary>
    private void LeaveChangeStateTonormal()
    {
        m_FunctionState = FunctionWindowState.Normal;
        if (SocialRootController.Instance() == null)
        {
            return;
        }

        if (SocialRootController.Instance().m_FunctionWindowBox)
        {
            SocialRootController.Instance().m_FunctionWindowBox.enabled = false;
        }
        if (SocialRootController.Instance().m_MainModuleTween == null)
        {
            return;
        }

        if (m_MainModuleState != MainModuleState.Normal)
        {
            SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_KeyBoard;
            }
            SocialRootController.Instance().m_MainModuleTween.to = MainPos_Normal;
            SocialRootController.Instance().m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    /// <summary>
    /// A big emoji is sent at once as its own message "&amp;prefix". A small one is appended to the
    /// input as "&amp;name" and recorded so OnDelEmotionClick can remove it whole.
    /// </summary>
    public void OnChatEmotionBtnClick(ChatEmotionBtn emotion)
    {
        if (null == emotion || string.IsNullOrEmpty(emotion.SpriteName))
        {
            return;
        }
        if (emotion.IsBigEmotion)
        {
            SendChatPacket(string.Format("&{0}", emotion.GetSpriteNamePrefix()));
        }
        else
        {
            m_InputEmotionList.Add(emotion.SpriteName);
            m_ChatInput.value = string.Format("{0}&{1}", m_ChatInput.value, emotion.SpriteName);
        }
    }

    /// <summary>
    /// Backspace for the input box. It deletes the last emoji token "&amp;name" only if that token
    /// ends the text. Otherwise it drops one character and keeps the emoji list unchanged, unless
    /// that token is gone from the text: then its list entry is dropped too.
    /// </summary>
    public void OnDelEmotionClick()
    {
        if (string.IsNullOrEmpty(m_ChatInput.value))
        {
            return;
        }
        // With no tracked emoji, backspace simply drops the last character.
        if (m_InputEmotionList.Count <= 0)
        {
            m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
            return;
        }

        string emotion = m_InputEmotionList[m_InputEmotionList.Count - 1];
        string emotionInInput = string.Format("&{0}", emotion);

        int index = m_ChatInput.value.LastIndexOf(emotionInInput);
        // The tracked emoji is no longer in the text, for example after the user edited it away,
        // so its stale list entry is discarded along with one character.
        if (index < 0)
        {
            m_InputEmotionList.RemoveAt(m_InputEmotionList.Count - 1);
            m_ChatInput.value = m_ChatInput.value.Substring(0, m_ChatInput.value.Length - 1);
            return;
        }

        // 如果正好匹配上
        if (index + emotionInInput.Length >= m_ChatInput.value.Length)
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

    // 显示键盘
    public void OnInputSelect()
    {
        SetTweenInfo(false);
        if (SocialRootController.Instance() == null)
        {
            return;
        }

        if (m_MainModuleState != MainModuleState.Keyboard)
        {
            SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Normal)
            {
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_Normal;
            }
            if (m_MainModuleState == MainModuleState.Function)
            {
                SocialRootController.Instance().m_MainModuleTween.from = MainPos_Function;
            }
            SocialRootController.Instance().m_MainModuleTween.to = MainPos_KeyBoard;
            SocialRootController.Instance().m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Keyboard;
        }

        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            SocialRootController.Instance().m_FunctionWindowTween.ResetToBeginning();
            SocialRootController.Instance().m_FunctionWindowTween.from = FunctionPos_MainModule;
            SocialRootController.Instance().m_FunctionWindowTween.to = FunctionPos_Normal;
            SocialRootController.Instance().m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            SocialRootController.Instance().m_FunctionWindowBox.enabled = false;
        }
    }

    /// <summary>
    /// Only the keyboard position is undone; a panel raised for the function window stays where it
    /// is.
    /// </summary>
    public void OnInputDeselect()
    {
        if (SocialRootController.Instance() == null)
        {
            return;
        }

        if (m_MainModuleState == MainModuleState.Keyboard)
        {
            SocialRootController.Instance().m_MainModuleTween.ResetToBeginning();
            SocialRootController.Instance().m_MainModuleTween.from = MainPos_KeyBoard;
            SocialRootController.Instance().m_MainModuleTween.to = MainPos_Normal;
            SocialRootController.Instance().m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    /// <summary>
    /// The label changes only when the guid matches the current target. The badge is recomputed in
    /// every case from the stored relation's points, not from pointValue.
    /// </summary>
    public void UpdateChatFriendPointValue(ulong friendGuid, int pointValue)
    {
        if (m_friendRelationInfo == null)
        {
            return;
        }
        
        if (m_friendRelationInfo.Guid == friendGuid && m_FriendValue != null)
        {
            m_FriendValue.text = pointValue.ToString();
        }
        UpdateHaveFriendPointValueRewardStatus();
    }
	/*************好友点奖励系统start**********************/
	/// 点击亲密度按钮
	public void OnClickFriendPointDetail()
	{
		if (m_FriendPointDetail.activeInHierarchy)
		{
			m_FriendPointDetail.SetActive(false);
		}
		else
		{
			m_FriendPointDetail.SetActive(true);
		}
	}
	
	/// 设置默认参数
	public void InitFriendPointValueRewardInfo(ulong friendGuid)
	{
		if (m_FriendPointRewardPanel != null)
		{
			m_FriendPointRewardPanel.InitRewardInfo(friendGuid, this);
		}
	}
	
	/// 点击打开好友点详细奖励信息请求
	public void OnClickGetFriendPointRewardBtn()
	{
		if (!GlobeVar._GameConfig.m_bOpenFriendPointReward)
		{
			Utils.CentreNotice(5246, false);
			return;
		}
		if (m_FriendPointRewardPanel == null)
		{
			return;
		}
		
		if (m_friendRelationInfo == null)
		{
			return;
		}
		if (!m_friendRelationInfo.IsValid())
		{
			return;
		}
		
		if (!GameManager.PlayerDataPool.FriendList.IsExist(m_friendRelationInfo.Guid))
		{
			return;
		}
		
		if (!m_FriendPointRewardPanel.gameObject.activeInHierarchy)
		{
			m_FriendPointRewardPanel.gameObject.SetActive(true);
			m_FriendPointRewardPanel.InitRewardInfo(m_friendRelationInfo.Guid, this);
		}
	}
	/// <summary>
	/// Unlike the button handler, this opens the panel for any guid and does no config, relation or
	/// friend-list checks.
	/// </summary>
	public void OpenFriendPointValue(ulong FriendGuid)
	{
		if (!m_FriendPointRewardPanel.gameObject.activeInHierarchy)
		{
			m_FriendPointRewardPanel.gameObject.SetActive(true);
			m_FriendPointRewardPanel.InitRewardInfo(FriendGuid, this);
		}
	}
	/// 关闭好友点奖励面板
	public void OnClickClosetFriendPointRewardPanel()
	{
		UpdateHaveFriendPointValueRewardStatus();
		m_FriendPointRewardPanel.gameObject.SetActive(false);
	}
	
	/*************好友点奖励系统end************************/
	
    public void OnVoiceBtnClick()
    {
        // Ignored while recording; otherwise it switches to voice input through ChatInfoTween and
        // removes focus from the text box.
        if (m_IsRecording)
        {
            return;
        }

        if (null != ChatInfoTween.Instance())
        {
            ChatInfoTween.Instance().OnVoiceBtnClick();
        }
        m_ChatInput.isSelected = false;
    }

    public void OnKeyBtnClick()
    {
        if (m_IsRecording)
        {
            return;
        }
    }

    /// <summary>
    /// m_IsRecording blocks a second start. The scheduled VoiceCountDown ends a recording still
    /// running after VoiceTimeMax seconds.
    /// </summary>
    public void OnVoiceSpeakPress()
    {
        if (m_IsRecording)
        {
            return;
        }

        PlatformHelper.SougouSpeechStartRecording();
        m_VoiceWindow.SetActive(true);

        Invoke("VoiceCountDown", VoiceTimeMax);
        m_IsRecording = true;
    }

    private void VoiceCountDown()
    {
        VoiceStop();
    }

    /// <summary>
    /// Cancelling the pending countdown first keeps an early release from letting a stale timer
    /// stop a later recording.
    /// </summary>
    private void VoiceStop()
    {
        CancelInvoke("VoiceCountDown");
        PlatformHelper.SougouSpeechStopRecording();
        if (null != m_VoiceWindow)
        {
            m_VoiceWindow.SetActive(false);
        }
        m_IsRecording = false;
    }

    public void OnVoiceSpeakRelease()
    {
        if (!m_IsRecording)
        {
            return;
        }

        VoiceStop();
    }

    // 搜狗语音识别成功
    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        if (null == voice)
        {
            // 解析失败
            return;
        }

        SendCostSilverOK(result, voice);
    }

    private void SendCostSilverOK(string result, byte[] voice)
    {
        SendChatPacket(result, voice);
    }

    /// <summary>
    /// 发送聊天协议
    /// </summary>
    /// <param name="content"></param>
    /// <param name="voice"></param>
    public void SendChatPacket(string content, byte[] voice = null, List<ChatLinkInfo> linkinfo = null, bool bAddSendHistory = true)
    {

        long UnforbidTime = PlayerCommonData.GetCommonData64(Games.GlobeDefine.COMMONDATA64.CD64_UNFORBID_TIME);
        if (UnforbidTime > GameManager.ServerAnsiTime)
        {
            int remainMin = ((int)UnforbidTime - GameManager.ServerAnsiTime) / 60;
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{5213}", remainMin), false);
            return;
        }

        // The filtered copy is what goes into the packet; the unfiltered content is what is added
        // to the send history.
        string contentTemp = content;

        contentTemp = ChatFilter.StrFilter_Chat(contentTemp);

		CG_CHAT_PERSONAL_PAK packet = new CG_CHAT_PERSONAL_PAK();
        if (null != m_friendRelationInfo)
        {
            packet.data.ReciverGuid = m_friendRelationInfo.Guid;
        }
        else
        {
            packet.data.ReciverGuid = m_chatStrangerGuid;
        }

        // The duration is rounded up and kept at least 1. For example, 2.3 becomes 3 and 0 becomes
        // 1.
        if (null != voice)
        {
			packet.data.VoiceChat = voice;
            packet.data.VoiceDuration = Mathf.Max(1, Mathf.CeilToInt((float)PlatformHelper.SougouSpeechGetSpeexDuration(voice.Length)));
        }

        if (null != linkinfo)
        {
            // Each link adds its type to Link in order. Only the first "[name]" in the text is
            // rewritten, for example "[Sword]" becomes "<aSworda>". The link's parameter then goes
            // to the list for its type; live-show and mount links both use LinkData.
            for (int i = 0; i < linkinfo.Count; i++)
            {
                // 把[]替换为链接超链接
                if (!string.IsNullOrEmpty(linkinfo[i].m_LinkName))
                {
                    string param = string.Format("[{0}]", linkinfo[i].m_LinkName);
                    string paramTo = string.Format("<a{0}a>", linkinfo[i].m_LinkName);
                    if (contentTemp.Contains(param))
                    {
                        int index = contentTemp.IndexOf(param);
                        contentTemp = contentTemp.Remove(index, param.Length);
                        contentTemp = contentTemp.Insert(index, paramTo);
                    }
                }

                packet.data.Link.Add((int)linkinfo[i].m_LinkType);
                if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_ITEM)
                {
                    ulong linkGuid = (ulong)linkinfo[i].m_LinkParam;
                    packet.data.LinkItemGuid.Add(linkGuid);
                }
                else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_LIVESHOW)
                {
                    int cardId = (int)linkinfo[i].m_LinkParam;
                    packet.data.LinkData.Add(cardId);
                }
				else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_FELLOW)
				{
					ulong cardId = (ulong)linkinfo[i].m_LinkParam;
					packet.data.LinkFellowGuid.Add(cardId);
				}  
				else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_TITLE)
				{
					int titleIdParam = (int)linkinfo[i].m_LinkParam;
					packet.data.LinkTitleId.Add(titleIdParam);
				}  			  
				else if (linkinfo[i].m_LinkType == CG_CHAT.LINKTYPE.LINK_MOUNT)
				{
					int linkMountId = (int)linkinfo[i].m_LinkParam;
					packet.data.LinkData.Add(linkMountId);
				}
            }
        }

		packet.data.Content = contentTemp;
        packet.SendPacket();

        if (bAddSendHistory)
        {
            // 添加到聊天发送历史
            GameManager.PlayerDataPool.ChatSendHistory.AddHistory(content, linkinfo);
        }

        // Pending links are emptied after every send attempt that gets past the mute check, so the
        // next message starts with none.
        m_LinkInfo.Clear();
    }

    // 记录聊天中的超链接信息
    List<Games.Chat.ChatLinkInfo> m_LinkInfo = new List<ChatLinkInfo>();
    /// <summary>
    /// At most three links are held. A fourth replaces the last one in place: its "[name]" is
    /// located with LastIndexOf and swapped for the new label. Example: text "x[A][B][C]" plus D
    /// becomes "x[A][B][D]". Below three, the label is appended to the end of the input.
    /// </summary>
    public void AddChatLinkInfo(CG_CHAT.LINKTYPE linktype, object linkparam, string linkname)
    {
        ChatLinkInfo newlink = new ChatLinkInfo(linktype, linkparam, linkname);

        if (m_LinkInfo.Count >= 3)
        {
            string param = string.Format("[{0}]", m_LinkInfo[m_LinkInfo.Count - 1].m_LinkName);
            int index = m_ChatInput.value.LastIndexOf(param);
            m_ChatInput.value = m_ChatInput.value.Remove(index, param.Length);
            m_LinkInfo.RemoveAt(m_LinkInfo.Count - 1);

            m_LinkInfo.Add(newlink);
            m_ChatInput.value = m_ChatInput.value.Insert(index, string.Format("[{0}]", linkname));
        }
        else
        {
            m_LinkInfo.Add(newlink);
            m_ChatInput.value += string.Format("[{0}]", linkname);
        }
    }

    /// <summary>
    /// Every row is told which voice clip finished and decides for itself whether it matches; the
    /// index is then cleared so a later call does nothing.
    /// </summary>
    public void HandlePlayVoiceChatFinish()
    {
        if (RelationController.m_CurPlayVoiceLocalIndex == string.Empty)
        {
            return;
        }

        Transform tr = m_ChatItemTable.transform;
        for (int i = 0; i < tr.childCount; i++)
        {
            if (null == tr.GetChild(i))
            {
                continue;
            }
            ChatInfoItem item = tr.GetChild(i).GetComponent<ChatInfoItem>();
            if (null == item)
            {
                continue;
            }

            item.HandlePersonalVoiceChatPlayFinish(RelationController.m_CurPlayVoiceLocalIndex);
        }

        RelationController.m_CurPlayVoiceLocalIndex = string.Empty;
    }

	/// <summary>
	/// Reply target used when no relation is bound; HandleChat sets it from the sender of the
	/// incoming message.
	/// </summary>
	ulong m_chatStrangerGuid = ulong.MaxValue;

	List<ChatItem> m_LockBuffer = new List<ChatItem>();
	
	/// <summary>
	/// The button text is dictionary string 1266 when the target is on the blacklist and 1265
	/// otherwise; OnBlackAdded and OnBlackDeleted keep the same mapping.
	/// </summary>
	private void DealWithPingBiBtn()
	{
		if (m_friendRelationInfo == null || GameManager.PlayerDataPool.BlackList == null)
		{
			return;
		}
		
		if (GameManager.PlayerDataPool.BlackList.IsExist(m_friendRelationInfo.Guid))
        {
			m_BtnPingbi.text = StrDictionary.GetDicByID(1266);
		}
		else
		{
			m_BtnPingbi.text = StrDictionary.GetDicByID(1265);
		}
	}
	
	/// <summary>
	/// Only sends the add or remove request; the label is not changed here but in OnBlackAdded or
	/// OnBlackDeleted when the matching guid arrives.
	/// </summary>
	public void OnClickPingbiBtn()
	{
        if (m_friendRelationInfo == null || 
            GameManager.PlayerDataPool.BlackList == null ||
            ObjManager.MainPlayer == null)
        {
            return;
        }
        if (GameManager.PlayerDataPool.BlackList.IsExist(m_friendRelationInfo.Guid))
        {
            ObjManager.MainPlayer.ReqDelBlack(m_friendRelationInfo.Guid);
        }
        else
        {
            ObjManager.MainPlayer.ReqAddBlack(m_friendRelationInfo);
        }
	}

    public void OnBlackAdded(ulong playerGuid)
    {
        if (m_friendRelationInfo == null)
        {
            return;
        }
        if (m_friendRelationInfo.Guid == playerGuid)
        {
            m_BtnPingbi.text = StrDictionary.GetDicByID(1266);
        }
    }

    public void OnBlackDeleted(ulong playerGuid)
    {
        if (m_friendRelationInfo == null)
        {
            return;
        }
        if (m_friendRelationInfo.Guid == playerGuid)
        {
            m_BtnPingbi.text = StrDictionary.GetDicByID(1265);
        }
    }

    /// <summary>
    /// Nothing is deleted until the OK button of the confirmation box calls SureToClearChatHistory.
    /// </summary>
    public void OnClickClearChatHistory()
    {
        if (m_friendRelationInfo == null)
        {
            return;
        }

        MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(4951), StrDictionary.GetDicByID(2), SureToClearChatHistory);
    }

    /// <summary>
    /// The relation is checked again because it can change while the box is open. The stored
    /// history is removed before the rows, so a later Init does not restore them.
    /// </summary>
    void SureToClearChatHistory()
    {
        if (m_friendRelationInfo == null)
        {
            return;
        }
        PersonalChatData.PlayerChatData.RemoveChatHistory(m_friendRelationInfo.Guid);
        Utils.CleanGrid(m_ChatItemTable);
    }
}
