/*
 * Holds over three hundred configuration values as private fields. The values are bool, int, long,
 * float and string, and each is paired with a bool flag declared just before it. Three static
 * factories build an instance from a System.IO.Stream. Each factory creates a fresh object through
 * the empty constructor, so every flag starts false and every value starts at its type's default.
 * It then passes the stream, and the length for DeserializeLength, to an overload that fills that
 * object, and returns it. Nothing in this code compares one field with another, so start/end and
 * min/max pairs are stored independently.
 */
namespace ProtobufPacket
{
  public partial class GC_SYNC_GAMECONFIG
  {
    /// <summary>
    /// Every setting uses two fields: an m_isHave_ flag with no initializer, which therefore starts
    /// false, and the value field after it. An unset m_dailydraw and one set to false both read
    /// false. The flag is the only separate bit that can tell those two cases apart.
    /// </summary>
    private bool
        m_isHave_dailydraw;

    /// <summary>
    /// default(bool) is false, the same value the runtime assigns to an uninitialized field.
    /// Removing this initializer, or any of the matching default(...) initializers below, would not
    /// change what a new instance holds.
    /// </summary>
    private bool
        m_dailydraw = default(bool);

    private bool
        m_isHave_ddfreetime;

    /// <summary>
    /// This is the first of four int settings with the dd prefix that follow m_dailydraw. All four
    /// begin at 0. A cost or cooldown of 0 read without checking the matching m_isHave_ flag cannot
    /// be told apart from a value that was never assigned.
    /// </summary>
    private int
        m_ddfreetime = default(int);

    private bool
        m_isHave_ddcd;

    private int
        m_ddcd = default(int);

    private bool
        m_isHave_ddcost;

    private int
        m_ddcost = default(int);

    private bool
        m_isHave_ddchangepoolcost;

    private int
        m_ddchangepoolcost = default(int);

    /// <summary>
    /// The four liveshow settings are all int, including the two with open in their names. They can
    /// therefore carry values other than 0 and 1, unlike the bool open switches that follow them.
    /// </summary>
    private bool
        m_isHave_liveshowopen;

    private int
        m_liveshowopen = default(int);

    private bool
        m_isHave_liveshowpresentopen;

    private int
        m_liveshowpresentopen = default(int);

    private bool
        m_isHave_liveshowrosecost;

    private int
        m_liveshowrosecost = default(int);

    private bool
        m_isHave_liveshoweggcost;

    private int
        m_liveshoweggcost = default(int);

    /// <summary>
    /// A long run of bool switches begins here. Each starts false on a new instance and stays false
    /// until assigned, whatever its flag says.
    /// </summary>
    private bool
        m_isHave_openvip;

    private bool
        m_openvip = default(bool);

    private bool
        m_isHave_opengem;

    private bool
        m_opengem = default(bool);

    /// <summary>
    /// m_openfellow heads a block of nine fellow-related bool switches. Several matching int level
    /// thresholds (m_openFellowStarLevel, m_openFellowSkillLevel, m_openFellowTrainLevel,
    /// m_openFellowKissLevel, m_openFellowTrainTabPageLevel) are declared much further down. A
    /// change to one fellow feature may therefore touch fields far apart in this class.
    /// </summary>
    private bool
        m_isHave_openfellow;

    private bool
        m_openfellow = default(bool);

    private bool
        m_isHave_openfellowskill;

    private bool
        m_openfellowskill = default(bool);

    private bool
        m_isHave_openfellowfly;

    private bool
        m_openfellowfly = default(bool);

    private bool
        m_isHave_openfellowpoint;

    private bool
        m_openfellowpoint = default(bool);

    private bool
        m_isHave_openfellowtrain;

    private bool
        m_openfellowtrain = default(bool);

    private bool
        m_isHave_openfellowstar;

    private bool
        m_openfellowstar = default(bool);

    private bool
        m_isHave_openfellowkiss;

    private bool
        m_openfellowkiss = default(bool);

    private bool
        m_isHave_openfellowpicture;

    private bool
        m_openfellowpicture = default(bool);

    private bool
        m_isHave_forrefineopenscore;

    /// <summary>
    /// This is an int setting placed among bool switches. It starts at 0, not false, and must be
    /// tested numerically, for example m_forrefineopenscore &gt; 0, because C# does not accept an
    /// int as a condition.
    /// </summary>
    private int
        m_forrefineopenscore = default(int);

    private bool
        m_isHave_opensamsara;

    private bool
        m_opensamsara = default(bool);

    private bool
        m_isHave_openRefine;

    private bool
        m_openRefine = default(bool);

    private bool
        m_isHave_openPerfusion;

    private bool
        m_openPerfusion = default(bool);

    private bool
        m_isHave_openInherit;

    private bool
        m_openInherit = default(bool);

    private bool
        m_isHave_openEquipLevelUp;

    private bool
        m_openEquipLevelUp = default(bool);

    /// <summary>
    /// Six talisman switches are declared together here. Later talisman settings sit apart from
    /// this block: m_OpenTalismanCastVigour, m_IsOpenTalismanFVElem with its int
    /// m_TalismanFVElemOpenLevel, and m_TalismanFVESwithCost.
    /// </summary>
    private bool
        m_isHave_openTalismanFunction;

    private bool
        m_openTalismanFunction = default(bool);

    private bool
        m_isHave_openTalismanJuqi;

    private bool
        m_openTalismanJuqi = default(bool);

    private bool
        m_isHave_openTalismanGuanmo;

    private bool
        m_openTalismanGuanmo = default(bool);

    private bool
        m_isHave_openTalismanBloodRefine;

    private bool
        m_openTalismanBloodRefine = default(bool);

    private bool
        m_isHave_openTalismanCollcet;

    private bool
        m_openTalismanCollcet = default(bool);

    private bool
        m_isHave_openTalismanInherit;

    private bool
        m_openTalismanInherit = default(bool);

    private bool
        m_isHave_openLiveSkill;

    private bool
        m_openLiveSkill = default(bool);

    private bool
        m_isHave_openSelfDefinitionPhoto;

    private bool
        m_openSelfDefinitionPhoto = default(bool);

    private bool
        m_isHave_openMonthCardSign;

    private bool
        m_openMonthCardSign = default(bool);

    private bool
        m_isHave_openFellowStarLevel;

    /// <summary>
    /// This int level sits among the bool switches and starts at 0. Its fellow-star switch is the
    /// bool m_openfellowstar declared earlier, and each of the two has its own independent presence
    /// flag.
    /// </summary>
    private int
        m_openFellowStarLevel = default(int);

    private bool
        m_isHave_opensamsarashow;

    private bool
        m_opensamsarashow = default(bool);

    private bool
        m_isHave_openbindphone;

    private bool
        m_openbindphone = default(bool);

    private bool
        m_isHave_openworldboss;

    private bool
        m_openworldboss = default(bool);

    private bool
        m_isHave_openheptaduel;

    private bool
        m_openheptaduel = default(bool);

    private bool
        m_isHave_openguildinfall;

    private bool
        m_openguildinfall = default(bool);

    private bool
        m_isHave_openguildrush;

    private bool
        m_openguildrush = default(bool);

    /// <summary>
    /// The switch for this feature is followed by two long time fields, the first long values in
    /// the class. A long holds numbers beyond the int limit of 2,147,483,647.
    /// </summary>
    private bool
        m_isHave_OpenSNSFashion;

    private bool
        m_OpenSNSFashion = default(bool);

    private bool
        m_isHave_SNSFashionStartTime;

    /// <summary>
    /// The start and end values are independent fields with independent flags. A start greater than
    /// the end, or a start present without an end, is stored as received because nothing here
    /// relates the two.
    /// </summary>
    private long
        m_SNSFashionStartTime = default(long);

    private bool
        m_isHave_SNSFashionEndTime;

    private long
        m_SNSFashionEndTime = default(long);

    private bool
        m_isHave_OpenSNSShare;

    private bool
        m_OpenSNSShare = default(bool);

    private bool
        m_isHave_OpenCDKEY;

    private bool
        m_OpenCDKEY = default(bool);

    private bool
        m_isHave_OpenPrayExp;

    private bool
        m_OpenPrayExp = default(bool);

    private bool
        m_isHave_OpenOldAccountPacket;

    private bool
        m_OpenOldAccountPacket = default(bool);

    private bool
        m_isHave_OpenZhenMoGuDong;

    private bool
        m_OpenZhenMoGuDong = default(bool);

    private bool
        m_isHave_OpenFriendPointMileStone;

    private bool
        m_OpenFriendPointMileStone = default(bool);

    /// <summary>
    /// These are guild and family switches. The guild box, guild war and guild stuff fight settings
    /// further down are separate fields, each with its own flag.
    /// </summary>
    private bool
        m_isHave_openGuild;

    private bool
        m_openGuild = default(bool);

    private bool
        m_isHave_openGuildCity;

    private bool
        m_openGuildCity = default(bool);

    private bool
        m_isHave_openFamily;

    private bool
        m_openFamily = default(bool);

    /// <summary>
    /// Three PA switches come first. The item ids and counts for month and forever accrual are
    /// declared much later, starting at m_monthaccrual_itemid.
    /// </summary>
    private bool
        m_isHave_openPAMonthAccrual;

    private bool
        m_openPAMonthAccrual = default(bool);

    private bool
        m_isHave_openPAForeverAccrual;

    private bool
        m_openPAForeverAccrual = default(bool);

    private bool
        m_isHave_openPAGrowUp;

    private bool
        m_openPAGrowUp = default(bool);

    /// <summary>
    /// Three int caps, two daily and one weekly, are stored side by side. Each reads 0 on a new
    /// instance, so a cap of 0 and an absent cap look the same without the m_isHave_ flag.
    /// </summary>
    private bool
        m_isHave_HongBaoMaxRobGcoinDaily;

    private int
        m_HongBaoMaxRobGcoinDaily = default(int);

    private bool
        m_isHave_HongBaoMaxSendGcoinWeek;

    private int
        m_HongBaoMaxSendGcoinWeek = default(int);

    private bool
        m_isHave_HongBaoMaxRobBindYuanBaoDaily;

    private int
        m_HongBaoMaxRobBindYuanBaoDaily = default(int);

    private bool
        m_isHave_openDailySign;

    private bool
        m_openDailySign = default(bool);

    /// <summary>
    /// Fellow level thresholds are stored as ints. A new instance reports 0 for each, which the
    /// value field alone cannot distinguish from a threshold explicitly set to 0.
    /// </summary>
    private bool
        m_isHave_openFellowSkillLevel;

    private int
        m_openFellowSkillLevel = default(int);

    private bool
        m_isHave_openFellowTrainLevel;

    private int
        m_openFellowTrainLevel = default(int);

    private bool
        m_isHave_openFellowKissLevel;

    private int
        m_openFellowKissLevel = default(int);

    private bool
        m_isHave_openFellowTrainTabPageLevel;

    private int
        m_openFellowTrainTabPageLevel = default(int);

    private bool
        m_isHave_TeamFactorScope;

    /// <summary>
    /// This is one of two float settings, and default(float) is 0f. A float keeps about seven
    /// significant digits, and values such as 0.1 have no exact binary form. An == comparison
    /// against a decimal literal can therefore fail even when the sent value looked equal.
    /// </summary>
    private float
        m_TeamFactorScope = default(float);

    /// <summary>
    /// This daily draw switch and the later m_dailydrawchangepool, m_dailydrawtentimes and
    /// m_dailydrawtentimescost belong to the same dd family as the block at the top. They are
    /// scattered through the class rather than grouped.
    /// </summary>
    private bool
        m_isHave_dailydrawyuanbao;

    private bool
        m_dailydrawyuanbao = default(bool);

    private bool
        m_isHave_SpiritsCardConvCount;

    /// <summary>
    /// The card and fragment conversion counts are separate ints with separate flags. Either one
    /// can be present while the other stays at 0 and unflagged.
    /// </summary>
    private int
        m_SpiritsCardConvCount = default(int);

    private bool
        m_isHave_SpiritsFragConvCount;

    private int
        m_SpiritsFragConvCount = default(int);

    private bool
        m_isHave_OpenShouChongWindow;

    private bool
        m_OpenShouChongWindow = default(bool);

    private bool
        m_isHave_IsOpenAppScore;

    private bool
        m_IsOpenAppScore = default(bool);

    private bool
        m_isHave_openGuildAddtionLevel;

    private int
        m_openGuildAddtionLevel = default(int);

    private bool
        m_isHave_ShowTimeGoods;

    private bool
        m_ShowTimeGoods = default(bool);

    private bool
        m_isHave_BuyStaminaNeedYuanBao;

    private int
        m_BuyStaminaNeedYuanBao = default(int);

    private bool
        m_isHave_OpenFamilyFriendPointFactor;

    private bool
        m_OpenFamilyFriendPointFactor = default(bool);

    private bool
        m_isHave_dailydrawchangepool;

    private bool
        m_dailydrawchangepool = default(bool);

    private bool
        m_isHave_openSNS;

    private bool
        m_openSNS = default(bool);

    private bool
        m_isHave_MaxGemLevel;

    /// <summary>
    /// This is an int cap that starts at 0. A reader using it as an upper bound without checking
    /// m_isHave_MaxGemLevel would see a maximum of 0.
    /// </summary>
    private int
        m_MaxGemLevel = default(int);

    private bool
        m_isHave_openHuZhu;

    private bool
        m_openHuZhu = default(bool);

    private bool
        m_isHave_dailydrawtentimes;

    private bool
        m_dailydrawtentimes = default(bool);

    private bool
        m_isHave_appPushNotification;

    private bool
        m_appPushNotification = default(bool);

    private bool
        m_isHave_dailydrawtentimescost;

    private int
        m_dailydrawtentimescost = default(int);

    private bool
        m_isHave_openSwitchSkillLev;

    /// <summary>
    /// m_openSwitchSkillLev, m_openMaster and m_openMasterMission are int, not bool, despite the
    /// open prefix. Code must compare them to a number, for example m_openMaster != 0, rather than
    /// use them directly as conditions.
    /// </summary>
    private int
        m_openSwitchSkillLev = default(int);

    private bool
        m_isHave_openMaster;

    private int
        m_openMaster = default(int);

    private bool
        m_isHave_openMasterMission;

    private int
        m_openMasterMission = default(int);

    /// <summary>
    /// The guild box settings are a bool switch, start and end days and times as four separate
    /// ints, an active time, a float money refix and a min/max pair. The day and time parts of each
    /// bound live in different fields with different flags.
    /// </summary>
    private bool
        m_isHave_OpenGuildBox;

    private bool
        m_OpenGuildBox = default(bool);

    private bool
        m_isHave_GuildBoxStartDay;

    private int
        m_GuildBoxStartDay = default(int);

    private bool
        m_isHave_GuildBoxStartTime;

    private int
        m_GuildBoxStartTime = default(int);

    private bool
        m_isHave_GuildBoxEndDay;

    private int
        m_GuildBoxEndDay = default(int);

    private bool
        m_isHave_GuildBoxEndTime;

    private int
        m_GuildBoxEndTime = default(int);

    private bool
        m_isHave_GuildBoxActiveTime;

    private int
        m_GuildBoxActiveTime = default(int);

    private bool
        m_isHave_GuildBoxFullMoneyRefix;

    /// <summary>
    /// This is the second float setting. It starts at 0f and carries the same
    /// approximate-representation caveat as m_TeamFactorScope.
    /// </summary>
    private float
        m_GuildBoxFullMoneyRefix = default(float);

    private bool
        m_isHave_GuildBoxSendMoneyBoxMin;

    /// <summary>
    /// The min and max are independent ints. A received min of 10 with a max of 5 would be kept
    /// exactly as sent, since no code here compares them.
    /// </summary>
    private int
        m_GuildBoxSendMoneyBoxMin = default(int);

    private bool
        m_isHave_GuildBoxSendMoneyBoxMax;

    private int
        m_GuildBoxSendMoneyBoxMax = default(int);

    private bool
        m_isHave_MasterMissionMax;

    /// <summary>
    /// The mission maximums for master and apprentice are two separate caps. The later
    /// m_PremasterMissionMax is a third cap with its own flag.
    /// </summary>
    private int
        m_MasterMissionMax = default(int);

    private bool
        m_isHave_ApprenticeMissionMax;

    private int
        m_ApprenticeMissionMax = default(int);

    private bool
        m_isHave_isOpenMasterAndpupilLb;

    /// <summary>
    /// This is an int despite the is prefix. The same holds for m_OpenSupDrawing and
    /// m_IsZhuanSupDraw below, so their values are not limited to true/false.
    /// </summary>
    private int
        m_isOpenMasterAndpupilLb = default(int);

    private bool
        m_isHave_MasterAndPupilPurPageCount;

    private int
        m_MasterAndPupilPurPageCount = default(int);

    private bool
        m_isHave_OrnamentRefineMinLevel;

    private int
        m_OrnamentRefineMinLevel = default(int);

    private bool
        m_isHave_GuildWarWinCon;

    /// <summary>
    /// Win, draw and lose values for the guild war are three unrelated ints. None is derived from
    /// another, and any of them may be absent while the rest are present.
    /// </summary>
    private int
        m_GuildWarWinCon = default(int);

    private bool
        m_isHave_GuildWarDrawCon;

    private int
        m_GuildWarDrawCon = default(int);

    private bool
        m_isHave_GuildWarLoseCon;

    private int
        m_GuildWarLoseCon = default(int);

    private bool
        m_isHave_OpenSupDrawing;

    private int
        m_OpenSupDrawing = default(int);

    private bool
        m_isHave_IsZhuanSupDraw;

    private int
        m_IsZhuanSupDraw = default(int);

    private bool
        m_isHave_MasterAndPrenticeDifLevel;

    private int
        m_MasterAndPrenticeDifLevel = default(int);

    private bool
        m_isHave_PremasterMissionMax;

    private int
        m_PremasterMissionMax = default(int);

    private bool
        m_isHave_OpenGemSplit;

    private bool
        m_OpenGemSplit = default(bool);

    private bool
        m_isHave_OpenTalismanCastVigour;

    private bool
        m_OpenTalismanCastVigour = default(bool);

    private bool
        m_isHave_OpenPowerUpTips;

    private bool
        m_OpenPowerUpTips = default(bool);

    private bool
        m_isHave_OpeniOSLiveShow;

    private bool
        m_OpeniOSLiveShow = default(bool);

    private bool
        m_isHave_OpenActivityMis;

    /// <summary>
    /// This activity switch is followed by int start and end times, unlike the long time pairs used
    /// by other events. These values are capped at 2,147,483,647.
    /// </summary>
    private bool
        m_OpenActivityMis = default(bool);

    private bool
        m_isHave_ActivityMisStartTime;

    private int
        m_ActivityMisStartTime = default(int);

    private bool
        m_isHave_ActivityMisEndTime;

    private int
        m_ActivityMisEndTime = default(int);

    private bool
        m_isHave_ActivityMaxCircleNum;

    private int
        m_ActivityMaxCircleNum = default(int);

    private bool
        m_isHave_OpenAutoAgreeCp;

    private bool
        m_OpenAutoAgreeCp = default(bool);

    private bool
        m_isHave_monthaccrual_itemid;

    /// <summary>
    /// Month accrual has one item id/num pair. Forever accrual below has three numbered pairs, and
    /// each of the six fields has its own flag.
    /// </summary>
    private int
        m_monthaccrual_itemid = default(int);

    private bool
        m_isHave_monthaccrual_itemnum;

    private int
        m_monthaccrual_itemnum = default(int);

    private bool
        m_isHave_foreveraccrual_itemid1;

    /// <summary>
    /// Each numbered id/num pair is flagged separately. Pair 2 can therefore be present while pair
    /// 1 is absent, and an itemid can arrive without its itemnum, leaving the count at 0.
    /// </summary>
    private int
        m_foreveraccrual_itemid1 = default(int);

    private bool
        m_isHave_foreveraccrual_itemnum1;

    private int
        m_foreveraccrual_itemnum1 = default(int);

    private bool
        m_isHave_foreveraccrual_itemid2;

    private int
        m_foreveraccrual_itemid2 = default(int);

    private bool
        m_isHave_foreveraccrual_itemnum2;

    private int
        m_foreveraccrual_itemnum2 = default(int);

    private bool
        m_isHave_foreveraccrual_itemid3;

    private int
        m_foreveraccrual_itemid3 = default(int);

    private bool
        m_isHave_foreveraccrual_itemnum3;

    private int
        m_foreveraccrual_itemnum3 = default(int);

    private bool
        m_isHave_isopendaycard1;

    /// <summary>
    /// The day card switches 1 and 2 are declared here. Switch 3, m_isopendaycard3, is declared
    /// much later, so code that handles all three must look in both places.
    /// </summary>
    private bool
        m_isopendaycard1 = default(bool);

    private bool
        m_isHave_isopendaycard2;

    private bool
        m_isopendaycard2 = default(bool);

    private bool
        m_isHave_isopenreviewbindphone;

    private bool
        m_isopenreviewbindphone = default(bool);

    private bool
        m_isHave_reviewbindphoneseries;

    private int
        m_reviewbindphoneseries = default(int);

    private bool
        m_isHave_isopenrefinelucky;

    /// <summary>
    /// The refine lucky switch and its max value are declared here. The related equipment and
    /// player level thresholds, m_refineluckyequiplv and m_refineluckyplayerlv, appear much further
    /// down.
    /// </summary>
    private bool
        m_isopenrefinelucky = default(bool);

    private bool
        m_isHave_maxrefineluckyval;

    private int
        m_maxrefineluckyval = default(int);

    private bool
        m_isHave_GuildBoxOpenSuccessDayMax;

    private int
        m_GuildBoxOpenSuccessDayMax = default(int);

    private bool
        m_isHave_isopenxiaojijoystick;

    private bool
        m_isopenxiaojijoystick = default(bool);

    private bool
        m_isHave_isopensecpassword;

    private bool
        m_isopensecpassword = default(bool);

    private bool
        m_isHave_isopenrevertrefine;

    private bool
        m_isopenrevertrefine = default(bool);

    private bool
        m_isHave_revertrefinecost;

    private int
        m_revertrefinecost = default(int);

    private bool
        m_isHave_moonboxusecd;

    private int
        m_moonboxusecd = default(int);

    private bool
        m_isHave_openPASamsaraGrowUp;

    /// <summary>
    /// The plain switch and the _Show variant are two distinct bools with distinct flags. Either
    /// can be true while the other is false.
    /// </summary>
    private bool
        m_openPASamsaraGrowUp = default(bool);

    private bool
        m_isHave_openPASamsaraGrowUp_Show;

    private bool
        m_openPASamsaraGrowUp_Show = default(bool);

    private bool
        m_isHave_OpenPullBack;

    /// <summary>
    /// The pull-back settings start with a bool switch and three shared ints, followed by five
    /// numbered BackLogin groups.
    /// </summary>
    private bool
        m_OpenPullBack = default(bool);

    private bool
        m_isHave_BackActiveDay;

    private int
        m_BackActiveDay = default(int);

    private bool
        m_isHave_BackItemId;

    private int
        m_BackItemId = default(int);

    private bool
        m_isHave_BackLoginDay;

    private int
        m_BackLoginDay = default(int);

    private bool
        m_isHave_BackLogin1_Gold;

    /// <summary>
    /// The five numbered BackLogin groups each hold Gold, Silver, BindYB, ItemId1 and ItemCount1 as
    /// ints, running from here to m_BackLogin5_ItemCount1. Their ItemId2 and ItemCount2 fields are
    /// declared in a separate run after m_openequippolish.
    /// </summary>
    private int
        m_BackLogin1_Gold = default(int);

    private bool
        m_isHave_BackLogin1_Silver;

    private int
        m_BackLogin1_Silver = default(int);

    private bool
        m_isHave_BackLogin1_BindYB;

    private int
        m_BackLogin1_BindYB = default(int);

    private bool
        m_isHave_BackLogin1_ItemId1;

    private int
        m_BackLogin1_ItemId1 = default(int);

    private bool
        m_isHave_BackLogin1_ItemCount1;

    private int
        m_BackLogin1_ItemCount1 = default(int);

    private bool
        m_isHave_BackLogin2_Gold;

    private int
        m_BackLogin2_Gold = default(int);

    private bool
        m_isHave_BackLogin2_Silver;

    private int
        m_BackLogin2_Silver = default(int);

    private bool
        m_isHave_BackLogin2_BindYB;

    private int
        m_BackLogin2_BindYB = default(int);

    private bool
        m_isHave_BackLogin2_ItemId1;

    private int
        m_BackLogin2_ItemId1 = default(int);

    private bool
        m_isHave_BackLogin2_ItemCount1;

    private int
        m_BackLogin2_ItemCount1 = default(int);

    private bool
        m_isHave_BackLogin3_Gold;

    private int
        m_BackLogin3_Gold = default(int);

    private bool
        m_isHave_BackLogin3_Silver;

    private int
        m_BackLogin3_Silver = default(int);

    private bool
        m_isHave_BackLogin3_BindYB;

    private int
        m_BackLogin3_BindYB = default(int);

    private bool
        m_isHave_BackLogin3_ItemId1;

    private int
        m_BackLogin3_ItemId1 = default(int);

    private bool
        m_isHave_BackLogin3_ItemCount1;

    private int
        m_BackLogin3_ItemCount1 = default(int);

    private bool
        m_isHave_BackLogin4_Gold;

    private int
        m_BackLogin4_Gold = default(int);

    private bool
        m_isHave_BackLogin4_Silver;

    private int
        m_BackLogin4_Silver = default(int);

    private bool
        m_isHave_BackLogin4_BindYB;

    private int
        m_BackLogin4_BindYB = default(int);

    private bool
        m_isHave_BackLogin4_ItemId1;

    private int
        m_BackLogin4_ItemId1 = default(int);

    private bool
        m_isHave_BackLogin4_ItemCount1;

    private int
        m_BackLogin4_ItemCount1 = default(int);

    private bool
        m_isHave_BackLogin5_Gold;

    private int
        m_BackLogin5_Gold = default(int);

    private bool
        m_isHave_BackLogin5_Silver;

    private int
        m_BackLogin5_Silver = default(int);

    private bool
        m_isHave_BackLogin5_BindYB;

    private int
        m_BackLogin5_BindYB = default(int);

    private bool
        m_isHave_BackLogin5_ItemId1;

    private int
        m_BackLogin5_ItemId1 = default(int);

    private bool
        m_isHave_BackLogin5_ItemCount1;

    private int
        m_BackLogin5_ItemCount1 = default(int);

    private bool
        m_isHave_openmanualchangetobigworld;

    private bool
        m_openmanualchangetobigworld = default(bool);

    private bool
        m_isHave_openSoarPreheat;

    private bool
        m_openSoarPreheat = default(bool);

    private bool
        m_isHave_openequippolish;

    private bool
        m_openequippolish = default(bool);

    private bool
        m_isHave_BackLogin1_ItemId2;

    /// <summary>
    /// This is the second item pair for each of the five BackLogin groups, in the same 1-to-5
    /// order. Together with the earlier run, each numbered group has seven int values, each with
    /// its own flag.
    /// </summary>
    private int
        m_BackLogin1_ItemId2 = default(int);

    private bool
        m_isHave_BackLogin1_ItemCount2;

    private int
        m_BackLogin1_ItemCount2 = default(int);

    private bool
        m_isHave_BackLogin2_ItemId2;

    private int
        m_BackLogin2_ItemId2 = default(int);

    private bool
        m_isHave_BackLogin2_ItemCount2;

    private int
        m_BackLogin2_ItemCount2 = default(int);

    private bool
        m_isHave_BackLogin3_ItemId2;

    private int
        m_BackLogin3_ItemId2 = default(int);

    private bool
        m_isHave_BackLogin3_ItemCount2;

    private int
        m_BackLogin3_ItemCount2 = default(int);

    private bool
        m_isHave_BackLogin4_ItemId2;

    private int
        m_BackLogin4_ItemId2 = default(int);

    private bool
        m_isHave_BackLogin4_ItemCount2;

    private int
        m_BackLogin4_ItemCount2 = default(int);

    private bool
        m_isHave_BackLogin5_ItemId2;

    private int
        m_BackLogin5_ItemId2 = default(int);

    private bool
        m_isHave_BackLogin5_ItemCount2;

    private int
        m_BackLogin5_ItemCount2 = default(int);

    private bool
        m_isHave_openswordteam;

    private bool
        m_openswordteam = default(bool);

    private bool
        m_isHave_BWPPOpenDay;

    /// <summary>
    /// Seven int schedule values precede their bool switch m_openBWPP. They are plain ints, and
    /// nothing here orders prepare, verify, sign-up, match and end times relative to each other.
    /// </summary>
    private int
        m_BWPPOpenDay = default(int);

    private bool
        m_isHave_BWPPStartTime;

    private int
        m_BWPPStartTime = default(int);

    private bool
        m_isHave_BWPPPrepareTime;

    private int
        m_BWPPPrepareTime = default(int);

    private bool
        m_isHave_BWPPVerifyTime;

    private int
        m_BWPPVerifyTime = default(int);

    private bool
        m_isHave_BWPPSignUpTime;

    private int
        m_BWPPSignUpTime = default(int);

    private bool
        m_isHave_BWPPMatchTime;

    private int
        m_BWPPMatchTime = default(int);

    private bool
        m_isHave_BWPPEndTime;

    private int
        m_BWPPEndTime = default(int);

    private bool
        m_isHave_openBWPP;

    private bool
        m_openBWPP = default(bool);

    private bool
        m_isHave_BWPVPNeedLevel;

    /// <summary>
    /// This is an int level requirement starting at 0. The related round count
    /// m_BWPVPFinalNeedRound is declared much later with its own flag.
    /// </summary>
    private int
        m_BWPVPNeedLevel = default(int);

    private bool
        m_isHave_OpenMoShenJiangLin;

    private bool
        m_OpenMoShenJiangLin = default(bool);

    private bool
        m_isHave_YanHuaRankStartTime;

    /// <summary>
    /// These ranking start and end times are long, like the SNS fashion pair. They are not checked
    /// against each other.
    /// </summary>
    private long
        m_YanHuaRankStartTime = default(long);

    private bool
        m_isHave_YanHuaRankEndTime;

    private long
        m_YanHuaRankEndTime = default(long);

    private bool
        m_isHave_openbigworldcopyscene;

    private bool
        m_openbigworldcopyscene = default(bool);

    private bool
        m_isHave_ActivityMisLowLevel;

    private int
        m_ActivityMisLowLevel = default(int);

    private bool
        m_isHave_istodayshowpreheatred;

    private bool
        m_istodayshowpreheatred = default(bool);

    private bool
        m_isHave_StallReviewGMTime_Review;

    /// <summary>
    /// Four independent int times cover the review, review-fail, appeal and appeal-fail cases. Each
    /// has its own flag and reads 0 if never assigned.
    /// </summary>
    private int
        m_StallReviewGMTime_Review = default(int);

    private bool
        m_isHave_StallReviewGMTime_ReviewFail;

    private int
        m_StallReviewGMTime_ReviewFail = default(int);

    private bool
        m_isHave_StallReviewGMTime_Appeal;

    private int
        m_StallReviewGMTime_Appeal = default(int);

    private bool
        m_isHave_StallReviewGMTime_AppealFail;

    private int
        m_StallReviewGMTime_AppealFail = default(int);

    private bool
        m_isHave_refineluckyequiplv;

    private int
        m_refineluckyequiplv = default(int);

    private bool
        m_isHave_refineluckyplayerlv;

    private int
        m_refineluckyplayerlv = default(int);

    private bool
        m_isHave_OpenFellowReceiveItemReplaceLevel;

    private int
        m_OpenFellowReceiveItemReplaceLevel = default(int);

    private bool
        m_isHave_TreasureOpen;

    /// <summary>
    /// The treasure switch is declared here, but its long start and end times appear much later as
    /// m_TreasureStartTime and m_TreasureEndTime.
    /// </summary>
    private bool
        m_TreasureOpen = default(bool);

    private bool
        m_isHave_SpiritsMatrixActiveCountMax;

    private int
        m_SpiritsMatrixActiveCountMax = default(int);

    private bool
        m_isHave_OpenBigWorldSceneBoss;

    private bool
        m_OpenBigWorldSceneBoss = default(bool);

    private bool
        m_isHave_BigWorldSceneBossCreateTime1;

    /// <summary>
    /// The two numbered create times have separate flags. The second can therefore be present when
    /// the first is not, leaving time 1 at 0.
    /// </summary>
    private int
        m_BigWorldSceneBossCreateTime1 = default(int);

    private bool
        m_isHave_BigWorldSceneBossCreateTime2;

    private int
        m_BigWorldSceneBossCreateTime2 = default(int);

    private bool
        m_isHave_OpenCopySceneMasterPoint;

    private bool
        m_OpenCopySceneMasterPoint = default(bool);

    private bool
        m_isHave_MasterPointPerCopyScene;

    /// <summary>
    /// These are three int master point settings, per copy scene, per YaoShou and YaoShou times,
    /// under the bool switch above. A reader multiplying them would get 0 for any field never
    /// assigned.
    /// </summary>
    private int
        m_MasterPointPerCopyScene = default(int);

    private bool
        m_isHave_MasterPointPerYaoShou;

    private int
        m_MasterPointPerYaoShou = default(int);

    private bool
        m_isHave_MasterPointYaoShouTimes;

    private int
        m_MasterPointYaoShouTimes = default(int);

    private bool
        m_isHave_RechargeScoreStartTime;

    /// <summary>
    /// Recharge score and recharge score shop each have a long start and end. Their bool switches,
    /// m_OpenRechargeScore and m_OpenRechargeScoreShop, are declared further down.
    /// </summary>
    private long
        m_RechargeScoreStartTime = default(long);

    private bool
        m_isHave_RechargeScoreEndTime;

    private long
        m_RechargeScoreEndTime = default(long);

    private bool
        m_isHave_RechargeScoreShopStartTime;

    private long
        m_RechargeScoreShopStartTime = default(long);

    private bool
        m_isHave_RechargeScoreShopEndTime;

    private long
        m_RechargeScoreShopEndTime = default(long);

    private bool
        m_isHave_SpringFestivalStartTime;

    /// <summary>
    /// The spring festival time window is followed by two related bool switches. The window bounds
    /// are long and unchecked against each other.
    /// </summary>
    private long
        m_SpringFestivalStartTime = default(long);

    private bool
        m_isHave_SpringFestivalEndTime;

    private long
        m_SpringFestivalEndTime = default(long);

    private bool
        m_isHave_OpenMonsterNian;

    private bool
        m_OpenMonsterNian = default(bool);

    private bool
        m_isHave_OpenHongBaoSpringFestival;

    private bool
        m_OpenHongBaoSpringFestival = default(bool);

    private bool
        m_isHave_ValentineStartTime;

    /// <summary>
    /// The Valentine settings are three long times: start, end, and a separate rank end. Nothing
    /// here requires the rank end to fall within or after the main window.
    /// </summary>
    private long
        m_ValentineStartTime = default(long);

    private bool
        m_isHave_ValentineEndTime;

    private long
        m_ValentineEndTime = default(long);

    private bool
        m_isHave_ValentineRankEndTime;

    private long
        m_ValentineRankEndTime = default(long);

    private bool
        m_isHave_OpenValentine;

    private bool
        m_OpenValentine = default(bool);

    private bool
        m_isHave_isopendaycard3;

    private bool
        m_isopendaycard3 = default(bool);

    private bool
        m_isHave_openBWDragon;

    private bool
        m_openBWDragon = default(bool);

    private bool
        m_isHave_BWDragonOpenDay;

    /// <summary>
    /// The BWDragon schedule uses int day, start, end and minimum level fields under the bool
    /// switch above. It follows the same pattern as the BWPP group, with no ordering enforced.
    /// </summary>
    private int
        m_BWDragonOpenDay = default(int);

    private bool
        m_isHave_BWDragonStartTime;

    private int
        m_BWDragonStartTime = default(int);

    private bool
        m_isHave_BWDragonEndTime;

    private int
        m_BWDragonEndTime = default(int);

    private bool
        m_isHave_BWDragonMinLevel;

    private int
        m_BWDragonMinLevel = default(int);

    private bool
        m_isHave_openItemCompensate;

    /// <summary>
    /// The item compensate switch is declared here. Its two numbered activeness values and its open
    /// level come later, each with its own flag.
    /// </summary>
    private bool
        m_openItemCompensate = default(bool);

    private bool
        m_isHave_OpenGemSet;

    private bool
        m_OpenGemSet = default(bool);

    private bool
        m_isHave_LanternFestivalStartDate;

    /// <summary>
    /// The lantern festival start and end dates are long, while m_LanternFestivalStartTime is an
    /// int. The date and the time of day are therefore two differently sized fields that must be
    /// read together.
    /// </summary>
    private long
        m_LanternFestivalStartDate = default(long);

    private bool
        m_isHave_LanternFestivalEndDate;

    private long
        m_LanternFestivalEndDate = default(long);

    private bool
        m_isHave_OpenLanternFestival;

    private bool
        m_OpenLanternFestival = default(bool);

    private bool
        m_isHave_LanternFestivalStartTime;

    private int
        m_LanternFestivalStartTime = default(int);

    private bool
        m_isHave_OpenGemSlotLevel;

    private int
        m_OpenGemSlotLevel = default(int);

    private bool
        m_isHave_ItemCompensateActiveness1;

    private int
        m_ItemCompensateActiveness1 = default(int);

    private bool
        m_isHave_ItemCompensateActiveness2;

    private int
        m_ItemCompensateActiveness2 = default(int);

    private bool
        m_isHave_LanternExamAnswerTime;

    /// <summary>
    /// Three int limits cover the lantern exam: answer time, refresh time and a per-day maximum.
    /// Each is 0 until assigned.
    /// </summary>
    private int
        m_LanternExamAnswerTime = default(int);

    private bool
        m_isHave_LanternExamRefreshTime;

    private int
        m_LanternExamRefreshTime = default(int);

    private bool
        m_isHave_MaxLanternEaxmPerDay;

    private int
        m_MaxLanternEaxmPerDay = default(int);

    private bool
        m_isHave_OpenForceGuildDigUpTheHatchet;

    private bool
        m_OpenForceGuildDigUpTheHatchet = default(bool);

    private bool
        m_isHave_OpenGetInfo;

    private bool
        m_OpenGetInfo = default(bool);

    private bool
        m_isHave_OpenQRFunc;

    private bool
        m_OpenQRFunc = default(bool);

    private bool
        m_isHave_OpenRechargeScore;

    private bool
        m_OpenRechargeScore = default(bool);

    private bool
        m_isHave_OpenRechargeScoreShop;

    private bool
        m_OpenRechargeScoreShop = default(bool);

    private bool
        m_isHave_IsOpenFashionColor;

    private bool
        m_IsOpenFashionColor = default(bool);

    private bool
        m_isHave_IsOpenTransStone;

    private bool
        m_IsOpenTransStone = default(bool);

    private bool
        m_isHave_IsOpenCoupleCopyScene;

    private bool
        m_IsOpenCoupleCopyScene = default(bool);

    private bool
        m_isHave_IsOpenTalismanFVElem;

    private bool
        m_IsOpenTalismanFVElem = default(bool);

    private bool
        m_isHave_TalismanFVElemOpenLevel;

    /// <summary>
    /// This is an int level threshold paired with the bool m_IsOpenTalismanFVElem above it. The
    /// switch and the level are flagged separately, so either can be present alone.
    /// </summary>
    private int
        m_TalismanFVElemOpenLevel = default(int);

    private bool
        m_isHave_ItemCompensateOpenLevel;

    private int
        m_ItemCompensateOpenLevel = default(int);

    private bool
        m_isHave_TalismanFVESwithCost;

    private int
        m_TalismanFVESwithCost = default(int);

    private bool
        m_isHave_IsOpenEquipGem;

    private bool
        m_IsOpenEquipGem = default(bool);

    private bool
        m_isHave_OpenEquipGemLevel;

    private int
        m_OpenEquipGemLevel = default(int);

    private bool
        m_isHave_OpenSpiritsMultiMatrix;

    private bool
        m_OpenSpiritsMultiMatrix = default(bool);

    private bool
        m_isHave_SpiritsMultiMatrixOpenLevel;

    private int
        m_SpiritsMultiMatrixOpenLevel = default(int);

    private bool
        m_isHave_TreasureStartTime;

    /// <summary>
    /// This is the long time window for the treasure feature, whose bool switch m_TreasureOpen was
    /// declared earlier.
    /// </summary>
    private long
        m_TreasureStartTime = default(long);

    private bool
        m_isHave_TreasureEndTime;

    private long
        m_TreasureEndTime = default(long);

    private bool
        m_isHave_BWWildSceneShowPet;

    private bool
        m_BWWildSceneShowPet = default(bool);

    private bool
        m_isHave_OpenChangeSex;

    private bool
        m_OpenChangeSex = default(bool);

    private bool
        m_isHave_ChangeSexNeedMoney;

    /// <summary>
    /// This is an int cost tied to the change-sex switch above. It starts at 0 and has its own
    /// flag.
    /// </summary>
    private int
        m_ChangeSexNeedMoney = default(int);

    private bool
        m_isHave_BWPVPFinalNeedRound;

    private int
        m_BWPVPFinalNeedRound = default(int);

    private bool
        m_isHave_OpenPetIllusion;

    /// <summary>
    /// Pet illusion and pet inherit each have a bool switch followed by an int level. The four
    /// fields are flagged independently.
    /// </summary>
    private bool
        m_OpenPetIllusion = default(bool);

    private bool
        m_isHave_OpenPetIllusionLv;

    private int
        m_OpenPetIllusionLv = default(int);

    private bool
        m_isHave_OpenPetInherit;

    private bool
        m_OpenPetInherit = default(bool);

    private bool
        m_isHave_OpenPetInheritLv;

    private int
        m_OpenPetInheritLv = default(int);

    private bool
        m_isHave_OpenFamilyRecruit;

    private bool
        m_OpenFamilyRecruit = default(bool);

    private bool
        m_isHave_OpenFamilyUnion;

    private bool
        m_OpenFamilyUnion = default(bool);

    private bool
        m_isHave_ProApprenticeCD;

    private int
        m_ProApprenticeCD = default(int);

    private bool
        m_isHave_ShowForbidAddFriend;

    private bool
        m_ShowForbidAddFriend = default(bool);

    private bool
        m_isHave_ShowRealeaseProbability;

    private bool
        m_ShowRealeaseProbability = default(bool);

    private bool
        m_isHave_OpenGuildStuffFight;

    private bool
        m_OpenGuildStuffFight = default(bool);

    private bool
        m_isHave_GuildStuffFightOpenDayOfWeekPre;

    /// <summary>
    /// The guild stuff fight Pre group has five int schedule values: open day of week, begin, end,
    /// award and notice time. A level and an item requirement sit beside them, and the Final group
    /// repeats the same five schedule names later.
    /// </summary>
    private int
        m_GuildStuffFightOpenDayOfWeekPre = default(int);

    private bool
        m_isHave_GuildStuffFightBeginTimePre;

    private int
        m_GuildStuffFightBeginTimePre = default(int);

    private bool
        m_isHave_GuildStuffFightEndTimePre;

    private int
        m_GuildStuffFightEndTimePre = default(int);

    private bool
        m_isHave_GuildStuffFightAwardTimePre;

    private int
        m_GuildStuffFightAwardTimePre = default(int);

    private bool
        m_isHave_GuildStuffFightNeedLevel;

    private int
        m_GuildStuffFightNeedLevel = default(int);

    private bool
        m_isHave_GuildStuffFightNoticeTimePre;

    private int
        m_GuildStuffFightNoticeTimePre = default(int);

    private bool
        m_isHave_ChangeProMinLv;

    /// <summary>
    /// The change profession minimum level and cooldown are ints. m_ChangeToNewPro is also an int,
    /// while its switch m_IsOpenChangeToNewPro and the general m_IsOpenChangePro are separate bools
    /// further down.
    /// </summary>
    private int
        m_ChangeProMinLv = default(int);

    private bool
        m_isHave_ChangeProCD;

    private int
        m_ChangeProCD = default(int);

    private bool
        m_isHave_IsOpenSoulBody;

    private bool
        m_IsOpenSoulBody = default(bool);

    private bool
        m_isHave_OpenSoulBodyLevel;

    private int
        m_OpenSoulBodyLevel = default(int);

    private bool
        m_isHave_GuildStuffFightOpenDayOfWeekFinal;

    /// <summary>
    /// This is the Final counterpart of the Pre schedule. Its five fields line up by name with the
    /// Pre fields but are not linked to them in this class.
    /// </summary>
    private int
        m_GuildStuffFightOpenDayOfWeekFinal = default(int);

    private bool
        m_isHave_GuildStuffFightBeginTimeFinal;

    private int
        m_GuildStuffFightBeginTimeFinal = default(int);

    private bool
        m_isHave_GuildStuffFightEndTimeFinal;

    private int
        m_GuildStuffFightEndTimeFinal = default(int);

    private bool
        m_isHave_GuildStuffFightAwardTimeFinal;

    private int
        m_GuildStuffFightAwardTimeFinal = default(int);

    private bool
        m_isHave_GuildStuffFightNoticeTimeFinal;

    private int
        m_GuildStuffFightNoticeTimeFinal = default(int);

    private bool
        m_isHave_ChangeToNewPro;

    private int
        m_ChangeToNewPro = default(int);

    private bool
        m_isHave_IsOpenChangeToNewPro;

    private bool
        m_IsOpenChangeToNewPro = default(bool);

    private bool
        m_isHave_ShowOpenBoxKeyBtn;

    private bool
        m_ShowOpenBoxKeyBtn = default(bool);

    private bool
        m_isHave_RealeaseProbabilityUrl;

    /// <summary>
    /// This is the only string value. It has no initializer, so it starts null. Calling a member
    /// such as Length on it before assignment throws NullReferenceException.
    /// </summary>
    private string
        m_RealeaseProbabilityUrl;

    private bool
        m_isHave_verifyCodeAnsTime;

    private int
        m_verifyCodeAnsTime = default(int);

    private bool
        m_isHave_isOpenGemSlotLevelup;

    private bool
        m_isOpenGemSlotLevelup = default(bool);

    private bool
        m_isHave_GuildStuffFightNeedItem;

    private int
        m_GuildStuffFightNeedItem = default(int);

    private bool
        m_isHave_IsOpenAnchor;

    /// <summary>
    /// The anchor switch is followed by two int level thresholds. The related m_AnchorGameId
    /// further down is a long.
    /// </summary>
    private bool
        m_IsOpenAnchor = default(bool);

    private bool
        m_isHave_AnchorEnterLevel;

    private int
        m_AnchorEnterLevel = default(int);

    private bool
        m_isHave_AnchorSendGiftLevel;

    private int
        m_AnchorSendGiftLevel = default(int);

    private bool
        m_isHave_IsOpenChangePro;

    private bool
        m_IsOpenChangePro = default(bool);

    private bool
        m_isHave_SoulBodyGuijieMaxLockNum;

    private int
        m_SoulBodyGuijieMaxLockNum = default(int);

    private bool
        m_isHave_IsOpenBigWorldPvPView;

    private bool
        m_IsOpenBigWorldPvPView = default(bool);

    private bool
        m_isHave_IsOpenChangeScenePKNotice;

    private bool
        m_IsOpenChangeScenePKNotice = default(bool);

    private bool
        m_isHave_AnchorGameId;

    /// <summary>
    /// This game id is stored as long, so it can exceed the int range used by the anchor level
    /// fields.
    /// </summary>
    private long
        m_AnchorGameId = default(long);

    private bool
        m_isHave_OpenSpiritsPairedActivity;

    private bool
        m_OpenSpiritsPairedActivity = default(bool);

    private bool
        m_isHave_SpiritsPairedActivityStartTime;

    /// <summary>
    /// This long activity window has an int level limit after it. It follows the same unchecked
    /// start/end pattern as the other long windows.
    /// </summary>
    private long
        m_SpiritsPairedActivityStartTime = default(long);

    private bool
        m_isHave_SpiritsPairedActivityEndTime;

    private long
        m_SpiritsPairedActivityEndTime = default(long);

    private bool
        m_isHave_SpiritsPairedActivityLevelLimit;

    private int
        m_SpiritsPairedActivityLevelLimit = default(int);

    private bool
        m_isHave_OpenChessBoard;

    private bool
        m_OpenChessBoard = default(bool);

    private bool
        m_isHave_ChessBoardStartTime;

    /// <summary>
    /// The chess board window and open level follow the same layout as the paired activity: a bool
    /// switch, two long times and an int level.
    /// </summary>
    private long
        m_ChessBoardStartTime = default(long);

    private bool
        m_isHave_ChessBoardEndTime;

    private long
        m_ChessBoardEndTime = default(long);

    private bool
        m_isHave_ChessBoardOpenLevel;

    private int
        m_ChessBoardOpenLevel = default(int);

    private bool
        m_isHave_OpenJusticeOrEvilActivity;

    private bool
        m_OpenJusticeOrEvilActivity = default(bool);

    private bool
        m_isHave_JusticeOrEvilActivityLevelLimit;

    private int
        m_JusticeOrEvilActivityLevelLimit = default(int);

    private bool
        m_isHave_IsOpenMoneyTreeActivity;

    private bool
        m_IsOpenMoneyTreeActivity = default(bool);

    private bool
        m_isHave_MoneyTreeActivityLevelLimit;

    /// <summary>
    /// The money tree activity has two int limits, one for level and one for times, under the bool
    /// switch above. Each is 0 until assigned.
    /// </summary>
    private int
        m_MoneyTreeActivityLevelLimit = default(int);

    private bool
        m_isHave_MoneyTreeActivityTimesLimit;

    private int
        m_MoneyTreeActivityTimesLimit = default(int);

    private bool
        m_isHave_IsStarPvPServer;

    /// <summary>
    /// This is the last value field. Like every other value field, it keeps its default on a new
    /// instance until something assigns it.
    /// </summary>
    private bool
        m_IsStarPvPServer = default(bool);

    /// <summary>
    /// The body is empty. The field initializers run before it, so a new object has every m_isHave_
    /// flag false, every numeric value 0 and the string null. Each static factory starts from this
    /// blank state.
    /// </summary>
    public GC_SYNC_GAMECONFIG ()
    {
    }


    /// <summary>
    /// Creates an instance from stream, lets the Deserialize overload taking (stream, instance)
    /// fill it, and returns it. The global:: prefix resolves System.IO.Stream from the root
    /// namespace, so a nested System namespace could not shadow it.
    /// </summary>
    public static GC_SYNC_GAMECONFIG Deserialize(global::System.IO.Stream stream)
    {
        // A new object is created on every call, so two reads never share field state.
        GC_SYNC_GAMECONFIG instance = new GC_SYNC_GAMECONFIG();
        // There is no try block here. If the overload throws, the exception reaches the caller and
        // the partly filled instance is discarded.
        Deserialize(stream, instance);
        return instance;
    }

    /// <summary>
    /// Has the same shape as Deserialize but delegates to the DeserializeLengthDelimited overload.
    /// It returns the object that overload filled.
    /// </summary>
    public static GC_SYNC_GAMECONFIG DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
        GC_SYNC_GAMECONFIG instance = new GC_SYNC_GAMECONFIG();
        DeserializeLengthDelimited(stream, instance);
        return instance;
    }

    /// <summary>
    /// Passes the caller's length through unchanged to the DeserializeLength overload. This method
    /// itself does not check it for zero or negative values.
    /// </summary>
    public static GC_SYNC_GAMECONFIG DeserializeLength(global::System.IO.Stream stream, int length)
    {
        GC_SYNC_GAMECONFIG instance = new GC_SYNC_GAMECONFIG();
        // The instance and length go to the filling overload, which can only populate the freshly
        // created object.
        DeserializeLength(stream, length, instance);
        return instance;
    }
  }
}
