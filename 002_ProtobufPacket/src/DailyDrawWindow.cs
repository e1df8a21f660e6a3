/*
 * Runs a daily lottery panel: a ring of 16 reward slots lit one at a time, a single draw paid with
 * free uses or with an item count, and a ten-draw mode. OnEnable publishes the static instance,
 * starts a 0.1 s repeating Tick_DrawingBonus and subscribes to money and backpack events, while
 * FixedUpdate refreshes cooldown text and buttons on every physics step. A single draw sends a
 * packet and calls BeginRotate, which stores an absolute end time. The tick then steps the lamp
 * until it reaches PlayerDataPool.m_DailyDrawData.CurBonusIndex and claims the reward. A ten-draw
 * spin instead sends its packet when the time runs out, and ShowTenTimesBonus fills ten result
 * cells from a list of bonus IDs.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;

/// <summary>
/// Each click handler refuses to start a draw while m_Drawing or m_TenTimesDrawing is set. Every
/// 16-entry array here is indexed by the same 0–15 pool position used in m_DailyDrawData.BonusID,
/// so inspector order must match pool order.
/// </summary>
public class DailyDrawWindow : MonoBehaviour {
	// 转动的速度
	private const float ROTATE_INTERVAL_NORMAL = 0.1f;
	// 快转的持续时间
	private const float ROTATE_TIME_NORMAL = 1.6f;
	// 转动减速结束之前的速度
	private const float ROTATE_INTERVAL_SLOW = 0.15f;
	// 转动减速的持续时间
	private const float ROTATE_TIME_SLOW = 0.0f;
	// 时间判别接近零的判定值
	private const float FLOAT_ZERO = 0.01f;
    //日常抽奖需要的等级
    public const int LEVEL_LIMIT = 11;

    // 转动结束的时间
    private float m_RotateEndTime = 0;
	// 转动的步伐
	private float m_RotateInterval = 0;
	// 是否处于抽奖状态
	private bool m_Drawing = false;
	// 处于抽奖状态的话，是否是免费抽
	private bool m_FreeDrawing = false;
	// 是否处于10倍抽卡状态
	private bool m_TenTimesDrawing = false;
	// 当前快转结束的奖励ID
	private int m_CurHighLightIndex = -1;
	// 当前快转的所有光影表现,id顺序与实际池内顺序要一致
	public GameObject[] m_RotateSign = new GameObject[16];
	// 当前抽奖的奖励表现光影
	public GameObject[] m_LotterySign = new GameObject[16];
    // 背包
    public KnapsackItem[] m_BonusElement = new KnapsackItem[16];
	// 换一池消费
	public UILabel m_ChangePoolCostLablel;
	// 抽奖时间提示
	public UILabel m_DrawTimeTipsLabel;
	// 抽卡按钮显示文字
	public UILabel m_DrawFreeButtnLabel;
	// 换一池文字UI
	public GameObject m_ChangeImage;
	// 免费抽按钮
	public GameObject m_DrawFreeButton;
	// 用元宝抽按钮
	public GameObject m_DrawYBButton;
	// 换池按钮
	public GameObject m_ChangePoolButton;
	// 10倍抽按钮
	public GameObject m_DrawTenTimesButton;
	// 拥有元宝框
	public GameObject m_YuanBaoBindFrame;
    //帮助按钮
    public GameObject m_HelpButton;
    // 10倍抽的结果框
    public GameObject m_TenTimesBonusFrame;
    // 10倍抽奖励背包
    public KnapsackItem[] m_TenTimesBonus = new KnapsackItem[10];
    // 10倍抽奖励名称
    public UILabel[] m_TenTimesBonusName = new UILabel[10];
    // 10倍抽奖励光影表现
    public GameObject[] m_TenTimesBonusSpirt = new GameObject[10];
    // 10倍抽奖励背景表现
    public GameObject[] m_TenTimesBonusIcon = new GameObject[10];
    // 10倍抽奖励中转动的图片
    public TweenAlpha[] m_TenTimesBonusTweenAlpha = new TweenAlpha[10];
    // 10倍抽奖励中转动的图片
    public TweenScale[] m_TenTimesBonusTweenScale = new TweenScale[10];
    // 10倍抽按钮的动画，展示结束自动移动到中间
    public TweenPosition m_TenTimesButtonTweenPosition;
    // 自己元宝显示控件
    public UILabel m_OwnYuanBaoBind;
    // 幸运星显示控件
    public UILabel m_OwnLuckStarNum;
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable and OnDestroy, so Instance() returns null whenever
    /// the window is inactive and static callers must check for it.
    /// </summary>
    static DailyDrawWindow m_Instance = null;

    // 用于点击元宝抽按钮后，重新显示按钮的情况
    static bool m_YuanBaoButtonShow = false;

    #region Property

    /// <summary>
    /// Setting this directly bypasses BeginRotate and EndRotate, so m_RotateEndTime and
    /// m_CurHighLightIndex are not reset with it.
    /// </summary>
    public bool Drawing
	{
		get { return m_Drawing; }
		set { m_Drawing = value; }
	}

    /// <summary>
    /// As with Drawing, writing the flag directly leaves the spin end time and lamp index
    /// unchanged.
    /// </summary>
    public bool TenTimesDrawing
    {
        get { return m_TenTimesDrawing; }
        set { m_TenTimesDrawing = value; }
    }

    #endregion
    
    #region Public Methods
    public static DailyDrawWindow Instance()
	{
		return m_Instance;
	}

	/// <summary>
	/// The repeating invoke starts at once and fires every ROTATE_INTERVAL_NORMAL seconds, which is
	/// why Tick_DrawingBonus can add that constant to m_RotateInterval on each call as elapsed
	/// time. UpdateBonusPool also calls EndRotate, so reopening the window starts with no
	/// single-draw spin in progress.
	/// </summary>
	void OnEnable()
	{
		m_Instance = this;
		InitInfo();
		InvokeRepeating("Tick_DrawingBonus", 0, ROTATE_INTERVAL_NORMAL);
        // UpdateOwnMoney listens to both events so the bind currency and the item count follow
        // either kind of change; OnDisable removes the same pair.
        PlayerData.delegateBackPackItemChanged += new PlayerData.BackPackItemChange(UpdateOwnMoney);
        PlayerData.delegateMoneyChanged += new PlayerData.MoneyChanged(UpdateOwnMoney);
        UpdateBonusPool();
		ShowDrawButton();
        UpdateOwnMoney();
        UpdateButtonStatus();
	}

	/// <summary>
	/// Removing a freshly built delegate works because delegate removal matches by target and
	/// method, not by instance. After the tick stops, the single-draw spin is ended and the landed
	/// slot's effect is hidden, so nothing stays lit while the window is closed.
	/// </summary>
	void OnDisable()
	{
        m_Instance = null;
        CancelInvoke("Tick_DrawingBonus");
        PlayerData.delegateBackPackItemChanged -= new PlayerData.BackPackItemChange(UpdateOwnMoney);
        PlayerData.delegateMoneyChanged -= new PlayerData.MoneyChanged(UpdateOwnMoney);
        EndRotate();
        SetCurLotteryVisualable(m_CurHighLightIndex, false);
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	void FixedUpdate()
	{
		Tick_DrawCD();
	}
	#endregion
	
	#region Private Methods
	/// <summary>
	/// 代码类似单例控件一样，在使用控件内不断改变变化。这里是控件初始化的时候进入的初始化方法
	/// </summary>
	void InitInfo()
	{
		// The change-pool cost comes from static config, so it is written once per enable; the
		// ten-draw result frame starts hidden until ShowTenTimesBonus opens it.
		m_ChangePoolCostLablel.text = GlobeVar._GameConfig.m_nDailyDrawChangePagePoolCost.ToString();

		UpdateDrawTimes();

        m_TenTimesBonusFrame.SetActive(false);
	}

	/// <summary>
	/// Moves the lit lamp one slot around the ring. From the -1 that BeginRotate sets, the first
	/// call gives index 0 and previous index 15, so slot 15 goes off and slot 0 goes on; from 15
	/// the modulo wraps back to 0.
	/// </summary>
	void UpdateNextHighLight()
	{
		++m_CurHighLightIndex;
		m_CurHighLightIndex = m_CurHighLightIndex % 16;

		if (m_CurHighLightIndex >= 0 && m_CurHighLightIndex < 16)
		{
			int nLastLighterIndex = m_CurHighLightIndex - 1;
			// Wraps -1 to 15 so stepping onto slot 0 clears slot 15.
			nLastLighterIndex = nLastLighterIndex >= 0 ? nLastLighterIndex : nLastLighterIndex + 16;
			// If the inspector array is shorter than 16, neither lamp changes for that step.
			if (nLastLighterIndex < 0 || nLastLighterIndex >= m_RotateSign.Length)
			{
				return;
			}
			
			// 上一个灯笼关闭
			if (m_RotateSign[nLastLighterIndex])
			{
				m_RotateSign[nLastLighterIndex].SetActive(false);	
			}

			// 这一个灯笼打开
			if (m_RotateSign[m_CurHighLightIndex])
			{
				m_RotateSign[m_CurHighLightIndex].SetActive(true);	
			}
		}
	}

	/// <summary>
	/// Does nothing while the index is -1, before any slot has been lit.
	/// </summary>
	void HideCurHighLight()
	{
		if (m_CurHighLightIndex >= 0 && m_CurHighLightIndex < 16)
		if (m_RotateSign[m_CurHighLightIndex])
		{
			m_RotateSign[m_CurHighLightIndex].SetActive(false);
		}
	}
	
	/// <summary>
	/// An index of -1 is ignored, so callers can pass m_CurHighLightIndex before any spin has
	/// landed. The sound plays only when showing, so the many hide calls stay silent.
	/// </summary>
	void SetCurLotteryVisualable(int curLotteryIndex, bool bVisual)
	{
		if (curLotteryIndex >= 0 && curLotteryIndex < 16)
		if (m_LotterySign[curLotteryIndex])
		{
			m_LotterySign[curLotteryIndex].SetActive(bVisual);	
            if(bVisual)
            {
                GameManager.SoundManager.PlaySoundEffect(345);  
            }
		}
	}
	
	// 正在抽奖
	void Tick_DrawingBonus()
	{
		// Called every 0.1 s. Each call adds 0.1 to m_RotateInterval, so while time remains the
		// first test always passes and the lamp moves one slot per call. Once the end time has
		// passed, a step needs 0.15, which takes two calls (0.1, then 0.2), so the lamp slows to
		// one slot every 0.2 s until it lands.
		if (m_Drawing)
		{
			m_RotateInterval += ROTATE_INTERVAL_NORMAL;

			// 还在转的话，按正常速度一格一格转
			if (m_RotateEndTime - Time.time > 0 && m_RotateInterval >= ROTATE_INTERVAL_NORMAL)
			{
				m_RotateInterval = 0;
				UpdateNextHighLight();
			}

			// 刚转完，即将开始瞄准的时候，减速的一个过程
			if (m_RotateEndTime - Time.time <= 0 && m_RotateInterval >= ROTATE_INTERVAL_SLOW)
			{
				// Resetting here also keeps the step inside the FLOAT_ZERO block below from
				// repeating in the same call, so at most one step happens per call.
				m_RotateInterval = 0;
				UpdateNextHighLight();
			}

			// From within FLOAT_ZERO of the end time onward, each call compares the lit slot with
			// CurBonusIndex. Example: the fast phase stops on slot 2 and CurBonusIndex is 5; three
			// slow steps (about 0.6 s) follow before the reward is requested.
			if (m_RotateEndTime - Time.time <= FLOAT_ZERO)
			{
				if (m_RotateInterval >= ROTATE_INTERVAL_SLOW)
				{
					m_RotateInterval = 0;
					UpdateNextHighLight();
				}
				
				int nBonusIndex = GameManager.PlayerDataPool.m_DailyDrawData.CurBonusIndex;
				// On a match the reward is claimed with the flag BeginRotate saved, and the
				// landing effect is shown. EndRotate unlocks the buttons, and m_CurHighLightIndex
				// keeps the landed slot so a later BeginRotate or OnDisable can hide its effect.
				if (nBonusIndex == m_CurHighLightIndex)
				{
					RequestGetBonus();
					SetCurLotteryVisualable(m_CurHighLightIndex, true);
                    EndRotate();
				}
				else if (m_RotateEndTime - Time.time <= -ROTATE_TIME_NORMAL - ROTATE_TIME_SLOW)
				{
					// 正常不会出现下面这种情况normal_time + slow_time 内没有转完
					if (nBonusIndex < 0 || nBonusIndex >= 16)
					{
						// Reached only when 1.6 s (ROTATE_TIME_NORMAL plus a zero
						// ROTATE_TIME_SLOW) have passed since the end time without a match and
						// CurBonusIndex lies outside 0–15; the spin then stops with a log entry. A
						// valid index that has not yet matched keeps the lamp circling slowly
						// until it lands there.
						LogModule.DebugLog("DailyDraw Cur Bonus Index Wrong");
						HideCurHighLight();
                        EndRotate();
					}
				}
			}
		}
        else if (TenTimesDrawing)
        {
            // The ten-draw spin uses the same fast stepping but aims at no slot.
            m_RotateInterval += ROTATE_INTERVAL_NORMAL;

            // 还在转的话，按正常速度一格一格转
            if (m_RotateEndTime - Time.time > 0 && m_RotateInterval >= ROTATE_INTERVAL_NORMAL)
            {
                m_RotateInterval = 0;
                UpdateNextHighLight();
            }

            // 刚转完，即将开始瞄准的时候，减速的一个过程
            if (m_RotateEndTime - Time.time <= 0 && m_RotateInterval >= ROTATE_INTERVAL_SLOW)
            {
                m_RotateInterval = 0;
                UpdateNextHighLight();
            }

            // Once the end time is reached, the ten-draw request is sent, the lamp is cleared and
            // the spin ends. The request therefore goes out about 1.6 s after BeginRotateTenTimes
            // rather than on the click.
            if (m_RotateEndTime - Time.time <= FLOAT_ZERO)
            {
                //request list
                SendDrawBonusTenTimesPak();
                HideCurHighLight();
                EndRotateTenTimes();
            }
        }
	}

	/// <summary>
	/// GetRemainCD never returns a negative value, so this refresh of tip text, graying and button
	/// choice runs on every FixedUpdate, not only while a cooldown counts down.
	/// </summary>
	void Tick_DrawCD()
	{
		int nremaincd = GetRemainCD();
		if (nremaincd >= 0)
		{
			UpdateDrawTimes();
			UpdateButtonStatus();
			ShowDrawButton();
		}
	}
	
	/// <summary>
	/// Returns early during a single-draw spin so the pressed button stays in place. The
	/// bind-currency frame is hidden only when change-pool, paid and ten-draw are all switched off;
	/// the help button needs all three switched on.
	/// </summary>
	public void ShowDrawButton()
	{
		if (m_Drawing)
		{
			return;
		}

		int nFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_DAILYDRAW_REMAIN_FREETIME);

		if (!GlobeVar._GameConfig.DailyDrawChangePoolOpen && !GlobeVar._GameConfig.m_bDailyDrawYuanBaoOpen 
            && !GlobeVar._GameConfig.m_bDailyDrawTenTimesOpen)
		{
			m_YuanBaoBindFrame.SetActive(false);
		}
		else
		{
			m_YuanBaoBindFrame.SetActive(true);
		}
        if (GlobeVar._GameConfig.DailyDrawChangePoolOpen && GlobeVar._GameConfig.m_bDailyDrawYuanBaoOpen 
            && GlobeVar._GameConfig.m_bDailyDrawTenTimesOpen)
        {
            m_HelpButton.SetActive(true);
        }
        else
        {
            m_HelpButton.SetActive(false);
        }

		if (!GlobeVar._GameConfig.DailyDrawChangePoolOpen)
		{
			m_ChangePoolButton.SetActive (false);
		}
		else
		{
			m_ChangePoolButton.SetActive (true);
		}

        if (!GlobeVar._GameConfig.DailyDrawTenTimesOpen)
        {
            m_DrawTenTimesButton.SetActive(false);
        }
        else
        {
            m_DrawTenTimesButton.SetActive(true);
        }

        // Free versus paid button: with paid draws off, or with free draws left, the free button
        // shows. With none left and no cooldown, the paid button shows. With none left during a
        // cooldown, m_YuanBaoButtonShow decides. ChangeBonusInPool sets that flag true when free
        // draws are zero, and since it is static it survives closing and reopening the window.
        if (!GlobeVar._GameConfig.m_bDailyDrawYuanBaoOpen)
        {
            m_DrawYBButton.SetActive(false);
            m_DrawFreeButton.SetActive(true);
        }
        else if (nFreeTime > 0)
        {
            // 有免费次数，免费按钮显示
            m_DrawYBButton.SetActive(false);
            m_DrawFreeButton.SetActive(true);
        }
        else if (nFreeTime <= 0 && GetRemainCD() <= 0)
        {
            // 免费次数为0，免费抽CD为0的时候，元宝按钮显示
            m_DrawYBButton.SetActive(true);
            m_DrawFreeButton.SetActive(false);
        }
        else if (nFreeTime <= 0 && GetRemainCD() > 0)
        {
            // 免费次数为0，免费抽CD不为0的要分情况
            if (m_YuanBaoButtonShow)
            {
                // 点击了元宝按钮，元宝按钮显示
                m_DrawYBButton.SetActive(true);
                m_DrawFreeButton.SetActive(false);
            }
            else
            {
                // 没点击，免费按钮显示
                m_DrawYBButton.SetActive(false);
                m_DrawFreeButton.SetActive(true);
            }
        }
        else
		{
			m_DrawYBButton.SetActive(false);
			m_DrawFreeButton.SetActive(true);
		}
	}

	/// <summary>
	/// Divides DrawCD by 1000 and truncates, but reports 1 rather than 0 while any time remains:
	/// 2500 gives 2, 400 gives 1, and 0 or a negative value gives 0. Callers treat any positive
	/// result as locked.
	/// </summary>
	int GetRemainCD()
	{
		long lRemainCD = GameManager.PlayerDataPool.m_DailyDrawData.DrawCD;
		int nRemainCD = 0;
		if (lRemainCD > 0)
		{
			nRemainCD = (((int)(lRemainCD / 1000)) == 0) ? 1 : (((int)(lRemainCD / 1000)));
		}
		return nRemainCD;
	}

	/// <summary>
	/// Same conversion, applied to the separate paid-draw cooldown DrawCDYB.
	/// </summary>
	int GetRemainCDYuanBao()
	{
		long lRemainCD = GameManager.PlayerDataPool.m_DailyDrawData.DrawCDYB;
		int nRemainCD = 0;
		if (lRemainCD > 0)
		{
			nRemainCD = (((int)(lRemainCD / 1000)) == 0) ? 1 : (((int)(lRemainCD / 1000)));
		}
		return nRemainCD;
	}

	/// <summary>
	/// Refreshes tip text and graying only; which button is visible is updated by the per-step
	/// Tick_DrawCD.
	/// </summary>
	public void OnDailyDrawCDChange()
	{
		UpdateDrawTimes();
		UpdateButtonStatus();
	}
	
	/// <summary>
	/// The tip shows the regular cooldown first and otherwise the paid one, using the same text key
	/// for both; with neither running it is empty. The free-draw label gets the remaining count and
	/// the configured total, and the red dot is refreshed on the same pass.
	/// </summary>
	public void UpdateDrawTimes()
	{
		int nFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_DAILYDRAW_REMAIN_FREETIME);
		float cd = GameManager.PlayerDataPool.m_DailyDrawData.DrawCD;
		string strDrawTips = string.Empty;

		int remainCD = GetRemainCD();
		int remainCDYuanBao = GetRemainCDYuanBao();

		if (remainCD > 0)
		{
			strDrawTips = StrDictionary.GetClientDictionaryString("#{2440}", remainCD);
		}
		else if (remainCDYuanBao > 0)
		{
			strDrawTips = StrDictionary.GetClientDictionaryString("#{2440}", remainCDYuanBao);
		}

		UpdateFreeTimeRedDot();
		
		m_DrawTimeTipsLabel.text = strDrawTips;
		m_DrawFreeButtnLabel.text = StrDictionary.GetClientDictionaryString("#{5930}", nFreeTime, GlobeVar._GameConfig.m_nDailyDrawFreeTime);
	}

	/// <summary>
	/// Static so it can run with this window closed. Slot 3 of FuLiRootController.m_TabRedDot
	/// lights only when free draws remain and the main player's level is at least LEVEL_LIMIT (11).
	/// A missing main player leaves it off, and nothing happens if the FuLi root has no instance.
	/// </summary>
	public static void UpdateFreeTimeRedDot()
	{
		int nFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_DAILYDRAW_REMAIN_FREETIME);
		if (nFreeTime > 0)
		{
			Games.LogicObj.Obj_MainPlayer player = ObjManager.MainPlayer;
			if (player && player.Level >= LEVEL_LIMIT)
			{
				if (FuLiRootController.Instance() != null)
				{
					FuLiRootController.Instance().m_TabRedDot[3].SetActive(true);
				}
			}
			else if (FuLiRootController.Instance() != null)
			{
				FuLiRootController.Instance().m_TabRedDot[3].SetActive(false);
			}
		}
		else if (FuLiRootController.Instance() != null)
		{
			FuLiRootController.Instance().m_TabRedDot[3].SetActive(false);
		}
	}

	/// <summary>
	/// ShowDrawButton runs here because the free/paid button choice depends on the free-draw count.
	/// </summary>
	public void OnFreeTimeChange()
	{
		UpdateDrawTimes();
		ShowDrawButton();
		UpdateButtonStatus();
	}

	/// <summary>
	/// Cancels any single-draw spin and clears the landing effect and lamp before reloading, so a
	/// new pool never shows a highlight from the old one. BonusID is read at indexes 0–15.
	/// </summary>
	public void UpdateBonusPool()
	{
		SetCurLotteryVisualable(m_CurHighLightIndex, false);
		EndRotate();
		HideCurHighLight();

		for (int i = 0; i < 16; ++i)
		{
			SetBonusInfo(i, GameManager.PlayerDataPool.m_DailyDrawData.BonusID[i]);
		}
	}
	
	/// <summary>
	/// A negative ID or missing table row leaves the slot unchanged. A row shows as money when
	/// MoneyType and MoneyCount are both non-negative; otherwise it shows as an item when ItemID is
	/// non-negative and ItemCount positive. Money is checked first, so a row with both set shows as
	/// money, and a row matching neither is logged and skipped.
	/// </summary>
	public void SetBonusInfo(int nIndex, int nBonusID)
	{
		if (nBonusID < 0)
		{
			return;
		}

		Tab_DailyDrawBonus bonusData = TableManager.GetDailyDrawBonusByID(nBonusID, 0);
		if (bonusData == null)
		{
			return;
		}

		if (nIndex < 0 || nIndex >= m_BonusElement.Length)
		{
			return;
		}

		if (bonusData.MoneyType >= 0 && bonusData.MoneyCount >= 0)
		{
			if (null != m_BonusElement[nIndex] && null != m_BonusElement[nIndex].m_Icon && null != m_BonusElement[nIndex].m_Count)
			{
				m_BonusElement[nIndex].Init_Money(bonusData.MoneyType, bonusData.MoneyCount, KnapsackItem.ClickOpenMoneyInfoTips);
			}
		}
		else if (bonusData.ItemID >= 0 && bonusData.ItemCount > 0)
		{
            // Only DataID is set on the temporary item; the count is passed separately as the
            // cell's text.
            Games.Item.Item item = new Games.Item.Item();
            item.DataID = bonusData.ItemID;
            m_BonusElement[nIndex].Init_Item(item, KnapsackItem.ClickOpenInfoTips, true,
                bonusData.ItemCount.ToString());
		}
		else
		{
			LogModule.DebugLog("DailyDraw Bonus Data Wrong");
			return;
		}
	}

	/// <summary>
	/// Checks run in a fixed order: no spin, feature switch, level, both cooldowns, then currency.
	/// The actual change request is sent only after the player confirms the cost dialog.
	/// </summary>
	public void ChangeBonusInPool()
	{
		if (Drawing)
		{
			return;
		}
        if (TenTimesDrawing)
        {
            return;
        }

        if (!GlobeVar._GameConfig.m_bDailyDrawOpen)
        {
            Utils.CentreNotice(1252, false);
            return;
        }

        // With no main player the level check is skipped rather than blocking.
        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < LEVEL_LIMIT)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3681}", LEVEL_LIMIT));
            return;
        }
        
        int remainCD = GetRemainCD();
		int remainCDYuanBao = GetRemainCDYuanBao();

		if (remainCD > 0)
		{
			Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCD, false));
			return;
		}
		else if (remainCDYuanBao > 0)
		{
			Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCDYuanBao, false));
			return;
		}

        int nFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_DAILYDRAW_REMAIN_FREETIME);
        if (nFreeTime <= 0)
        {
            m_YuanBaoButtonShow = true;
        }
        else
        {
            m_YuanBaoButtonShow = false;
        }

        // 检查元宝
		if (GameManager.PlayerDataPool.GetMoney_YuanBaoAndBind() < GlobeVar._GameConfig.m_nDailyDrawChangePagePoolCost)
        {
            // The YuanBao plus bind total is compared with the change cost; falling short offers
            // to open the shopping mall and stops here. m_YuanBaoButtonShow was already set above,
            // so it changes even when the change is refused.
            MessageBoxController.OpenOKCancelBox(3683, -1, () => { ShoppingMallController.OpenShoppingMall(2, ShoppingMallController.FromType.NONE); });
			return;
		}

		// The old landing effect and lamp are cleared before the dialog opens, so they stay
		// cleared even if the player cancels.
		SetCurLotteryVisualable(m_CurHighLightIndex, false);
		HideCurHighLight();

		MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{3231}", GlobeVar._GameConfig.m_nDailyDrawChangePagePoolCost), string.Empty, 
			() => { DoChangeBonusInPool(); });
	}

	/// <summary>
	/// Sends the request only; the slots are not redrawn here, and UpdateBonusPool is what reloads
	/// them from BonusID.
	/// </summary>
	public void DoChangeBonusInPool()
	{
		CG_CHANGE_DAILYDRAWBONUS_PAK packet = new CG_CHANGE_DAILYDRAWBONUS_PAK();
		packet.SendPacket();
	}
	
	/// <summary>
	/// Unlike the paid and ten-draw paths, the free draw checks only the regular cooldown, not
	/// DrawCDYB, and needs at least one free draw left.
	/// </summary>
	public void DrawBonus()
	{
		if (Drawing)
		{
			return;
		}
        if (TenTimesDrawing)
        {
            return;
        }

        if (!GlobeVar._GameConfig.m_bDailyDrawOpen)
        {
            Utils.CentreNotice(1252, false);
            return;
        }

        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < LEVEL_LIMIT)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3681}", LEVEL_LIMIT));
            return;
        }

        int remainCD = GetRemainCD();
		if (remainCD > 0)
		{
			Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCD, false));
			return;
		}
		
		int nFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_DAILYDRAW_REMAIN_FREETIME);
		if (nFreeTime <= 0)
		{
			Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{5706}"));
			return;
		}
		
		DoDrawBonus();
	}
	
	/// <summary>
	/// The packet is sent before the spin starts. The tick then waits until CurBonusIndex equals
	/// the lit slot, so the reward claim depends on that value being present when the lamp passes
	/// it.
	/// </summary>
	public void DoDrawBonus()
	{
		CG_DRAW_DAILYDRAWBONUS_PAK packet = new CG_DRAW_DAILYDRAWBONUS_PAK();
		packet.data.bfree = true;
		packet.SendPacket();

		GameManager.PlayerDataPool.m_DailyDrawData.CleanUpCurBonusInfo();

		BeginRotate(true);
	}

	/// <summary>
	/// Needs the paid switch and both cooldowns clear. The cost shown is m_nDailyDrawCost, and the
	/// item count is checked only after confirmation, in DoDrawBonusYuanBao.
	/// </summary>
	public void DrawBonusYuanBao()
	{
		if (Drawing)
		{
			return;
		}
        if (TenTimesDrawing)
        {
            return;
        }

        if (!GlobeVar._GameConfig.m_bDailyDrawYuanBaoOpen)
        {
            Utils.CentreNotice(1252, false);
            return;
        }

        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < LEVEL_LIMIT)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3681}", LEVEL_LIMIT));
            return;
        }

        int remainCD = GetRemainCD();
		if (remainCD > 0)
		{
			Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCD, false));
			return;
		}
		
		int remainCDYuanBao = GetRemainCDYuanBao();
		if (remainCDYuanBao > 0)
		{
			Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCDYuanBao, false));
			return;
		}

		MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{2447}", GlobeVar._GameConfig.m_nDailyDrawCost), string.Empty, DoDrawBonusYuanBao);
	}

	/// <summary>
	/// The cost is paid in item 22160, the same count shown in m_OwnLuckStarNum. Too few opens a
	/// prompt whose confirm runs OnClickBuy, and without PlayerDataPool or its backpack nothing
	/// happens. BeginRotate(false) makes the eventual RequestGetBonus send bfree = false.
	/// </summary>
	void DoDrawBonusYuanBao()
	{
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.BackPack != null)
        {
            int count = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(22160);

            if (count < GlobeVar._GameConfig.m_nDailyDrawCost)
            {
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8591), string.Empty, OnClickBuy);
                return;
            }
        }
        else
        {
            return;
        }

		CG_DRAW_DAILYDRAWBONUS_PAK packet = new CG_DRAW_DAILYDRAWBONUS_PAK();
		packet.data.bfree = false;
		packet.SendPacket();

		GameManager.PlayerDataPool.m_DailyDrawData.CleanUpCurBonusInfo();

		BeginRotate(false);
        UpdateOwnMoney();
	}

    /// <summary>
    /// Uses the same gate order as the paid draw, with its own switch and m_nDailyDrawTenTimesCost
    /// in the confirm text.
    /// </summary>
    public void DrawBonusTenTimes()
    {
        if (Drawing)
        {
            return;
        }
        if (TenTimesDrawing)
        {
            return;
        }

        if (!GlobeVar._GameConfig.m_bDailyDrawTenTimesOpen)
        {
            Utils.CentreNotice(1252, false);
            return;
        }

        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level < LEVEL_LIMIT)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{3681}", LEVEL_LIMIT));
            return;
        }

        int remainCD = GetRemainCD();
        if (remainCD > 0)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCD, false));
            return;
        }

        int remainCDYuanBao = GetRemainCDYuanBao();
        if (remainCDYuanBao > 0)
        {
            Utils.CentreNotice(StrDictionary.GetClientDictionaryString("#{2444}", remainCDYuanBao, false));
            return;
        }

        MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{5931}", GlobeVar._GameConfig.m_nDailyDrawTenTimesCost), string.Empty, DoDrawBonusTenTimes);
    }

    /// <summary>
    /// Clears custom button text, fills the shop search with the name of item 22160 and opens the
    /// mall, after which the DailyDraw tab and OpenUIWithTab are stored on FuLiRootController and
    /// UIManager.
    /// </summary>
    public void OnClickBuy()
    {
        MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
        YuanBaoShopWindow.SetDefaultSearchWords(new Games.Item.Item() { DataID = 22160 }.GetName());
        ShoppingMallController.ShowShangCheng(ShoppingMallController.FromType.NONE);
        FuLiRootController.s_ShopTab = FuLiRootController.TabIndex.DailyDraw;
        UIManager.m_delAfterStart = FuLiRootController.OpenUIWithTab;
    }

    /// <summary>
    /// After the same item-count check this only starts the spin; Tick_DrawingBonus sends the
    /// ten-draw request when the spin time runs out. Any previous result frame is closed first.
    /// </summary>
    void DoDrawBonusTenTimes()
    {
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.BackPack != null)
        {
            int count = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(22160);

            if (count < GlobeVar._GameConfig.m_nDailyDrawTenTimesCost)
            {
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(8591), string.Empty, OnClickBuy);
                return;
            }
        }
        else
        {
            return;
        }

        CloseTenTimesBonusResultFrame();

        BeginRotateTenTimes();
        UpdateOwnMoney();
    }

    void SendDrawBonusTenTimesPak()
    {
        CG_DRAW_DAILYDRAWBONUS_TENTIMES_PAK packet = new CG_DRAW_DAILYDRAWBONUS_TENTIMES_PAK();
        packet.SendPacket();
    }

    /// <summary>
    /// Any count other than ten is ignored and leaves the display unchanged. All backgrounds and
    /// glows are hidden first, so cells whose IDs SetTenTimesBonusInfo rejects stay empty; then the
    /// ten-draw button's position tween restarts.
    /// </summary>
    public void ShowTenTimesBonus(List<int> tenTimesBonusID)
    {
        if (tenTimesBonusID.Count != 10)
        {
            return;
        }

        // init
        HideAllTenTimesBonus();
        HideAllTenTimesHighLight();
        if (m_TenTimesBonusFrame)
        {
            m_TenTimesBonusFrame.SetActive(true);
        }

        for (int i = 0; i < 10; ++i)
        {
            SetTenTimesBonusInfo(i, tenTimesBonusID[i]);
        }

        m_TenTimesButtonTweenPosition.ResetToBeginning();
        m_TenTimesButtonTweenPosition.PlayForward();
    }

    public void HideAllTenTimesHighLight()
    {
        for (int i = 0; i < 10; ++i)
        {
            if (m_TenTimesBonusSpirt[i])
            {
                m_TenTimesBonusSpirt[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Works like SetBonusInfo, but also writes the reward name. Only an accepted row shows its
    /// cell and restarts the fade and scale tweens, and rows of Level 1 or 2 also get the glow.
    /// </summary>
    public void SetTenTimesBonusInfo(int nIndex, int nBonusID)
    {
        if (nBonusID < 0)
        {
            return;
        }

        Tab_DailyDrawBonus bonusData = TableManager.GetDailyDrawBonusByID(nBonusID, 0);
        if (bonusData == null)
        {
            return;
        }

        if (nIndex < 0 || nIndex >= m_TenTimesBonus.Length)
        {
            return;
        }

        if (bonusData.MoneyType >= 0 && bonusData.MoneyCount >= 0)
        {
            if (null != m_TenTimesBonus[nIndex] && null != m_TenTimesBonus[nIndex].m_Icon && null != m_TenTimesBonus[nIndex].m_Count)
            {
                m_TenTimesBonus[nIndex].Init_Money(bonusData.MoneyType, bonusData.MoneyCount, KnapsackItem.ClickOpenMoneyInfoTips);
                m_TenTimesBonusName[nIndex].text = Utils.GetCurrencyTypeName((CURRENCY_TYPE)bonusData.MoneyType);
            }
        }
        else if (bonusData.ItemID >= 0 && bonusData.ItemCount > 0)
        {
            Games.Item.Item item = new Games.Item.Item();
            item.DataID = bonusData.ItemID;
            m_TenTimesBonus[nIndex].Init_Item(item, KnapsackItem.ClickOpenInfoTips, true,
                bonusData.ItemCount.ToString());
            m_TenTimesBonusName[nIndex].text = item.GetName();
        }
        else
        {
            LogModule.DebugLog("DailyDraw Ten Times Bonus Data Wrong");
            return;
        }

        m_TenTimesBonusIcon[nIndex].SetActive(true);
        m_TenTimesBonusTweenAlpha[nIndex].ResetToBeginning();
        m_TenTimesBonusTweenAlpha[nIndex].PlayForward();
        m_TenTimesBonusTweenScale[nIndex].ResetToBeginning();
        m_TenTimesBonusTweenScale[nIndex].PlayForward();

        if (bonusData.Level == 1 || bonusData.Level == 2)
        {
            if (m_TenTimesBonusSpirt[nIndex])
            {
                m_TenTimesBonusSpirt[nIndex].SetActive(true);
            }
        }
    }

    public void CloseTenTimesBonusResultFrame()
    {
        if (m_TenTimesBonusFrame)
        {
            m_TenTimesBonusFrame.SetActive(false);
        }
    }

    /// <summary>
    /// Together with HideAllTenTimesHighLight this clears the grid before new results are written.
    /// </summary>
    public void HideAllTenTimesBonus()
    {
        for (int i = 0; i < m_TenTimesBonus.Length; ++i)
        {
            if (m_TenTimesBonusIcon[i])
            {
                m_TenTimesBonusIcon[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Clears any landing effect and lamp left by a previous draw, then starts a 1.6 s spin, with
    /// -1 so the first step lights slot 0. m_FreeDrawing is left unchanged because this path does
    /// not call RequestGetBonus.
    /// </summary>
    public void BeginRotateTenTimes()
    {
        SetCurLotteryVisualable(m_CurHighLightIndex, false);
        HideCurHighLight();

        TenTimesDrawing = true;
        m_RotateEndTime = ROTATE_TIME_NORMAL + Time.time;
        m_CurHighLightIndex = -1;
    }

	/// <summary>
	/// m_CurHighLightIndex is kept; the lamp itself was already hidden by the tick before this
	/// call.
	/// </summary>
	public void EndRotateTenTimes()
	{
        TenTimesDrawing = false;

        m_RotateEndTime = 0;
	}

	/// <summary>
	/// bFree is stored for RequestGetBonus, which runs when the spin lands.
	/// </summary>
	public void BeginRotate(bool bFree)
	{
		SetCurLotteryVisualable(m_CurHighLightIndex, false);
		HideCurHighLight();

		m_Drawing = true;
		m_FreeDrawing = bFree;
		m_RotateEndTime = ROTATE_TIME_NORMAL + Time.time;
		m_CurHighLightIndex = -1;
	}

	/// <summary>
	/// Clears only the flag and end time; the lamp and landing effect stay until the next
	/// BeginRotate, UpdateBonusPool or OnDisable hides them.
	/// </summary>
	public void EndRotate()
	{
		m_Drawing = false;

		m_RotateEndTime = 0;
	}
	
	public void RequestGetBonus()
	{
		CG_GET_DAILYDRAWBONUS_PAK packet = new CG_GET_DAILYDRAWBONUS_PAK();
		packet.data.bfree = m_FreeDrawing;
		packet.SendPacket();
	}

	/// <summary>
	/// Grays all four controls while either spin runs or either cooldown is positive. The free
	/// button is then grayed again whenever no free draws remain, overriding the else branch.
	/// </summary>
	public void UpdateButtonStatus()
	{
		if (Drawing || TenTimesDrawing || GetRemainCD() > 0 || GetRemainCDYuanBao() > 0)
		{
			Utils.FadeToGray(true, m_ChangeImage);
			Utils.FadeToGray(true, m_DrawFreeButton);
			Utils.FadeToGray(true, m_DrawYBButton);
            Utils.FadeToGray(true, m_DrawTenTimesButton);
        }
		else
		{
			Utils.FadeToGray(false, m_ChangeImage);
			Utils.FadeToGray(false, m_DrawFreeButton);
			Utils.FadeToGray(false, m_DrawYBButton);
            Utils.FadeToGray(false, m_DrawTenTimesButton);
        }

		int nFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_DAILYDRAW_REMAIN_FREETIME);
		if (nFreeTime <= 0)
		{
			Utils.FadeToGray(true, m_DrawFreeButton);
		}
	}

	/// <summary>
	/// The help text gets four arguments in this order: free draws, paid cost, change-pool cost,
	/// ten-draw cost.
	/// </summary>
	public void DailyDrawHelp()
	{
		Utils.HelpTips(StrDictionary.GetClientDictionaryString("#{2443}", GlobeVar._GameConfig.m_nDailyDrawFreeTime.ToString(), GlobeVar._GameConfig.m_nDailyDrawCost.ToString(), GlobeVar._GameConfig.m_nDailyDrawChangePagePoolCost.ToString(), GlobeVar._GameConfig.m_nDailyDrawTenTimesCost.ToString()), StrDictionary.GetClientDictionaryString("#{3626}"));
	}
	
	/// <summary>
	/// When the backpack is unavailable, the item-count label is blanked instead of keeping an
	/// earlier value.
	/// </summary>
	public void UpdateOwnMoney()
    {
        if (m_OwnYuanBaoBind)
        {
            m_OwnYuanBaoBind.text = GameManager.PlayerDataPool.GetMoney_YuanBaoBind().ToString();
        }
        
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.BackPack != null)
        {
            int count = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(22160);
            m_OwnLuckStarNum.text = count.ToString();
        }
        else
        {
            m_OwnLuckStarNum.text = string.Empty;
        }
    }
    #endregion
}
