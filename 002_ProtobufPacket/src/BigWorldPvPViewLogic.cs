/*
 * Drives the spectator view of a big-world PvP match: two team member lists, round and result
 * markers, a camera target picker and scrolling barrage messages. When enabled it resets selection
 * and timer, clears the lists, asks the server for member info at once, hides the normal HUD for
 * spectators and subscribes to barrage changes; OnDisable unsubscribes. Update then sends the same
 * info request about once a second, and UpdateMember redraws everything from each reply packet.
 * Clicking a member row highlights it, asks for that object's details and points the main player's
 * camera at it. The static Hide/ShowUIForBWPVPAudience pair switches the regular HUD controllers
 * off on entering and back on after leaving the spectator scenes.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Chat;
using ProtobufPacket;

public class BigWorldPvPViewLogic : UIControllerBase<BigWorldPvPViewLogic>
{
    public UILabel m_RoundInfoLabel = null;

    public UILabel m_BlueNameLabel = null;
    public UILabel m_RedNameLabel = null;

    public GameObject m_WinA = null;
    public GameObject m_WinB = null;
    public GameObject m_LoseA = null;
    public GameObject m_LoseB = null;

    public UIToggle m_EffectToggle = null;

    /// <summary>
    /// Root of the extra info panel; m_ShowBt and m_HideBt always mirror its active state.
    /// </summary>
    public GameObject m_OtheInfoRoot = null;

    public GameObject m_HideBt = null;
    public GameObject m_ShowBt = null;

    public GameObject m_ShowBarrage = null;
    public GameObject m_InputBarrage = null;

    public UIInput m_BarrageInput = null;
    /// <summary>
    /// Each entry is a label slot for one message in flight; a slot counts as free while its label
    /// text is empty.
    /// </summary>
    public TweenPosition[] m_BarrageTween = null;

    public BigWorldPvPViewMemItemLogic[] m_MemberAUI = null;
    public BigWorldPvPViewMemItemLogic[] m_MemberBUI = null;

    /// <summary>
    /// The row now highlighted; member rows read it through CurSelectItem to drop a stale
    /// highlight.
    /// </summary>
    private BigWorldPvPViewMemItemLogic m_curSelectItem = null;
    public BigWorldPvPViewMemItemLogic CurSelectItem {
        get { return m_curSelectItem; }
    }

    /// <summary>
    /// Seconds since the last info request, counted up in Tick_CountDownBox.
    /// </summary>
    private float m_fCountDonwTime = 0f;

    #region Unity运行
    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {
        m_curSelectItem = null;
        m_fCountDonwTime = 0f;
        // Cleared before the request so old rows and markers do not show until the reply arrives.
        ClearTeamListUI();
        AskInfo();
        HideUIForBWPVPAudience();

        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            // Added here and removed in OnDisable so each enable holds one subscription.
            GameManager.PlayerDataPool.m_BarrageList.delBarrageChanged += OnNewBarrage;
        }

        m_ShowBt.SetActive(!m_OtheInfoRoot.activeSelf);
        m_HideBt.SetActive(m_OtheInfoRoot.activeSelf);
        // The barrage display and input exist only in BWPVP_VIEW_SCENE; in other scenes both stay
        // hidden.
        m_ShowBarrage.SetActive(GameManager.RunningScene == Utils.SceneId.BWPVP_VIEW_SCENE);
        m_InputBarrage.SetActive(GameManager.RunningScene == Utils.SceneId.BWPVP_VIEW_SCENE);
    }

    void OnDisable()
    {
        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            GameManager.PlayerDataPool.m_BarrageList.delBarrageChanged -= OnNewBarrage;
        }
    }

    void Update()
    {
        Tick_CountDownBox();
    }
    #endregion

    void Tick_CountDownBox()
    {
        m_fCountDonwTime += Time.deltaTime;
        // Reset to zero rather than reduced by one second, so the time past the mark is dropped;
        // at 60 frames per second a request goes out about every 1.0 to 1.02 seconds.
        if (m_fCountDonwTime >= 1.0f)
        {
            AskInfo();
            m_fCountDonwTime = 0.0f;
        }
    }

    public void UpdateMember(GC_BWPVPFINAL_MEMINFOINVIEW packet)
    {
        // Full reset each time, so markers or rows missing from this packet disappear.
        ClearTeamListUI();

        if (GameManager.RunningScene == Utils.SceneId.BWPVP_VIEW_SCENE)
        {
            // Rounds 1, 2 and above 2 each use their own text; a round of 0 or less leaves the
            // label empty.
            if (packet.curRound == 1)
            {
                m_RoundInfoLabel.text = StrDictionary.GetClientDictionaryString("#{8272}", packet.bwName);
            }
            else if (packet.curRound == 2)
            {
                m_RoundInfoLabel.text = StrDictionary.GetClientDictionaryString("#{8271}", packet.bwName);
            }
            else if (packet.curRound > 2)
            {
                m_RoundInfoLabel.text = StrDictionary.GetClientDictionaryString("#{8270}", packet.bwName, packet.curRound);
            }

            m_BlueNameLabel.text = packet.TeamAName;
            m_RedNameLabel.text = packet.TeamBName;        
        }

        // Markers only show when the packet carries the flag; when A wins, A gets the win marker
        // and B the lose marker, and the reverse when B wins.
        if (packet.has_IsMemAWin)
        {
            if (packet.IsMemAWin)
            {
                m_WinA.SetActive(true);
                m_LoseB.SetActive(true);
            }
            else
            {
                m_WinB.SetActive(true);
                m_LoseA.SetActive(true);
            }
        }

        // The parallel member lists may differ in length, so the loop stops at the shortest: with
        // 3 ids but 2 names only 2 rows are drawn.
        for (int i = 0; i < packet.MemAObj.Count && i < packet.MemAName.Count && i < packet.MemALev.Count && i < packet.MemAPro.Count && i < packet.MemAMaxHP.Count && i < packet.MemACurHp.Count && i < packet.MemAVipLev.Count; i++)
        {
            // Members beyond the number of UI slots are skipped.
            if (i < m_MemberAUI.Length)
            {
                m_MemberAUI[i].UpdateInfo(packet.MemAObj[i], packet.MemAPro[i], packet.MemALev[i], packet.MemACurHp[i], packet.MemAMaxHP[i], packet.MemAName[i], packet.MemAVipLev[i]);
                m_MemberAUI[i].gameObject.SetActive(true);
            }
        }

        for (int i = 0; i < packet.MemBObj.Count && i < packet.MemBName.Count && i < packet.MemBLev.Count && i < packet.MemBPro.Count && i < packet.MemBMaxHP.Count && i < packet.MemBCurHp.Count && i < packet.MemBVipLev.Count; i++)
        {
            if (i < m_MemberBUI.Length)
            {
                m_MemberBUI[i].UpdateInfo(packet.MemBObj[i], packet.MemBPro[i], packet.MemBLev[i], packet.MemBCurHp[i], packet.MemBMaxHP[i], packet.MemBName[i], packet.MemBVipLev[i]);
                m_MemberBUI[i].gameObject.SetActive(true);
            }
        }
    }

    public void ClearTeamListUI()
    {
        for (int i = 0; i < m_MemberAUI.Length; i++)
        {
            if (null == m_MemberAUI[i])
                continue;

            m_MemberAUI[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < m_MemberBUI.Length; i++)
        {
            if (null == m_MemberBUI[i])
                continue;

            m_MemberBUI[i].gameObject.SetActive(false);
        }
        m_RoundInfoLabel.text = string.Empty;
        m_BlueNameLabel.text = string.Empty;
        m_RedNameLabel.text = string.Empty;

        m_WinA.SetActive(false);
        m_WinB.SetActive(false);
        m_LoseA.SetActive(false);
        m_LoseB.SetActive(false);
    }

    /// <summary>
    /// Sends the request with no fields set; the reply packet is what feeds UpdateMember.
    /// </summary>
    void AskInfo()
    {
        CG_BWPVPFINAL_ASKMEMINFOINVIEW_PAK packet = new CG_BWPVPFINAL_ASKMEMINFOINVIEW_PAK();
        packet.SendPacket();
    }

    public void CancelSeleItem()
    {
        if (null != m_curSelectItem)
        {
            m_curSelectItem.EnableHighlight(false);
            m_curSelectItem = null;
        }
    }

    public void OnItemClick(int _nObjId , BigWorldPvPViewMemItemLogic item)
    {
        // A null row is ignored, so the current highlight stays.
        if (item == null) return;

        if (null != m_curSelectItem)
        {
            m_curSelectItem.EnableHighlight(false);
        }

        m_curSelectItem = item;
        m_curSelectItem.EnableHighlight(true);

        // The server is asked for the clicked object's details even if the object is not in the
        // local scene.
        CG_ASK_SELOBJ_INFO_PAK packet = new CG_ASK_SELOBJ_INFO_PAK();
        packet.data.seleobjId = _nObjId;
        packet.SendPacket();

        Obj_Char targetObj = ObjManager.FindObjCharInScene(_nObjId);
        // The camera only follows when the object is found locally and the main player has a
        // camera controller.
        if (null != targetObj && null != ObjManager.MainPlayer && null != ObjManager.MainPlayer.CameraController)
        {
            ObjManager.MainPlayer.CameraController.SetTrackTransform(targetObj.ObjTransform);
        }
    }

    public void OnClickLeaveRoomBtn()
    {
        // Leaving only goes ahead after the player confirms in the OK/Cancel box.
        MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(1449), string.Empty, OnConfirmExitCopyScene);
    }

    void OnConfirmExitCopyScene()
    {
        CG_LEAVE_COPYSCENE_PAK pak = new CG_LEAVE_COPYSCENE_PAK();
        pak.data.Param = 0;
        pak.SendPacket();
    }

    public void OnHideUIClick()
    {
        m_OtheInfoRoot.SetActive(false);
        // Also hides the target frame and map window, which OnShowUIClick turns back on.
        if (null != TargetFrameController.Instance())
        {
            TargetFrameController.Instance().gameObject.SetActive(false);
        }

        if (null != FunctionButtonController.Instance())
        {
            FunctionButtonController.Instance().ShowMapWindow(false);
        }

        m_ShowBt.SetActive(!m_OtheInfoRoot.activeSelf);
        m_HideBt.SetActive(m_OtheInfoRoot.activeSelf);
    }

    public void OnShowUIClick()
    {
        m_OtheInfoRoot.SetActive(true);
        if (null != TargetFrameController.Instance())
        {
            TargetFrameController.Instance().gameObject.SetActive(true);
        }

        if (null != FunctionButtonController.Instance())
        {
            FunctionButtonController.Instance().ShowMapWindow(true);
        }

        m_ShowBt.SetActive(!m_OtheInfoRoot.activeSelf);
        m_HideBt.SetActive(m_OtheInfoRoot.activeSelf);
    }

    public void OnNewBarrage(Barrage barrage)
    {
        if (barrage == null)
        {
            return;
        }

        // The message goes into the first slot with an empty label; if every slot is busy the
        // message is dropped.
        for (int i= 0; i < m_BarrageTween.Length; ++i)
        {
            if (null != m_BarrageTween[i] && null != m_BarrageTween[i].gameObject)
            {
                UILabel label = m_BarrageTween[i].gameObject.GetComponent<UILabel>();
                if (null != label && label.text == string.Empty)
                {
                    // The text is first formatted through the server dictionary and then passed
                    // through the chat filter before display.
                    string content = StrDictionary.GetServerDictionaryFormatString(barrage.m_content);
                    label.text = ChatFilter.StrFilter_Chat(content);

                    // OnBarrageTweenFinish later rewinds this tween and empties the label, which
                    // frees the slot again.
                    m_BarrageTween[i].PlayForward();
                    break;
                }
            }
        }
    }
    public void OnClickSendBarrageBtn()
    {
        if (GameManager.RunningScene != Utils.SceneId.BWPVP_VIEW_SCENE)
        {
            return;
        }

        if (m_BarrageInput.value.Length <= 0)
        {
            return;
        }

        // Text whose probable UI length is 32 or more is not sent and stays in the input box.
        if (Utils.GetUIStringProbableLength(m_BarrageInput.value) >= 32)
        {
            return;
        }

        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.SendBarrage(m_BarrageInput.value, Games.GlobeDefine.BARRAGE_TYPE.BWPVPVIEW);
            // The input is cleared only when a main player exists to send the message.
            m_BarrageInput.value = string.Empty;
        }
    }

    public void OnBarrageTweenFinish(GameObject gameObject)
    {
        if (null == gameObject)
        {
            return;
        }

        // Rewinds the tween so the slot starts from its start position next time it plays.
        TweenPosition tweener = gameObject.GetComponent<TweenPosition>();
        if(null != tweener)
        {
            tweener.ResetToBeginning();
        }

        UILabel label = gameObject.GetComponent<UILabel>();
        if(null != label)
        {
            label.text = string.Empty;
        }
    }

    public bool IsOpenEffect()
    {
        return m_EffectToggle.value;
    }

    /// <summary>
    /// Acts only when the main player is flagged as a PvP audience and the current scene is one of
    /// the two spectator scenes.
    /// </summary>
    public static void HideUIForBWPVPAudience()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }

        if (ObjManager.MainPlayer.IsPvPAudience)
        {
            if (GameManager.RunningScene == Utils.SceneId.BWPVP_VIEW_SCENE || GameManager.RunningScene == Utils.SceneId.DRAGON_COPY_SCENCE)
            {
                if (null != PlayerFrameController.Instance())
                {
                    PlayerFrameController.Instance().gameObject.SetActive(false);
                }

                if (null != LeftInfoController.Instance())
                {
                    LeftInfoController.Instance().gameObject.SetActive(false);
                }
                
                if (null != FunctionButtonController.Instance())
                {
                    // The function button controller hides its own parts through its own method
                    // rather than being switched off whole.
                    FunctionButtonController.Instance().HideUIForBWPVPAudience();
                }

                if (null != ChatFrameController.Instance())
                {
                    ChatFrameController.Instance().gameObject.SetActive(false);
                }

                if (null != SkillBarController.Instance())
                {
                    SkillBarController.Instance().gameObject.SetActive(false);
                }

                if (null != JoyStickController.Instance())
                {
                    JoyStickController.Instance().ShowRestCameraBtn(false);
                }

                if (null != ExpBarController.Instance())
                {
                    ExpBarController.Instance().gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Keyed on the scene just left, not on the audience flag, so any player leaving either scene
    /// gets these controllers switched on again; unlike the hide method it also turns the target
    /// frame on.
    /// </summary>
    public static void ShowUIForBWPVPAudience()
    {
        if (GameManager.LastSceneId == Utils.SceneId.BWPVP_VIEW_SCENE || GameManager.LastSceneId == Utils.SceneId.DRAGON_COPY_SCENCE)
        {
            if (null != PlayerFrameController.Instance())
            {
                PlayerFrameController.Instance().gameObject.SetActive(true);
            }

            if (null != LeftInfoController.Instance())
            {
                LeftInfoController.Instance().gameObject.SetActive(true);
            }

            if (null != FunctionButtonController.Instance())
            {
                FunctionButtonController.Instance().ShowUIForBWPVPAudience();
            }

            if (null != ChatFrameController.Instance())
            {
                ChatFrameController.Instance().gameObject.SetActive(true);
            }
            
            if (null != SkillBarController.Instance())
            {
                SkillBarController.Instance().gameObject.SetActive(true);
            }

            if (null != JoyStickController.Instance())
            {
                JoyStickController.Instance().ShowRestCameraBtn(true);
            }

            if (null != TargetFrameController.Instance())
            {
                TargetFrameController.Instance().gameObject.SetActive(true);
            }

            if (null != ExpBarController.Instance())
            {
                ExpBarController.Instance().gameObject.SetActive(true);    
            }

            // The stored barrage messages are cleared when leaving these scenes.
            GameManager.PlayerDataPool.m_BarrageList.CleanUp();
        }
    }
}
