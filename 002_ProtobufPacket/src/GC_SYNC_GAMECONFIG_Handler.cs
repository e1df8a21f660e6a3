/*
 * Copies server-sent game configuration from a GC_SYNC_GAMECONFIG packet into the shared
 * GlobeVar._GameConfig object, where other client code can read feature switches, costs, level
 * values and time windows. The single static ReceivePacket method walks the packet's optional
 * fields in a fixed order. For each field whose has_ flag is set it overwrites the matching config
 * member; for each field whose flag is clear it leaves the member as it was. No block reads the
 * config, so a packet may carry any subset of fields, and successive packets layer on top of each
 * other, with the latest value sent for each field winning.
 */
using Games.GlobeDefine;
using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Holds no state of its own: every result lands in GlobeVar._GameConfig. The handler can therefore
/// be called any number of times, with no setup and no reset between calls.
/// </summary>
public class GC_SYNC_GAMECONFIG_Handler
{

    /// <summary>
    /// Applies one packet as a partial update. For example, a first packet with ddcost = 50 sets
    /// the draw cost to 50. A second packet carrying only dailydraw leaves the cost at 50, because
    /// has_ddcost is false there. A present field whose value is 0 still overwrites, since the test
    /// is the has_ flag and never the value itself.
    /// </summary>
    public static void ReceivePacket(GC_SYNC_GAMECONFIG packet)
    {
        // Each block tests its has_ flag before reading the value, so a default the server never
        // sent can't reach the config. A new field needs both the flag check and the assignment.
        if (packet.has_dailydraw)
        {
            GlobeVar._GameConfig.DailyDrawOpen = packet.dailydraw;
        }
        // The free time, cooldown and cost are guarded separately. A packet may change the cost
        // without touching the cooldown or the free time.
        if (packet.has_ddfreetime)
        {
            GlobeVar._GameConfig.m_nDailyDrawFreeTime = packet.ddfreetime;
        }
        if (packet.has_ddcd)
        {
            GlobeVar._GameConfig.m_nDailyDrawCD = packet.ddcd;
        }
        if (packet.has_ddcost)
        {
            GlobeVar._GameConfig.m_nDailyDrawCost = packet.ddcost;
        }
		// The packet field ddchangepoolcost is stored as m_nDailyDrawChangePagePoolCost. Because
		// the names differ, a search for one spelling won't find the other.
		if (packet.has_ddchangepoolcost)
		{
			GlobeVar._GameConfig.m_nDailyDrawChangePagePoolCost = packet.ddchangepoolcost;
		}
		// Unlike most switches here, the value is compared with 1 rather than assigned directly.
		// Exactly 1 stores true; 0, 2 or any other number stores false. The ternary gives the same
		// result as the bare comparison.
		if (packet.has_liveshowopen)
		{
			GlobeVar._GameConfig.m_bLiveShowOpen = packet.liveshowopen == 1 ? true : false;
		}
		// Uses the same equals-1 rule as the switch above. The two live-show switches are set
		// independently, so one can be on while the other is off.
		if (packet.has_liveshowpresentopen)
		{
			GlobeVar._GameConfig.m_bLiveShowPresentOpen = packet.liveshowpresentopen == 1 ? true : false;
		}
		// From here most values are assigned straight across with no conversion, so whatever the
		// packet holds is stored as sent.
		if (packet.has_openvip)
		{
			GlobeVar._GameConfig.m_bOpenVip = packet.openvip;
		}
		// forrefineopenscore is stored as m_nForRefineScore; the config name drops the word open.
		if (packet.has_forrefineopenscore)
		{
			GlobeVar._GameConfig.m_nForRefineScore = packet.forrefineopenscore;
		}
		if (packet.has_opengem)
		{
			GlobeVar._GameConfig.m_bOpenGem = packet.opengem;
		}
		// These fellow switches are independent flags. Nothing here ties a sub-feature to
		// m_bOpenFellow, so a packet can change a sub-feature while the parent flag stays as it
		// was.
		if (packet.has_openfellow)
		{
			GlobeVar._GameConfig.m_bOpenFellow = packet.openfellow;
		}
		if (packet.has_openfellowskill)
		{
			GlobeVar._GameConfig.m_bOpenFellowSkill = packet.openfellowskill;
		}
		if (packet.has_openfellowpoint)
		{
			GlobeVar._GameConfig.m_bOpenFellowPoint = packet.openfellowpoint;
		}
		if (packet.has_openfellowfly)
		{
			GlobeVar._GameConfig.m_bOpenFellowFly = packet.openfellowfly;
		}
		if (packet.has_openfellowtrain)
		{
			GlobeVar._GameConfig.m_bOpenFellowTrain = packet.openfellowtrain;
		}
		if (packet.has_openfellowstar)
		{
			GlobeVar._GameConfig.m_bOpenFellowStar = packet.openfellowstar;
		}
		if (packet.has_openfellowkiss)
		{
			GlobeVar._GameConfig.m_bOpenFellowKiss = packet.openfellowkiss;
		}
		if (packet.has_openfellowpicture)
		{
			GlobeVar._GameConfig.m_bOpenFellowPicture = packet.openfellowpicture;
		}
        
		// Packet names in this stretch switch to camel case, and each has_ flag keeps the exact
		// casing of the value it guards. C# names are case-sensitive, so new fields must match
		// both.
		if (packet.has_openRefine)
		{
			GlobeVar._GameConfig.m_bOpenRefine = packet.openRefine;
		}
		if (packet.has_openPerfusion)
		{
			GlobeVar._GameConfig.m_bOpenPerfusion = packet.openPerfusion;
		}
		if (packet.has_openInherit)
		{
			GlobeVar._GameConfig.m_bOpenInherit = packet.openInherit;
		}
		if (packet.has_openEquipLevelUp)
		{
			GlobeVar._GameConfig.m_bOpenEquipLevelUp = packet.openEquipLevelUp;
		}
		if (packet.has_openTalismanFunction)
		{
			GlobeVar._GameConfig.m_bOpenTalismanFunction = packet.openTalismanFunction;
		}
		if (packet.has_openTalismanJuqi)
		{
			GlobeVar._GameConfig.m_bOpenTalismanJuqi = packet.openTalismanJuqi;
		}
		// The packet spells Guanmo with a lower-case m, while the config member uses GuanMo.
		if (packet.has_openTalismanGuanmo)
		{
			GlobeVar._GameConfig.m_bOpenTalismanGuanMo = packet.openTalismanGuanmo;
		}
		if (packet.has_openTalismanBloodRefine)
		{
			GlobeVar._GameConfig.m_bOpenTalismanBloodRefine = packet.openTalismanBloodRefine;
		}
		// The packet field is spelled openTalismanCollcet and the config member
		// m_bOpenTalismanCollect. Code that builds or reads the packet has to use the packet's
		// spelling.
		if (packet.has_openTalismanCollcet)
		{
			GlobeVar._GameConfig.m_bOpenTalismanCollect = packet.openTalismanCollcet;
		}
		if (packet.has_openTalismanInherit)
		{
			GlobeVar._GameConfig.m_bOpenTalismanInherit = packet.openTalismanInherit;
		}
		if (packet.has_openLiveSkill)
		{
			GlobeVar._GameConfig.m_bOpenLiveSkill = packet.openLiveSkill;
		}
		if (packet.has_openSelfDefinitionPhoto)
		{
			GlobeVar._GameConfig.m_bOpenSelfDefinitionPhoto = packet.openSelfDefinitionPhoto;
		}
		if (packet.has_openMonthCardSign)
		{
			GlobeVar._GameConfig.m_bOpenMonthCardSign = packet.openMonthCardSign;
		}
		// Set independently of m_bOpenFellowStar above; a packet may update either one without the
		// other.
		if (packet.has_openFellowStarLevel)
		{
			GlobeVar._GameConfig.m_nOpenFellowStarLevel = packet.openFellowStarLevel;
		}
		if (packet.has_opensamsarashow)
		{
			GlobeVar._GameConfig.m_bOpenSamsaraShow = packet.opensamsarashow;
		}
		if (packet.has_openbindphone)
		{
			GlobeVar._GameConfig.m_bOpenBindPhone = packet.openbindphone;
		}
        // The SNS fashion switch and its start and end times are three separate checks. If only
        // one bound is sent, the stored window can mix a start from one packet with an end from
        // another. Nothing here compares start with end.
        if (packet.has_OpenSNSFashion)
        {
            GlobeVar._GameConfig.m_bOpenSNSFashion = packet.OpenSNSFashion;
        }
        if (packet.has_SNSFashionStartTime)
        {
            GlobeVar._GameConfig.m_nSNSFashionStartTime = packet.SNSFashionStartTime;
        }
        if (packet.has_SNSFashionEndTime)
        {
            GlobeVar._GameConfig.m_nSNSFashionEndTime = packet.SNSFashionEndTime;
        }
        if (packet.has_OpenSNSShare)
        {
            GlobeVar._GameConfig.m_bOpenSNSShare = packet.OpenSNSShare;
        }
		// OpenCDKEY and the switches after it are plain assignments. A present false closes the
		// feature just as a present true opens it.
		if (packet.has_OpenCDKEY)
		{
			GlobeVar._GameConfig.m_bOpenCDKEY = packet.OpenCDKEY;
		}
		if (packet.has_opensamsara)
		{
			GlobeVar._GameConfig.m_bOpenSamsara = packet.opensamsara;
		}
		if (packet.has_OpenPrayExp)
		{
			GlobeVar._GameConfig.m_bOpenPrayExp = packet.OpenPrayExp;
		}
		if (packet.has_OpenOldAccountPacket)
		{
			GlobeVar._GameConfig.m_bOpenOldAccountPacket = packet.OpenOldAccountPacket;
		}
		if (packet.has_OpenZhenMoGuDong)
		{
			GlobeVar._GameConfig.m_bOpenZhenMoGuDong = packet.OpenZhenMoGuDong;
		}
		// OpenFriendPointMileStone is stored as m_bOpenFriendPointReward; the packet and config
		// names differ.
		if (packet.has_OpenFriendPointMileStone)
		{
			GlobeVar._GameConfig.m_bOpenFriendPointReward = packet.OpenFriendPointMileStone;
		}
		if (packet.has_openGuild)
		{
			GlobeVar._GameConfig.m_bOpenGuild = packet.openGuild;
		}
		if (packet.has_openGuildCity)
		{
			GlobeVar._GameConfig.m_bOpenGuildCity = packet.openGuildCity;
		}
		if (packet.has_openFamily)
		{
			GlobeVar._GameConfig.m_bOpenFamily = packet.openFamily;
		}
		// The PA accrual and growth switches are independent members. The _Show variant below is a
		// separate member from m_bOpenPASamsaraGrowUp and can hold a different value.
		if (packet.has_openPAMonthAccrual)
		{
			GlobeVar._GameConfig.m_bOpenPAMonthAccrual = packet.openPAMonthAccrual;
		}
		if (packet.has_openPAForeverAccrual)
		{
			GlobeVar._GameConfig.m_bOpenPAForeverAccrual = packet.openPAForeverAccrual;
		}
		if (packet.has_openPAGrowUp)
		{
			GlobeVar._GameConfig.m_bOpenPAGrowUp = packet.openPAGrowUp;
		}
        if (packet.has_openPASamsaraGrowUp)
        {
            GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp = packet.openPASamsaraGrowUp;
        }
        if (packet.has_openPASamsaraGrowUp_Show)
        {
            GlobeVar._GameConfig.m_bOpenPASamsaraGrowUp_Show = packet.openPASamsaraGrowUp_Show;
        }
		// The three HongBao limits are overwritten only when present. A packet carrying the daily
		// gcoin limit but not the weekly one keeps the weekly value from an earlier packet.
		if (packet.has_HongBaoMaxRobGcoinDaily)
		{
            GlobeVar._GameConfig.m_nHongBaoMaxRobGcoinDaily = packet.HongBaoMaxRobGcoinDaily;
		}
		if (packet.has_HongBaoMaxSendGcoinWeek)
		{
            GlobeVar._GameConfig.m_nHongBaoMaxSendGcoinWeek = packet.HongBaoMaxSendGcoinWeek;
		}
		if (packet.has_HongBaoMaxRobBindYuanBaoDaily)
		{
            GlobeVar._GameConfig.m_nHongBaoMaxRobBindYuanBaoDaily = packet.HongBaoMaxRobBindYuanBaoDaily;
		}
		// openDailySign is stored as m_bOpenCycleDailySign; the config name carries an extra word.
		if (packet.has_openDailySign)
		{
			GlobeVar._GameConfig.m_bOpenCycleDailySign = packet.openDailySign;
		}
		// These fellow level members are set apart from the fellow on/off switches above. A level
		// can change without any switch changing, and the reverse also holds.
		if (packet.has_openFellowSkillLevel)
		{
			GlobeVar._GameConfig.m_nOpenFellowSkillLevel = packet.openFellowSkillLevel;
		}

		if (packet.has_openFellowTrainLevel)
		{
			GlobeVar._GameConfig.m_nOpenFellowTrainLevel = packet.openFellowTrainLevel;
		}

		if (packet.has_openFellowKissLevel)
		{
			GlobeVar._GameConfig.m_nOpenFellowKissLevel = packet.openFellowKissLevel;
		}
		if (packet.has_openFellowTrainTabPageLevel)
		{
			GlobeVar._GameConfig.m_nOpenFellowTrainTabPageLevel = packet.openFellowTrainTabPageLevel;
		}
		// Stored with no range check. Whatever the server sends, zero included, replaces the
		// previous value.
		if(packet.has_TeamFactorScope)
		{
			GlobeVar._GameConfig.m_fTeamFactorScope = packet.TeamFactorScope;
		}
        // dailydrawyuanbao is a separate switch from DailyDrawOpen near the top. One packet may
        // set both, either one or neither.
        if (packet.has_dailydrawyuanbao)
        {
            GlobeVar._GameConfig.m_bDailyDrawYuanBaoOpen = packet.dailydrawyuanbao;
        }
		

		// The two spirits conversion counts are stored without bounds checks. A present 0
		// overwrites an earlier nonzero count.
		if (packet.has_SpiritsCardConvCount)
		{
			GlobeVar._GameConfig.m_nSpiritsCardConvCount = packet.SpiritsCardConvCount;
		}

		if (packet.has_SpiritsFragConvCount)
		{
			GlobeVar._GameConfig.m_nSpiritsFragConvCount = packet.SpiritsFragConvCount;
		}
		if (packet.has_OpenShouChongWindow)
		{
			GlobeVar._GameConfig.m_bOpenShouChongWindow = packet.OpenShouChongWindow;
		}

		// The field is spelled Addtion on both sides, so the packet and config names match
		// exactly.
		if (packet.has_openGuildAddtionLevel)
		{
			GlobeVar._GameConfig.m_nOpenGuildAddtionLevel = packet.openGuildAddtionLevel;
		}
		if (packet.has_ShowTimeGoods)
		{
			GlobeVar._GameConfig.m_bShowTimeGoods = packet.ShowTimeGoods;
		}
		// The stamina price is stored unchecked. For example, a present value of 0 replaces an
		// earlier price of 20.
		if (packet.has_BuyStaminaNeedYuanBao)
		{
			GlobeVar._GameConfig.m_nBuyStaminaNeedYuanBao = packet.BuyStaminaNeedYuanBao;
		}

        // IsOpenAppScore is stored as m_bOpenAppScore, so the Is of the packet name is dropped.
        if (packet.has_IsOpenAppScore)
        {
            GlobeVar._GameConfig.m_bOpenAppScore = packet.IsOpenAppScore;
        }
        if (packet.has_OpenFamilyFriendPointFactor)
        {
            GlobeVar._GameConfig.m_bOpenFamilyFriendPointFactor = packet.OpenFamilyFriendPointFactor;
        }
		// dailydrawchangepool pairs by name with ddchangepoolcost near the top. The two have
		// separate flags, so either can arrive without the other.
		if (packet.has_dailydrawchangepool)
        {
			GlobeVar._GameConfig.m_bDailyDrawChangePoolOpen = packet.dailydrawchangepool;
        }
		if (packet.has_openSNS)
        {
			GlobeVar._GameConfig.m_bOpenSNS = packet.openSNS;
        }
		if (packet.has_MaxGemLevel)
        {
			GlobeVar._GameConfig.m_nMaxGemLevel = packet.MaxGemLevel;
        }
        if (packet.has_openHuZhu)
		{
			GlobeVar._GameConfig.m_bOpenHuZhu = packet.openHuZhu;
        }
        // appPushNotification is stored as m_bOpenPushNotification; the packet and config names
        // differ.
        if (packet.has_appPushNotification)
        {
            GlobeVar._GameConfig.m_bOpenPushNotification = packet.appPushNotification;
        }
        // The ten-times draw switch and its cost are guarded apart. Sending the cost alone changes
        // the price without opening or closing the feature.
        if (packet.has_dailydrawtentimes)
        {
            GlobeVar._GameConfig.m_bDailyDrawTenTimesOpen = packet.dailydrawtentimes;
        }
        if (packet.has_dailydrawtentimescost)
        {
			GlobeVar._GameConfig.m_nDailyDrawTenTimesCost = packet.dailydrawtentimescost;
        }
		if (packet.has_openSwitchSkillLev)
        {
			GlobeVar._GameConfig.m_nOpenSwitchSkillLev = packet.openSwitchSkillLev;
        }
        // The guild box switch, its start and end day and time, and its limits are each applied on
        // their own. Nothing here compares start with end, or the Min send value with the Max.
        if (packet.has_OpenGuildBox)
        {
            GlobeVar._GameConfig.m_bOpenGuildBox = packet.OpenGuildBox;
        }
        if (packet.has_GuildBoxStartDay)
        {
			GlobeVar._GameConfig.m_nGuildBoxStartDay = packet.GuildBoxStartDay;
        }
        if (packet.has_GuildBoxStartTime)
        {
			GlobeVar._GameConfig.m_nGuildBoxStartTime = packet.GuildBoxStartTime;
        }
        if (packet.has_GuildBoxEndDay)
        {
			GlobeVar._GameConfig.m_nGuildBoxEndDay = packet.GuildBoxEndDay;
        }
        if (packet.has_GuildBoxEndTime)
        {
			GlobeVar._GameConfig.m_nGuildBoxEndTime = packet.GuildBoxEndTime;
        }
        if (packet.has_GuildBoxActiveTime)
        {
			GlobeVar._GameConfig.m_nGuildBoxActiveTime = packet.GuildBoxActiveTime;
        }
	    if (packet.has_GuildBoxFullMoneyRefix)
        {
			GlobeVar._GameConfig.m_nGuildBoxFullMoneyRefix = packet.GuildBoxFullMoneyRefix;
        }
        if (packet.has_GuildBoxSendMoneyBoxMin)
        {
			GlobeVar._GameConfig.m_nGuildBoxSendMoneyBoxMin = packet.GuildBoxSendMoneyBoxMin;
        }
        if (packet.has_GuildBoxSendMoneyBoxMax)
        {
			GlobeVar._GameConfig.m_nGuildBoxSendMoneyBoxMax = packet.GuildBoxSendMoneyBoxMax;
        }
        if (packet.has_GuildBoxOpenSuccessDayMax)
        {
			GlobeVar._GameConfig.m_nGuildBoxOpenSuccessDayMax = packet.GuildBoxOpenSuccessDayMax;
        }
        // openMaster and openMasterMission are separate flags. The mission maximums for master and
        // apprentice below are stored as sent.
        if (packet.has_openMaster)
        {
			GlobeVar._GameConfig.m_OpenMaster = packet.openMaster;
        }
        if (packet.has_openMasterMission)
        {
			GlobeVar._GameConfig.m_OpenMasterMission = packet.openMasterMission;
        }
        if (packet.has_MasterMissionMax)
        {
			GlobeVar._GameConfig.m_MasterMissionMax = packet.MasterMissionMax;
        }
        if (packet.has_ApprenticeMissionMax)
        {
			GlobeVar._GameConfig.m_ApprenticeMissionMax = packet.ApprenticeMissionMax;
        }
        // The packet field MasterAndPupilPurPageCount is stored as m_MasterAndPupilPerPageCount;
        // note Pur against Per.
        if (packet.has_MasterAndPupilPurPageCount)
        {
            GlobeVar._GameConfig.m_MasterAndPupilPerPageCount = packet.MasterAndPupilPurPageCount;
        }
		// Another equals-1 conversion: isOpenMasterAndpupilLb of 1 stores true, and any other
		// number, 0 or 2 for instance, stores false.
		if (packet.has_isOpenMasterAndpupilLb)
		{
			GlobeVar._GameConfig.m_IsOpenMasterAndPupilLb = packet.isOpenMasterAndpupilLb == 1 ? true : false;
		}
        if (packet.has_OrnamentRefineMinLevel)
        {
			GlobeVar._GameConfig.m_OrnamentRefineMinLevel = packet.OrnamentRefineMinLevel;
        }
        // The guild war win, draw and lose values are three independent fields. Sending one leaves
        // the other two as they were last set.
        if (packet.has_GuildWarWinCon)
        {
			GlobeVar._GameConfig.m_nGuildWarWinCon = packet.GuildWarWinCon;
        }
        if (packet.has_GuildWarDrawCon)
        {
			GlobeVar._GameConfig.m_nGuildWarDrawCon = packet.GuildWarDrawCon;
        }
        if (packet.has_GuildWarLoseCon)
        {
			GlobeVar._GameConfig.m_nGuildWarLoseCon = packet.GuildWarLoseCon;
        }
        // OpenSupDrawing and IsZhuanSupDraw both use the equals-1 rule. For example,
        // OpenSupDrawing = 1 stores true, while OpenSupDrawing = 0 or 5 stores false.
        if (packet.has_OpenSupDrawing)
        {
            GlobeVar._GameConfig.m_OpenSupDrawing = packet.OpenSupDrawing == 1 ? true : false;
        }
        if (packet.has_IsZhuanSupDraw)
        {
            GlobeVar._GameConfig.m_IsZhuanSupDraw = packet.IsZhuanSupDraw == 1 ? true : false;
        }
        
        // MasterAndPrenticeDifLevel and PremasterMissionMax are stored as sent, separately from
        // the master switches above.
        if (packet.has_MasterAndPrenticeDifLevel)
        {
            GlobeVar._GameConfig.m_MasterAndPrenticeDifLevel = packet.MasterAndPrenticeDifLevel;
        }
        if (packet.has_PremasterMissionMax)
        {
            GlobeVar._GameConfig.m_PremasterMissionMax = packet.PremasterMissionMax;
        }
		if (packet.has_OpenGemSplit) {
			GlobeVar._GameConfig.m_OpenGemSplit = packet.OpenGemSplit;
		}
		if (packet.has_OpenTalismanCastVigour) {
			GlobeVar._GameConfig.m_OpenTalismanCastVigour = packet.OpenTalismanCastVigour;
		}
		if (packet.has_OpenPowerUpTips) {
			GlobeVar._GameConfig.m_OpenPowerUpTips = packet.OpenPowerUpTips;
		}
		// OpeniOSLiveShow is a member separate from m_bLiveShowOpen. It is assigned directly
		// rather than through the equals-1 rule used for the live-show switch.
		if (packet.has_OpeniOSLiveShow) {
			GlobeVar._GameConfig.m_OpeniOSLiveShow = packet.OpeniOSLiveShow;
		}
        // The activity mission switch, start time, end time, maximum circle count and low level
        // are each set alone. None of them is checked against the others.
        if (packet.has_OpenActivityMis)
        {
			GlobeVar._GameConfig.m_OpenActivityMis=packet.OpenActivityMis;
        }
        if (packet.has_ActivityMisStartTime)
        {
			GlobeVar._GameConfig.m_nActivityMisStartTime=packet.ActivityMisStartTime;
        }
        if (packet.has_ActivityMisEndTime)
        {
			GlobeVar._GameConfig.m_nActivityMisEndTime=packet.ActivityMisEndTime;
        }
        if (packet.has_ActivityMaxCircleNum)
        {
			GlobeVar._GameConfig.m_nActivityMaxCircleNum=packet.ActivityMaxCircleNum;
        }
        if (packet.has_ActivityMisLowLevel)
        {
			GlobeVar._GameConfig.m_nActivityMisLowLevel=packet.ActivityMisLowLevel;
        }
        // OpenAutoAgreeCp is stored in m_OpenAutoAgreecp, with a lower-case cp in the config name.
        if (packet.has_OpenAutoAgreeCp)
        {
            GlobeVar._GameConfig.m_OpenAutoAgreecp=packet.OpenAutoAgreeCp;
        }
        // Each accrual reward is an id and a count, sent as two fields with two flags. A packet
        // carrying only the id of a slot keeps the count from an earlier packet, so id and count
        // can come from different syncs.
        if (packet.has_monthaccrual_itemid)
        {
			GlobeVar._GameConfig.m_MonthAccrual_ItemId=packet.monthaccrual_itemid;
        }
        if (packet.has_monthaccrual_itemnum)
        {
			GlobeVar._GameConfig.m_MonthAccrual_ItemNum=packet.monthaccrual_itemnum;
        }
        // The three forever-accrual slots follow the same id/count layout. Each slot's id and
        // count are updated independently of the other slots.
        if (packet.has_foreveraccrual_itemid1)
        {
			GlobeVar._GameConfig.m_ForeverAccrual_ItemId1=packet.foreveraccrual_itemid1;
        }
        if (packet.has_foreveraccrual_itemnum1)
        {
			GlobeVar._GameConfig.m_ForeverAccrual_ItemNum1=packet.foreveraccrual_itemnum1;
        }
        if (packet.has_foreveraccrual_itemid2)
        {
			GlobeVar._GameConfig.m_ForeverAccrual_ItemId2=packet.foreveraccrual_itemid2;
        }
        if (packet.has_foreveraccrual_itemnum2)
        {
			GlobeVar._GameConfig.m_ForeverAccrual_ItemNum2=packet.foreveraccrual_itemnum2;
        }
        if (packet.has_foreveraccrual_itemid3)
        {
			GlobeVar._GameConfig.m_ForeverAccrual_ItemId3=packet.foreveraccrual_itemid3;
        }
        if (packet.has_foreveraccrual_itemnum3)
        {
			GlobeVar._GameConfig.m_ForeverAccrual_ItemNum3=packet.foreveraccrual_itemnum3;
        }
        // isopendaycard1 is stored as m_bOpenDayCard with no digit, while cards 2 and 3 keep their
        // digits in the config names.
        if (packet.has_isopendaycard1)
        {
			GlobeVar._GameConfig.m_bOpenDayCard=packet.isopendaycard1;
        }
        if (packet.has_isopendaycard2)
        {
			GlobeVar._GameConfig.m_bOpenDayCard2=packet.isopendaycard2;
        }
        if (packet.has_isopendaycard3)
        {
			GlobeVar._GameConfig.m_bOpenDayCard3=packet.isopendaycard3;
        }
		// These two targets have no m_ prefix. reviewbindphoneseries is stored in
		// ReviewBindPhoneSerise, which is spelled differently.
		if (packet.has_isopenreviewbindphone)
        {
			GlobeVar._GameConfig.OpenReviewBindPhone=packet.isopenreviewbindphone;
        }
		if (packet.has_reviewbindphoneseries)
        {
			GlobeVar._GameConfig.ReviewBindPhoneSerise=packet.reviewbindphoneseries;
        }
		// m_IsOpenRefineLucky and m_RefineMaxLuckyVal are set separately. The refine-lucky equip
		// and player levels are assigned much further down, so the four values may arrive in any
		// combination.
		if (packet.has_isopenrefinelucky)
        {
			GlobeVar._GameConfig.m_IsOpenRefineLucky=packet.isopenrefinelucky;
        }
		if (packet.has_maxrefineluckyval)
        {
			GlobeVar._GameConfig.m_RefineMaxLuckyVal=packet.maxrefineluckyval;
        }
		if (packet.has_isopensecpassword)
        {
			GlobeVar._GameConfig.m_IsOpenSecPassword=packet.isopensecpassword;
        }
		// The revert-refine switch and its cost have separate flags. A cost update alone does not
		// change whether the feature is open.
		if (packet.has_isopenrevertrefine)
        {
			GlobeVar._GameConfig.m_IsOpenRevertRefine=packet.isopenrevertrefine;
        }
		if (packet.has_revertrefinecost)
        {
			GlobeVar._GameConfig.m_RevertRefineCost=packet.revertrefinecost;
        }
		if (packet.has_moonboxusecd)
        {
			GlobeVar._GameConfig.m_MoonBoxUseCD=packet.moonboxusecd;
        }
		// The pull-back switch, active day, item id and login day come first. Five BackLogin
		// reward tiers follow.
		if (packet.has_OpenPullBack)
        {
			GlobeVar._GameConfig.m_IsOpenPullBack=packet.OpenPullBack;
        }
		if (packet.has_BackActiveDay)
        {
			GlobeVar._GameConfig.m_BackActiveDay=packet.BackActiveDay;
        }
		if (packet.has_BackItemId)
        {
			GlobeVar._GameConfig.m_BackItemId=packet.BackItemId;
        }
		if (packet.has_BackLoginDay)
        {
			GlobeVar._GameConfig.m_BackLoginDay=packet.BackLoginDay;
        }
		// Each BackLogin tier has seven fields: Gold, Silver, BindYB and two item id/count pairs.
		// Every field has its own flag, so a tier can be partly updated. For instance, a packet
		// with only BackLogin1_Gold changes tier 1 gold and leaves its silver and items as they
		// were.
		if (packet.has_BackLogin1_Gold)
        {
			GlobeVar._GameConfig.m_BackLogin1_Gold=packet.BackLogin1_Gold;
        }
		if (packet.has_BackLogin1_Silver)
        {
			GlobeVar._GameConfig.m_BackLogin1_Silver=packet.BackLogin1_Silver;
        }
		if (packet.has_BackLogin1_BindYB)
        {
			GlobeVar._GameConfig.m_BackLogin1_BindYB=packet.BackLogin1_BindYB;
        }
		if (packet.has_BackLogin1_ItemId1)
        {
			GlobeVar._GameConfig.m_BackLogin1_ItemId1=packet.BackLogin1_ItemId1;
        }
		if (packet.has_BackLogin1_ItemCount1)
        {
			GlobeVar._GameConfig.m_BackLogin1_ItemCount1=packet.BackLogin1_ItemCount1;
        }
		if (packet.has_BackLogin1_ItemId2)
        {
			GlobeVar._GameConfig.m_BackLogin1_ItemId2=packet.BackLogin1_ItemId2;
        }
		if (packet.has_BackLogin1_ItemCount2)
        {
			GlobeVar._GameConfig.m_BackLogin1_ItemCount2=packet.BackLogin1_ItemCount2;
        }
		// Tier 2 repeats tier 1's seven-field layout, with each field guarded alone.
		if (packet.has_BackLogin2_Gold)
        {
			GlobeVar._GameConfig.m_BackLogin2_Gold=packet.BackLogin2_Gold;
        }
		if (packet.has_BackLogin2_Silver)
        {
			GlobeVar._GameConfig.m_BackLogin2_Silver=packet.BackLogin2_Silver;
        }
		if (packet.has_BackLogin2_BindYB)
        {
			GlobeVar._GameConfig.m_BackLogin2_BindYB=packet.BackLogin2_BindYB;
        }
		if (packet.has_BackLogin2_ItemId1)
        {
			GlobeVar._GameConfig.m_BackLogin2_ItemId1=packet.BackLogin2_ItemId1;
        }
		if (packet.has_BackLogin2_ItemCount1)
        {
			GlobeVar._GameConfig.m_BackLogin2_ItemCount1=packet.BackLogin2_ItemCount1;
        }
		if (packet.has_BackLogin2_ItemId2)
        {
			GlobeVar._GameConfig.m_BackLogin2_ItemId2=packet.BackLogin2_ItemId2;
        }
		if (packet.has_BackLogin2_ItemCount2)
        {
			GlobeVar._GameConfig.m_BackLogin2_ItemCount2=packet.BackLogin2_ItemCount2;
        }
		// Tier 3 uses the same layout. No tier's values are read while another tier is set, so
		// tiers can be resent in any mix.
		if (packet.has_BackLogin3_Gold)
        {
			GlobeVar._GameConfig.m_BackLogin3_Gold=packet.BackLogin3_Gold;
        }
		if (packet.has_BackLogin3_Silver)
        {
			GlobeVar._GameConfig.m_BackLogin3_Silver=packet.BackLogin3_Silver;
        }
		if (packet.has_BackLogin3_BindYB)
        {
			GlobeVar._GameConfig.m_BackLogin3_BindYB=packet.BackLogin3_BindYB;
        }
		if (packet.has_BackLogin3_ItemId1)
        {
			GlobeVar._GameConfig.m_BackLogin3_ItemId1=packet.BackLogin3_ItemId1;
        }
		if (packet.has_BackLogin3_ItemCount1)
        {
			GlobeVar._GameConfig.m_BackLogin3_ItemCount1=packet.BackLogin3_ItemCount1;
        }
		if (packet.has_BackLogin3_ItemId2)
        {
			GlobeVar._GameConfig.m_BackLogin3_ItemId2=packet.BackLogin3_ItemId2;
        }
		if (packet.has_BackLogin3_ItemCount2)
        {
			GlobeVar._GameConfig.m_BackLogin3_ItemCount2=packet.BackLogin3_ItemCount2;
        }
		// Tier 4 uses the same seven guarded fields as the tiers before it.
		if (packet.has_BackLogin4_Gold)
        {
			GlobeVar._GameConfig.m_BackLogin4_Gold=packet.BackLogin4_Gold;
        }
		if (packet.has_BackLogin4_Silver)
        {
			GlobeVar._GameConfig.m_BackLogin4_Silver=packet.BackLogin4_Silver;
        }
		if (packet.has_BackLogin4_BindYB)
        {
			GlobeVar._GameConfig.m_BackLogin4_BindYB=packet.BackLogin4_BindYB;
        }
		if (packet.has_BackLogin4_ItemId1)
        {
			GlobeVar._GameConfig.m_BackLogin4_ItemId1=packet.BackLogin4_ItemId1;
        }
		if (packet.has_BackLogin4_ItemCount1)
        {
			GlobeVar._GameConfig.m_BackLogin4_ItemCount1=packet.BackLogin4_ItemCount1;
        }
		if (packet.has_BackLogin4_ItemId2)
        {
			GlobeVar._GameConfig.m_BackLogin4_ItemId2=packet.BackLogin4_ItemId2;
        }
		if (packet.has_BackLogin4_ItemCount2)
        {
			GlobeVar._GameConfig.m_BackLogin4_ItemCount2=packet.BackLogin4_ItemCount2;
        }
		// Tier 5 is the last. There is no loop over tiers, so adding a sixth takes seven more
		// blocks here.
		if (packet.has_BackLogin5_Gold)
        {
			GlobeVar._GameConfig.m_BackLogin5_Gold=packet.BackLogin5_Gold;
        }
		if (packet.has_BackLogin5_Silver)
        {
			GlobeVar._GameConfig.m_BackLogin5_Silver=packet.BackLogin5_Silver;
        }
		if (packet.has_BackLogin5_BindYB)
        {
			GlobeVar._GameConfig.m_BackLogin5_BindYB=packet.BackLogin5_BindYB;
        }
		if (packet.has_BackLogin5_ItemId1)
        {
			GlobeVar._GameConfig.m_BackLogin5_ItemId1=packet.BackLogin5_ItemId1;
        }
		if (packet.has_BackLogin5_ItemCount1)
        {
			GlobeVar._GameConfig.m_BackLogin5_ItemCount1=packet.BackLogin5_ItemCount1;
        }
		if (packet.has_BackLogin5_ItemId2)
        {
			GlobeVar._GameConfig.m_BackLogin5_ItemId2=packet.BackLogin5_ItemId2;
        }
		if (packet.has_BackLogin5_ItemCount2)
        {
			GlobeVar._GameConfig.m_BackLogin5_ItemCount2=packet.BackLogin5_ItemCount2;
        }
		// isopenxiaojijoystick is stored as OpenXiaoJiGamePad; the packet and config names differ.
		if(packet.has_isopenxiaojijoystick)
		{
			GlobeVar._GameConfig.OpenXiaoJiGamePad=packet.isopenxiaojijoystick;
		}
		// The target OpenManualChangeToBigWorld has no m_ prefix, unlike most members here.
		if(packet.has_openmanualchangetobigworld)
		{
			GlobeVar._GameConfig.OpenManualChangeToBigWorld=packet.openmanualchangetobigworld;
		}
		// The config member is spelled m_IsopenSoarPreheat, with a lower-case o.
		if (packet.has_openSoarPreheat)
		{
			GlobeVar._GameConfig.m_IsopenSoarPreheat = packet.openSoarPreheat;
		}
		if (packet.has_openequippolish)
		{
			GlobeVar._GameConfig.m_IsOpenEquipPolish = packet.openequippolish;
		}
		if (packet.has_openswordteam)
		{
			GlobeVar._GameConfig.m_bOpenSwordTeam = packet.openswordteam;
		}
		// The BWPP open day and its six time values are assigned one by one, with no check that
		// they run in order. The switch m_bOpenBWPP comes after them, but position doesn't matter
		// because no block reads the config.
		if (packet.has_BWPPOpenDay)
		{
			GlobeVar._GameConfig.BWPPOpenDay = packet.BWPPOpenDay;
		}
		if (packet.has_BWPPStartTime)
		{
			GlobeVar._GameConfig.BWPPStartTime = packet.BWPPStartTime;
		}

		if (packet.has_BWPPPrepareTime)
		{
			GlobeVar._GameConfig.BWPPPrepareTime = packet.BWPPPrepareTime;
		}
		if (packet.has_BWPPVerifyTime)
		{
			GlobeVar._GameConfig.BWPPVerifyTime = packet.BWPPVerifyTime;
		}
		if (packet.has_BWPPSignUpTime)
		{
			GlobeVar._GameConfig.BWPPSignUpTime = packet.BWPPSignUpTime;
		}
		if (packet.has_BWPPMatchTime)
		{
			GlobeVar._GameConfig.BWPPMatchTime = packet.BWPPMatchTime;
		}
		if (packet.has_BWPPEndTime)
		{
			GlobeVar._GameConfig.BWPPEndTime = packet.BWPPEndTime;
		}
		if (packet.has_openBWPP)
		{
			GlobeVar._GameConfig.m_bOpenBWPP = packet.openBWPP;
		}

		// Stored as sent, separately from the BWPP switch and times above.
		if (packet.has_BWPVPNeedLevel)
		{
			GlobeVar._GameConfig.m_BWPVPNeedLevel = packet.BWPVPNeedLevel;
		}

		if (packet.has_OpenMoShenJiangLin)
		{
			GlobeVar._GameConfig.m_bOpenMoShenJiangLin = packet.OpenMoShenJiangLin;
		}
		// The YanHua rank times are stored in members whose names add Show:
		// m_YanHuaRankShowStartTime and m_YanHuaRankShowEndTime.
		if (packet.has_YanHuaRankStartTime)
		{
			GlobeVar._GameConfig.m_YanHuaRankShowStartTime = packet.YanHuaRankStartTime;
		}
		if (packet.has_YanHuaRankEndTime)
		{
			GlobeVar._GameConfig.m_YanHuaRankShowEndTime = packet.YanHuaRankEndTime;
		}
		if (packet.has_openbigworldcopyscene)
		{
			GlobeVar._GameConfig.m_IsOpenBigWorldCopyScene = packet.openbigworldcopyscene;
		}
		// The four stall review GM times (review, review fail, appeal, appeal fail) are
		// independent fields, each overwritten only when present.
		if (packet.has_StallReviewGMTime_Review)
		{
			GlobeVar._GameConfig.m_StallReviewGMTime_Review = packet.StallReviewGMTime_Review;
		}

		if (packet.has_StallReviewGMTime_ReviewFail)
		{
			GlobeVar._GameConfig.m_StallReviewGMTime_ReviewFail = packet.StallReviewGMTime_ReviewFail;
		}

		if (packet.has_StallReviewGMTime_Appeal)
		{
			GlobeVar._GameConfig.m_StallReviewGMTime_Appeal = packet.StallReviewGMTime_Appeal;
		}

		if (packet.has_StallReviewGMTime_AppealFail)
		{
			GlobeVar._GameConfig.m_StallReviewGMTime_AppealFail = packet.StallReviewGMTime_AppealFail;
		}

		// These two levels belong with the refine-lucky switch and maximum set earlier. They have
		// their own flags and can arrive without them.
		if (packet.has_refineluckyequiplv)
		{
			GlobeVar._GameConfig.m_RefineLuckyEquipLv = packet.refineluckyequiplv;
		}

		if (packet.has_refineluckyplayerlv)
		{
			GlobeVar._GameConfig.m_RefineLuckyPlayerLv = packet.refineluckyplayerlv;
		}
		if (packet.has_OpenFellowReceiveItemReplaceLevel)
		{
			GlobeVar._GameConfig.m_OpenFellowReceiveItemReplaceLevel = packet.OpenFellowReceiveItemReplaceLevel;
		}
		// TreasureOpen is stored as m_bOpenTreasure. The treasure start and end times are assigned
		// much further down under their own flags.
		if(packet.has_TreasureOpen)
		{
			GlobeVar._GameConfig.m_bOpenTreasure = packet.TreasureOpen;
		}

		// SpiritsMatrixActiveCountMax is stored as m_SpiritsMatrixCountMax; the config name drops
		// Active.
		if (packet.has_SpiritsMatrixActiveCountMax)
		{
			GlobeVar._GameConfig.m_SpiritsMatrixCountMax = packet.SpiritsMatrixActiveCountMax;
		}

		// The big-world scene boss switch and its two create times are separate. One create time
		// can change while the other keeps its earlier value.
		if(packet.has_OpenBigWorldSceneBoss)
		{
			GlobeVar._GameConfig.m_bOpenBigWorldSceneBoss = packet.OpenBigWorldSceneBoss;
		}
		if(packet.has_BigWorldSceneBossCreateTime1)
		{
			GlobeVar._GameConfig.m_nBigWorldSceneBossCreateTime1 = packet.BigWorldSceneBossCreateTime1;
		}
		if(packet.has_BigWorldSceneBossCreateTime2)
		{
			GlobeVar._GameConfig.m_nBigWorldSceneBossCreateTime2 = packet.BigWorldSceneBossCreateTime2;
		}

		// The copy-scene master point switch and its three per-source values are independent. A
		// packet may adjust the point amounts without toggling the switch.
		if (packet.has_OpenCopySceneMasterPoint)
		{
			GlobeVar._GameConfig.m_bOpenCopySceneMasterPoint = packet.OpenCopySceneMasterPoint;
		}

		if (packet.has_MasterPointPerCopyScene)
		{
			GlobeVar._GameConfig.m_nMasterPointPerCopyScene = packet.MasterPointPerCopyScene;
		}

		if (packet.has_MasterPointPerYaoShou)
		{
			GlobeVar._GameConfig.m_nMasterPointPerYaoShou = packet.MasterPointPerYaoShou;
		}

		if (packet.has_MasterPointYaoShouTimes)
		{
			GlobeVar._GameConfig.m_nMasterPointYaoShouTimes = packet.MasterPointYaoShouTimes;
		}

		// The recharge score and shop windows are stored here. Their switches, OpenRechargeScore
		// and OpenRechargeScoreShop, are assigned later in the method under separate flags.
		if (packet.has_RechargeScoreStartTime)
		{
			GlobeVar._GameConfig.m_nRechargeScoreStartTime = packet.RechargeScoreStartTime;
		}

		if (packet.has_RechargeScoreEndTime)
		{
			GlobeVar._GameConfig.m_nRechargeScoreEndTime = packet.RechargeScoreEndTime;
		}

		if (packet.has_RechargeScoreShopStartTime)
		{
			GlobeVar._GameConfig.m_nRechargeScoreShopStartTime = packet.RechargeScoreShopStartTime;
		}

		if (packet.has_RechargeScoreShopEndTime)
		{
			GlobeVar._GameConfig.m_nRechargeScoreShopEndTime = packet.RechargeScoreShopEndTime;
		}

		// The spring festival window and the MonsterNian and HongBao festival switches are four
		// separate fields. Nothing links the switches to the window.
		if (packet.has_SpringFestivalStartTime)
		{
			GlobeVar._GameConfig.m_nSpringFestivalStartTime = packet.SpringFestivalStartTime;
		}

		if (packet.has_SpringFestivalEndTime)
		{
			GlobeVar._GameConfig.m_nSpringFestivalEndTime = packet.SpringFestivalEndTime;
		}

		if (packet.has_OpenMonsterNian)
		{
			GlobeVar._GameConfig.m_bOpenMonsterNian = packet.OpenMonsterNian;
		}

		if (packet.has_OpenHongBaoSpringFestival)
		{
			GlobeVar._GameConfig.m_bOpenHongBaoSpringFestival = packet.OpenHongBaoSpringFestival;
		}

		// The three Valentine times are stored before their switch. OpenValentine is stored as
		// m_bIsOpenValentine, which adds Is.
		if (packet.has_ValentineStartTime)
		{
			GlobeVar._GameConfig.m_nValentineStartTime = packet.ValentineStartTime;
		}

		if (packet.has_ValentineEndTime)
		{
			GlobeVar._GameConfig.m_nValentineEndTime = packet.ValentineEndTime;
		}

		if (packet.has_ValentineRankEndTime)
		{
			GlobeVar._GameConfig.m_nValentineRankEndTime = packet.ValentineRankEndTime;
		}

		if (packet.has_OpenValentine)
		{
			GlobeVar._GameConfig.m_bIsOpenValentine = packet.OpenValentine;
		}

		// The BWDragon switch, open day, start and end times, and minimum level are each guarded
		// alone.
		if (packet.has_openBWDragon)
		{
			GlobeVar._GameConfig.m_bOpenBWDragon = packet.openBWDragon;
		}

		if (packet.has_BWDragonOpenDay)
		{
			GlobeVar._GameConfig.m_nBWDragonOpenDay = packet.BWDragonOpenDay;
		}

		if (packet.has_BWDragonStartTime)
		{
			GlobeVar._GameConfig.m_nBWDragonStartTime = packet.BWDragonStartTime;
		}

		if (packet.has_BWDragonEndTime)
		{
			GlobeVar._GameConfig.m_nBWDragonEndTime = packet.BWDragonEndTime;
		}

		if (packet.has_BWDragonMinLevel)
		{
			GlobeVar._GameConfig.m_nBWDragonMinLevel = packet.BWDragonMinLevel;
		}
		// The item-compensate switch is set here. Its activeness values and open level are
		// assigned later, each under its own flag.
		if (packet.has_openItemCompensate)
		{
			GlobeVar._GameConfig.m_bOpenItemCompensate = packet.openItemCompensate;
		}
        // OpenGemSet is stored as m_bIsOpenGemSet. OpenGemSlotLevel, below it, is a separate
        // member from the gem-slot level-up switch near the end.
        if (packet.has_OpenGemSet)
        {
            GlobeVar._GameConfig.m_bIsOpenGemSet = packet.OpenGemSet;
        }

	    if (packet.has_OpenGemSlotLevel)
	    {
		    GlobeVar._GameConfig.m_OpenGemSlotLevel = packet.OpenGemSlotLevel;
	    }
// Lantern festival start date, end date and start time are three fields. LanternFestivalStartTime
// is stored as m_nLanternFestivalStarTime, spelled Star.
if (packet.has_LanternFestivalStartDate) {
GlobeVar._GameConfig.m_nLanternFestivalStartDate = packet.LanternFestivalStartDate;
}
if (packet.has_LanternFestivalEndDate) {
GlobeVar._GameConfig.m_nLanternFestivalEndDate = packet.LanternFestivalEndDate;
}
if (packet.has_LanternFestivalStartTime) {
GlobeVar._GameConfig.m_nLanternFestivalStarTime = packet.LanternFestivalStartTime;
}
if (packet.has_OpenLanternFestival) {
GlobeVar._GameConfig.m_bOpenLanternFestival = packet.OpenLanternFestival;
}
// The lantern exam answer time, refresh time and daily maximum are stored as sent.
// MaxLanternEaxmPerDay is spelled the same on both sides.
if (packet.has_LanternExamAnswerTime) {
GlobeVar._GameConfig.m_nLanternExamAnswerTime = packet.LanternExamAnswerTime;
}
if (packet.has_LanternExamRefreshTime) {
GlobeVar._GameConfig.m_nLanternExamRefreshTime = packet.LanternExamRefreshTime;
}
if (packet.has_MaxLanternEaxmPerDay) {
GlobeVar._GameConfig.m_nMaxLanternEaxmPerDay = packet.MaxLanternEaxmPerDay;
}
// The two compensate activeness values are guarded separately. A packet may change one and keep
// the other from an earlier sync.
if (packet.has_ItemCompensateActiveness1) {
GlobeVar._GameConfig.m_ItemCompensateActiveness1 = packet.ItemCompensateActiveness1;
}
if (packet.has_ItemCompensateActiveness2) {
GlobeVar._GameConfig.m_ItemCompensateActiveness2 = packet.ItemCompensateActiveness2;
}
		// A plain switch assignment, independent of the guild switches set earlier.
		if (packet.has_OpenForceGuildDigUpTheHatchet) {
			GlobeVar._GameConfig.m_bOpenForceGuildDigUpTheHatchet = packet.OpenForceGuildDigUpTheHatchet;
		}

        if (packet.has_OpenGetInfo)
        {
            GlobeVar._GameConfig.m_OpenGetInfo = packet.OpenGetInfo;
        }
		if (packet.has_OpenQRFunc)
		{
			GlobeVar._GameConfig.m_bOpenQRFunc = packet.OpenQRFunc;
		}

		// These switches pair with the recharge score and shop windows stored earlier. Either side
		// may change without the other.
		if(packet.has_OpenRechargeScore)
		{
			GlobeVar._GameConfig.m_bOpenRechargeScore = packet.OpenRechargeScore;
		}

		if (packet.has_OpenRechargeScoreShop)
		{
			GlobeVar._GameConfig.m_bOpenRechargeScoreShop = packet.OpenRechargeScoreShop;
		}

		// The fashion colour and trans stone switches are set independently of each other.
		if(packet.has_IsOpenFashionColor)
		{
			GlobeVar._GameConfig.m_IsOpenFashionColor = packet.IsOpenFashionColor;
		}
		if(packet.has_IsOpenTransStone)
		{
			GlobeVar._GameConfig.m_IsOpenTransStone = packet.IsOpenTransStone;
		}
		// This open level complements the item-compensate switch and activeness values above, and
		// can arrive alone.
		if(packet.has_ItemCompensateOpenLevel)
		{
			GlobeVar._GameConfig.m_ItemCompensateOpenLevel = packet.ItemCompensateOpenLevel;	
		}	
        // IsOpenTalismanFVElem is stored as m_IsOpenTalismanFVElement. The level and switch cost
        // below likewise expand FVE or FVElem to FVElement in the config names.
        if (packet.has_IsOpenTalismanFVElem)
        {
            GlobeVar._GameConfig.m_IsOpenTalismanFVElement = packet.IsOpenTalismanFVElem;
        }
        if (packet.has_TalismanFVElemOpenLevel)
        {
            GlobeVar._GameConfig.m_OpenTalismanFVElementLevel = packet.TalismanFVElemOpenLevel;
        }
        // A plain switch, set whenever the flag is present.
        if (packet.has_IsOpenCoupleCopyScene)
        {
            GlobeVar._GameConfig.m_IsOpenCoupleCopyScene = packet.IsOpenCoupleCopyScene;
        }
        if (packet.has_TalismanFVESwithCost)
        {
            GlobeVar._GameConfig.m_TalismanFVElementSwithCost = packet.TalismanFVESwithCost;
        }

        // The equip-gem switch and its level have separate flags. A level update alone leaves the
        // switch unchanged.
        if (packet.has_IsOpenEquipGem)
        {
            GlobeVar._GameConfig.m_IsOpenEquipGem = packet.IsOpenEquipGem;
        }
        if (packet.has_OpenEquipGemLevel)
        {
            GlobeVar._GameConfig.m_OpenEquipGemLevel = packet.OpenEquipGemLevel;
        }

        // The spirits multi-matrix switch and open level are independent, just like the equip-gem
        // pair above.
        if (packet.has_OpenSpiritsMultiMatrix)
        {
            GlobeVar._GameConfig.m_bOpenSpiritsMultiMatrix = packet.OpenSpiritsMultiMatrix;
        }
        if (packet.has_SpiritsMultiMatrixOpenLevel)
        {
            GlobeVar._GameConfig.m_SpiritsMultiMatrixOpenLevel = packet.SpiritsMultiMatrixOpenLevel;
        }

        // These times pair with m_bOpenTreasure, set earlier from TreasureOpen. Start and end are
        // not compared.
        if(packet.has_TreasureStartTime)
        {
            GlobeVar._GameConfig.m_TreasureStartTime = packet.TreasureStartTime;
        }

        if (packet.has_TreasureEndTime)
        {
            GlobeVar._GameConfig.m_TreasureEndTime = packet.TreasureEndTime;
        }

        // BWWildSceneShowPet is stored as m_bShowBWWildSceneOtherPlayerPet; the config name is
        // much longer.
        if (packet.has_BWWildSceneShowPet)
        {
            GlobeVar._GameConfig.m_bShowBWWildSceneOtherPlayerPet = packet.BWWildSceneShowPet;
        }

        // The change-sex switch and its money cost are guarded separately. A cost of 0 sent with
        // its flag overwrites the earlier cost.
        if (packet.has_OpenChangeSex)
        {
            GlobeVar._GameConfig.m_bOpenChangeSex = packet.OpenChangeSex;
        }

        if (packet.has_ChangeSexNeedMoney)
        {
            GlobeVar._GameConfig.m_ChangeSexNeedMoney = packet.ChangeSexNeedMoney;
        }
		
        // BWPVPFinalNeedRound is stored in a member of the same name with no m_ prefix.
        if(packet.has_BWPVPFinalNeedRound)
        {
            GlobeVar._GameConfig.BWPVPFinalNeedRound = packet.BWPVPFinalNeedRound;
        }
        // OpenPetIllusionLv is stored as m_iOpenPetIlluionLv, which is spelled Illuion in the
        // config.
        if(packet.has_OpenPetIllusion)
        {
            GlobeVar._GameConfig.m_bOpenPetIllusion = packet.OpenPetIllusion;
        }
        if(packet.has_OpenPetIllusionLv)
        {
            GlobeVar._GameConfig.m_iOpenPetIlluionLv =  packet.OpenPetIllusionLv;   
        }
        // OpenPetInheritLv is stored as m_OpenPetInheritLevel. The pet inherit switch is a
        // separate member from m_bOpenInherit near the top.
        if (packet.has_OpenPetInherit)
        {
            GlobeVar._GameConfig.m_IsOpenPetInherit = packet.OpenPetInherit;
        }
        if (packet.has_OpenPetInheritLv)
        {
            GlobeVar._GameConfig.m_OpenPetInheritLevel = packet.OpenPetInheritLv;
        }

        // The apprentice cooldown and the forbid-add-friend display switch are stored as sent.
        if (packet.has_ProApprenticeCD)
        {
            GlobeVar._GameConfig.m_ProApprenticeCD = packet.ProApprenticeCD;
        }
        if (packet.has_ShowForbidAddFriend)
        {
            GlobeVar._GameConfig.m_bShowForbidAddFriend = packet.ShowForbidAddFriend;
        }
        // ShowRealeaseProbability is stored as m_Releaseseprobability. The matching URL further
        // down goes to m_ReleaseseprobabilityUrl.
        if (packet.has_ShowRealeaseProbability)
        {
            GlobeVar._GameConfig.m_Releaseseprobability = packet.ShowRealeaseProbability;
        }

        // The Pre schedule (day of week, begin, end, award and notice times) and the Final
        // schedule below are separate members. A packet may update one schedule without the other.
        if (packet.has_OpenGuildStuffFight)
        {
            GlobeVar._GameConfig.m_OpenGuildStuffFight = packet.OpenGuildStuffFight;
        }
        if (packet.has_GuildStuffFightOpenDayOfWeekPre)
        {
            GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekPre = packet.GuildStuffFightOpenDayOfWeekPre;
        }
        if (packet.has_GuildStuffFightBeginTimePre)
        {
            GlobeVar._GameConfig.m_GuildStuffFightBeginTimePre = packet.GuildStuffFightBeginTimePre;
        }
        if (packet.has_GuildStuffFightEndTimePre)
        {
            GlobeVar._GameConfig.m_GuildStuffFightEndTimePre = packet.GuildStuffFightEndTimePre;
        }
        if (packet.has_GuildStuffFightAwardTimePre)
        {
            GlobeVar._GameConfig.m_GuildStuffFightAwardTimePre = packet.GuildStuffFightAwardTimePre;
        }
        // The need level is shared by neither schedule block; it has its own flag and is stored as
        // sent.
        if (packet.has_GuildStuffFightNeedLevel)
        {
            GlobeVar._GameConfig.m_GuildStuffFightNeedLevel = packet.GuildStuffFightNeedLevel;
        }
        if (packet.has_GuildStuffFightNoticeTimePre)
        {
            GlobeVar._GameConfig.m_GuildStuffFightNoticeTimePre = packet.GuildStuffFightNoticeTimePre;
        }

        // OpenFamilyRecruit and OpenFamilyUnion are stored with an added Is:
        // m_bIsOpenFamilyRecruit and m_bIsOpenFamilyUnion.
        if (packet.has_OpenFamilyRecruit)
        {
            GlobeVar._GameConfig.m_bIsOpenFamilyRecruit = packet.OpenFamilyRecruit;
        }
        if (packet.has_OpenFamilyUnion)
        {
            GlobeVar._GameConfig.m_bIsOpenFamilyUnion = packet.OpenFamilyUnion;
        }
        // The profession-change minimum level and cooldown are stored as ChangePro values with
        // longer config names, m_nChangeProMinLevel and m_nChangeProCD.
        if (packet.has_ChangeProMinLv)
        {
            GlobeVar._GameConfig.m_nChangeProMinLevel = packet.ChangeProMinLv;
        }
        if (packet.has_ChangeProCD)
        {
            GlobeVar._GameConfig.m_nChangeProCD = packet.ChangeProCD;
        }
        // The soul body switch and open level are independent.
        if (packet.has_IsOpenSoulBody)
        {
            GlobeVar._GameConfig.m_IsOpenSoulBody = packet.IsOpenSoulBody;
        }
        if (packet.has_OpenSoulBodyLevel)
        {
            GlobeVar._GameConfig.m_OpenSoulBodyLevel = packet.OpenSoulBodyLevel;
        }
        // The Final schedule mirrors the Pre fields above, member for member, under separate
        // flags.
        if (packet.has_GuildStuffFightOpenDayOfWeekFinal)
        {
            GlobeVar._GameConfig.m_GuildStuffFightOpenDayOfWeekFinal = packet.GuildStuffFightOpenDayOfWeekFinal;
        }
        if (packet.has_GuildStuffFightBeginTimeFinal)
        {
            GlobeVar._GameConfig.m_GuildStuffFightBeginTimeFinal = packet.GuildStuffFightBeginTimeFinal;
        }
        if (packet.has_GuildStuffFightEndTimeFinal)
        {
            GlobeVar._GameConfig.m_GuildStuffFightEndTimeFinal = packet.GuildStuffFightEndTimeFinal;
        }
        if (packet.has_GuildStuffFightAwardTimeFinal)
        {
            GlobeVar._GameConfig.m_GuildStuffFightAwardTimeFinal = packet.GuildStuffFightAwardTimeFinal;
        }
        if (packet.has_GuildStuffFightNoticeTimeFinal)
        {
            GlobeVar._GameConfig.m_GuildStuffFightNoticeTimeFinal = packet.GuildStuffFightNoticeTimeFinal;
        }
        // ChangeToNewPro is a value, while the two switches below gate profession changes.
        // IsOpenChangePro is stored as m_bIsOpenChangeProfession.
        if (packet.has_ChangeToNewPro)
        {
            GlobeVar._GameConfig.m_nChangeToNewPro = packet.ChangeToNewPro;
        }

        if(packet.has_IsOpenChangePro)
        {
            GlobeVar._GameConfig.m_bIsOpenChangeProfession = packet.IsOpenChangePro;
        }

        if(packet.has_IsOpenChangeToNewPro)
        {
            GlobeVar._GameConfig.m_bIsOpenChangeToNewPro = packet.IsOpenChangeToNewPro;
        }

        // A plain display switch, stored as sent.
        if(packet.has_ShowOpenBoxKeyBtn)
        {
            GlobeVar._GameConfig.m_ShowOpenBoxKeyBtn = packet.ShowOpenBoxKeyBtn;
        }

        // The URL is stored as sent with no format check. It pairs by name with
        // m_Releaseseprobability set earlier.
        if(packet.has_RealeaseProbabilityUrl)
        {
            GlobeVar._GameConfig.m_ReleaseseprobabilityUrl = packet.RealeaseProbabilityUrl;
        }

        // verifyCodeAnsTime is stored as m_VerifyCodeAnswerTime.
        if(packet.has_verifyCodeAnsTime)
        {
            GlobeVar._GameConfig.m_VerifyCodeAnswerTime = packet.verifyCodeAnsTime;
        }

        // This level-up switch is a separate member from m_OpenGemSlotLevel, set earlier from
        // OpenGemSlotLevel.
        if(packet.has_isOpenGemSlotLevelup)
        {
            GlobeVar._GameConfig.m_IsOpenGemSlotLevelup = packet.isOpenGemSlotLevelup;
        }

        // Stored as sent, alongside the other guild stuff-fight values above.
        if(packet.has_GuildStuffFightNeedItem)
        {
            GlobeVar._GameConfig.m_GuildStuffFightNeedItem = packet.GuildStuffFightNeedItem;
        }
        // IsOpenAnchor is stored in a member of the same name with no m_ prefix. The enter and
        // send-gift levels below have their own flags.
        if (packet.has_IsOpenAnchor)
        {
            GlobeVar._GameConfig.IsOpenAnchor = packet.IsOpenAnchor;
        }
        if (packet.has_AnchorEnterLevel)
        {
            GlobeVar._GameConfig.m_AnchorEnterLevel = packet.AnchorEnterLevel;
        }
        if (packet.has_AnchorSendGiftLevel)
        {
            GlobeVar._GameConfig.m_AnchorSendGiftLevel = packet.AnchorSendGiftLevel;
        }

        // SoulBodyGuijieMaxLockNum is stored as m_SoulBodyGuijieMaxLockAttrNum; the config name
        // adds Attr.
        if(packet.has_SoulBodyGuijieMaxLockNum)
        {
            GlobeVar._GameConfig.m_SoulBodyGuijieMaxLockAttrNum = packet.SoulBodyGuijieMaxLockNum;
        }

        // IsOpenBigWorldPvPView is stored as m_IsOpenBWPvPView, with a shortened config name.
        if(packet.has_IsOpenBigWorldPvPView)
        {
            GlobeVar._GameConfig.m_IsOpenBWPvPView = packet.IsOpenBigWorldPvPView;
        }

        // IsOpenChangeScenePKNotice is stored as m_bOpenChangeScenePkNotice, with a different
        // casing of Pk.
        if(packet.has_IsOpenChangeScenePKNotice)
        {
            GlobeVar._GameConfig.m_bOpenChangeScenePkNotice = packet.IsOpenChangeScenePKNotice;
        }

        // The anchor game id sits apart from the anchor switch and levels above, and can be
        // updated on its own.
        if(packet.has_AnchorGameId)
        {
            GlobeVar._GameConfig.AnchorGameId = packet.AnchorGameId;
        }

        // The spirits-paired activity switch, start time, end time and level limit are four
        // independent fields.
        if(packet.has_OpenSpiritsPairedActivity)
        {
            GlobeVar._GameConfig.m_bIsOpenSpiritsPairedActivity = packet.OpenSpiritsPairedActivity;
        }
        if(packet.has_SpiritsPairedActivityStartTime)
        {
            GlobeVar._GameConfig.m_SpiritsPairedActivityStartTime = packet.SpiritsPairedActivityStartTime;
        }
        if(packet.has_SpiritsPairedActivityEndTime)
        {
            GlobeVar._GameConfig.m_SpiritsPairedActivityEndTime = packet.SpiritsPairedActivityEndTime;
        }
        if (packet.has_SpiritsPairedActivityLevelLimit)
        {
            GlobeVar._GameConfig.m_SpiritsPairedActivityLevelLimit = packet.SpiritsPairedActivityLevelLimit;
        }

        // The chess board switch, window and open level are each applied alone. Start and end are
        // not compared.
        if (packet.has_OpenChessBoard)
        {
            GlobeVar._GameConfig.m_bIsOpenChessBoard = packet.OpenChessBoard;
        }

        if (packet.has_ChessBoardStartTime)
        {
            GlobeVar._GameConfig.m_nChessBoardStartTime = packet.ChessBoardStartTime;
        }

        if (packet.has_ChessBoardEndTime)
        {
            GlobeVar._GameConfig.m_nChessBoardEndTime = packet.ChessBoardEndTime;
        }

        if (packet.has_ChessBoardOpenLevel)
        {
            GlobeVar._GameConfig.m_nChessBoardOpenLevel = packet.ChessBoardOpenLevel;
        }

        // The justice-or-evil switch and its level limit have separate flags.
        if (packet.has_OpenJusticeOrEvilActivity)
        {
            GlobeVar._GameConfig.m_bOpenJusticeOrEvilActivity = packet.OpenJusticeOrEvilActivity;
        }

        if (packet.has_JusticeOrEvilActivityLevelLimit)
        {
            GlobeVar._GameConfig.m_nJusticeOrEvilActivityLevelLimit = packet.JusticeOrEvilActivityLevelLimit;
        }

        // The money tree switch, level limit and times limit are stored as sent, each under its
        // own flag.
        if (packet.has_IsOpenMoneyTreeActivity)
        {
            GlobeVar._GameConfig.m_bIsOpenMoneyTreeActivity = packet.IsOpenMoneyTreeActivity;
        }

        if (packet.has_MoneyTreeActivityLevelLimit)
        {
            GlobeVar._GameConfig.m_nMoneyTreeActivityLevelLimit = packet.MoneyTreeActivityLevelLimit;
        }

        if (packet.has_MoneyTreeActivityTimesLimit)
        {
            GlobeVar._GameConfig.m_nMoneyTreeActivityTimesLimit = packet.MoneyTreeActivityTimesLimit;
        }

        // This is the last block. The method then returns without notifying any other code, so
        // readers of GlobeVar._GameConfig see the new values only the next time they read it.
        if (packet.has_IsStarPvPServer)
        {
            GlobeVar._GameConfig.m_bIsStarPvPServer = packet.IsStarPvPServer;
        }
    }
}
