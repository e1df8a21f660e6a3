/// <summary>
/// Shared numeric vocabularies for versions, game states, factions, combat attributes, currencies,
/// events, dialogs, copy scenes and keys into common-data tables. Many enums end with a NUM, COUNT
/// or MAX member that the compiler sets to the number of members before it, so it can size an array
/// or bound a loop. Others put an invalid marker at -1 so that 0 stays a real index, or start at 1
/// so that the default 0 has no name. Several id enums are sparse and must not be treated as array
/// indices. VERSION sits outside the namespace and only groups fixed integer constants.
/// </summary>
public enum VERSION
{
    GameVersion = 1,
    ProgramVersion = 121,
    ClientUpdateVersion = 0,
    PrivateResourceVersion = 0,
}

namespace Games.GlobeDefine
{
    /// <summary>
    /// GAMESTATUS_MAIN is implicitly 1 and GAMESTATUS_NUM is 2, the number of real states; the
    /// invalid marker -1 lies outside the range 0 to NUM-1.
    /// </summary>
    public enum GAMESTATUS
    {
        GAMESTATUS_INVALID = -1,
        GAMESTATUS_LOGIN = 0,
        GAMESTATUS_MAIN,
        GAMESTATUS_NUM
    }

    /// <summary>
    /// Every value is explicit and runs from 0 to 9 with no gaps, but no count member exists, so
    /// code that loops over factions has to hard-code 10 or use Enum.GetValues.
    /// </summary>
    public enum FORCETYPE
    {
        TYPE_INVAILD = -1,
        FORCE_USER = 0,
        FORCE_FRIENDNPC = 1,
        FORCE_NEUTRALNPC = 2,
        FORCE_ATTACKNPC = 3,
        FORCE_FELLOW = 4,
        FORCE_PVP1 = 5,
        FORCE_PVP2 = 6,
        FORCE_HLEPNPC = 7,
        FORCE_EVE1 = 8,
        FORCE_EVE2 = 9,
    }

    /// <summary>
    /// Every value is implicit, so inserting a member shifts every value after it, and any stored
    /// or transmitted number would then point to a different attribute.
    /// </summary>
    public enum COMBATATTRTYPE
    {
        MAXHP,
        MAXMP,
        MAXXP,
        HPRECOVER,
        MPRECOVER,
        ATTACK,
        DEFENSE,
        HIT,
        DODGE,
        CRITICAL,
        DECRITICAL,
        CRIDAMAGEADD,
        CRIDAMAGEDEC, // 抗暴伤
        DAMAGEINCVALUE, // 所受伤害增加
        DAMAGEDECVALUE, // 伤害减免
        MOVESPEED, // 移动速度
        ATTACKSPEED,//攻击速度,

        /// <summary>
        /// The five trigger rates take 17 to 21 and the five matching resistances 22 to 26 in the
        /// same order, so each resistance is its trigger plus 5; for example, DIZZYATTACK 17 pairs
        /// with DIZZYDEF 22.
        /// </summary>
        DIZZYATTACK,//眩晕触发率
        CHARMATTACK,//魅惑触发率
        LETHARGYATTACK,//昏睡触发率
        HALTATTCAK,//禁锢触发率
        WEAKATTACK,//虚弱触发率
        DIZZYDEF,//眩晕抵抗率
        CHARMDEF,//魅惑抵抗率
        LETHARGYDEF,//昏睡抵抗率
        HALTDEF,//禁锢抵抗率
        WEAKDEF,//虚弱抵抗率
        ALLDEBUFFATTACK,//所有debuff触发率
        ALLDEBUFFDEF,//所有debuff抵抗率
        /// <summary>
        /// Implicitly 29, the count of attributes 0 to 28, and so the length of an array indexed by
        /// attribute.
        /// </summary>
        COMBATATTR_MAXNUM,
    };
    /// <summary>
    /// Count (4) covers Face through Weapon as indices 0 to 3, and Invalid (-1) lies outside that
    /// range.
    /// </summary>
    public enum FashionPart
    {
        Invalid = -1,
        Face = 0,
        Hair = 1,
        Body = 2,
        Weapon = 3,
        Count = 4,
    }

    public enum CURRENCY_TYPE
    {
        CURRENCY_TYPE_INVALID = -1,
        CURRENCY_TYPE_SILVERCOIN = 0,
        CURRENCY_TYPE_GOLDCOIN = 1,
        CURRENCY_TYPE_YUANBAO = 2,                // 元宝
        CURRENCY_TYPE_YUANBAO_BIND = 3,        // 礼卷
        /// <summary>
        /// Implicitly 4, one past CURRENCY_TYPE_YUANBAO_BIND, so it bounds the four currencies.
        /// </summary>
        CURRENCY_TYPE_COUNT,
    }
    /// <summary>
    /// Values are explicit and contiguous from 0 to 18, with -1 as invalid; a new event needs the
    /// next free number, since nothing assigns one automatically.
    /// </summary>
    public enum EVENT_DEFINE
    {
        EVENT_INVALID = -1,
        EVENT_ENTERGAME = 0,
        EVENT_CHANGESCENE = 1,
        EVENT_CONNECT_SUCCESS = 2,
        EVENT_CONNECT_FAIL = 3,

        EVENT_MIS_JIUZUIHONGYAN = 4,
        EVENT_POINTAUTOEVENT = 5,
        EVENT_MIS_PICKITEM = 6,
        EVENT_MIS_SYSTEMACCEPT = 7,
        EVENT_MIS_SYSTEMCOMMIT = 8,
        EVENT_MIS_FUZHOUNEWGUIDE = 9,//福州新手引导
        EVENT_MIS_CATCHFELLOWGUIDE = 10,//捕捉宠物引导
        EVENT_MIS_AUTOUSEMISITEM = 11,//主线任务的自动使用任务道具
        EVENT_MIS_RENGDAOSHUILI = 12,//仁道院子任务
        EVENT_MIS_AUTOFIGHT = 13,//挂机战斗
        EVENT_MIS_NEWOPTIONTYPE = 14,//自动选择新对话类型 0修仙 1 传统路线
        EVENT_CHEYEBUMIAN_AUTOFIGHT = 15,//大世界挂机战斗
        EVENT_AUTO_COLLECT = 16, //自动采集
        EVENT_WINSDK_LOGIN = 17,// windows客户端登陆界面前进处理
        EVENT_VALENTINE_NPC = 18,//情人节npc传送至北邙马贼寨
    }
    /// <summary>
    /// These members are two size limits, not alternatives, and must be cast to int to serve as
    /// numbers: 6 for MAXSKILLIDNUM and 5 for MAXAUTONUM.
    /// </summary>
    public enum AUTOSKILLDEFINE
    {
        MAXSKILLIDNUM = 6,
        MAXAUTONUM = 5,
    }
    ///<summary>
    /// 物品拾取类型 之前在UIPickupForm中的枚举
    /// </summary>
    public enum AUTOCOMBAT_PICKUP_TYPE
    {
        /// <summary>
        /// The first five values match the equipment tier in their comments (tier n is n), and the
        /// list starts at 1, so 0 is not a pickup type.
        /// </summary>
        PICKUP_EQUIP1 = 1,       //1阶装备
        PICKUP_EQUIP2 = 2,       //2阶装备
        PICKUP_EQUIP3 = 3,       //3阶装备
        PICKUP_EQUIP4 = 4,       //4阶装备
        PICKUP_EQUIP5 = 5,       //5阶装备
        PICKUP_STUFF = 6,        //材料
        PICKUP_OTHER = 7,        //其他
    };

    /// <summary>
    /// Starts at 1, so a default-initialised DROP_TYPE holds 0, which matches no drop kind.
    /// </summary>
    public enum DROP_TYPE
    {
        EDROP_ITEM = 1,           // 道具
        EDROP_SCOIN = 2,        // 银两
        EDROP_GCOIN = 3,        // 元宝
    };

    /// <summary>
    /// 不同的副本场景评级 用于客户端副本进度显示
    /// </summary>
    public enum COPYSCENE_GRADE
    {
        /// <summary>
        /// Zero-based, so a grade's number is its value plus one (GRADE3 is 2); MAX (6) counts the
        /// grades.
        /// </summary>
        GRADE1 = 0,
        GRADE2 = 1,
        GRADE3 = 2,
        GRADE4 = 3,
        GRADE5 = 4,
        GRADE6 = 5,
        MAX = 6,
    }

    /// <summary>
    /// 副本模式
    /// </summary>
    public enum COPYSCENE_MODE
    {
        /// <summary>
        /// MAX (2) counts the two modes, solo as 0 and team as 1.
        /// </summary>
        SOLO = 0,
        TEAM = 1,
        MAX = 2,
    }

    /// <summary>
    /// Ids are sparse, with gaps below 100, so an id cannot index an array directly; the whole set
    /// has to be looked up by value.
    /// </summary>
    public enum COPYSCENE_ID
    {
        ID_SILINGZHIYUAN = 2,
        ID_HUANYUEMIJING = 3,
        ID_CAOMIAOCUN = 7,
        ID_XIUZHENXIANMOLU = 10,
        ID_HEPTADUEL = 20,
        ID_TIANDIBAOKU = 23,
        ID_MENGJINGHEYANG = 26,
        ID_YAOSHOUTUXI = 29,
        ID_LIANXUETANG_RUQIN = 35,
        ID_LIANXUETANG_NIXI = 36,
        ID_WORLDBOSS = 39,
        ID_ZHENMOGUDONG = 43,
        ID_FAMILYACTIVITY = 44,
        ID_SHENWUTIANJITA = 55,
        ID_MOSHENJIANGLIN = 77,
        ID_COUPLE_COPYSCENE = 84,
        ID_MONSTORNIAN = 85,
        /// <summary>
        /// From here the ids run without gaps from 2000 to 2015, a separate block from the small
        /// ids above.
        /// </summary>
        ID_EXAM = 2000,
        ID_CHUANGONG = 2001,
        ID_SCENECIRCLE = 2002,
        ID_GUILDMIS = 2003,
        ID_GUILDWAR = 2004,
        ID_MARRYDAILY = 2005,
        ID_ELITENPCINFO = 2006,
        ID_GUILDNEEDFIRE = 2007,
        ID_GUILDDRAGON = 2008,
        ID_PREMASTER = 2009,
        ID_MASTER = 2010,
        ID_ACTIVITYMIS = 2011,
        ID_BWPVP = 2012,
        ID_BWSCENEBOSS = 2013,
        ID_BWDRAGON = 2014,
        ID_GUILDSTUFFFIGHT = 2015,
    }

    /// <summary>
    /// Values 0 to 27 are contiguous display kinds, followed by two ranged blocks for attribute
    /// changes.
    /// </summary>
    public enum DAMAGEBOARD_TYPE
    {
        PLAYER_TYPE_INVALID = -1,
        PLAYER_HP_UP = 0,         //玩家加血
        PLAYER_HP_DOWN = 1,         //玩家减血
        PLAYER_XP_UP = 2,           //玩家加怒气
        PLAYER_XP_DOWN = 3,         //玩家减怒气
        PLAYER_MP_UP = 4,                     //玩家加蓝量
        PLAYER_MP_DOWN = 5,                   //玩家减蓝量//未实现的

        TARGET_HPDOWN_PARTNER = 6,            //目标减血，伙伴显示
        TARGET_HPDOWN_PLAYER = 7,             //目标减血，玩家显示
        PLAYER_ATTACK_MISS =  8,              //玩家命中失败
        TARGET_ATTACK_MISS = 9,              //目标命中失败
        SKILL_NAME = 10,                     //显示技能名字
        PLAYER_ATTACK_CRITICAL = 11,         //玩家暴击
        TARGET_ATTACK_CRITICAL = 12,         //目标暴击
        PLAYER_ATTACK_CRITICAL_PARTNER = 13, //玩家暴击,伙伴角色显示

        PLAYER_ATTACK_IGNORE = 14,         //玩家被忽视
        TARGET_ATTACK_IGNORE = 15,         //目标被忽视
        PLAYER_ATTACK_IGNORE_PARTNER = 16, //玩家被忽视,伙伴角色显示
        PLAYER_ATTACK_MISS_PARTNER = 17,   //玩家媯
        SKILL_NAME_NPC = 18,               //NPC技能名字

        PLAYER_ADD_EXP = 19,         //玩家获得经验

        PLAYER_MISS_DIZZYTYPE = 20,             //上BUFF失败
        PLAYER_MISS_CHARMTYPE = 21,
        PLAYER_MISS_LETHARGYTYPE = 22,
        PLAYER_MISS_HALTTYPE = 23,
        TARGET_MISS_DIZZYTYPE = 24,
        TARGET_MISS_CHARMTYPE = 25,
        TARGET_MISS_LETHARGYTYPE = 26,
        TARGET_MISS_HALTTYPE = 27,

        /// <summary>
        /// Only the ends of the add block are named: attribute n maps to 101 + n, so n = 10 gives
        /// 111, which has no member name, and Enum.IsDefined returns false for it.
        /// </summary>
        ATTR_0_ADD = 101,
        ATTR_49_ADD = 150,
        /// <summary>
        /// The decrease block mirrors the add block 100 higher: attribute n maps to 201 + n, up to
        /// 250 for n = 49.
        /// </summary>
        ATTR_0_DEC = 201,
        ATTR_49_DEC = 250,
    };

    public enum CHANNEL
    {
        HONGBAO_CHANNEL_NONE = 0,
        HONGBAO_CHANNEL_GUILD = 1,
        HONGBAO_CHANNEL_GUILD_FIRSTCHARGE = 2,

        HONGBAO_CHANNEL_CHATROOM = 3,
        HONGBAO_CHANNEL_GUILD_SPRINGFESTIVAL = 4,
        HONGBAO_CHANNEL_WORLD_SPRINGFESTIVAL = 5,
        /// <summary>
        /// Implicitly 6, one past the last channel (5), so it bounds the channels 0 to 5, where 0
        /// means no channel.
        /// </summary>
        HONGBAO_CHANNEL_MAX_COUT,
    };

    /// <summary>
    /// Real room types are 1 and 2; INVALID (0) and MAX (3) bracket them.
    /// </summary>
    public enum CHAT_ROOM_TYPE
    {
        INVALID = 0,
        FLOORWEDDING = 1,
        FLYINGWEDDING = 2,
        MAX = 3,
    };

    /// <summary>
    /// The values 0 to 4 are one request step or result per member, from an attempt through
    /// agreement, refusal and a full list.
    /// </summary>
    public enum AddFrienType
    {
        RETTYPE_TRYADD = 0,                 //尝试添加
        RETTYPE_AGREETOADD = 1,             //同意添加
        RETTYPE_REFUSETOADD = 2,            //拒绝添加
        RETTYPE_OTHERREQBEAGREEDED = 3,     //对方已同意添加
        RETTYPE_FULLFRIENDLIST = 4,         //好友列表已满
    }

    /// <summary>
    /// 与装备栏同步
    /// </summary>
    public enum EquipPackSlot
    {
        /// <summary>
        /// Slot_NUM (11) counts the slots 0 to 10, so it can size an array of equipped items
        /// indexed by slot.
        /// </summary>
        Slot_WEAPON = 0,	   //武器
        Slot_HAT = 1,	 //头盔
        Slot_ARMOR = 2,	 //铠甲
        Slot_PANTS = 3, 		   //裤子
        Slot_GLOVE = 4, 		//手套
        Slot_SHOES = 5, 		//鞋子
        Slot_RING = 6, 		//戒指
        Slot_NECKLACE = 7, 		//项链
        Slot_AMULET = 8, 		//护身符
        Slot_TALISMAN = 9,		//拘灵玉
        Slot_JADE = 10,			//玉禁步
        Slot_NUM = 11,
    };
    /// <summary>
    /// Implicit values 0, 1 and 2 in declaration order, so reordering the members changes what each
    /// number means.
    /// </summary>
    public enum ASK_FOR_PICSIGN_TYPE
    {
        UPLOAD,
        DEL,
        DETECT,
    };

    /// <summary>
    /// Only the success value 0 is named; any other error code can only be held as an unnamed cast
    /// value.
    /// </summary>
    public enum HONGBAO_ERROR
    {
        ERROR_NONE = 0,
    };

    /// <summary>
    /// Starts at 1 with the member SHARE_LEVEL2, so the number in each name is the value plus one
    /// (SHARE_LEVEL4 is 3).
    /// </summary>
    public enum SHARE_TYPE
    {
        SHARE_LEVEL2 = 1, //71级
        SHARE_LEVEL3 = 2, //78级
        SHARE_LEVEL4 = 3, //85级
    };

    /// <summary>
    /// ECOLLECT_MAX is implicitly 4, the count of the collect kinds 0 to 3; ECOLLECT_NONE is -1 and
    /// outside that range.
    /// </summary>
    public enum ECollectType
    {
        ECOLLECT_NONE = -1,
        ECOLLECT_MINING,		//挖矿
        ECOLLECT_HUNTING,		//狩猎
        ECOLLECT_FISHING,		//钓鱼
        ECOLLECT_BOX,			//宝箱
        ECOLLECT_MAX,
    };

    /// <summary>
    /// EMAKETYPE_MAX (4) counts the four craftable kinds at 0 to 3.
    /// </summary>
    public enum EMakeType
    {
        EMAKETYPE_RING = 0,			//戒指
        EMAKETYPE_NECKLACE = 1,		//项链
        EMAKETYPE_AMULET = 2,		//护身符
        EMAKETYPE_JADEPENDANT = 3,	//玉佩
        EMAKETYPE_MAX = 4,
    };

    /// <summary>
    /// NONE is -1, so the default value 0 means SCENE, not no blur.
    /// </summary>
    public enum BACKGROUND_BLURTYPE
    {
        NONE = -1,
        SCENE = 0,
    };

    /// <summary>
    /// Values rise from LOW to HIGH, so ordered comparisons work, such as class &gt;= MIDDLE to
    /// mean middle or high.
    /// </summary>
    public enum DEVICE_CLASSIFY
    {
        LOW = 0,
        MIDDLE = 1,
        HIGH = 2,
    };

    /// <summary>
    /// DIALOGTYPE_MAX (2) counts the option and mission types, and NONE (-1) lies outside them.
    /// </summary>
    public enum DIALOGTYPE
    {
        DIALOGTYPE_NONE = -1,
        DIALOGTYPE_OPTION = 0,
        DIALOGTYPE_MISSION = 1,
        DIALOGTYPE_MAX = 2,
    };

    /// <summary>
    /// Ids are sparse and not listed in numeric order, so neither declaration position nor value
    /// can serve as an index.
    /// </summary>
    public enum DIALOGID_OPT
    {
        DIALOGID_QINGYUN_GO = 15,
        DIALOGID_TIANYIN_G0 = 16,
        DIALOGID_GUIWANG_GO = 17,
        DIALOGID_HEHUAN_GO = 18,
        /// <summary>
        /// 400 is placed among ids in the teens and twenties; the numeric order continues at 22 on
        /// the next line.
        /// </summary>
        DIALOGID_FENXIANG_GO = 400,
        DIALOGID_XIAOSHINIUDAO_A = 22,
        DIALOGID_XIAOSHINIUDAO_C = 24,
        DIALOGID_SHOPPINGMALL = 25,
        DIALOGID_AiShengTanQi = 70,
        DIALOGID_SHOUWEI = 76,
        DIALOGID_GUOFU = 77,
        DIALOGID_ZHAOJI = 78,
        DIALOGID_WODI_A = 79,
        DIALOGID_WODI_B = 80,
        DIALOGID_WODI_C = 82,
        DIALOGID_DUEL = 86,
        DIALOGID_LAOYOU_A = 87,
        DIALOGID_LAOYOU_B = 88,
        DIALOGID_LAOYOU_C = 89,
        DIALOGID_MARRYNPC = 92,
        DIALOGID_COUPLECOPYSCENE = 93,
        DIALOGID_HUZHUNPC = 98,
        DIALOGID_ENTER_GUILDCITY = 99,
        DIALOGID_LOVEWALL = 108,
        DIALOGID_DIVORCENPC = 119,
        DIALOGID_STALL = 138,
        DIALOGID_ZHONGDUDIZI_A = 156,
        DIALOGID_ZHONGDUDIZI_B = 157,
        DIALOGID_ZHONGDUDIZI_C = 158,
        DIALOGID_SHUIWA_A = 182,
        DIALOGID_SHUIWA_B = 183,
        DIALOGID_SHUIWA_C = 184,
        /// <summary>
        /// WORLDBOSS_01 to WORLDBOSS_20 take 186 to 205 without gaps, so boss dialog n is 185 + n;
        /// for example, WORLDBOSS_07 is 192.
        /// </summary>
        DIALOGID_WORLDBOSS_01 = 186,
        DIALOGID_WORLDBOSS_02 = 187,
        DIALOGID_WORLDBOSS_03 = 188,
        DIALOGID_WORLDBOSS_04 = 189,
        DIALOGID_WORLDBOSS_05 = 190,
        DIALOGID_WORLDBOSS_06 = 191,
        DIALOGID_WORLDBOSS_07 = 192,
        DIALOGID_WORLDBOSS_08 = 193,
        DIALOGID_WORLDBOSS_09 = 194,
        DIALOGID_WORLDBOSS_10 = 195,
        DIALOGID_WORLDBOSS_11 = 196,
        DIALOGID_WORLDBOSS_12 = 197,
        DIALOGID_WORLDBOSS_13 = 198,
        DIALOGID_WORLDBOSS_14 = 199,
        DIALOGID_WORLDBOSS_15 = 200,
        DIALOGID_WORLDBOSS_16 = 201,
        DIALOGID_WORLDBOSS_17 = 202,
        DIALOGID_WORLDBOSS_18 = 203,
        DIALOGID_WORLDBOSS_19 = 204,
        DIALOGID_WORLDBOSS_20 = 205,
        DIALOGID_SHOPPINGMALL_2 = 217,
        DIALOGID_HENGQISHUBA_A = 222,
        DIALOGID_HENGQISHUBA_B = 223,
        DIALOGID_HENGQISHUBA_C = 224,
        DIALOGID_WEDDINGNPC = 229,
        DIALOGID_CIRCLEMIS_NPC = 230,
        DIALOGID_MENGJINGHEYANG_GUILI1 = 231,
        DIALOGID_MENGJINGHEYANG_GUILI2 = 232,
        DIALOGID_MENGJINGHEYANG_GUILI3 = 233,
        DIALOGID_MENGJINGHEYANG_GUILI4 = 234,
        DIALOGID_MENGJINGHEYANG_GUILI5 = 235,
        DIALOGID_MENGJINGHEYANG_GUILI6 = 236,
        DIALOGID_MENGJINGHEYANG_GUILI7 = 237,
        DIALOGID_MENGJINGHEYANG_BIYAO = 252,
        DIALOGID_MENGJINGHEYANG_LUXUEQI = 253,
        DIALOGID_MENGJINGHEYANG_TIANLINGER = 254,
        DIALOGID_MENGJINGHEYANG_LINJINGYU = 255,
        DIALOGID_MENGJINGHEYANG_DAOXUAN = 256,
        DIALOGID_MENGJINGHEYANG_PUZHI = 257,
        DIALOGID_MENGJINGHEYANG_QINWUYAN = 258,
        DIALOGID_STORAGE_PACK = 259,
        DIALOGID_GUILD_INFALL_1 = 260,
        DIALOGID_GUILD_INFALL_2 = 261,
        DIALOGID_GUILD_RUSH_1 = 262,
        DIALOGID_GUILD_RUSH_2 = 263,
        DIALOGID_FAMILYACTIVITY_FOOD_DA = 264,
        DIALOGID_FAMILYACTIVITY_FOOD_ZHONG = 265,
        DIALOGID_FAMILYACTIVITY_FOOD_XIAO = 266,
        DIALOGID_ZHENMOGUDONG_YINCANG_BOSS = 267,
        DIALOGID_FEITIANXIANZI = 268,
        DIALOGID_RECOVER = 269,
        DIALOGID_ZHENMOGUDONG_CHUANSONG_BOSS = 270,
        DIALOGID_WEDDINGSCENE_AIR_XINIANG = 272,
        DIALOGID_WEDDINGSCENE_AIR_JINTONG = 273,
        DIALOGID_WEDDINGSCENE_AIR_YUNV = 274,
        DIALOGID_WEDDINGSCENE_GROUND_XINIANG = 275,
        DIALOGID_WEDDINGSCENE_GROUND_JINTONG = 276,
        DIALOGID_WEDDINGSCENE_GROUND_YUNV = 277,
        DIALOGID_QIGAI = 278,
        DIALOGID_WEIZHUANGZHE = 279,
        DIALOGID_GUILD_BASIN = 280,
        DIALOGID_MARRYNPC_SUB1 = 282,
        DIALOGID_MARRYNPC_SUB2 = 283,
        DIALOGID_SNSFASHIONMISSION_TALKNPC = 306,
        DIALOGID_EXAM = 323,
        DIALOGID_GUILDMIS = 324,
        DIALOGID_GUILDCONTRIBUTEEXC = 325,
        DIALOGID_BAIXIAOFAN = 326,
        DIALOGID_BLACKMARKET = 336,
        DIALOGID_MASTER1 = 337,
        DIALOGID_MASTER2 = 338,
        DIALOGID_MASTER3 = 339,
        DIALOGID_ACTIVITYMIS = 340,
        /// <summary>
        /// BUFF1 to BUFF12 take 354 to 365 without gaps (buff n is 353 + n).
        /// </summary>
        DIALOGID_MOSHENJIANGLIN_BUFF1 = 354,
        DIALOGID_MOSHENJIANGLIN_BUFF2 = 355,
        DIALOGID_MOSHENJIANGLIN_BUFF3 = 356,
        DIALOGID_MOSHENJIANGLIN_BUFF4 = 357,
        DIALOGID_MOSHENJIANGLIN_BUFF5 = 358,
        DIALOGID_MOSHENJIANGLIN_BUFF6 = 359,
        DIALOGID_MOSHENJIANGLIN_BUFF7 = 360,
        DIALOGID_MOSHENJIANGLIN_BUFF8 = 361,
        DIALOGID_MOSHENJIANGLIN_BUFF9 = 362,
        DIALOGID_MOSHENJIANGLIN_BUFF10 = 363,
        DIALOGID_MOSHENJIANGLIN_BUFF11 = 364,
        DIALOGID_MOSHENJIANGLIN_BUFF12 = 365,
        DIALOGID_VALENTINE = 369,
        DIALOGID_CHANGE_PROFESSION = 391,
        DIALOGID_GUILDSTUFFFIGHT = 403,
        DIALOGID_FAMILYUNION = 404,
        /// <summary>
        /// BUFF13 breaks that run at 406, so the formula used for BUFF1 to BUFF12 does not hold for
        /// it.
        /// </summary>
        DIALOGID_MOSHENJIANGLIN_BUFF13 = 406,
        DIALOGID_STARPVP = 805,
    };

    /// <summary>
    /// Keys into a common-data table, sparse and bounded by CD_MAX_NUM_DATA; the order of
    /// declaration does not follow the numbers.
    /// </summary>
    public enum COMMONDATA
    {
        CD_RELIVE_YUANBAO = 4,			// 复活所需元宝数量
        CD_RELIVE_CD_TIME = 5,			// 复活CD
        CD_DAILYDRAW_REMAIN_FREETIME = 6,	// 每日抽奖剩余免费次数
        CD_DAILYDRAW_LOTTERY_BONUS = 7,	// 每日抽奖彩池
        CD_DAILYDRAW_CD = 8,			// 每日抽奖请求cd
        CD_YAOSHOUTUXI_PLAYCOUNT = 9,	// 妖兽图鉴剩余次数
        CD_DAILYDRAW_GUARANTEEBONUSINDEX = 10,// 每日抽奖前10次保底索引
        CD_UPLOADSELFPIC_CD_TIME = 16,	// 上传头像请求cd
        CD_WORLDBOSS_FIGHT_LEVEL = 17,	// 世界boss累计挑战次数
        CD_LEFT_FOR_REFINE_TIEMS = 18,	// 当天剩余跨服特修次数
        CD_MIS_MAINMIS_MISID = 20,		// 上传当前主线任务
        CD_GUILDMIS_DATA = 22,			// 帮会任务=GuildMissDataCD
        CD_QIGAI_ZHIQIANJIN_COUNT = 24,	// 帮会一本万利今日输的额度
        CD_AID_COUNT = 31,				//当日帮助的人数
        CD_SNSFASHION_BUYAWARD = 32,	// 今日领取额外奖励多少次
        CD_TALENTFREEWASHTIME = 33,	// 天资免费洗点次数
        CD_MAXTALENTFREEWASHTIME = 34,	// 天资免费洗点最大次数
        CD_MAXSKILLFREEWASHTIME = 35,	// 技能免费洗点最大次数
        CD_MIS_SCENECIRCLE_DATA = 38,	// 跑商任务数据
        CD_FIRST_FASHIONID = 40,		//首充时领取的时装或坐骑
        CD_ROSE_COUNT = 41,				// 赠送玫瑰计数
        CD_HONGBAO_GCOIN_SEND = 43,		// 红包金派发
        CD_HONGBAO_GCOIN_ROB = 44,		// 红包金抢夺
        CD_YAOSHOUTUXI_MISSIONID = 47,	// ，记录进入妖兽图鉴玩法时的任务
        CD_DAILYCYCLE_SUPPLY = 48,		// 日常循环战前供给
        CD_HONGBAO_BINDYUANBAO_ROB = 49,// 绑定元宝宝抢夺
        CD_DAILYDRAW_YUANBAO_CD = 50,	// 消费元宝抽奖CD
        CD_SHENWUTIANJITA_TIER = 62, //仙女琴层数
        CD_SHENWUTONGBAO = 65, //神武通宝
        CD_GUILDBOX_TODAYSENDMONEY = 70, //宝箱今天派发的额度
        CD_GUILDBOX_TODAYOPENSUCCESS = 71, //宝箱今天派发的额度
        CD_SHENWU_SCORE = 73,  //神武战绩
        CD_FELLOWKISS_BUY_TIME = 74,//购买宠物亲密道具的次数
        CD_ACTIVITYMIS_DATA = 80,	//   永久活动任务--帮旧人--复用倒计时dword
        CD_GUILDCHECK_STARTTIME = 83,//客户端考试开始时间
        CD_REVIEWBINDPHONESERIES = 85, //复用绑定手机系列，表示绑定手机的类型
        CD_REFINE_LUCKY_VALUE = 86, //天工锤当前幸运值
        CD_LEAVE_DAY = 89, // 玩家距上次离开游戏的时间（单位是天）
        /// <summary>
        /// 94 is placed before 91 and 92, so the keys cannot be read in order from the declaration
        /// list.
        /// </summary>
        CD_BACK_LOGIN_ID = 94,       // 玩家当前登录奖励领到的项数
        CD_POLISH_EXP = 91, //抛光经验
        CD_POLISHEQUIP_GETSTATE = 92, //抛光装备是否领取
        CD_VALENTINE_MEILIZHI = 110, // 魅力值
        CD_ANCHOR_SENDGIFT_COUNT_DAY = 124, // 主播今日收到礼物个数
        CD_ANCHOR_SENDGIFT_COUNT_MONTH = 125, // 主播本月收到礼物个数
        CD_ANCHOR_SENDGIFT_COUNT_ALL = 126,   // 主播历史总收到礼物个数
        CD_LAST_USE_MOONBOX_ID = 133,   // 上一次使用月饼宝盒的ID
        /// <summary>
        /// 256 is the bound every key has to stay below; any key is valid only in the range 0 to
        /// 255.
        /// </summary>
        CD_MAX_NUM_DATA = 256,			// 用于判断越界
    }

    /// <summary>
    /// The count is a separate parameter, so nothing in the signature ties it to strLists.Length,
    /// and a handler should not assume the two match.
    /// </summary>
    public delegate void UpdateOnlineList(string[] strLists, int nCount);
}
