using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Function buttons of the main screen (UIInfo.FunctionButton): auto fight, the welfare and first
/// charge buttons with their red dots, the tips for guild war, red packets, new private chat and an
/// emptied recovery store, the chat room and guild infall buttons, and the small map.
/// </summary>
public class FunctionButtonController : UIControllerBase<FunctionButtonController>
{
    private const float NewChatSoundInterval = 10.0f;   // 私聊提示音的最短间隔，单位秒

    public GameObject m_FunctionRoot;
    public GameObject m_MapWindow;
    public GameObject m_StartAutoFightBtn;
    public GameObject m_StopAutoFightBtn;
    public GameObject m_FuLiRedDot;
    public GameObject m_ShouChongRedDot;
    public GameObject m_GuildWarTip;
    public GameObject m_HongBaoTip;
    public GameObject m_NewChatTip;
    public GameObject m_NewChatStatus;
    public GameObject m_RecoverStoreTip;
    public GameObject m_ChatRoomBtn;
    public GameObject m_InfallBtn;
    public int m_NewChatSoundID = -1;

    /// <summary>
    /// Server time until which the guild infall button shows; 0 hides it.
    /// </summary>
    public int hideInfallBtTime = 0;

    private CHANNEL m_HongBaoChannel = CHANNEL.HONGBAO_CHANNEL_NONE;
    private float m_LastNewChatSoundTime = -NewChatSoundInterval;

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        m_HongBaoTip.SetActive(false);
        m_NewChatTip.SetActive(false);
        UpdateAutoFightBtnState();
        UpdateFuLiRedDot();
        UpdateShouChongRedDot();
        UpdateChatRoomButton();
        ShowRecoverStore();
    }

    void Update()
    {
        m_InfallBtn.SetActive(GameManager.ServerAnsiTime < hideInfallBtTime);
    }

    public void UpdateAutoFightBtnState()
    {
        bool bAuto = GameManager.PlayerDataPool.IsOpenAutoCombat;
        m_StartAutoFightBtn.SetActive(!bAuto);
        m_StopAutoFightBtn.SetActive(bAuto);
    }

    public void OnClickStartAutoFight()
    {
        GameManager.PlayerDataPool.IsOpenAutoCombat = true;
        AutoPlayerData.IsBreakAutoInCopyScene = false;
        UpdateAutoFightBtnState();
        if (null != AutoCombatFlagController.Instance())
        {
            AutoCombatFlagController.Instance().Show();
        }
    }

    /// <summary>
    /// Stopping by hand also keeps a copy scene from turning auto fight back on.
    /// </summary>
    public void OnClickStopAutoFight()
    {
        GameManager.PlayerDataPool.IsOpenAutoCombat = false;
        AutoPlayerData.IsBreakAutoInCopyScene = true;
        UpdateAutoFightBtnState();
        if (null != AutoCombatFlagController.Instance())
        {
            AutoCombatFlagController.Instance().Close();
        }
    }

    /// <summary>
    /// The new-player auto fight chosen for a mission.
    /// </summary>
    public void StartAutoFightForNewPersForMission()
    {
        if (!GameManager.PlayerDataPool.IsOpenAutoCombat)
        {
            OnClickStartAutoFight();
        }
    }

    public void UpdateFuLiRedDot()
    {
        bool bRed = GameManager.PlayerDataPool.ShowCDKEYPoint
            || GameManager.PlayerDataPool.OnLineAwardData.HaveKxjfAwardCanGet()
            || LevelRewardController.IsShowDot()
            || (TreasureController.IsShowTreasure() && TreasureController.IsShowTreasureRedDot());
        m_FuLiRedDot.SetActive(bRed);
    }

    /// <summary>
    /// First charge not taken yet and never looked at, or something to take in the recharge score shop.
    /// </summary>
    public void UpdateShouChongRedDot()
    {
        bool bFirstCharge = GlobeVar._GameConfig.m_bOpenFirstCharge && !GameManager.PlayerDataPool.GetFirstChargeAward && !GameManager.PlayerDataPool.ClickFirstCharge;
        bool bScoreShop = GameManager.PlayerDataPool.IsShowRechargeScoreShop() && GameManager.PlayerDataPool.IsShowRechargeScoreShopRed();
        m_ShouChongRedDot.SetActive(bFirstCharge || bScoreShop);
    }

    public void UpdateGuildWarTips(bool bShow)
    {
        m_GuildWarTip.SetActive(bShow && GameManager.PlayerDataPool.IsHaveGuild());
    }

    public void ShowHongBaoTip(CHANNEL nChannel)
    {
        m_HongBaoChannel = nChannel;
        m_HongBaoTip.SetActive(true);
    }

    public void OnClickHongBaoTip()
    {
        m_HongBaoTip.SetActive(false);
        HongBaoRobRoot.ShowHongBao(m_HongBaoChannel);
    }

    public void TryPlayNewChatTipsSound()
    {
        if (m_NewChatSoundID < 0 || null == GameManager.SoundManager)
        {
            return;
        }
        if (Time.realtimeSinceStartup - m_LastNewChatSoundTime < NewChatSoundInterval)
        {
            return;
        }
        m_LastNewChatSoundTime = Time.realtimeSinceStartup;
        GameManager.SoundManager.PlaySoundEffect(m_NewChatSoundID);
    }

    public void SetNewChatTipsStatus(bool bShow)
    {
        m_NewChatTip.SetActive(bShow);
    }

    /// <summary>
    /// The mark of unread private chat; cleared when the chat with that friend is left.
    /// </summary>
    public void SetNewChatStatus(bool bShow)
    {
        m_NewChatStatus.SetActive(bShow);
        if (!bShow)
        {
            m_NewChatTip.SetActive(false);
        }
    }

    public void OnClickNewChatTip()
    {
        SetNewChatTipsStatus(false);
        UIManager.ShowUI(UIInfo.SocialRoot);
    }

    /// <summary>
    /// The arrow that tells the HP or MP store has run out.
    /// </summary>
    public void ShowRecoverStore()
    {
        m_RecoverStoreTip.SetActive(GameManager.PlayerDataPool.HPStore <= 0 || GameManager.PlayerDataPool.MPStore <= 0);
    }

    public void UpdateChatRoomButton()
    {
        m_ChatRoomBtn.SetActive(GameManager.PlayerDataPool.ChatRoomList.Count > 0);
    }

    public void OnClickChatRoom()
    {
        UIManager.ShowUI(UIInfo.ChatRoom);
    }

    public void ShowMapWindow(bool bShow)
    {
        m_MapWindow.SetActive(bShow);
    }

    /// <summary>
    /// A big world PvP spectator sees no function buttons.
    /// </summary>
    public void HideUIForBWPVPAudience()
    {
        m_FunctionRoot.SetActive(false);
    }

    public void ShowUIForBWPVPAudience()
    {
        m_FunctionRoot.SetActive(true);
    }
}
