/*
 * Holds one set of client-side game settings: feature switches, level thresholds, costs, reward
 * item ids and counts, and activity time windows. Most values are public fields with initializers,
 * and the constructor assigns many of them again; its values win because field initializers run
 * before the constructor body. A few values sit behind properties whose setters store the new
 * value and then refresh whichever UI singleton shows it, such as red dots, the daily draw
 * buttons, the bind-phone panel, the game pad controller or the big-world button. Writing such a
 * backing field directly, as the constructor does, skips that refresh.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games;
using Games.LogicObj;
using Games.Item;

namespace Games.GlobeDefine
{
    /// <summary>
    /// 游戏设置
    /// </summary>
    public class GameStruct_GameConfig
    {
        /// <summary>
        /// Backing field of DailyDrawOpen. Its setter also refreshes the welfare red dot, so
        /// writing this public field directly leaves that dot stale until something else updates
        /// it.
        /// </summary>
        public bool m_bDailyDrawOpen = false;/// 每日充值开放状态

        /// <summary>
        /// Backing field of DailyDrawYuanBaoOpen. Writing it directly skips the ShowDrawButton
        /// refresh that the property does.
        /// </summary>
        public bool m_bDailyDrawYuanBaoOpen = false;// 每日充值提升元宝道具开发状态

        /// <summary>
        /// Although initialized to false here, the constructor sets this to true afterwards, so a
        /// freshly built instance reports the change-pool draw as open. Read through
        /// DailyDrawChangePoolOpen, whose setter refreshes the draw buttons.
        /// </summary>
        public bool m_bDailyDrawChangePoolOpen = false;/// 每日充值提升元宝道具开发状态

        /// <summary>
        /// Backing field of DailyDrawTenTimesOpen. The price it gates is m_nDailyDrawTenTimesCost,
        /// which is 135 after both the initializer and the constructor.
        /// </summary>
        public bool m_bDailyDrawTenTimesOpen = false;/// 十次每日招财状态

        /// <summary>
        /// Backing field of OpenPowerUpTips. That property adds no side effect, so writing the
        /// field or the property gives the same result.
        /// </summary>
        public bool m_OpenPowerUpTips = false;/// and非浸透的默认提示

        /// <summary>
        /// Setting this stores the flag first, then refreshes the bind-phone window and the welfare
        /// red dot. That order lets both refreshes read the new value. Assigning the same value
        /// again still triggers both refreshes.
        /// </summary>
        public bool OpenReviewBindPhone
        {
            get { return m_OpenReviewBindPhone; }
            set
            {
                m_OpenReviewBindPhone = value;
                // The panel is rebuilt with InitUI only when an instance exists and its GameObject
                // is active in the hierarchy. A hidden panel is left alone and picks up the flag
                // when it next initializes.
                if (UIControllerBase<BindPhoneLogic>.Instance() != null && UIControllerBase<BindPhoneLogic>.Instance().gameObject.activeInHierarchy)
                {
                    UIControllerBase<BindPhoneLogic>.Instance().InitUI();
                }

                /// 更新红点
                if (FuLiRootController.Instance())
                {
                    FuLiRootController.Instance().UpdateBindPhoneRedDot();
                }
            }
        }

        /// <summary>
        /// Private, so outside code must go through OpenReviewBindPhone. The constructor resets it
        /// directly, which keeps construction free of UI calls.
        /// </summary>
        bool m_OpenReviewBindPhone = false;/// 是否开放绑定手机领取奖励

        /// <summary>
        /// Read and written outside the class through ReviewBindPhoneSerise. The constructor resets
        /// it to 0 without notifying any UI.
        /// </summary>
        int m_nReviewBindPhoneSerise = 0;///已经领取了哪些序列

        /// <summary>
        /// Uses the same refresh sequence as OpenReviewBindPhone: store first, then InitUI on an
        /// active panel, then update the red dot.
        /// </summary>
        public int ReviewBindPhoneSerise
        {
            get { return m_nReviewBindPhoneSerise; }
            set
            {
                m_nReviewBindPhoneSerise = value;
                if (UIControllerBase<BindPhoneLogic>.Instance() != null && UIControllerBase<BindPhoneLogic>.Instance().gameObject.activeInHierarchy)
                {
                    UIControllerBase<BindPhoneLogic>.Instance().InitUI();
                }
                if (FuLiRootController.Instance())
                {
                    FuLiRootController.Instance().UpdateBindPhoneRedDot();
                }
            }
        }

        /// <summary>
        /// These four daily draw numbers have no initializer. They stay 0 until the constructor
        /// sets them to 2 free draws, a CD of 180, a cost of 100 and a pool-change cost of 100.
        /// </summary>
        public int m_nDailyDrawFreeTime;/// 每日充值免费次数

        public int m_nDailyDrawCD;/// 每天充值CD

        public int m_nDailyDrawCost;/// 每日充值消耗

        public int m_nDailyDrawChangePagePoolCost;/// 每日充值校范金蛋消费

        /// <summary>
        /// Both live-show switches start true in the initializer and again in the constructor.
        /// </summary>
        public bool m_bLiveShowOpen = true;///直播开放状态
        public bool m_bLiveShowPresentOpen = true;///直播礼物开放状态

        public bool m_bOpenVip = false;///vip系统开放

        /// <summary>
        /// Set to 9999999 both here and in the constructor.
        /// </summary>
        public int m_nForRefineScore = 9999999;///论剑积分开放
        public bool m_bOpenGem = false;///宝石系统开放
        public bool m_bOpenFellow = false;///伙伴系统开放
        public bool m_bOpenFellowSkill = false;///伙伴技能开放
        public bool m_bOpenFellowPoint = false;///伙伴资质加点开放
        /// <summary>
        /// The constructor sets this to false, matching the initializer.
        /// </summary>
        public bool m_bOpenFellowFly = false;
        public bool m_bOpenFellowTrain = false;///伙伴培养开放
        public bool m_bOpenFellowKiss = false;///伙伴亲密度开放
        public bool m_bOpenFellowStar = false;///伙伴星运开放
        public bool m_bOpenFellowPicture = false;///伙伴图鉴开放
        public bool m_bOpenSamsara = false;///轮回系统开放
        public bool m_bOpenPerfusion = true;///装备灌注开放
        public bool m_bOpenRefine = true;///装备精练开发
        public bool m_bOpenInherit = true;///装备继承开发
        public bool m_bOpenEquipLevelUp = true;///装备炼制开发
        /// <summary>
        /// These six talisman switches have no initializer and the constructor does not touch them,
        /// so they are false until assigned elsewhere.
        /// </summary>
        public bool m_bOpenTalismanFunction;
        public bool m_bOpenTalismanJuqi;
        public bool m_bOpenTalismanGuanMo;
        public bool m_bOpenTalismanBloodRefine;
        public bool m_bOpenTalismanCollect;
        public bool m_bOpenTalismanInherit;

        public bool m_bOpenLiveSkill = true;///生活技能开放

        /// <summary>
        /// Set to 50 both here and in the constructor.
        /// </summary>
        public int m_nBuyStaminaNeedYuanBao = 50;///买活力值需要元宝
        public int m_nOpenFellowStarLevel = 0;///伙伴星运开放等级
        public bool m_bOpenSamsaraShow = false;///轮回系统展示
        /// <summary>
        /// This flag and the next two are not assigned by the constructor. They keep the default
        /// false until set elsewhere.
        /// </summary>
        public bool m_bOpenSelfDefinitionPhoto; /// 自定义头像开放状态     

        public bool m_bOpenMonthCardSign; /// 月卡签到开放状态
        public bool m_bOpenBindPhone;
        public bool m_bOpenSNSShare = false;///是否开放分享功能
        public bool m_bOpenSNSFashion = false;/// 是否开启SNS装备截图功能
        /// <summary>
        /// This start time and the end time below are longs with a default of 0. The constructor
        /// sets both to 0 again.
        /// </summary>
        public long m_nSNSFashionStartTime = 0;///时装截图开始时间
        public long m_nSNSFashionEndTime = 0;///时装截图结束时间
        public bool m_bOpenCDKEY = false;///CDkey开放
        public bool m_bOpenPrayExp = false;///祈福 领取经验大礼包开放
        public bool m_bOpenOldAccountPacket = false;///老区用户回归豪华礼包开放

        public bool m_bOpenZhenMoGuDong = false;///真魔古洞活动

        public bool m_bOpenFriendPointReward = false;///活动系统 友点排行榜开放

        /// <summary>
        /// Guild and guild-city switches and the three guild-war contribution values all reset to
        /// false or 0 in the constructor.
        /// </summary>
        public bool m_bOpenGuild = false;///帮会开关
        public bool m_bOpenGuildCity = false;///帮会地图活动开放

        public int m_nGuildWarWinCon = 0;///帮战胜利贡献
        public int m_nGuildWarDrawCon = 0;///帮战平局贡献
        public int m_nGuildWarLoseCon = 0;///帮战失败贡献
        public bool m_bOpenFamily = false;///师门开关

        public bool m_bOpenPAMonthAccrual = false;///月定期礼包开关
        public bool m_bOpenPAForeverAccrual = false;///永久定期礼包
        public bool m_bOpenPAGrowUp = false;///成长礼包
        public bool m_bOpenPASamsaraGrowUp = false;///轮回成长礼包
        public bool m_bOpenPASamsaraGrowUp_Show = false;///轮回成长礼包

        public int m_nHongBaoMaxRobGcoinDaily = 0;///每日领取元宝上限
        public int m_nHongBaoMaxSendGcoinWeek = 0;///每周发送元宝上限

        public int m_nHongBaoMaxRobBindYuanBaoDaily = 0;///每日可以抢元宝红包绑定元宝上限 

        /// <summary>
        /// The constructor resets m_bOpenDayCard to true, but it does not reassign
        /// m_bOpenFirstCharge or m_bOpenCycleDailySign, so those two keep their initializers.
        /// </summary>
        public bool m_bOpenDayCard = true;		///日卡开放开关
        public bool m_bOpenFirstCharge = false;	///首充开放开关
        public bool m_bOpenDayCard2 = false;///日卡2开放开关US4244
        /// <summary>
        /// Day card 2 needs 6 and day card 3 needs 30. The constructor sets the same counts.
        /// </summary>
        public int m_nDayCard2NeedNum = 6;/// 日卡2 需要日卡数量
        public bool m_bOpenDayCard3 = false;///日卡3开放开关US4244
        public int m_nDayCard3NeedNum = 30;/// 日卡3 需要日卡数量
        public bool m_bOpenCycleDailySign = false;///周期签到开放US4192

        public int m_nOpenFellowSkillLevel = 0;///伙伴技能开启等级
        public int m_nOpenFellowTrainLevel = 0;///伙伴培养开启等级
        public int m_nOpenFellowKissLevel = 0;///伙伴亲密开启等级
        public int m_nOpenFellowTrainTabPageLevel = 0;///伙伴培养开启等级
        /// <summary>
        /// A float that starts at 0.0f and is set to 0.0f again by the constructor.
        /// </summary>
        public float m_fTeamFactorScope = 0.0f;/// 队伍系数

        public int m_nSpiritsFragConvCount = 0;///判定灵魂碎片可否转换的数量
        public int m_nSpiritsCardConvCount = 0;///判定灵魂卡牌可否转换的数量

        public bool m_bOpenShouChongWindow = false;///是否开启首充窗口
        public bool m_bOpenAppScore = false;/// 是否开启评分窗口
        public int m_nOpenGuildAddtionLevel = 0;///帮会武神开启等级
        /// <summary>
        /// Starts true and is set true again by the constructor.
        /// </summary>
        public bool m_bShowTimeGoods = true;
        public bool m_bOpenFamilyFriendPointFactor = false;///师门友点加成是否开启 US7480
        public bool m_bOpenSNS = true;///社区是否开启
        public int m_nMaxGemLevel = 0;///宝石等级 最
        public bool m_bOpenHuZhu = false;
        public bool m_bOpenPushNotification = false;/// 推送通知开放

        /// <summary>
        /// Set to 135 both here and in the constructor.
        /// </summary>
        public int m_nDailyDrawTenTimesCost = 135;/// 十次每日招财价格

        public int m_nOpenSwitchSkillLev = 0;

        //帮会宝箱
        public bool m_bOpenGuildBox = false;
        /// <summary>
        /// The guild box window fields all start at -1 and are set to -1 again in the constructor.
        /// The float refix field receives the int literal -1, which C# converts implicitly to
        /// -1.0f.
        /// </summary>
        public int m_nGuildBoxStartDay = -1;
        public int m_nGuildBoxStartTime = -1;
        public int m_nGuildBoxEndDay = -1;
        public int m_nGuildBoxEndTime = -1;
        public int m_nGuildBoxActiveTime = -1;
        public float m_nGuildBoxFullMoneyRefix = -1;
        public int m_nGuildBoxSendMoneyBoxMin = -1;
        public int m_nGuildBoxSendMoneyBoxMax = -1;
        public int m_nGuildBoxOpenSuccessDayMax = -1;

        //师徒
        public int m_OpenMaster = -1;
        /// <summary>
        /// Like m_OpenMaster, this is an int rather than a bool and starts at -1. The two mission
        /// maxima that follow have no initializer and are not set by the constructor, so they read
        /// 0.
        /// </summary>
        public int m_OpenMasterMission = -1;
        public int m_MasterMissionMax;
        public int m_ApprenticeMissionMax;
        public bool m_IsOpenMasterAndPupilLb = false;
        /// <summary>
        /// The per-page count of 4 and the minimum level of 90 are repeated in the constructor.
        /// </summary>
        public int m_MasterAndPupilPerPageCount = 4;
        public int m_OrnamentRefineMinLevel = 90;

        public bool m_OpenSupDrawing = false;
        public bool m_IsZhuanSupDraw = true;
        /// <summary>
        /// The level difference of 5 and the mission max of 6 are also repeated in the constructor.
        /// </summary>
        public int m_MasterAndPrenticeDifLevel = 5;
        public int m_PremasterMissionMax = 6;
        public bool m_OpenGemSplit = false;
        public bool m_OpenTalismanCastVigour = false;///法宝铸灵
        public bool m_OpeniOSLiveShow = false;///ios直播


        //活动心愿单
        public bool m_OpenActivityMis = false;
        /// <summary>
        /// None of the activity wish-list numbers are assigned by the constructor. The start time,
        /// circle count and low level read 0, like the explicitly zeroed end time.
        /// </summary>
        public int m_nActivityMisStartTime;
        public int m_nActivityMisEndTime = 0;
        public int m_nActivityMaxCircleNum;
        public int m_nActivityMisLowLevel;

        public bool m_OpenAutoAgreecp = false;///自动同意被邀请入队
        /// <summary>
        /// Reward item ids and counts come in id/count pairs, one pair for the monthly package and
        /// three for the permanent one. Every one of them starts at -1 here and again in the
        /// constructor.
        /// </summary>
        public int m_MonthAccrual_ItemId = -1;///月定期礼包道具发放
        public int m_MonthAccrual_ItemNum = -1;
        public int m_ForeverAccrual_ItemId1 = -1;///永久定期礼包发放道具
        public int m_ForeverAccrual_ItemNum1 = -1;
        public int m_ForeverAccrual_ItemId2 = -1;
        public int m_ForeverAccrual_ItemNum2 = -1;
        public int m_ForeverAccrual_ItemId3 = -1;
        public int m_ForeverAccrual_ItemNum3 = -1;
        //精炼
        public bool m_IsOpenRefineLucky = true;///幸运精炼开门
        /// <summary>
        /// Set to 6600 both here and in the constructor.
        /// </summary>
        public int m_RefineMaxLuckyVal = 6600;///幸运精炼幸运值
        public bool m_IsOpenSecPassword = false;///是否开启仓库二级密码

        //强化还原
        public bool m_IsOpenRevertRefine = true;
        /// <summary>
        /// Set to 100000 both here and in the constructor.
        /// </summary>
        public int m_RevertRefineCost = 100000;

        /// <summary>
        /// 月饼盒子的CD 时间，时间为秒
        /// </summary>
        public int m_MoonBoxUseCD = 604800;
        #region 老玩家召回,新手召回相关配置

        /// <summary>
        /// The recall block: a switch, an active-day count of 7, a recall item id of -1 and a
        /// login-day count of 5. The constructor sets the same values.
        /// </summary>
        public bool m_IsOpenPullBack = false;///老玩家召回，新手召回是否开启开关

        public int m_BackActiveDay = 7;//七天活跃度

        public int m_BackItemId = -1;///召回物道具

        public int m_BackLoginDay = 5;///老玩家召回近5天登录消失

        #region 

        //第一天

        public int m_BackLogin1_Gold = -1;//铜钱

        /// <summary>
        /// Each recall day, 1 through 5, has seven fields: gold, silver, bound yuanbao and two item
        /// id/count pairs. That makes 35 fields, all starting at -1 here and set to -1 again in the
        /// constructor.
        /// </summary>
        public int m_BackLogin1_Silver = -1;///银两

        public int m_BackLogin1_BindYB = -1;///绑定元宝

        public int m_BackLogin1_ItemId1 = -1;///道具1

        public int m_BackLogin1_ItemCount1 = -1;///道具1

        public int m_BackLogin1_ItemId2 = -1;///道具2

        public int m_BackLogin1_ItemCount2 = -1;///道具2

        //第二天
        public int m_BackLogin2_Gold = -1;//铜钱

        /// <summary>
        /// Day 2 uses the same seven-field layout as day 1.
        /// </summary>
        public int m_BackLogin2_Silver = -1;///银两

        public int m_BackLogin2_BindYB = -1;///绑定元宝

        public int m_BackLogin2_ItemId1 = -1;///道具1

        public int m_BackLogin2_ItemCount1 = -1;///道具1

        public int m_BackLogin2_ItemId2 = -1;///道具2

        public int m_BackLogin2_ItemCount2 = -1;///道具2

        //第三天
        public int m_BackLogin3_Gold = -1;//铜钱

        /// <summary>
        /// Day 3 uses the same seven-field layout.
        /// </summary>
        public int m_BackLogin3_Silver = -1;///银两

        public int m_BackLogin3_BindYB = -1;///绑定元宝

        public int m_BackLogin3_ItemId1 = -1;///道具1

        public int m_BackLogin3_ItemCount1 = -1;///道具1

        public int m_BackLogin3_ItemId2 = -1;///道具2

        public int m_BackLogin3_ItemCount2 = -1;///道具2

        //第四天

        public int m_BackLogin4_Gold = -1;//铜钱

        /// <summary>
        /// Day 4 uses the same seven-field layout.
        /// </summary>
        public int m_BackLogin4_Silver = -1;///银两

        public int m_BackLogin4_BindYB = -1;///绑定元宝

        public int m_BackLogin4_ItemId1 = -1;///道具1

        public int m_BackLogin4_ItemCount1 = -1;///道具1

        public int m_BackLogin4_ItemId2 = -1;///道具2

        public int m_BackLogin4_ItemCount2 = -1;///道具2

        //第五天
        public int m_BackLogin5_Gold = -1;//铜钱

        /// <summary>
        /// Day 5 uses the same seven-field layout, the last of the block.
        /// </summary>
        public int m_BackLogin5_Silver = -1;///银两

        public int m_BackLogin5_BindYB = -1;///绑定元宝

        public int m_BackLogin5_ItemId1 = -1;///道具1

        public int m_BackLogin5_ItemCount1 = -1;///道具1

        public int m_BackLogin5_ItemId2 = -1;///道具2

        public int m_BackLogin5_ItemCount2 = -1;///道具2

        #endregion

        #endregion

        /// <summary>
        /// m_IsopenSoarPreheat is not assigned by the constructor. m_IsOpenEquipPolish and
        /// m_bOpenSwordTeam are, with the same values they start with.
        /// </summary>
        public bool m_IsopenSoarPreheat = false;///是否开启飞升预热
        public bool m_IsOpenEquipPolish = true;///是否开启装备磨砺
        public bool m_bOpenSwordTeam = false;///是否开启飞剑切磋
        /// <summary>
        /// These BWPP day and time ints have no initializer and are not set by the constructor, so
        /// each reads 0 until assigned.
        /// </summary>
        public int BWPPOpenDay;///武道大会开始 周N
        public int BWPPStartTime;///武道大会下限时间
        public int BWPPPrepareTime;///武道大会准备时间
        public int BWPPVerifyTime;///武道大会验证报名时间
        public int BWPPSignUpTime;///武道大会报名时间
        public int BWPPMatchTime;///武道大会比赛时间
        public int BWPPEndTime;///武道大会衣服持续时间
        /// <summary>
        /// Neither m_bOpenBWPP nor the BWPVP level and round fields below are reassigned by the
        /// constructor.
        /// </summary>
        public bool m_bOpenBWPP = false;///武道大会开启
        public bool m_bOpenMoShenJiangLin = false;///魔神降临
        /// <summary>
        /// A pair of long times starting at 0, which the constructor resets to 0.
        /// </summary>
        public long m_YanHuaRankShowStartTime = 0;///烟火榜排行榜开始时间 US6546
        public long m_YanHuaRankShowEndTime = 0;///烟火榜排行榜结束时间 US6546
        public bool m_IsOpenBigWorldCopyScene = false;///是否打开大世界按钮
        /// <summary>
        /// All four stall-review values start at -1 and are set to -1 again by the constructor.
        /// </summary>
        public int m_StallReviewGMTime_Review = -1;///通知GM通过摆摊审核
        public int m_StallReviewGMTime_ReviewFail = -1;///通知GM摆摊审核不通过
        public int m_StallReviewGMTime_Appeal = -1;///通过GM通过申诉摆摊审核
        public int m_StallReviewGMTime_AppealFail = -1;///通知GM申诉摆摊审核不通过

        public int m_BWPVPNeedLevel = 75;///武道大会PVP上台需求等级
        /// <summary>
        /// This field lacks the m_ prefix and keeps its initializer of 4.
        /// </summary>
        public int BWPVPFinalNeedRound = 4;

        /// <summary>
        /// Both thresholds are 90 here and in the constructor.
        /// </summary>
        public int m_RefineLuckyEquipLv = 90;///幸运值阀值
        public int m_RefineLuckyPlayerLv = 90;///屏蔽幸运值阀值
        public int m_SpiritsMatrixCountMax = 2;///洗点次数
        /// <summary>
        /// None of the four BWDragon values is reassigned by the constructor, so 6, 2100, 2120 and
        /// 110 come only from these initializers.
        /// </summary>
        public int m_nBWDragonOpenDay = 6;/// 大世界飞龙传书开启周期
        public int m_nBWDragonStartTime = 2100;/// 大世界飞龙传书开启时间（一天中的多少秒）
        public int m_nBWDragonEndTime = 2120;	/// 大世界飞龙传书结束时间（一天中的多少秒）
        public int m_nBWDragonMinLevel = 110;	/// 大世界飞龙传书开启等级
        /// <summary>
        /// Set to 110 both here and in the constructor.
        /// </summary>
        public int m_OpenFellowReceiveItemReplaceLevel = 110;

        public bool m_bOpenTreasure = false;/// 发现之旅开放
        public bool m_bIsOpenGemSet = false;
        /// <summary>
        /// Set to 108 both here and in the constructor, next to m_bIsOpenGemSet, which both set to
        /// false.
        /// </summary>
        public int m_OpenGemSlotLevel = 108;
        public bool m_IsOpenFashionColor = false;
        public bool m_IsOpenTransStone = false;///装备是否可以磨掉点亮的元素属性
        public bool m_bOpenQRFunc = false;///扫描二维码开关

        /// <summary>
        /// 活跃奖励的临界点
        /// </summary>
        public int m_ItemCompensateActiveness1 = 70;

        /// <summary>
        /// The two activeness thresholds, 70 and 140, and the open level of 50 are not reassigned
        /// by the constructor.
        /// </summary>
        public int m_ItemCompensateActiveness2 = 140;

        /// <summary>
        /// 开放领取活跃奖励的等级
        /// </summary>
        public int m_ItemCompensateOpenLevel = 50;


		/// <summary>
		/// 大世界BOSS活动开关
		/// </summary>
		public bool m_bOpenBigWorldSceneBoss = false;

		/// <summary>
		/// 大世界BOSS活动刷新时间1
		/// </summary>
		public int m_nBigWorldSceneBossCreateTime1 = 0;

		/// <summary>
		/// 大世界BOSS活动刷新时间2
		/// </summary>
		public int m_nBigWorldSceneBossCreateTime2 = 0;

        /// <summary>
        /// Starts true and is not reassigned by the constructor.
        /// </summary>
        public bool m_bShowBWWildSceneOtherPlayerPet = true;


        /// <summary>
        /// This switch and the three master-point counts below start at false or 0, and the
        /// constructor resets them to the same values.
        /// </summary>
        public bool m_bOpenCopySceneMasterPoint = false;///触发副本刷新师德行为开关

        /// <summary>
        /// 刷新师德行为副本
        /// </summary>
        public int m_nMasterPointPerCopyScene = 0;

        /// <summary>
        /// 刷新师德行为妖兽事件
        /// </summary>
        public int m_nMasterPointPerYaoShou = 0;

        /// <summary>
        /// 师德刷新妖兽次数
        /// </summary>
        public int m_nMasterPointYaoShouTimes = 0;


        #region 充值分数
		/// <summary>
		/// The constructor zeroes all four recharge-score times and clears both switches.
		/// </summary>
		public long m_nRechargeScoreStartTime = 0;
		public long m_nRechargeScoreEndTime = 0;
		public long m_nRechargeScoreShopStartTime = 0;
		public long m_nRechargeScoreShopEndTime = 0;
		public bool m_bOpenRechargeScore = false;
		public bool m_bOpenRechargeScoreShop = false;
		#endregion 充值分数

		#region 春节
		/// <summary>
		/// Both times and both switches in this region are reset to 0 or false by the constructor.
		/// </summary>
		public long m_nSpringFestivalStartTime = 0;
		public long m_nSpringFestivalEndTime = 0;
		public bool m_bOpenMonsterNian = false;
		public bool m_bOpenHongBaoSpringFestival = false;//US15186
		#endregion 春节

#region 情人节
		/// <summary>
		/// 情人节活动开始时间
		/// </summary>
		public long m_nValentineStartTime =0;

		/// <summary>
		/// 情人节活动结束时间
		/// </summary>
		public long m_nValentineEndTime = 0;

		/// <summary>
		/// 情人节榜单统计截止 US16458
		/// </summary>
		public long m_nValentineRankEndTime = 0;///情人节排行榜统计结束时间

		/// <summary>
		/// 情人节活动是否开始
		/// </summary>
		public bool m_bIsOpenValentine = false;
#endregion 情人节

#region 元宵节
		/// <summary>
		/// No field in the lantern festival region is assigned by the constructor.
		/// m_nMaxLanternEaxmPerDay has no initializer and reads 0.
		/// </summary>
		public long m_nLanternFestivalStartDate = 0;/// 元宵节活动时间
		public long m_nLanternFestivalEndDate = 0;/// 元宵节活动时间
		public bool m_bOpenLanternFestival = false;

		public int m_nLanternFestivalStarTime = 0;/// 灯会开始时间（0-24小时之间的秒数）
		public int m_nLanternExamAnswerTime = 0;/// 灯谜题目决定时间（秒为单位
		public int m_nLanternExamRefreshTime = 0;/// 可以决定灯谜的时间（秒为单位
		public int m_nMaxLanternEaxmPerDay;
		#endregion 元宵节
        /// <summary>
        /// m_bOpenForceGuildDigUpTheHatchet, m_bOpenBWDragon and m_bOpenItemCompensate are not
        /// assigned by the constructor.
        /// </summary>
        public bool m_bOpenForceGuildDigUpTheHatchet = false;///指定帮会挖隆中

        public bool m_bOpenBWDragon;///大世界传书开关

        public bool m_bOpenItemCompensate;///活跃奖励开关

        /// <summary>
        /// Of the fields from here to m_OpenPetInheritLevel, the constructor assigns only the
        /// equip-gem pair (true and 85), the pet illusion pair (false and 100), the pet inherit
        /// pair (false and 100) and the two treasure times (0). Every other field keeps its default
        /// or initializer.
        /// </summary>
        public bool m_IsOpenTalismanFVElement;
        public int m_OpenTalismanFVElementLevel;
        public bool m_IsOpenCoupleCopyScene;
        public int m_TalismanFVElementSwithCost;
        public bool m_IsOpenEquipGem;
        public int m_OpenEquipGemLevel;
        public bool m_bOpenSpiritsMultiMatrix;
        /// <summary>
        /// Kept at 151 from this initializer, since the constructor does not reassign it.
        /// </summary>
        public int m_SpiritsMultiMatrixOpenLevel = 151;
        public long m_TreasureStartTime;
        public long m_TreasureEndTime;
        public bool m_bOpenChangeSex;
        /// <summary>
        /// No initializer and not set by the constructor, so the change-sex cost reads 0 until
        /// assigned.
        /// </summary>
        public int m_ChangeSexNeedMoney;
        public bool m_bOpenPetIllusion;
        public int m_iOpenPetIlluionLv;
        public bool m_bShowForbidAddFriend;
        public bool m_IsOpenPetInherit;
        public int m_OpenPetInheritLevel;
        
        /// <summary>
        /// Not assigned by the constructor, so it stays false until set.
        /// </summary>
        public bool m_bOpenChangeScenePkNotice;/// 开启全服pk提示

        /// <summary>
        /// Private backing field, reached only through OpenXiaoJiGamePad within this class. It
        /// defaults to false, but constructing the object never calls the game pad controller.
        /// </summary>
        private bool m_bOpenXiaoJiGamePad;///小机游戏手柄是否开启 US17174

        /// <summary>
        /// Backing field of OpenManualChangeToBigWorld. The constructor writes it directly, so the
        /// big-world button is not refreshed during construction.
        /// </summary>
        public bool m_bOpenManualChangeToBigWorld = false;///通知服务器手动修改前往大世界设置
        public bool m_OpenGetInfo = false;///通知服务器开启货币礼包领取
        /// <summary>
        /// Set to 14 both here and in the constructor.
        /// </summary>
        public int m_ProApprenticeCD = 14;///出师申请CD
        /// <summary>
        /// Not assigned by the constructor. Its related link string, m_ReleaseseprobabilityUrl, is
        /// null until assigned.
        /// </summary>
        public bool m_Releaseseprobability = false;///释放爆率系统开关true开启
        public bool m_OpenGuildStuffFight = false;
        /// <summary>
        /// The preliminary (Pre) and final (Final) rounds carry identical default day and times.
        /// None of these fight fields, nor the need-level or need-item values, are reassigned by
        /// the constructor.
        /// </summary>
        public int m_GuildStuffFightOpenDayOfWeekPre = 2;
        public int m_GuildStuffFightBeginTimePre = 1400;
        public int m_GuildStuffFightEndTimePre = 1500;
        public int m_GuildStuffFightAwardTimePre = 1510;
        public int m_GuildStuffFightNeedLevel = 120;
        public int m_GuildStuffFightNoticeTimePre = 1350;
        public int m_GuildStuffFightOpenDayOfWeekFinal = 2;
        public int m_GuildStuffFightBeginTimeFinal = 1400;
        public int m_GuildStuffFightEndTimeFinal = 1500;
        public int m_GuildStuffFightAwardTimeFinal = 1510;
        public int m_GuildStuffFightNoticeTimeFinal = 1350;
        public int m_GuildStuffFightNeedItem = 2214;
        /// <summary>
        /// The two family switches and the new-retreat switch keep their initializers, because the
        /// constructor does not set them.
        /// </summary>
        public bool m_bIsOpenFamilyRecruit = false;///开启师门招人
        public bool m_bIsOpenFamilyUnion = false;
        public bool m_bIsOpenChangeToNewPro = false;///开启新闭关（US18299）

        /// <summary>
        /// The soul body switch, level of 1 and lock count of 2 are all repeated in the
        /// constructor.
        /// </summary>
        public bool m_IsOpenSoulBody = false;///开启灵体属性
        public int m_OpenSoulBodyLevel = 1;///开启灵体等级
        public int m_SoulBodyGuijieMaxLockAttrNum = 2;///灵体最大锁定属性条数
        /// <summary>
        /// The constructor sets this to false, matching the initializer.
        /// </summary>
        public bool m_ShowOpenBoxKeyBtn = false;///开启摆件绑定道具

        /// <summary>
        /// A string with no initializer, so it is null until assigned.
        /// </summary>
        public string m_ReleaseseprobabilityUrl;///发送连接

        /// <summary>
        /// Set to 0 both here and in the constructor.
        /// </summary>
        public int m_VerifyCodeAnswerTime = 0;///验证码答题过期时间

        /// <summary>
        /// Not assigned by the constructor.
        /// </summary>
        public bool m_IsOpenGemSlotLevelup = false;///开启宝石孔洞升级

        /// <summary>
        /// The constructor resets this to false.
        /// </summary>
        public bool m_IsOpenBWPvPView = false;///开启大世界PvP

        /// <summary>
        /// The paired-activity switch, its two long times and its level limit are all reset to
        /// false or 0 by the constructor.
        /// </summary>
        public bool m_bIsOpenSpiritsPairedActivity = false;///开启灵魂碎片衍生成卡牌
        public long m_SpiritsPairedActivityStartTime = 0;///开启灵魂碎片衍生成卡牌起始时间
        public long m_SpiritsPairedActivityEndTime = 0;///开启灵魂碎片衍生成卡牌终止时间
        public int m_SpiritsPairedActivityLevelLimit = 0;///开启灵魂碎片衍生成卡牌参加活动等级限制

        /// <summary>
        /// The change-profession switch (true) and minimum level (100) are not reassigned by the
        /// constructor.
        /// </summary>
        public bool m_bIsOpenChangeProfession = true;///开启转职
        public int m_nChangeProMinLevel = 100;///转职最低等级
        /// <summary>
        /// This evaluates to 14 × 86400 = 1,209,600 seconds. It is computed from int constants,
        /// well inside the int range.
        /// </summary>
        public int m_nChangeProCD = 14 * 24 * 60 * 60;///转职CD 以秒为单位

        #region 棋棋
		/// <summary>
		/// The constructor resets all four chessboard fields.
		/// </summary>
		public bool m_bIsOpenChessBoard = false;///开启棋棋
		public long m_nChessBoardStartTime = 0;///开启起始时间
		public long m_nChessBoardEndTime = 0;///开启终止时间
		public int m_nChessBoardOpenLevel = 0;///开启等级
        #endregion 棋棋

        #region 新闭关
        /// <summary>
        /// An int that starts at -1 and is separate from the bool m_bIsOpenChangeToNewPro. It is
        /// not reassigned by the constructor.
        /// </summary>
        public int m_nChangeToNewPro = -1;///新闭关开始时间
        #endregion 新闭关

        #region 侠骨正义
        /// <summary>
        /// The constructor resets the switch and the level limit to false and 0.
        /// </summary>
        public bool m_bOpenJusticeOrEvilActivity = false;	/// 侠骨正义活动开放
        public int m_nJusticeOrEvilActivityLevelLimit = 0;	/// 侠骨正义活动等级限制
#endregion 侠骨正义

        #region 摇钱树
		/// <summary>
		/// The constructor resets all three money tree fields.
		/// </summary>
		public bool m_bIsOpenMoneyTreeActivity = false;			/// 摇钱树活动是否开放
		public int m_nMoneyTreeActivityLevelLimit = 0;			/// 摇钱树活动等级限制
		public int m_nMoneyTreeActivityTimesLimit = 0;			/// 摇钱树活动倒计时限制
		#endregion 摇钱树

        /// <summary>
        /// Private backing field, changed only through IsOpenAnchor. It starts true and is not
        /// reassigned by the constructor.
        /// </summary>
        private bool m_IsOpenAnchor = true;///是否开启房间
        
        /// <summary>
        /// The two level limits of 1 and AnchorGameId keep their initializers.
        /// </summary>
        public int m_AnchorEnterLevel = 1;///等级限制对应等级
        public int m_AnchorSendGiftLevel = 1;///发送打赏对应等级
        public long AnchorGameId = 1198;///一念直播appid

        /// <summary>
        /// The constructor resets this to false, the last assignment it makes.
        /// </summary>
        public bool m_bIsStarPvPServer = false;///拉取星PVP大区标记

        #region GameStruct_GameConfig
        /// <summary>
        /// Assigns defaults to most fields directly, without going through the notifying
        /// properties. No UI singleton or game pad call happens while the object is being built.
        /// Some assignments differ from the initializers, such as m_bDailyDrawChangePoolOpen (true)
        /// and m_IsOpenEquipGem (true), and these constructor values are the ones an instance
        /// starts with.
        /// </summary>
        public GameStruct_GameConfig()
        {
			// Because the backing field is written here rather than through DailyDrawOpen, the
			// welfare red dot is not touched.
			m_bDailyDrawOpen = false;
			m_nDailyDrawFreeTime = 2;
			m_nDailyDrawCD = 180;
			m_nDailyDrawCost = 100;
			m_nDailyDrawChangePagePoolCost = 100;
        	
            /// 直播系统
			m_bLiveShowOpen = true;
            m_bLiveShowPresentOpen = true;
            
			m_bOpenVip = false;
			m_nForRefineScore = 9999999;
			m_bOpenGem = false;
			m_bOpenFellow = false;
			m_bOpenFellowSkill = false;
			m_bOpenFellowPoint = false;
            m_bOpenFellowTrain = false;
			m_bOpenFellowStar = false;
            m_bOpenFellowKiss = false;
            m_bOpenFellowFly = false;
            m_bOpenFellowPicture = false;
            m_bOpenSamsara = false;
			m_bOpenPerfusion = true;
			m_bOpenRefine = true;
			m_bOpenInherit = true;
			m_bOpenEquipLevelUp = true;
            m_bOpenLiveSkill = true;
			m_nBuyStaminaNeedYuanBao = 50;
			m_nOpenFellowStarLevel = 0;
			m_bOpenSamsaraShow = false;
			m_bOpenSNSShare = false;
			m_bOpenSNSFashion = false;
			m_nSNSFashionStartTime = 0;
			m_nSNSFashionEndTime = 0;
			m_bOpenCDKEY = false;
			m_bOpenPrayExp = false;
			m_bOpenOldAccountPacket = false;
			m_bOpenZhenMoGuDong = false;
			m_bOpenFriendPointReward = false;
			m_bOpenGuild = false;
			m_bOpenGuildCity = false;
			m_nGuildWarWinCon = 0;
			m_nGuildWarDrawCon = 0;
			m_nGuildWarLoseCon = 0;
			m_bOpenFamily = false;
			m_bOpenPAMonthAccrual = false;
			m_bOpenPAForeverAccrual = false;
			m_bOpenPAGrowUp = false;
			m_bOpenPASamsaraGrowUp = false;
			m_bOpenPASamsaraGrowUp_Show = false;
			m_nHongBaoMaxRobGcoinDaily = 0;
			m_nHongBaoMaxSendGcoinWeek = 0;
			m_nHongBaoMaxRobBindYuanBaoDaily = 0;
			m_bOpenDayCard = true;
			m_bOpenDayCard2 = false;
            m_nDayCard2NeedNum = 6;
			m_bOpenDayCard3 = false;
            m_nDayCard3NeedNum = 30;
			m_nOpenFellowSkillLevel = 0;
			m_nOpenFellowTrainLevel = 0;
			m_nOpenFellowKissLevel = 0;
			m_nOpenFellowTrainTabPageLevel = 0;
			m_fTeamFactorScope = 0.0f;
			m_bDailyDrawYuanBaoOpen = false;
			m_nSpiritsFragConvCount = 0;
			m_nSpiritsCardConvCount = 0;
			m_bOpenShouChongWindow = false;
            m_bOpenAppScore = false;
			m_nOpenGuildAddtionLevel = 0;
			m_bShowTimeGoods = true;
			m_bOpenFamilyFriendPointFactor = false;
			// This overrides the false initializer. After construction, DailyDrawChangePoolOpen
			// returns true.
			m_bDailyDrawChangePoolOpen = true;
			m_bOpenSNS = true;
			m_nMaxGemLevel = 0;
			m_bOpenHuZhu = false;
			m_bOpenPushNotification = false;
			m_bDailyDrawTenTimesOpen = false;
			m_nDailyDrawTenTimesCost = 135;
			m_nOpenSwitchSkillLev = 0;
			m_bOpenGuildBox = false;
			m_nGuildBoxStartDay = -1;
			m_nGuildBoxStartTime = -1;
			m_nGuildBoxEndDay = -1;
			m_nGuildBoxEndTime = -1;
			m_nGuildBoxActiveTime = -1;
			m_nGuildBoxFullMoneyRefix = -1;
			m_nGuildBoxSendMoneyBoxMin = -1;
			m_nGuildBoxSendMoneyBoxMax = -1;
			m_nGuildBoxOpenSuccessDayMax = -1;
			m_OpenMaster = -1;
			m_OpenMasterMission = -1;
			m_IsOpenMasterAndPupilLb = false;
			m_MasterAndPupilPerPageCount = 4;
			m_OrnamentRefineMinLevel = 90;
			m_OpenSupDrawing = false;
			m_IsZhuanSupDraw = true;
			m_MasterAndPrenticeDifLevel = 5;
			m_PremasterMissionMax = 6;
			m_OpenGemSplit = false;
			m_OpenTalismanCastVigour = false;
			m_OpenPowerUpTips = false;
			m_OpeniOSLiveShow = false;
			m_OpenAutoAgreecp = false;
			m_MonthAccrual_ItemId = -1;
			m_MonthAccrual_ItemNum = -1;
			m_ForeverAccrual_ItemId1 = -1;
			m_ForeverAccrual_ItemNum1 = -1;
			m_ForeverAccrual_ItemId2 = -1;
			m_ForeverAccrual_ItemNum2 = -1;
			m_ForeverAccrual_ItemId3 = -1;
			m_ForeverAccrual_ItemNum3 = -1;
			// Both bind-phone fields are reset directly, so InitUI and UpdateBindPhoneRedDot are
			// not called.
			m_OpenReviewBindPhone = false;
			m_nReviewBindPhoneSerise = 0;
			m_IsOpenRefineLucky = true;
			m_RefineMaxLuckyVal = 6600;
			m_IsOpenRevertRefine = true;
			m_RevertRefineCost = 100000;
			m_MoonBoxUseCD = 604800;
			m_IsOpenPullBack = false;
			m_BackActiveDay = 7;
			m_BackItemId = -1;
			m_BackLoginDay = 5;
			m_BackLogin1_Gold = -1;
			m_BackLogin1_Silver = -1;
			m_BackLogin1_BindYB = -1;
			m_BackLogin1_ItemId1 = -1;
			m_BackLogin1_ItemCount1 = -1;
			m_BackLogin1_ItemId2 = -1;
			m_BackLogin1_ItemCount2 = -1;
			m_BackLogin2_Gold = -1;
			m_BackLogin2_Silver = -1;
			m_BackLogin2_BindYB = -1;
			m_BackLogin2_ItemId1 = -1;
			m_BackLogin2_ItemCount1 = -1;
			m_BackLogin2_ItemId2 = -1;
			m_BackLogin2_ItemCount2 = -1;
			m_BackLogin3_Gold = -1;
			m_BackLogin3_Silver = -1;
			m_BackLogin3_BindYB = -1;
			m_BackLogin3_ItemId1 = -1;
			m_BackLogin3_ItemCount1 = -1;
			m_BackLogin3_ItemId2 = -1;
			m_BackLogin3_ItemCount2 = -1;
			m_BackLogin4_Gold = -1;
			m_BackLogin4_Silver = -1;
			m_BackLogin4_BindYB = -1;
			m_BackLogin4_ItemId1 = -1;
			m_BackLogin4_ItemCount1 = -1;
			m_BackLogin4_ItemId2 = -1;
			m_BackLogin4_ItemCount2 = -1;
			m_BackLogin5_Gold = -1;
			m_BackLogin5_Silver = -1;
			m_BackLogin5_BindYB = -1;
			m_BackLogin5_ItemId1 = -1;
			m_BackLogin5_ItemCount1 = -1;
			m_BackLogin5_ItemId2 = -1;
			m_BackLogin5_ItemCount2 = -1;
			m_bOpenManualChangeToBigWorld = false;
			m_IsOpenEquipPolish = true;
			m_bOpenSwordTeam = false;
			m_bOpenMoShenJiangLin = false;
			m_YanHuaRankShowStartTime = 0;
			m_YanHuaRankShowEndTime = 0;
			m_IsOpenBigWorldCopyScene = false;
			m_StallReviewGMTime_Review = -1;
			m_StallReviewGMTime_ReviewFail = -1;
			m_StallReviewGMTime_Appeal = -1;
			m_StallReviewGMTime_AppealFail = -1;
			m_RefineLuckyEquipLv = 90;
			m_RefineLuckyPlayerLv = 90;
			m_OpenFellowReceiveItemReplaceLevel = 110;
			m_bOpenTreasure = false;
			m_bOpenBigWorldSceneBoss = false;
			m_nBigWorldSceneBossCreateTime1 = 0;
			m_nBigWorldSceneBossCreateTime2 = 0;
			m_bOpenCopySceneMasterPoint = false;
			m_nMasterPointPerCopyScene = 0;
			m_nMasterPointPerYaoShou = 0;
			m_nMasterPointYaoShouTimes = 0;
			m_nRechargeScoreShopStartTime = 0;
			m_nRechargeScoreShopEndTime = 0;
			m_nRechargeScoreStartTime = 0;
			m_nRechargeScoreEndTime = 0;
			m_nSpringFestivalStartTime = 0;
			m_nSpringFestivalEndTime = 0;
			m_bOpenMonsterNian = false;
			m_bOpenHongBaoSpringFestival = false;

			m_bIsOpenGemSet = false;
			m_OpenGemSlotLevel = 108;
			m_OpenGetInfo = false;
			m_bOpenRechargeScore = false;
			m_bOpenRechargeScoreShop = false;
			m_IsOpenFashionColor = false;
			m_IsOpenTransStone = false;
			// These two fields have no initializer, so these lines give them their starting values
			// of true and 85.
			m_IsOpenEquipGem = true;
			m_OpenEquipGemLevel = 85;
			m_TreasureStartTime = 0;
			m_TreasureEndTime = 0;
			m_bOpenPetIllusion = false;
			m_iOpenPetIlluionLv = 100;
			m_IsOpenPetInherit = false;
			m_OpenPetInheritLevel = 100;
			m_ProApprenticeCD = 14;
			m_IsOpenSoulBody = false;
			m_OpenSoulBodyLevel = 1;
			m_SoulBodyGuijieMaxLockAttrNum = 2;
			m_ShowOpenBoxKeyBtn = false;
			m_VerifyCodeAnswerTime = 0;
			m_IsOpenBWPvPView = false;
			m_bIsOpenSpiritsPairedActivity = false;
			m_SpiritsPairedActivityStartTime = 0;
			m_SpiritsPairedActivityEndTime = 0;
			m_SpiritsPairedActivityLevelLimit = 0;
			m_bIsOpenChessBoard = false;
			m_nChessBoardStartTime = 0;
			m_nChessBoardEndTime = 0;
			m_nChessBoardOpenLevel = 0;
			m_bOpenJusticeOrEvilActivity = false;
			m_nJusticeOrEvilActivityLevelLimit = 0;
			m_bIsOpenMoneyTreeActivity = false;
			m_nMoneyTreeActivityLevelLimit = 0;
			m_nMoneyTreeActivityTimesLimit = 0;
			m_bIsStarPvPServer = false;
}
		#endregion GameStruct_GameConfig

		#region DailyDrawOpen
		/// <summary>
		/// Stores the flag, then asks FunctionButtonController to update the welfare red dot if a
		/// controller instance exists. With no instance, only the field changes.
		/// </summary>
		public bool DailyDrawOpen
        {
            get { return m_bDailyDrawOpen; }
            set
            {
                m_bDailyDrawOpen = value;
                // The controller is tested directly as a condition rather than compared with null,
                // so no update happens when Instance() yields no controller.
                if (FunctionButtonController.Instance())
                {
					FunctionButtonController.Instance().UpdateFuLiRedDot();
                }
            }
        }
		#endregion DailyDrawOpen

		#region DailyDrawYuanBaoOpen
		/// <summary>
		/// Stores the flag, then has an existing DailyDrawWindow rebuild its draw buttons with
		/// ShowDrawButton, which runs after the new value is in place.
		/// </summary>
		public bool DailyDrawYuanBaoOpen
        {
            get { return m_bDailyDrawYuanBaoOpen; }
			set
			{
				m_bDailyDrawYuanBaoOpen = value;
				if (DailyDrawWindow.Instance()) 
				{
					DailyDrawWindow.Instance ().ShowDrawButton ();
				}
			}
        }
		#endregion DailyDrawYuanBaoOpen

		#region DailyDrawChangePoolOpen
		/// <summary>
		/// Same store-then-ShowDrawButton sequence as DailyDrawYuanBaoOpen, for the change-pool
		/// flag.
		/// </summary>
		public bool DailyDrawChangePoolOpen
        {
            get { return m_bDailyDrawChangePoolOpen; }
			set
			{
				m_bDailyDrawChangePoolOpen = value;
				if (DailyDrawWindow.Instance()) 
				{
					DailyDrawWindow.Instance ().ShowDrawButton ();
				}
			}
        }
		#endregion DailyDrawChangePoolOpen

		#region DailyDrawTenTimesOpen
		/// <summary>
		/// Same store-then-ShowDrawButton sequence, for the ten-draw flag. Setting the same value
		/// again still refreshes the window.
		/// </summary>
		public bool DailyDrawTenTimesOpen
        {
            get { return m_bDailyDrawTenTimesOpen; }
			set
			{
				m_bDailyDrawTenTimesOpen = value;
				if (DailyDrawWindow.Instance()) 
				{
					DailyDrawWindow.Instance().ShowDrawButton ();
				}
			}
        }
		#endregion DailyDrawTenTimesOpen

		#region OpenPowerUpTips
		/// <summary>
		/// A plain wrapper with no refresh, unlike the other properties here.
		/// </summary>
		public bool OpenPowerUpTips
        {
            get { return m_OpenPowerUpTips; }
            set { m_OpenPowerUpTips = value; }
        }
		#endregion OpenPowerUpTips

		#region OpenXiaoJiGamePad
		/// <summary>
		/// Every assignment calls GameManager: true calls InitGamePadController and false calls
		/// CloseGamePadController. Setting the same value twice repeats the call.
		/// </summary>
		public bool OpenXiaoJiGamePad
        {
            get { return m_bOpenXiaoJiGamePad; }
            set
            {
                m_bOpenXiaoJiGamePad = value;
                // The field is written before either call, so code reached from these GameManager
                // methods sees the new value.
                if (value)
                {
                    GameManager.InitGamePadController();
                }
                else
                {
                    GameManager.CloseGamePadController();
                }
            }
        }
		#endregion OpenXiaoJiGamePad

		#region OpenManualChangeToBigWorld
		/// <summary>
		/// Stores the flag, then asks CopySceneRootLogic to update its big-world button when an
		/// instance exists.
		/// </summary>
		public bool OpenManualChangeToBigWorld
        {
            get { return m_bOpenManualChangeToBigWorld; }
            set
            {
                m_bOpenManualChangeToBigWorld = value;

                /// 更新大世界按钮
                if (CopySceneRootLogic.Instance() != null)
                {
                    CopySceneRootLogic.Instance().UpdateBWButton();
                }
            }
        }
		#endregion OpenManualChangeToBigWorld

		#region IsOpenAnchor
		/// <summary>
		/// Setting false calls AnchorManager.OnFunctionForceClose before the field changes, so that
		/// call still sees the old value. Setting true only stores the flag and opens nothing.
		/// Setting false again repeats the force close.
		/// </summary>
		public bool IsOpenAnchor
        {
            get { return m_IsOpenAnchor; }
            set
            {
                if (value == false)
                {
                    Games.Anchor.AnchorManager.OnFunctionForceClose();
                }
                // Assigned after the force close, so it is written for both true and false.
                m_IsOpenAnchor = value;
            }
        }
		#endregion IsOpenAnchor
    }
}
