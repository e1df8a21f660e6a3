/*
 * Holds the client's shared game settings: mostly compile-time constants for ids, levels, limits,
 * times, sounds and effects, plus static fields and arrays for colors, vectors, dictionary keys
 * and id lists. Its few methods are lookups over those arrays. Some bounds-check an index and
 * either return a mapped value or pass a "#{n}" key to StrDictionary.GetClientDictionaryString,
 * giving string.Empty or -1 when the index is out of range. Four others scan an id array for
 * membership. Const values are copied into calling code when it compiles. Public static fields and
 * array contents are read at run time, and a change made by any code is seen by every reader.
 * CommonConst adds three internal size limits.
 */
using UnityEngine;

namespace Games.GlobeDefine
{
    public partial class GlobeVar {

        #region GM命令
        // GM 命令前缀【英文双逗号】
        public const string GMCOMMAND_BEGIN = ",,";

		// 客户端命令前缀【英文双句点】
		public const string CLIENTCMD_BEGIN = "..";
		#endregion GM命令

		#region 弹幕

		/// <summary>
		/// 消息长度
		/// </summary>
		public const int BARRAGE_LEN = 32;

		/// <summary>
		/// 消息数量
		/// </summary>
		public const int BARRAGE_COUNT = 50;

		/// <summary>
		/// 天启道具ID
		/// </summary>
		public const int TIANQI_ITEMID = 22102;
		public const int ANCHOR_GIFT_ITEMID = 22150;
		#endregion 弹幕

		#region 聊天室

		/// <summary>
		/// 聊天室名称最大长度，汉字一个，数字两个
		/// </summary>
		public const int MAX_CHAT_ROOM_NAME = 30;

		/// <summary>
		/// 聊天室最大礼物
		/// </summary>
		public const int MAX_CHAT_ROOM_GIFT = 999;
		/// <summary>
		/// 聊天室最大容量
		/// </summary>
		public const int MAX_CHAT_ROOM_CAPACITY = 200;//聊天室最大容量
		#endregion 聊天室

		#region 玩法:每日一签

		/// <summary>
		/// 日签棋盘列数目
		/// </summary>
		public const int CHESSBOARD_COL_COUNT = 8;

		/// <summary>
		/// 日签棋盘行数目
		/// </summary>
		public const int CHESSBOARD_ROW_COUNT = 7;

		/// <summary>
		/// 日签库存奖励最大数目
		/// </summary>
		public const int MAX_DAILYDRAW_BONUS_IN_POOL = 16;

		/// <summary>
		/// 日签奖励拿取的音效
		/// </summary>
		public const int DAILYDRAW_GET_BONUS_SOUNDID = 345;

		/// <summary>
		/// 每日m签最大能连续拿的次数
		/// </summary>
		public const int MAX_DAILYDRAW_BONUS_TENTIMES = 10;

		/// <summary>
		/// 翻牌道具Id
		/// </summary>
		public const int DAILYDRAW_ITEM_ID = 22160;

		#endregion 玩法:每日一签

		#region 货币飘字替换

		/// <summary>
		/// 货币减少特效音效id
		/// </summary>
		public const int CURRENCY_DEC_SOUNDID = 59;

		/// <summary>
		/// 指定货币最大显示值
		/// </summary>
		public const int CURRENCY_MAXSHOWNUM_SILVER = 9999;

		#endregion 货币飘字替换

		#region 每日道具限购

		/// <summary>
		/// 限购兑换表，一行最大兑换单元数目
		/// </summary>
		public const int MAX_LIMIT_EXC_ITEM = 40;

		#endregion 每日道具限购

		#region 级别结婚世界任务经验

		/// <summary>
		/// 领取经验的最高等级【此等级也可领取】
		/// </summary>
		public const int EXP_EXC_LV = 150;//【领经验最高【包含】等级】

		#endregion 级别结婚世界任务经验

		#region 师门

		/// <summary>
		/// 创建门派等级
		/// </summary>
		public const int CREATE_FAMILY_LEVEL = 50;

		/// <summary>
		/// 加入门派等级
		/// </summary>
		public const int JOIN_FAMILY_LEVEL = 50;

		/// <summary>
		/// 门派名称最大长度
		/// </summary>
		public const int MAX_FAMILY_NAME = 12;

		/// <summary>
		/// 保留字最大数目
		/// </summary>
		public const int MAX_FAMILY_PRESERVE = 5;

		/// <summary>
		/// 门派公告最大长度
		/// </summary>
		public const int MAX_FAMILY_NOTICE = 150;

		#endregion 师门

		#region 战灵

		/// <summary>
		/// 战灵开放等级
		/// </summary>
		public const int FELLOW_OPEN_LEVEL = 13;

		/// <summary>
		/// 战灵名称最大汉字个数
		/// </summary>
		public const int MAX_FELLOW_NAME = 10;

		/// <summary>
		/// 战灵技能最大个数
		/// </summary>
		public const int MAX_FELLOW_SKILL_NUM = 4;
		/// <summary>
		/// 战灵培养材料
		/// </summary>
		public const int FELLOW_TRAIN_ITEM_ID = 15100;

		/// <summary>
		/// 战灵培养一次消耗银币数
		/// </summary>
		public const int FELLOW_TRAIN_SILVER_COIN_NUM = 200;

		/// <summary>
		/// 战灵升星材料
		/// </summary>
		public const int FELLOW_STAR_ITEM_ID = 15300;
		/// <summary>
		/// 战灵升星每次获取道具数量
		/// </summary>
		public const int FELLOW_STAR_ITEM_GET_NUM = 5;
		/// <summary>
		/// 战灵开启模型切换等级限制
		/// </summary>
		public const int FELLOW_CHANGE_MODEL_STAR_LEVEL = 9;
		/// <summary>
		/// 战灵一次化最大level
		/// </summary>
		public const int FELLOW_SAMSARA_1_MAX_STARLEVE = 15;
		/// <summary>
		/// 战灵二次化最大level
		/// </summary>
		public const int FELLOW_SAMSARA_2_MAX_STARLEVE = 18;

		/// <summary>
		/// 战灵亲密度最高等级
		/// </summary>
		public const int FELLOW_CLOSE_HIGH_VALUE = 15;

		/// <summary>
		/// 战灵亲密度低级
		/// </summary>
		public const int FELLOW_CLOSE_LOW_VALUE = 9;

		/// <summary>
		/// 战灵亲密度战宠选择总数
		/// </summary>
		public const int FELLOW_CLOSE_CHOOSE_TOTAL_NUM = 3;
		/// <summary>
		/// 购买战灵亲密度单价
		/// </summary>
		public const int FELLOW_CLOSE_BUY_YUANBAO = 10; 
		/// <summary>
		/// 战灵捕捉道具
		/// </summary>
		public const int FELLOW_CATCH_ITEM_ID = 15000;
		/// <summary>
		/// 战灵捕捉每次获取道具数量
		/// </summary>
		public const int FELLOW_CATCH_ITEM_GET_NUM = 5;
		/// <summary>
		/// 战灵重置道具
		/// </summary>
		public const int FELLOW_RESET_ITEM_ID = 15051;

		/// <summary>
		/// 购买碎片价格
		/// </summary>
		public const int FELLOW_PAY_POINT_PRICE = 2;

		/// <summary>
		/// 同类技能个数
		/// </summary>
		public const int FELLOW_SAMETYPE_SKILL_NUM = 2;

		/// <summary>
		/// 替换战灵后的道具ID
		/// </summary>
		public const int FELLOW_ITEM_ID_AFTER_REPLACE = 15100;

		/// <summary>
		/// 替换战灵后的道具数量
		/// </summary>
		public const int FELLOW_ITEM_GET_NUM_AFTER_REPLACE = 5;
		/// <summary>
		/// 战灵飞升道具
		/// </summary>
		public const int FELLOW_FLY_ITEM_ID = 15350;
		/// <summary>
		/// 战灵幻化重置道具
		/// </summary>
		public const int FELLOW_ILLUSION_RESET_ITEM_ID = 14999;
		/// <summary>
		/// 战灵幻化消耗金钱
		/// </summary>
		public const int FELLOW_ILLUSION_COST_MONEY = 100000;
		/// <summary>
		/// 战灵幻化开放等级
		/// </summary>
		public const int FELLOW_ILLUSION_LEVEL = 9;
		/// <summary>
		/// 战灵传承道具
		/// </summary>
		public const int FELLOW_INHERIT_ITEM_ID = 15360;
		/// <summary>
		/// 战灵传承消耗金钱
		/// </summary>
		public const int FELLOW_INHERIT_COST_MONEY = 500000;

		#endregion 战灵

		#region 游戏ID

		/// <summary>
		/// Shared "no id" value. ExchangeCount.CleanUp writes the same -1 as a literal.
		/// DEFAULT_VISUAL_TALISMAN and the -1 entries of SNSFashion_BuyItemAwardId also hold this
		/// value, so comparing any of them with INVALID_ID gives true.
		/// </summary>
		public const int INVALID_ID = -1;

		/// <summary>
		/// GUIDs are unsigned, so the "no GUID" marker is ulong.MaxValue (18446744073709551615)
		/// instead of -1. An unchecked cast of -1 to ulong yields this same value.
		/// </summary>
		public const ulong INVALID_GUID = ulong.MaxValue;

		#endregion

		/// <summary>
		/// 最大离线挂机时间
		/// </summary>
		public const int MAX_AUTOEQUIT_LIVE = 0;


		/// <summary>
		/// 使用自动战斗的VIP等级
		/// </summary>
		public const int USE_AUTOFIGHT_VIPLEVEL = 0;

		/// <summary>
		/// Layer类型
		/// </summary>
		public const int FAKEOBJ_LAYER = 16;

		/// <summary>
		/// Together with FAKEOBJ_LAYER above, these are four distinct numbers (16, 17, 13, 14).
		/// Used as Unity layer indices they must stay within 0–31. The mask for one layer is 1
		/// &lt;&lt; layer, e.g. 1 &lt;&lt; 17 = 131072 for PLAYERHEAD_LAYER.
		/// </summary>
		public const int PLAYERHEAD_LAYER = 17;

		public const int OTHERPLAYER_LAYER = 13;

		public const int MAINPLAYER_LAYER = 14;

		/// <summary>
		/// 摄像机缩放
		/// </summary>
		public const float CAMERA_SCALE = 2.2f;

		#region 排行榜

		/// <summary>
		/// PVE 战功转化为银币比例
		/// </summary>
		public const int EXCHANGENUM_GOLD_TO_SILVER = 100;

		/// <summary>
		/// pvp战功转换为元宝比例
		/// </summary>
		public const int EXCHANGENUM_GOLD_TO_YUANBAO = 100;

		#endregion

		#region 技能命中
		/// <summary>
		/// 受击效果
		/// </summary>
		public const int HITEFFECTID = 27;

		/// <summary>
		/// Normal hits use the pair HITEFFECTID 27 and HITCOLOREFFECTID 32; the XP constants below
		/// mirror that pair as 46 and 47.
		/// </summary>
		public const int HITCOLOREFFECTID = 32;

		public const int XPHITEFFECTID = 46;

		public const int XPHITCOLOREFFECTID = 47;

		public const int FIRSTCUTSCENE_ID = 109;//5个警察的（主线）过场动画

		public const int SDFBCGCUTSCENE_ID = 85;//双人副本结束时的过场动画
		public const int SDFBMOUNTTV_ID = 137;//双人副本骑乘播放的过场动画id
		public const int FIRSTMAINCITY_TVID = 170;
		public const int GSYX_TVID = 163;	//阁生药行
        #endregion

		#region 玩家战斗(场景自动战斗、PKMode变化、杀戮值、复活调整)

		/// <summary>
		/// 点击目的地自动战斗最大触发距离
		/// </summary>
		public const float MAXPOINTAUTOFIGHTDIS = 4.0f;

		/// <summary>
		/// 点击地面自动打怪自动停止的时间
		/// </summary>
		public const float POINTAUTOFIGHTCHECKTIME = 180.0f;

		/// <summary>
		/// Shares the value 30 with RELIVE_NEWBIE_LV and SCENE_PK_NOTICE_LEVEL. Each is a separate
		/// const, so raising one leaves the others at 30.
		/// </summary>
		public const int MINOPENPKLEV = 30;

		/// <summary>
		/// 几级以下免费复活，不扣除金钱/死亡后自动免费复活等待时间
		/// </summary>
		public const int RELIVE_NEWBIE_LV = 30;
		public const int RELIVE_ENTRY_WAITTIME = 20;

		#endregion

		#region 玩家升级音效和特效

		/// <summary>
		/// 人物升级效果
		/// </summary>
		public const int LEVELUP_EFFECTID = 88;

		/// <summary>
		/// 升级音效
		/// </summary>	
		public const int LEVELUP_SOUNDID = 28;

		/// <summary>
		/// 技能升级音效
		/// </summary>
		public const int SKILL_SHENGJI_SOUNDID = 29;

		#endregion
	
		#region 装备强化和注灵
		/// <summary>
		/// 装备强化成功音效
		/// </summary>
		public const int EQUIP_REFINE_SUC_SOUNDID1 = 126;

		/// <summary>
		/// 装备强化失败音效
		/// </summary>
		public const int EQUIP_REFINE_FAIL_SOUNDID1 = 125;

		/// <summary>
		/// 批量强化成功音效
		/// </summary>
		public const int EQUIP_REFINE_SUC_SOUNDID2 = 40;

		/// <summary>
		/// 批量强化失败音效
		/// </summary>
		public const int EQUIP_REFINE_FAIL_SOUNDID2 = 39;

		/// <summary>
		/// 装备注灵成功音效
		/// </summary>
		public const int EQUIP_PERFUSION_SUC_SOUNDID = 38;

		/// <summary>
		/// 装备注灵失败音效
		/// </summary>
		public const int EQUIP_PERFUSION_FAIL_SOUNCID = 37;
		#endregion

		#region 获得道具爆炸物音效

		/// <summary>
		/// 获得金钱爆炸时的音效
		/// </summary>
		public const int DROP_ITEM_COIN_SOUNDID = 58;

		/// <summary>
		/// 获得道具爆炸的音效
		/// </summary>
		public const int DROP_ITEM_ITEM_SOUNDID = 70;

		#endregion

		/// <summary>
		/// 强化进度音效
		/// </summary>
		public const int REFINE_PROGRESS_SOUNDID = 96;

		/// <summary>
		/// 任务新章腾现
		/// </summary>
		public const int MIS_NEWCHAPTER_SOUNDID = 111;

		#region 自用的音效
		public const int WINE_SOUNID = 105;

		/// <summary>
		/// 聊天室邀请音效ID
		/// </summary>
		public const int CHATROOM_INVITE_SOUNID = 221;
		#endregion

		#region 装备传承

		/// <summary>
		/// 装备传承成功音效ID
		/// </summary>
		public const int EQUIP_INHERIT_SOUNDID = 344;

		#endregion

		#region 天赋

		public const int TALENTOPENLEV = 65;

		#endregion

		#region 帮派

		/// <summary>
		/// 燃起篝火DataId
		/// </summary>
		public const int GUILD_NEEDFIRE_DATAID = 1500;

		/// <summary>
		/// 燃起篝火成功后播放的音效
		/// </summary>
		public const int NEEDFIRE_EFFECT_SOUND = 591;

		/// <summary>
		/// The guild dragon ids and the BW_ set below follow the same layout: dark, fire, ice,
		/// soul, then collect skill. Their values differ (1510–1512 and 1555 against 2368–2371,
		/// skills 100055 against 100062), so a check against one set never matches the other.
		/// </summary>
		public const int GUILD_DRAGON_DARK_DATAID = 1510;
		public const int GUILD_DRAGON_FIRE_DATAID = 1511;
		public const int GUILD_DRAGON_ICE_DATAID = 1512;
		public const int GUILD_DRAGONSOUL_DATAID = 1555;
		public const int GUILD_DRAGONSOUL_COLLECT_SKILL = 100055;

		public const int BW_DRAGON_DARK_DATAID = 2368;
		public const int BW_DRAGON_FIRE_DATAID = 2369;
		public const int BW_DRAGON_ICE_DATAID = 2370;
		public const int BW_DRAGONSOUL_DATAID = 2371;
		public const int BW_DRAGONSOUL_COLLECT_SKILL = 100062;

		/// <summary>
		/// Five consecutive collect-skill ids (100064–100068), followed by three stuff data ids
		/// (2455–2457) in low, mid, high order.
		/// </summary>
		public const int GUILDSTUFFFIGHT_COLLECT_SKILL1 = 100064;
		public const int GUILDSTUFFFIGHT_COLLECT_SKILL2 = 100065;
		public const int GUILDSTUFFFIGHT_COLLECT_SKILL3 = 100066;
		public const int GUILDSTUFFFIGHT_COLLECT_SKILL4 = 100067;
		public const int GUILDSTUFFFIGHT_COLLECT_SKILL5 = 100068;
		public const int GUILDSTUFFFIGHT_STUFFLOW_DATAID = 2455;
		public const int GUILDSTUFFFIGHT_STUFFMID_DATAID = 2456;
		public const int GUILDSTUFFFIGHT_STUFFHIGH_DATAID = 2457;
		#endregion

		#region 离线战斗活动日程

		//下面是活动日程的几个开放等级

		/// <summary>
		/// 三人挑战开放等级
		/// </summary>
		public const int OpenAutoCombatLevel = 7;

		/// <summary>
		/// 月签到开放等级
		/// </summary>
		public const int OpenMonthSignLevel = 3;

		/// <summary>
		/// 购买补血补蓝提示
		/// </summary>
		public const int OpenBuyDrugTipsLevel = 8;

		/// <summary>
		/// 活跃度最大领取奖励的次数
		/// </summary>
		public const int MAXACTIVENESSBOUNSNUM = 7;

		#endregion

		#region CG表现相关
		/// <summary>
		/// CG视频名字，字符串格式
		/// </summary>
		public const string CG_NAME_LAUNCH = "CG_FIRST.mp4";

		#endregion

		#region 基因
		public const int GENE_OPENLEVEL = 90;		// 基因开放等级
		public const int GENE_ITEMID = 3900;		// 基因道具ID
		public const int GENE_BRANCH_MAX = 200;		// 每个解析分支的最高解析阶数
		public const int GENE_COUNT_PERSTAGE = 10;	// 每次解析需要的记忆基因点(兼容现有显示需求改为8)
		public const int GENE_REALCOUNT_PERSTAGE = 8;	// 每次解析需要的记忆基因点(配表配置数据)
		public const int GENE_EXP_ADD = 100;		// 每次领悟解析后增加100经验
		#endregion

		/// <summary>
		/// 主界面tips快捷购买药水cd(秒)
		/// </summary>
		public const int MainWinTipsDrugSoundCD = 1200;

		/// <summary>
		/// 斩妖台斩妖除魔副本入口标志
		/// </summary>
		public const int TDBK_MAX_SWEEP = 1;
		public const int TDBK_MAX_TIER = 162;
		public const int TDBK_SCENE_OVER = 163;

		/// <summary>
		/// 万妖谷最大塔层id
		/// </summary>
		public const int SWTJT_MAX_TIER = 150;

		/// <summary>
		/// 时装任务数据
		/// </summary>
		public const int SNSFashionMission_TalkNpc = 2046;
		public const int SNSFashionMission_CopyScene = 2047;
		public const int SNSFashionMission_KillMonster = 2048;
		public const int SNSFashion_MissionAward = 25012;	// 任务奖励时装奖励号
		public const int SNSFashion_BuyNeed = 12; //坐骑伴侣一次性可以购买的数量

		/// <summary>
		/// 进入low用电模式时间(秒)
		/// </summary>
		public const int ENTER_POWERSAVEMODE_TIME = 120;

		public const int LoudSpeaker_ShowTime = 12;

		public const int LoudSpeaker_WaitMove = 2;

		/// <summary>
		/// 最大链接数
		/// </summary>
		public const int ChatLinkMax = 3;

		#region 其他特效

		/// <summary>
		/// 九天神雷头顶特效
		/// </summary>
		public const int JTZYZL_EFFECTID = 223;
		/// <summary>
		/// 御剑特效
		/// </summary>
		public const int RideMount_EffectID = 38;

		#endregion

		/// <summary>
		/// 前十
		/// </summary>
		public const int MAX_AID_COUNT = 10;

		/// <summary>
		/// 妖兽突袭最低等级
		/// </summary>
		public const int YAOSHOUTUXI_LEVELMIN = 35;

		/// <summary>
		/// 妖兽突袭每天最大次数
		/// </summary>
		public const int YAOSHOUTUXI_PLAYMAX = 20;

		public const int YAOSHOUTUXI_CHAPTERID = 78;

		#region 仙侣
		/// <summary>
		/// 每个仙侣可以邀请队伍的次数
		/// </summary>
		public const int MARRYDAILY_MAX = 5;
		#endregion

		public const int MAX_MASKWORD_COUNT = 200;

		public const int WORLDCHAT_COSTENERGY = 20;

		#region 日常活动推荐
		public const int HPSTORE_DATAID = 8100;//血池实体
		public const int MPSTORE_DATAID = 8150;//蓝池实体
		public const int DAILY_RECOMMAND_LV = 21;//3|5人挑战推荐活动所需最低等级
		public const int POWERUPTIPS_OPENEVEL = 16;//增加战力提示提前开启等级
		#endregion

		#region 玄天谷

		/// <summary>
		/// 炫天谷的青龙（上路）总旗
		/// </summary>
		public const int BWPVP_QINGLONG_DATAID = 1710;
		/// <summary>
		/// 炫天谷的白虎（中路）总旗
		/// </summary>
		public const int BWPVP_BAIHU_DATAID = 1711;
		/// <summary>
		/// 炫天谷的朱雀（下路）总旗
		/// </summary>
		public const int BWPVP_ZHUQUE_DATAID = 1712;
		/// <summary>
		/// 炫天谷的玄武（大路）总旗
		/// </summary>
		public const int BWPVP_XUANWU_DATAID = 1713;
		/// <summary>
		/// 炫天谷的攻城用的大古技能Id
		/// </summary>
		public const int BWPVP_DAGUSKILLID = 100059;
		#endregion
		#region 神器
		/// <summary>
		///  神器的最大熵值
		/// </summary>
		public const int PSYCHICMAX = 50;
		/// <summary>
		/// 神器一块碎片的银币价格
		/// </summary>
		public const int Psychic_MaterialSilver = 100;
		/// <summary>
		/// 神器的开放等级
		/// </summary>
		public const int Psychic_OpenLevel = 70;
		/// <summary>
		/// 神器材料道具的最大数量
		/// </summary>
		public const int Psychic_PieceMax = 999999;
        #endregion
		#region 炫天谷boss
		public const int BWSCENEBOSS_PBUFFNPC_DATAID = 2362;
		public const int BWSCENEBOSS_TBUFFNPC_DATAID = 2361;
		public const int BWSCENEBOSS_BUFFSKILLID = 240009;
		#endregion

		#region 时装
		public const int FashionColor_Max = 5;
		public const int TransStoneEffect_Enter = 648; 
		public const int TransStoneEffect_Leave = 649; 
		#endregion

		#region 神魔炫天谷

		/// <summary>
		/// 复活道具DATAID
		/// </summary>
		public const int ITEMDATAID_RELIVEINBW = 22434;

		#endregion 神魔炫天谷

		#region 本服帮派

		/// <summary>
		/// 创建帮派的银子花费
		/// </summary>
		public const long CREATE_GUILD_COIN = 5000;

		/// <summary>
		/// 创建帮派的等级要求
		/// </summary>
		public const int CREATE_GUILD_LEVEL = 10;

		/// <summary>
		/// 加入帮派的等级要求
		/// </summary>
		public const int JOIN_GUILD_LEVEL = 10;

		/// <summary>
		/// 加入帮战等级要求
		/// </summary>
		public const int JOIN_GUILDWAR_LEVEL = 35;

		/// <summary>
		/// 加入魔龙教等级要求
		/// </summary>
		public const int JOIN_GUILDDRAGON_LEVEL = 35;

		/// <summary>
		/// 快速加入帮派的最高等级
		/// </summary>
		public const int QUICK_JOIN_GUILD_MAX_LEVEL = 50;

		/// <summary>
		/// 帮派名称最大长度
		/// </summary>
		public const int MAX_GUILD_NAME = 12;

		/// <summary>
		/// 门派公告最大长度
		/// </summary>
		public const int MAX_GUILD_NOTICE = 150;
		/// <summary>
		/// 门派职位最大长度
		/// </summary>
		public const int MAX_GUILD_JOBNAME = 12;

		/// <summary>
		/// 保留字最大数目
		/// </summary>
		public const int MAX_GUILD_PRESERVE = 5;
		/// <summary>
		/// 门派最高等级
		/// </summary>
		public const int MAX_GUILD_LEVEL = 10;

		/// <summary>
		/// 帮主禅让的CD时间
		/// </summary>
		public const int GUILD_DEMISE_CD = 129600;

		/// <summary>
		/// 2465 and 2466 sit between GUILD_WAR_COMMON_FLAG (ending at 2464) and GUILD_WAR_WILD_BUFF
		/// (starting at 2467). They belong to none of the four flag or buff arrays, so every
		/// IsGuild membership test below returns false for them.
		/// </summary>
		public const int GuildWarNpcDataIdA = 2465;

		public const int GuildWarNpcDataIdB = 2466;

		// 帮派洗点的消耗数据
		public const int GUILD_RESET_ATTR_CON = 6;
		public const int GUILD_RESET_SILVER = 1000;

		public const int GUILD_WAR_COLLECT = 1005;
		/// <summary>
		/// These are skill ids. The flag and buff membership tests below read only the NPC data-id
		/// arrays, never these values.
		/// </summary>
		public const int GUILD_WAR_CENTREFLAG_SKILL = 100057;
		public const int GUILD_WAR_COMMONFLAG_SKILL = 100058;
		public const int GUILD_WAR_COLLECT_SKILL = 100028;
		public const int GUILD_WAR_BOSSBUFF_SKILL = 100069;
		public const int GUILD_WAR_CAPTUREBUFF_SKILL = 100072;
		/// <summary>
		/// 帮战准备时间
		/// </summary>
		public const int GUILD_WAR_PREPARETIME = 300;

		/// <summary>
		/// 帮战战斗时间
		/// </summary>
		public const int GUILD_WAR_FIGHTTIME = 1800;

		/// <summary>
		/// 帮战最大练兵次数
		/// </summary>
		public const int GUILD_WAR_MAX_PRACTICE = 3;

		/// <summary>
		/// 帮派胜利音乐
		/// </summary>
		public const int GUILD_WAR_WIN_SOUND = 356;

		/// <summary>
		/// 帮派失败音乐
		/// </summary>
		public const int GUILD_WAR_LOSE_SOUND = 357;
		/// <summary>
		/// 帮派战场称号
		/// </summary>
		public const int GUILD_CHIEF_TITLEID = 10;
		public const int GUILD_MEMBER_TITLEID = 11;

		#endregion

		#region 装备星魂系统

		public const int BACKPACK_UNLOCK_SIZE = 5;
		public const int BACKPACK_UNLOCK_MAX_NUM = 8;
		public const int STORAGEPACK_UNLOCK_SZIE = 10;

		public const int PERFUSION_MAX_COUNT = 3;

		public const int PERFUSION_MAX_LEVEL = 100;

		public const int ITEM_USE_MAX_NUM = 99;

		#endregion

		#region 装备随机属性

		public const int GEM_OPEN_NUM = 4;

        #endregion

        #region 装备传承
        /// <summary>
        /// 传承花费
        /// </summary>
        public const int INHERIT_NEED_MONEY = 1000;


        #endregion

        #region 装备精炼

        /// <summary>
        /// Same 15 as the AutoRefineMaxLevel default in EquipPlayLocalData. That default is written
        /// there as a literal and is not read from here, so changing this constant does not change
        /// that default.
        /// </summary>
        public const int REFINE_MAX_LEVEL = 15;

		public const float FORREFINE_MAX_DISTANCE = 5.0f;

		public const int REFINE_TOOL_DATAID = 3000;

		public const int FOR_REFINE_MAX_TIMES_PERDAY = 10;

		public const float REFINE_CD_TIME = 1.0f;
		
		#region 装备强化
		public const int REFINE_CONFIRM_LEVEL = 8;

		public const float REFINE_PROGRESS_TEIME = 2.0f;

		/// <summary>
		/// 升上来的成功的效果编号
		/// </summary>
		public const int REFINE_SUC_EFFECTID = 91;

		/// <summary>
		/// 升上来失败的效果编号
		/// </summary>
		public const int REFINE_FAIL_EFFECTID = 93;
		#endregion

		#region 灵符相关
		public const int TALISMAN_BLOODATTR_COUT = 3;

        #endregion

        /// <summary>
        /// These open levels belong to the outer refine region, which resumes after its two nested
        /// regions close. #region only groups lines for editors and changes nothing in the compiled
        /// constants. In declaration order the levels rise 7, 10, 15, 40, 166.
        /// </summary>
        public const int REFINE_OPEN_LEVEL = 7;
		public const int PERFUSION_OPEN_LEVEL = 10;
		public const int INHERIT_OPEN_LEVEL = 15;
		public const int EQUIP_LEVELUP_OPEN_LEVEL = 40;
		public const int EQUIP_POLISH_OPEN_LEVEL = 166;

		public const int FORREFINE_OPEN_LEVEL = 60;

		public const int SPECIAL_GEM_LEVEL = 11;

		public const int ORNAMENT_REFINE_FIX_LEVEL = 10;


		#endregion

		#region 装备打磨

		public const float POLISH_CD_TIME = 1.0f;

		public const int POLISH_SUC_EFFECT_ID = 598;

		// 打磨失败特效DataID
		public const int POLISH_FAIL_EFFECT_ID = 599;

		public const int MASTER_POINT_ITEM_ID = 710;
		#endregion

		#region 直播间
		/// <summary>
		/// 聊天室名称最大长度
		/// </summary>
		public const int MAX_LIVESHOW_ROOM_NAME = 30;

		public const int LIVESHOW_CREATE_LEVEL = 50; 
		#endregion

		#region 生活技能
		// 同一时间能制作的数量
		public const int LIVE_CUR_MASTERY_MAKE_COUNT = 1;
		/// <summary>
		/// 采集时间
		/// </summary>
		public const float LIVE_COLLECT_PROGRESS_TIME = 5.0f;
		/// <summary>
		/// 剥皮时间
		/// </summary>
		public const float LIVE_SKIN_PROGRESS_TIME = 3.0f;
		/// <summary>
		/// 钓鱼时间
		/// </summary>
		public const float LIVE_FISHING_PROGRESS_TIME = 10.0f;

		/// <summary>
		/// 生活技能最大等级
		/// </summary>
		public const int LIVE_SKILL_MAX_LEVEL = 5;

		/// <summary>
		/// 每天最大购买体力次数
		/// </summary>
		public const int LIVE_MAX_BUY_STAMINA_TIMES = 5;
		/// <summary>
		/// 每次购买体力可获得体力值
		/// </summary>
		public const int LIVE_BUY_STAMINA_COUNT = 100;

		/// <summary>
		/// 生活技能精力Buf死亡表
		/// </summary>
		public const int BUFID_BY_CRYSTAL_OREHOE = 980501;
		/// <summary>
		/// With BUFID_BY_CRYSTAL_OREHOE above, these form three consecutive ids, 980501–980503, in
		/// declaration order.
		/// </summary>
		public const int BUFID_BY_CRYSTAL_SPUD = 980502;
		public const int BUFID_BY_CRYSTAL_FISHINGPOLE = 980503;

		public const int LIVE_MAKE_OPEN_LEVEL = 32;

		/// <summary>
		/// 挖矿音效
		/// </summary>
		public const int SOUND_MINE_ID = 256;
		/// <summary>
		/// 打猎音效
		/// </summary>
		public const int SOUND_HUNT_ID = 257;
		/// <summary>
		/// 捕鱼音效
		/// </summary>
		public const int SOUND_FISH_ID = 258;

		#endregion

		/// <summary>
		/// 仙侣：比翼双飞十秒复活时间
		/// </summary>
		public const float COUPLE_BP_POZHEN_TIME = 10.0f;

		#region 宠物

		/// <summary>
		/// 宠物最大个数
		/// </summary>
		public const int POOL_MAX_CAPACITY = 256;
		/// <summary>
		/// 默认参观模型ID
		/// </summary>
		public const int DEFAULT_VISUAL_ID = 0;

		/// <summary>
		/// 绑定模式最大血缘个数
		/// </summary>
		public const int BIND_CHILDREN_MAX = 10;
		#endregion

		#region PVE活动

		public const int PVE_MIN_LEVEL = 42;
		public const int PVE_COPYSCENE_ID = 10;
		// 赢仙币
		public const int WIN_FAIRY = 1000;
		// 输仙币
		public const int LOSE_FAIRY = 500;
		// VIP额外一次需要vip等级
		public const int VIP_CHALL_VIPLV = 6;
		// 每次限时挑战需要500钻石
		public const int VIP_CHALL_COST = 500;
		// 非VIP玩家每天最多可以进行限时挑战10次， 同时可以购买5次
		public const int MAX_CHALL_TIMES = 10;
		// 最多购买5次
		public const int MAX_CHALL_BUY_TIMES = 5;
		// 最多总次数15次
		public const int TOTAL_CHALL_TIMES = 15;
		// pve战报60级以后有战术
		public const int PVE_STRATEGY_START_LV = 60;
		#endregion

		#region 好友

		public const int SHOW_MAX_RANKPOS = 100;

		public const int PAGE_SIZE = 20;

		public const int MAX_FRIEND_NUM = 99;

		public const int MAX_BLACK_NUM = 50;

		// 发上传照片消息，玩家等级大于等于50级
		public const int OpenSelfPhotoPlayerLevel = 50;
		//二次确认删除好友价值
		public const int TwiceSureDelFriendPointValue = 800;
		//首次删除时间
		public const int FirstDelfriendTime = 259200;
		//更新头像的时间
		public const int UpdateHeadPicCdTime = 10800;
		//好友推荐按钮点击间隔
		public const int FriendPointRewardCounts = 10;
		public const int FriendChangeBatchCd = 20;
		public const int FriendSerchNameCd = 5;
		public const int MasterAndPupilLbMaxCount = 30;
		#endregion

		#region 伪等级
		public const int FAKELEVELFORFIRST = 60; // 拓武伪等级
		#endregion

        #region 大厅场景
		public const int COPYSCENE_SCENEID_LEITAI = 23;
		public const int COPYSCENE_SCENEID_QIMAI = 27;
		public const int COPYSCENE_SCENEID_XIUZHEN = 13;
		public const int COPYSCENE_SCENEID_TIANCHI = 26;
		public const int COPYSCENE_SCENEID_SHOUSHEN = 28;
		// 2015.05.25号迁服副本，因为策划更改，将五演禁地定为独立副本，天梯的条件更换为5级，为时
		public const int COPYSCENE_SCENEID_ZHENMO = 52;
		public const int COPYSCENE_SCENEID_MOSHEN = 96;
		public const int ZHENMOGUDONG_CHUANDONGDIAN_DATA_ID = 881;
		public const int ZHENMOGUDONG_JUHUOPEN_DATA_ID = 880;
		public const int SEAMLESSSCENE_RESOURCE_ID = 108;

		public const int SCENE_PK_NOTICE_LEVEL = 30;

		#endregion

        #region 安全设置

		public const int SOULBODY_ATTR_OPEN_NUM	= 6; //开启属性个数
		public const int SOULBODY_DB_NUM	= 1; //密保问题数目
		public const int SOULBODY_SETATTR_MINLEVEL	= 10; //最小保护等级
		public const int SOULBODY_SETATTR_MAX	= 6; //保护装备种数
		#endregion

		#region 摆摊
		public const int STALL_MAX_FAVOR = 30; //最大收藏数量
		public const int STALL_MAX_SELL = 20; //最大出售组数
		public const int STALL_MAX_RECORD = 20; //收购记录最大数量
		public const int STALL_MAX_LOOK = 18; //查看摊位一页最大数量
		public const int STALL_SEARCH_TEXT_MAX = 30; //搜索输入框最大数量
		/// <summary>
		/// 999,999,999 fits in int, whose maximum is 2,147,483,647. A sum of two such prices
		/// (1,999,999,998) still fits. Three exceed int, so totals beyond two maximum prices need
		/// long arithmetic to avoid overflow.
		/// </summary>
		public const int STALL_MAX_PRICE = 999999999; //价格最大数量
		#endregion

		#region 剑之团
		/// <summary>
		/// Create and join both require level 75. The name length 12 and preserve count 5 equal the
		/// guild and family limits, but each is kept as its own constant.
		/// </summary>
		public const int CREATE_SWORDTEAM_LEVEL = 75;
		public const int JOIN_SWORDTEAM_LEVEL = 75;
		public const int MAX_SWORDTEAM_NAME = 12;
		public const int MAX_SWORDTEAM_PRESERVE = 5;
		#endregion

		#region 组队

		// 队伍最大成员数
		public const int MAX_TEAM_MEMBER = 5;
		// 最大申请队伍数量
		public const int MAX_TEAM_APPLICANT = 5;
		// 单人活动最低等级 种树，祈福等
		public const int ACT_MIN_LV = 10;
		// 三人挑战开启等级
		public const int ACT_DELTA_MINLV = 25;
		// 组队活动每多10级
		public const int ACT_DELTA_LV = 10;
		// 绑定成员数量最大值
		public const int TEAM_BIND_MAX = 4;

		/// <summary>
		/// The recommend window runs from 60 to 120 seconds. MIN must stay below MAX for that range
		/// to be non-empty.
		/// </summary>
		public const int TEAM_MERCEMARY_RECOMMEND_MAX_TIME = 120;//秒
		public const int TEAM_MERCEMARY_RECOMMEND_MIN_TIME = 60;//秒
		#endregion

		#region 经济

		public const int GOLDCOIN_ITEM_ID = 23422;
		public const int YUANBAO_ITEM_ID = 23423;
		public const int YUANBAO_BIND_ITEM_ID = 23421;

		public const int ITEM_TO_MONEY = 10;

		public const int GIVE_VIP_LEVEL = 5;

		#endregion

		#region 战斗属性名称
		/// <summary>
		/// Name keys indexed by attribute type. There are 29 entries, so valid indexes are 0–28.
		/// The array is public and static, so any code can replace it or one of its entries, and
		/// GetCombatAttrNameByType then reads the new value.
		/// </summary>
		public static string[] CombatAttrDic = new string[] { "#{168}", "#{169}", "#{170}", "#{171}", "#{172}", "#{173}", "#{174}", "#{175}", "#{176}", "#{177}", "#{178}", "#{179}", "#{180}", "#{181}", "#{182}", "#{183}", "#{184}", "#{185}", "#{186}", "#{187}", "#{188}", "#{189}", "#{190}", "#{191}", "#{192}", "#{193}", "#{194}", "#{1053}", "#{1054}" };

		/// <summary>
		/// Returns the dictionary string for one attribute index, or string.Empty when the index is
		/// negative or past the end. For example, 0 looks up the first key, while 29 or -1 returns
		/// empty without calling StrDictionary.
		/// </summary>
		public static string GetCombatAttrNameByType(int nAttrType)
		{
			if (nAttrType >= 0 && nAttrType < CombatAttrDic.Length)
			{
				return StrDictionary.GetClientDictionaryString(CombatAttrDic[nAttrType], new object[0]);
			}
			return string.Empty;
		}
		#endregion

		#region 师门数据
		/// <summary>
		/// Static rather than const, unlike most member limits here, so its 5 is read at run time
		/// and can be reassigned. The value matches MAX_TEAM_MEMBER and SWORDTEAM_MAX_MEMBER.
		/// </summary>
		public static int FAMILY_MAX_MEMBER = 5;
		public static int[] FAMILY_JOB_NAME = new int[] { 1, 2, 3, 4 };
		#endregion

		/// <summary>
		/// A fixed point at -9999 on each axis. Vector3 is a struct, so reading this field hands
		/// out a copy. Assigning the field itself changes it for every later reader.
		/// </summary>
		public static Vector3 INFINITY_FAR = new Vector3(-9999f, -9999f, -9999f);

		public static Color HITREDEMISSIONCOLOR = new Color(0.6f, 0.6f, 0.6f, 1f);

		/// <summary>
		/// One GameStruct_GameConfig is created during GlobeVar's static initialization. Every
		/// reader shares that same reference unless some code assigns a new one.
		/// </summary>
		public static GameStruct_GameConfig _GameConfig = new GameStruct_GameConfig();

		/// <summary>
		/// The three-argument Color constructor sets alpha to 1, so this color is opaque.
		/// </summary>
		public static Color GRAYCOLOR = new Color(0f, 1f, 1f);
		public static Color NORMALCOLOR = Color.white;

		/// <summary>
		/// Six levels that are not in ascending order (26 appears at positions 1 and 4), so code
		/// reading them cannot assume a sorted array.
		/// </summary>
		public static int[] TalismanTabsOpenLevel = new int[] { 1, 26, 35, 45, 26, 64 };

		/// <summary>
		/// Four entries; the first and last are -1, the same value as INVALID_ID.
		/// </summary>
		public static int[] SNSFashion_BuyItemAwardId = new int[] { -1, 13, 14, -1 };

		/// <summary>
		/// 39 mission ids in ascending order, from 368 to 2196. The list has gaps (371 to 921, 2014
		/// to 2130, 2133 to 2172), so a single range test cannot stand in for it.
		/// </summary>
		public static int[] Daily_Recommand_MisId = new int[] { 368, 369, 370, 371, 921, 922, 923, 924, 2013, 2014, 2130, 2131, 2132, 2133, 2172, 2173, 2174, 2175, 2176, 2177, 2178, 2179, 2180, 2181, 2182, 2183, 2184, 2185, 2186, 2187, 2188, 2189, 2190, 2191, 2192, 2193, 2194, 2195, 2196 };

		/// <summary>
		/// Four name keys; any direct index outside 0–3 throws IndexOutOfRangeException.
		/// </summary>
		public static string[] BWPvPFinalBuffDefName = new string[] { "#{7374}", "#{7375}", "#{7376}", "#{7377}" };

		#region 帮战数据
		/// <summary>
		/// These four arrays feed the four membership tests below. Their id sets do not overlap, so
		/// an id matches at most one test. The contents are public and writable, and the tests read
		/// them on each call.
		/// </summary>
		public static int[] GUILD_WAR_CENTRE_FLAG = new int[] { 1004, 1577, 1578 };
		public static int[] GUILD_WAR_COMMON_FLAG = new int[] { 2459, 2460, 2461, 2462, 2463, 2464 };
		public static int[] GUILD_WAR_WILD_BUFF = new int[] { 2467, 2468, 2469, 2470 };
		public static int[] GUILD_WAR_CAPTURE_BUFF = new int[] { 2471, 2472, 2473, 2474 };

		/// <summary>
		/// Linear scan over GUILD_WAR_CENTRE_FLAG. For example, 1577 returns true at index 1, while
		/// 1005 (GUILD_WAR_COLLECT) returns false. -1 also returns false, because no entry is
		/// negative.
		/// </summary>
		public static bool IsGuildWarCentreFlag(int nRoleBaseID)
		{
			for (int i = 0; i < GUILD_WAR_CENTRE_FLAG.Length; i++)
			{
				if (nRoleBaseID == GUILD_WAR_CENTRE_FLAG[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The same scan over GUILD_WAR_COMMON_FLAG. Its ids are contiguous (2459–2464), so 2458
		/// and 2465 both return false.
		/// </summary>
		public static bool IsGuildWarCommonlag(int nRoleBaseID)
		{
			for (int i = 0; i < GUILD_WAR_COMMON_FLAG.Length; i++)
			{
				if (nRoleBaseID == GUILD_WAR_COMMON_FLAG[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Scans GUILD_WAR_WILD_BUFF (2467–2470). 2471 starts the capture-buff set and is rejected
		/// here.
		/// </summary>
		public static bool IsGuildWildBuffNpc(int nRoleBaseID)
		{
			for (int i = 0; i < GUILD_WAR_WILD_BUFF.Length; i++)
			{
				if (nRoleBaseID == GUILD_WAR_WILD_BUFF[i])
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Scans GUILD_WAR_CAPTURE_BUFF (2471–2474). If the array were emptied, the loop would not
		/// run and every id would return false.
		/// </summary>
		public static bool IsGuildCaptureBuffNpc(int nRoleBaseID)
		{
			for (int i = 0; i < GUILD_WAR_CAPTURE_BUFF.Length; i++)
			{
				if (nRoleBaseID == GUILD_WAR_CAPTURE_BUFF[i])
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region 帮派职位和属性加成
		/// <summary>
		/// Key numbers for six guild jobs; GetGuildJobName wraps each one as "#{number}".
		/// </summary>
		public static int[] GUILD_JOB_NAME = new int[] { 554, 555, 556, 557, 558, 3039 };

		/// <summary>
		/// Builds a key from the job's number and looks it up. For example, job 0 builds "#{554}"
		/// and job 5 builds "#{3039}". Ids outside 0–5 return string.Empty.
		/// </summary>
		public static string GetGuildJobName(int nJobID)
		{
			// The bound 6 is a literal equal to GUILD_JOB_NAME's length. If a job is appended to
			// the array, this check must be raised too, or the new entry stays unreachable.
			if (nJobID < 0 || nJobID >= 6)
			{
				return string.Empty;
			}
			return StrDictionary.GetClientDictionaryString("#{" + GUILD_JOB_NAME[nJobID].ToString() + "}", new object[0]);
		}

		/// <summary>
		/// Parallel to GUILD_ATTR_ADDITION_NAME: both hold 18 entries and share one index. For
		/// example, index 2 pairs ATTACK with the third name key. Reordering or extending one array
		/// without the other breaks that pairing.
		/// </summary>
		private static COMBATATTRTYPE[] GUILD_ATTR_TO_BASEATTR_INDEX = new COMBATATTRTYPE[]
		{
			COMBATATTRTYPE.MAXHP,
			COMBATATTRTYPE.MAXMP,
			COMBATATTRTYPE.ATTACK,
			COMBATATTRTYPE.DEFENSE,
			COMBATATTRTYPE.HIT,
			COMBATATTRTYPE.DODGE,
			COMBATATTRTYPE.CRITICAL,
			COMBATATTRTYPE.DECRITICAL,
			COMBATATTRTYPE.DIZZYATTACK,
			COMBATATTRTYPE.CHARMATTACK,
			COMBATATTRTYPE.LETHARGYATTACK,
			COMBATATTRTYPE.HALTATTCAK,
			COMBATATTRTYPE.DIZZYDEF,
			COMBATATTRTYPE.CHARMDEF,
			COMBATATTRTYPE.LETHARGYDEF,
			COMBATATTRTYPE.HALTDEF,
			COMBATATTRTYPE.CRIDAMAGEADD,
			COMBATATTRTYPE.CRIDAMAGEDEC
		};

		/// <summary>
		/// Every key here also appears in CombatAttrDic, but in a different order and with some
		/// keys skipped, so CombatAttrDic positions cannot stand in for these.
		/// </summary>
		private static string[] GUILD_ATTR_ADDITION_NAME = new string[] { "#{168}", "#{169}", "#{173}", "#{174}", "#{175}", "#{176}", "#{177}", "#{178}", "#{185}", "#{186}", "#{187}", "#{188}", "#{190}", "#{191}", "#{192}", "#{193}", "#{179}", "#{180}" };

		/// <summary>
		/// Turns a guild addition index into the int value of the matching COMBATATTRTYPE. It
		/// returns -1, INVALID_ID's value, for indexes outside 0–17.
		/// </summary>
		public static int GetBaseAttrIndexByGuildAttrAdditionIndex(int nIndex)
		{
			if (nIndex < 0 || nIndex >= GUILD_ATTR_TO_BASEATTR_INDEX.Length)
			{
				return -1;
			}
			return (int)GUILD_ATTR_TO_BASEATTR_INDEX[nIndex];
		}

		/// <summary>
		/// Uses the same 0–17 bounds as the method above, but returns string.Empty for an
		/// out-of-range index instead of -1.
		/// </summary>
		public static string GetGuildAttrAdditionNameByType(int nIndex)
		{
			if (nIndex < 0 || nIndex >= GUILD_ATTR_ADDITION_NAME.Length)
			{
				return string.Empty;
			}
			return StrDictionary.GetClientDictionaryString(GUILD_ATTR_ADDITION_NAME[nIndex], new object[0]);
		}
		#endregion

		#region 版本类型
		/// <summary>
		/// Static and writable, so the edition can be changed at run time. IsOverseasType reads it
		/// on every call rather than caching it.
		/// </summary>
		public static InternationType TYPE_INTERNATION = InternationType.URGF;

		/// <summary>The editions under the names OtherRoleSpirits uses.</summary>
		public static class INTERNATION_TYPE
		{
			/// <summary>
			/// Gives CN a constant name inside GlobeVar. IsOverseasType compares against the enum
			/// member directly, not against this constant.
			/// </summary>
			public const InternationType INTER_CN = InternationType.CN;
		}

		/// <summary>
		/// Returns false only when TYPE_INTERNATION equals InternationType.CN; any other edition
		/// counts as overseas.
		/// </summary>
		public static bool IsOverseasType()
		{
			return TYPE_INTERNATION != InternationType.CN;
		}
		#endregion

		#region NPC名字颜色
		/// <summary>
		/// Bracketed six-hex-digit color strings, in the same format that ItemColorStr returns.
		/// Unlike consts, these are static fields that any code can reassign.
		/// </summary>
		public static string NPC_COLOR_DIE = "[868686]";
		public static string NPC_COLOR_FRIEND = "[FFC000]";
		public static string NPC_COLOR_GRAY = "[C3C3C3]";
		public static string NPC_COLOR_DEEPGREEN = "[0CA700]";
		public static string NPC_COLOR_PALEGREEN = "[12FF00]";
		public static string NPC_COLOR_WHITE = "[FFFFFF]";
		public static string NPC_COLOR_PALERED = "[FF7E7E]";
		public static string NPC_COLOR_DEEPRED = "[FF0000]";
		public static string NPC_COLOR_NEUTRAL = "[E7D718]";
		public static string NPC_COLOR_ENEMY = "[E71818]";
		#endregion

		/// <summary>
		/// Alpha 0.005 keeps this color just above fully transparent.
		/// </summary>
		public static Color TRANSPARENT_COLOR = new Color(1f, 1f, 1f, 0.005f);

		#region 默认外观
		/// <summary>
		/// Three body, seven face and seven hair choices. The face and hair lists each end with a
		/// value (224 and 225) outside their run of consecutive ids.
		/// </summary>
		public static int[] DEFAULT_VISUALCHOOSE_BODY = new int[] { 67, 68, 69 };
		public static int[] DEFAULT_VISUALCHOOSE_FACE = new int[] { 70, 71, 72, 73, 74, 75, 224 };
		public static int[] DEFAULT_VISUALCHOOSE_HAIR = new int[] { 76, 77, 78, 79, 80, 81, 225 };

		public static int DEFAULT_VISUAL_BODY = 114;
		public static int DEFAULT_VISUAL_FACE = 115;
		public static int DEFAULT_VISUAL_HAIR = 116;
		public static int DEFAULT_VISUAL_WEAPON = 117;
		/// <summary>
		/// -1 equals INVALID_ID, while TRANSFORM uses -2, so the two negative defaults stay
		/// distinguishable.
		/// </summary>
		public static int DEFAULT_VISUAL_TALISMAN = -1;
		public static int DEFAULT_VISUAL_TRANSFORM = -2;

		// 新手副本外观
		public static int XINSHOUFUBEN_VISUAL_BODY = 33;
		public static int XINSHOUFUBEN_VISUAL_FACE = 34;
		public static int XINSHOUFUBEN_VISUAL_HAIR = 93;
		public static int XINSHOUFUBEN_VISUAL_WEAPON = 35;
		public static int XINSHOUFUBEN_VISUAL_TALISMAN = 36;
		public static int XINSHOUFUBEN_VISUAL_WEAPONREFINEVISUAL = 4;
		#endregion

		/// <summary>
		/// Static fields rather than consts, so 150 and 251 are read at run time and any
		/// reassignment reaches later readers.
		/// </summary>
		public static int SAMSARA_1_MAX_LEVEL = 150;
		public static int SAMSARA_2_MAX_LEVEL = 251;

		public static int SNSCODE_REQLEVEL_SHARE = 30;

		/// <summary>
		/// Starts at the origin through Vector3.zero, but it is a writable static field.
		/// </summary>
		public static Vector3 FakeCameraPos_Normal = Vector3.zero;

		/// <summary>
		/// Six keys, the same count as SOULBODY_ATTR_OPEN_NUM and SOULBODY_SETATTR_MAX. A direct
		/// index of 6 or more throws IndexOutOfRangeException.
		/// </summary>
		public static string[] SOULBODY_ATTRNAME = new string[] { "#{8705}", "#{8706}", "#{8707}", "#{8708}", "#{8709}", "#{8710}" };

		public static int SWORDTEAM_MAX_MEMBER = 5;
	}

	/// <summary>
	/// Has no access modifier, so the class is internal and visible only within its own assembly.
	/// Its consts are copied into callers there at compile time.
	/// </summary>
	class CommonConst
	{
		public const int MAX_CHAR_COMMON_DATA_NUM = 256;
		public const int MAX_CHAR_COMMON_FLAG_NUM = 160;
		public const int MAX_CHAR_COMMON_DATA64_NUM = 32;
	}
}
