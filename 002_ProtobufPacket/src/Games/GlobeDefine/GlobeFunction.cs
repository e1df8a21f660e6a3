namespace Games.GlobeDefine
{
    public enum COMMONCOMMAND_TYPE
    {
        /// <summary>
        /// Command type codes are fixed explicitly and shared with the server.
        /// </summary>
        MISPATHSEARCH = 0,		// 1存储主线任务自动寻路坐标
        TRANSFORMATION_DURATION = 1, //当前变身持续时间
        WEDDING_CAMERA = 2, // 婚礼镜头
        HONGBAO_TIP = 3, //红包提示
        FABAOFLY = 4, //法宝飞行
        BIGWORLDIDCOPYSCENE_SHENWU = 5, //大世界副本的ID
        MIS_REFINEFAILBOX = 6, //给天工后宫的宝箱
        MIS_COLLECTFLYFELLOW = 7, //飞行宠
        TREASURETISHI = 8,//元宝箱限时提醒
        MYTREASURETISHI = 9, //我的元宝箱限时提醒
        MISJIUYANGCHI = 10,//喝九阳池的副本玩法信息
    };

    public enum COMMONDATA64
    {
        /// <summary>
        /// Each value is an index into the 64-bit common data and must stay below
        /// CD_MAX_NUM_DATA64.
        /// </summary>
        CD64_UNFORBID_TIME = 4,                 // 解除禁言定时器
        CD64_MOONBOX_USE = 6,                   // 查看和上一次使用月饼宝盒时的时间差
        CD64_BACK_TIEM = 7,                     // 今日回归奖励计时
        CD64_BACK_EXP = 8,                      // 回归奖励获得的经验
        CD64_BACK_ADD_EXP_TIME = 9,             // 每日领经验时间 单位秒
        CD64_NOTIFY_CHANGETOBIGWORLD_ENDTIME = 10,   // 通知大世界结束时间
        CD64_RECHARGE_SCORE = 11,   //充值积分
        CD64_CHANGE_PROFESSION_TIME = 13,       //剩下可转职次数
        CD64_SPIRITSPAIRED_FLAG = 25,           //精灵配对的标志
        /// <summary>
        /// Upper bound of 32; a valid index is from 0 to 31.
        /// </summary>
        CD_MAX_NUM_DATA64 = 32,			// 用于判断越界
    }

    public enum COMMONFLAG
    {
        /// <summary>
        /// Each value is a flag index and must stay below CF_MAX_NUM_FLAG.
        /// </summary>
        CF_DAYSIGN_MONTHCARD = 21,			// 月卡类，当月领取记录
        CF_SUPPLY_DAYSIGN_MONTHCARD = 22,	// 平台提供的月卡类型领取情况
        CF_ISBINDPHONE = 39,				// 当前账号手机绑定类型
        CF_ISHAVEBINDPHONEBONUS = 40,		// 是否领了绑定手机的领取金
        CF_IS_OPEN_FOR_REFINE = 45,			// 是否打开了天工后宫去锻造
        CF_OPENSECONDSKILLBAR = 50,			// 是否打开第二技能栏
        CF_DAYSIGN_CYCLEDAILY = 56,         // 日常循环玩法领取
        CF_TODAY_CYCLESUPPLY_ACTIVITY = 59, // 今日是否领取了供给活动（日常循环）
        CF_MASTERPUPIL_ANSWERREWARD = 63,	// 师门问答奖励
        CF_BACK_BONUS_GET = 78,             // 玩家回归奖励已领取
        CF_BACK_LOGIN_GET = 79,             // 玩家回归登录奖励已领取
        CF_BACK_RECHARGE_GET = 80,          // 玩家回归充值赠送奖励已领取
        CF_SOARINGPREHEAT_RED_READ = 86,    //已读的飞升预热红点
        CF_TREASURE_RESULT_SKIP = 87,		// 元宝箱跳过结果展示
        CF_GEMSET_FIRST_CLICK = 99,         //是否是第一次点击UI界面上的SlotType=2的插槽
        CF_FIRST_CLICK_4SLOT_GEM = 102,     //第一四插槽
        CF_CHANGESCENE_PK_NOTICE = 110, //切到主场景的弹框提示
        CF_FORBID_ADD_FRIEND = 112, //禁止添加好友
        CF_CHESSBOARD_RED_HIDE = 158, //棋盘是否隐藏红点
        /// <summary>
        /// Upper bound of 160; a valid flag index is from 0 to 159.
        /// </summary>
        CF_MAX_NUM_FLAG = 160,             // 用于判断越界
    }

    public enum ACTIVENESSID
    {
        /// <summary>
        /// Ids run from 0 with no gaps, and MAXNUM is the count, 24, suitable for sizing arrays.
        /// </summary>
        ID_SCENEMISSION = 0,//任务日志界面 剧情任务
        ID_PROFESSION = 1,//任务日志界面 宗派任务
        ID_CAOMIANCUN = 2,//任务日志界面 草苗村
        ID_SILINGZHIYUAN = 3,//五行眷顾
        ID_HUANYUEMIJING = 4,//幻月秘境
        ID_YAOSHOULAIXI = 5,//妖兽来袭
        ID_MENGQIHEYANG = 6,//梦栖荷洋
        ID_ZHENMOGUDONG = 7,//镇魔古洞
        ID_TIANDIBAOKU = 8,//天地宝窟
        ID_XIUZHENXIANMOLU = 9,//修真仙魔録
        ID_BANGHUIXIAOXIAO = 10,//帮会小消消
        ID_WORLDBOSS = 11,//超级世界Boss
        ID_QIMAIHUIWU = 12,//奇卖会武
        ID_BANGHUIXIAOXIAO_DA = 13,//大宗小消消
        ID_GUILDWAR = 14,//帮会战
        ID_DATI = 15,//开学答题
        ID_KILLNPCMISSION = 16,//降魔任务 素材不提供
        ID_GUILDMISSION = 17,//帮会任务
        ID_FAMLIYACTIVITY = 18,//家族活动
        ID_MARRYDAILY = 19,//结婚日常
        ID_SHENWUTIANJITA = 20,//神武仙女琴
        ID_MASTER = 21,//师徒副本
        ID_MOSHENJIANLIN = 22,//魔神降临
        ID_BWPVP = 23,//仙魔论剑观战入口
        MAXNUM = 24,
    };

    public enum AI_TYPE
    {
        /// <summary>
        /// Members after INVALID are numbered from 0.
        /// </summary>
        AI_TYPE_INVALID = -1,
        AI_TYPE_PATROL,     // 巡逻类型
        AI_TYPE_COMBAT,     // 战斗类型
    };

    public enum AI_STATE_TYPE
    {
        AI_STATE_NORMAL = 0,	// 正常状态
        AI_STATE_COMBAT,		// 战斗状态
        AI_STATE_WALK,			// AI巡逻状态
        AI_STATE_DEAD,          // 死亡状态
    };

    public enum CHARANIMIDDEFINE
    {
        /// <summary>
        /// Values are animation ids, so they have gaps and must not be renumbered.
        /// </summary>
        Stand = 0,				// 常站
        Run = 1,				// 跑步
        Attack_Stand = 18,		// 站立攻击
        Attack_Run = 19,		// 跑步攻击
        Die = 20,				// 死亡
        Dead = 21,				// 尸体时动作-死亡最后一帧
        Run_Hurt = 22,			// 跑步被击
        Knockaway = 23,			// 击飞
        Ride_Stand = 24,		// 属性站立
        Ride_Ride = 25,
        Ride_Idle = 26,
        Ride_Fly = 27,
        Ride_Up = 28,
        Ride_Up_Speed = 29,
        Ride_Down = 30,
        Ride_Down_Speed = 31,
        Hit = 39,				//受击
        Hit_NPC01 = 40, // 轻伤
        Hit_NPC02 = 41,	// 重伤
        ATTACK_NPC01 = 42,
        ATTACK_NPC02 = 43,
        //NPC动作 开始
        Knockback_Up = 45,		//击退往上飞
        Knockback_Down = 46,	//击退往下飞
        Knockback_Stand = 47,	//击退站立
        Knockback_Hit = 48,		//击退飞行碰撞
        Knockaway_XP = 57,
        PUSH = 60,                   //NPC双人被推
        FELLOW_UI_ATTACK = 90,       //宠物UI界面攻击
        FELLOW_FUN = 91,             //宠物UI界面待机
        PICKUP_COLLECT = 142,        //收集
        RIDE_FB_Interact_Hug = 319,  // 副本中坐骑交互 - 婚礼一号 - 情侣拥抱动作
        RIDE_FB_Interact_BeHug = 320,// 副本中坐骑交互 - 婚礼一号 - 其他人看到的情侣之间单向拥抱动作
    };

    public enum SKILLLOGIC
    {
        /// <summary>
        /// NOUSE means no comparison is applied; the rest are numbered 1 to 3 implicitly.
        /// </summary>
        NOUSE = 0,	//不使用
        EQUAL,		//等于
        GREATER,	//大于
        LESS,		//小于
    };

    public enum BARRAGE_TYPE
    {
        /// <summary>
        /// Members after INVALID are numbered from 0, and MAX is the count, 2.
        /// </summary>
        INVALID = -1,
        LIVESHOW,		//直播间
        BWPVPVIEW,		//大世界装逼
        MAX,
    };

    public enum MFS_CYCLE
    {
        NEVER = 0,		// 不重置
        DAYLY = 1,		// 天重置
        WEEKLY = 2,		// 星期重置
        MONTHLY = 3,		// 月重置
    };

    public enum MFS_CAPACITY
    {
        SINGLE = 0,		// 单次任务
        MULTI = 1,		// 多次任务
    };

    public enum MFS_FLAG
    {
        NON = 0,
        /// <summary>
        /// These are bit flags and can be combined with OR; any new flag needs the next free bit,
        /// 0x04.
        /// </summary>
        START_AUTO = 0x01,		// 接受即开始
        ACCEPT_AUTO = 0x02,		// 达成即提交
    };

    public enum MFS_MISTARGET
    {
        TALK = 0,		// 对话
        KILL = 1,		// 杀人
        KILL_PICK = 2,		// 杀人 捡物品
        PICK_ITEM = 3,		// 走动 捡物品
        MOVE_PICK = 4,		// 走到指定点 点击物品
    };

    public enum MFS_NPCTYPE
    {
        /// <summary>
        /// Negative values are special states and 0 or more are real NPC states.
        /// </summary>
        NPCTYPE_BUSY = -2,	        // 系统正在执行中...
        NPCTYPE_NULL = -1,	        // NPC状态未定义 即当前无NPC可用于任务
        NPCTYPE_WORK = 0,			// 空闲
        NPCTYPE_MISSION_START = 1,			// 自身有可接任务
        NPCTYPE_MISSION_COMPLETE = 2,			// 自身有任务可以交付
        NPCTYPE_MISSION_UNCOMPLETE = 3,			// 自身有任务未交付
        NPCTYPE_MISSION_HAVE = 4,			// 杀人任务则为黄色 1细点 对话任务则为黄色感叹号
        NPCTYPE_VISITABLE = 5,			// 可供访问
        NPCTYPE_SCENENPCAUTOTALK = 6,			// 功能任务对话
        NPCTYPE_SCHEDULAR = 7,			// 计划
        NPCTYPE_FUNCTION = 8,			// 系统正在执行功能中
    };

    public enum E_COMMON_COMMAND
    {
        /// <summary>
        /// Command codes start at 1 and are fixed explicitly.
        /// </summary>
        E_COMMAND_STALL = 1,    //摆摊寻路
        E_COMMAND_MIS_ASTQ2ALLRIGHT = 2,    //选择了最后一道菜
        E_COMMAND_MIS_ASTQ2NOTALL = 3,    //没有所有的菜 
        E_COMMAND_MIS_HEYANGZHILEFT = 4,    //洗剑左
        E_COMMAND_MIS_HEYANGZHIRIGHT = 5,    //洗剑右
        E_COMMAND_MIS_JIANNANXUANZELEFT = 6,    //选择左边的剑
        E_COMMAND_MIS_JIANNANXUANZERIGHT = 7,    //选择右边的剑
        E_COMMAND_MIS_SSPZ2ALLRIGHT = 8,    //选择全部的食物
        E_COMMAND_OPTION_XIUXIAN = 9,    //修仙
        E_COMMAND_OPTION_TRADITIONAL = 10,   //传统
        E_COMMAND_MIS_TESHUKAOYAN_LEFT = 11,  //森林特殊考验1   左边
        E_COMMAND_MIS_TESHUKAOYAN_RIGHT = 12,  //森林特殊考验1   右边
        E_COMMAND_MIS_FXGJIANNANXUANZE_LEFT = 13,    //福州选择左边的剑
        E_COMMAND_MIS_FXGJIANNANXUANZE_RIGHT = 14,    //福州选择右边的剑
        E_COMMAND_POLISH_EQUIP_GET_STATE = 15, //帮会二级装备领取选项
        E_COMMAND_MIS_GUILDHONGBAO6_LEFT = 16, //帮会红包
        E_COMMAND_MIS_GUILDHONGBAO6_RIGHT = 17, //帮会红包
    };
}
