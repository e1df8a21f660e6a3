/*
 * Holds game configuration values as pairs of properties: a value property whose setter stores the
 * value and raises a matching presence flag, and a read-only has_ property that returns that flag.
 * The values are ints and bools, except for two times held as longs. No property here reads
 * another, so each pair stands alone and callers may assign them in any order. In these properties
 * a flag is only ever set to true, so once a value is assigned it stays reported as present, even
 * if the assigned value is 0 or false.
 */
namespace ProtobufPacket
{
    #pragma warning disable 169, 219, 414 
    public partial class GC_SYNC_GAMECONFIG 
    {
		/// <summary>
		/// has_IsZhuanSupDraw says whether IsZhuanSupDraw was assigned, not whether it is nonzero.
		/// It has no setter, so the flag can rise only through the value setter below.
		/// </summary>
		public bool has_IsZhuanSupDraw
		{
			get{return m_isHave_IsZhuanSupDraw;}
		}
		public int IsZhuanSupDraw
		{
			// The getter does not look at the flag. When has_IsZhuanSupDraw is false it returns
			// whatever the backing field holds, so a reader that must tell "unset" from "0" has to
			// test the has_ property first.
			get{return m_IsZhuanSupDraw;}
			// The setter stores the value, then raises the flag, for any input including 0. After
			// IsZhuanSupDraw = 0, has_IsZhuanSupDraw is true and IsZhuanSupDraw reads 0. A second
			// assignment overwrites the first, and nothing here lowers the flag again.
			set{m_IsZhuanSupDraw = value;m_isHave_IsZhuanSupDraw = true;}
		}
		
		public bool has_MasterAndPrenticeDifLevel
		{
			get{return m_isHave_MasterAndPrenticeDifLevel;}
		}
		public int MasterAndPrenticeDifLevel
		{
			get{return m_MasterAndPrenticeDifLevel;}
			// Any int is accepted, negatives included. A level gap of -5 is stored and flagged as
			// present just like 5, because the setter enforces no range.
			set{m_MasterAndPrenticeDifLevel = value;m_isHave_MasterAndPrenticeDifLevel = true;}
		}

		/// <summary>
		/// 师徒任务配置
		/// </summary>
		public bool has_PremasterMissionMax
		{
			get{return m_isHave_PremasterMissionMax;}
		}
		public int PremasterMissionMax
		{
			get{return m_PremasterMissionMax;}
			// The flag rises even when 0 is assigned. A reader checking has_PremasterMissionMax
			// then sees a configured maximum of 0 rather than an absent one.
			set{m_PremasterMissionMax = value;m_isHave_PremasterMissionMax = true;}
		}

		/// <summary>
		/// 宝石分解
		/// </summary>
		public bool has_OpenGemSplit
		{
			get{return m_isHave_OpenGemSplit;}
		}
		public bool OpenGemSplit
		{
			get{return m_OpenGemSplit;}
			// Assigning false still marks the switch present. So has_OpenGemSplit true with
			// OpenGemSplit false means it was explicitly turned off, while has_OpenGemSplit false
			// means no value was given at all.
			set{m_OpenGemSplit = value;m_isHave_OpenGemSplit = true;}
		}

		/// <summary>
		/// 符篆系统是否开启施法
		/// </summary>
		public bool has_OpenTalismanCastVigour
		{
			get{return m_isHave_OpenTalismanCastVigour;}
		}
		public bool OpenTalismanCastVigour
		{
			get{return m_OpenTalismanCastVigour;}
			// The same rule holds for every bool switch in this class: the presence flag and the
			// switch value are separate. A reader that needs all three states (on, off, unset)
			// must read both.
			set{m_OpenTalismanCastVigour = value;m_isHave_OpenTalismanCastVigour = true;}
		}

		/// <summary>
		/// 是否开启提升途径面板
		/// </summary>
		public bool has_OpenPowerUpTips
		{
			get{return m_isHave_OpenPowerUpTips;}
		}
		public bool OpenPowerUpTips
		{
			get{return m_OpenPowerUpTips;}
			// OpenPowerUpTips is independent of every other switch here. Setting it neither reads
			// nor changes any other pair.
			set{m_OpenPowerUpTips = value;m_isHave_OpenPowerUpTips = true;}
		}

		/// <summary>
		/// 开启iOS直播
		/// </summary>
		public bool has_OpeniOSLiveShow
		{
			get{return m_isHave_OpeniOSLiveShow;}
		}
		public bool OpeniOSLiveShow
		{
			get{return m_OpeniOSLiveShow;}
			// Like the other switches, OpeniOSLiveShow defaults to whatever the backing field
			// holds until it is assigned. Only the has_ property tells an assigned false apart
			// from a default false.
			set{m_OpeniOSLiveShow = value;m_isHave_OpeniOSLiveShow = true;}
		}

		/// <summary>
		/// 开启活动循环开关
		/// </summary>
		public bool has_OpenActivityMis
		{
			get{return m_isHave_OpenActivityMis;}
		}
		public bool OpenActivityMis
		{
			get{return m_OpenActivityMis;}
			// The activity-loop switch, its start and end times, its maximum circle count and its
			// minimum level (ActivityMisLowLevel, further down) are five separate pairs. Turning
			// this switch on does not mark any of the others present.
			set{m_OpenActivityMis = value;m_isHave_OpenActivityMis = true;}
		}

		/// <summary>
		/// 活动循环开始时间
		/// </summary>
		public bool has_ActivityMisStartTime
		{
			get{return m_isHave_ActivityMisStartTime;}
		}
		public int ActivityMisStartTime
		{
			get{return m_ActivityMisStartTime;}
			// Start and end times carry their own flags and are not compared here. A receiver can
			// find the start present while the end is absent, or an end earlier than the start.
			// Any such check must happen where the values are used.
			set{m_ActivityMisStartTime = value;m_isHave_ActivityMisStartTime = true;}
		}

		/// <summary>
		/// 活动循环结束时间
		/// </summary>
		public bool has_ActivityMisEndTime
		{
			get{return m_isHave_ActivityMisEndTime;}
		}
		public int ActivityMisEndTime
		{
			get{return m_ActivityMisEndTime;}
			set{m_ActivityMisEndTime = value;m_isHave_ActivityMisEndTime = true;}
		}

		/// <summary>
		/// 活动最大轮数
		/// </summary>
		public bool has_ActivityMaxCircleNum
		{
			get{return m_isHave_ActivityMaxCircleNum;}
		}
		public int ActivityMaxCircleNum
		{
			get{return m_ActivityMaxCircleNum;}
			// The circle count is a plain int with no lower bound. 0 or a negative value is stored
			// and flagged exactly as given.
			set{m_ActivityMaxCircleNum = value;m_isHave_ActivityMaxCircleNum = true;}
		}
		
		/// <summary>
		/// 是否开启自动同意组队跟随请求
		/// </summary>
		public bool has_OpenAutoAgreeCp
		{
			get{return m_isHave_OpenAutoAgreeCp;}
		}
		public bool OpenAutoAgreeCp
		{
			get{return m_OpenAutoAgreeCp;}
			// OpenAutoAgreeCp follows the same pattern as the other switches: the value and its
			// presence are kept apart.
			set{m_OpenAutoAgreeCp = value;m_isHave_OpenAutoAgreeCp = true;}
		}

		/// <summary>
		/// 触龙神月卡
		/// </summary>
		public bool has_monthaccrual_itemid
		{
			get{return m_isHave_monthaccrual_itemid;}
		}
		public int monthaccrual_itemid
		{
			get{return m_monthaccrual_itemid;}
			// The item id and its count (monthaccrual_itemnum, next) are flagged separately.
			// Assigning only monthaccrual_itemid leaves has_monthaccrual_itemnum false, so a
			// reader should check both before treating them as a pair.
			set{m_monthaccrual_itemid = value;m_isHave_monthaccrual_itemid = true;}
		}


		public bool has_monthaccrual_itemnum
		{
			get{return m_isHave_monthaccrual_itemnum;}
		}
		public int monthaccrual_itemnum
		{
			get{return m_monthaccrual_itemnum;}
			// The count is an int with no range check. Assigning 0 marks it present with a count
			// of 0.
			set{m_monthaccrual_itemnum = value;m_isHave_monthaccrual_itemnum = true;}
		}


		/// <summary>
		/// 触龙神永久卡物品1
		/// </summary>
		public bool has_foreveraccrual_itemid1
		{
			get{return m_isHave_foreveraccrual_itemid1;}
		}
		public int foreveraccrual_itemid1
		{
			get{return m_foreveraccrual_itemid1;}
			// The three forever slots are fixed, numbered properties, not a collection. A fourth
			// slot would need its own id and count pairs and backing fields, and readers would
			// need to read them by name.
			set{m_foreveraccrual_itemid1 = value;m_isHave_foreveraccrual_itemid1 = true;}
		}


		public bool has_foreveraccrual_itemnum1
		{
			get{return m_isHave_foreveraccrual_itemnum1;}
		}
		public int foreveraccrual_itemnum1
		{
			get{return m_foreveraccrual_itemnum1;}
			// As with the monthly pair, this count is flagged apart from foreveraccrual_itemid1,
			// so slot 1 may have an id without a count, or a count without an id.
			set{m_foreveraccrual_itemnum1 = value;m_isHave_foreveraccrual_itemnum1 = true;}
		}


		/// <summary>
		/// 触龙神永久卡物品2
		/// </summary>
		public bool has_foreveraccrual_itemid2
		{
			get{return m_isHave_foreveraccrual_itemid2;}
		}
		public int foreveraccrual_itemid2
		{
			get{return m_foreveraccrual_itemid2;}
			// Slot 2 repeats the pattern of slot 1. Its id and count flags do not depend on slot 1
			// being set.
			set{m_foreveraccrual_itemid2 = value;m_isHave_foreveraccrual_itemid2 = true;}
		}


		public bool has_foreveraccrual_itemnum2
		{
			get{return m_isHave_foreveraccrual_itemnum2;}
		}
		public int foreveraccrual_itemnum2
		{
			get{return m_foreveraccrual_itemnum2;}
			set{m_foreveraccrual_itemnum2 = value;m_isHave_foreveraccrual_itemnum2 = true;}
		}


		/// <summary>
		/// 触龙神永久卡物品3
		/// </summary>
		public bool has_foreveraccrual_itemid3
		{
			get{return m_isHave_foreveraccrual_itemid3;}
		}
		public int foreveraccrual_itemid3
		{
			get{return m_foreveraccrual_itemid3;}
			// Slot 3 likewise stands alone. Setting slots 1 and 3 while leaving slot 2 unset is
			// possible, so has_foreveraccrual_itemid2 reads false in that case.
			set{m_foreveraccrual_itemid3 = value;m_isHave_foreveraccrual_itemid3 = true;}
		}


		public bool has_foreveraccrual_itemnum3
		{
			get{return m_isHave_foreveraccrual_itemnum3;}
		}
		public int foreveraccrual_itemnum3
		{
			get{return m_foreveraccrual_itemnum3;}
			set{m_foreveraccrual_itemnum3 = value;m_isHave_foreveraccrual_itemnum3 = true;}
		}

		/// <summary>
		/// 开启每日好礼1
		/// </summary>
		public bool has_isopendaycard1
		{
			get{return m_isHave_isopendaycard1;}
		}
		public bool isopendaycard1
		{
			get{return m_isopendaycard1;}
			// The two daily-card switches are independent. Each can be present, absent, true or
			// false regardless of the other.
			set{m_isopendaycard1 = value;m_isHave_isopendaycard1 = true;}
		}

		/// <summary>
		/// 开启每日好礼2
		/// </summary>
		public bool has_isopendaycard2
		{
			get{return m_isHave_isopendaycard2;}
		}
		public bool isopendaycard2
		{
			get{return m_isopendaycard2;}
			set{m_isopendaycard2 = value;m_isHave_isopendaycard2 = true;}
		}

		/// <summary>
		/// 开启绑定手机产品审核
		/// </summary>
		public bool has_isopenreviewbindphone
		{
			get{return m_isHave_isopenreviewbindphone;}
		}
		public bool isopenreviewbindphone
		{
			get{return m_isopenreviewbindphone;}
			// This switch and reviewbindphoneseries below are separate pairs. The series value can
			// be present even when the switch is absent or false.
			set{m_isopenreviewbindphone = value;m_isHave_isopenreviewbindphone = true;}
		}

		/// <summary>
		/// 开启绑定手机系列
		/// </summary>
		public bool has_reviewbindphoneseries
		{
			get{return m_isHave_reviewbindphoneseries;}
		}
		public int reviewbindphoneseries
		{
			get{return m_reviewbindphoneseries;}
			// The series is stored as any int. Nothing here limits it to a set of known values.
			set{m_reviewbindphoneseries = value;m_isHave_reviewbindphoneseries = true;}
		}

		/// <summary>
		/// 开启强化幸运值
		/// </summary>
		public bool has_isopenrefinelucky
		{
			get{return m_isHave_isopenrefinelucky;}
		}
		public bool isopenrefinelucky
		{
			get{return m_isopenrefinelucky;}
			// The lucky-value switch and its maximum (maxrefineluckyval) are set independently.
			set{m_isopenrefinelucky = value;m_isHave_isopenrefinelucky = true;}
		}

		/// <summary>
		/// 强化幸运值
		/// </summary>
		public bool has_maxrefineluckyval
		{
			get{return m_isHave_maxrefineluckyval;}
		}
		public int maxrefineluckyval
		{
			get{return m_maxrefineluckyval;}
			// The maximum is not clamped. A negative or zero maximum is stored and flagged as
			// given.
			set{m_maxrefineluckyval = value;m_isHave_maxrefineluckyval = true;}
		}

		/// <summary>
		/// 仙盟黑市奖励弹框最多显示天数
		/// </summary>
		public bool has_GuildBoxOpenSuccessDayMax
		{
			get{return m_isHave_GuildBoxOpenSuccessDayMax;}
		}
		public int GuildBoxOpenSuccessDayMax
		{
			get{return m_GuildBoxOpenSuccessDayMax;}
			// The day limit is a plain int. Assigning 0 records a limit of 0 rather than "no
			// limit", and has_GuildBoxOpenSuccessDayMax then reads true.
			set{m_GuildBoxOpenSuccessDayMax = value;m_isHave_GuildBoxOpenSuccessDayMax = true;}
		}

		/// <summary>
		/// 是否开启小笈摇杆
		/// </summary>
		public bool has_isopenxiaojijoystick
		{
			get{return m_isHave_isopenxiaojijoystick;}
		}
		public bool isopenxiaojijoystick
		{
			get{return m_isopenxiaojijoystick;}
			// isopenxiaojijoystick is a standalone switch; setting it touches no other field.
			set{m_isopenxiaojijoystick = value;m_isHave_isopenxiaojijoystick = true;}
		}

		/// <summary>
		/// 是否打开二级密码
		/// </summary>
		public bool has_isopensecpassword
		{
			get{return m_isHave_isopensecpassword;}
		}
		public bool isopensecpassword
		{
			get{return m_isopensecpassword;}
			// isopensecpassword only stores a bool and its flag. No checking or state change
			// happens in this setter.
			set{m_isopensecpassword = value;m_isHave_isopensecpassword = true;}
		}

		/// <summary>
		/// 是否开启分解强化符文转换
		/// </summary>
		public bool has_isopenrevertrefine
		{
			get{return m_isHave_isopenrevertrefine;}
		}
		public bool isopenrevertrefine
		{
			get{return m_isopenrevertrefine;}
			// This switch and revertrefinecost below are separate pairs. A cost can be present
			// while the switch is unset.
			set{m_isopenrevertrefine = value;m_isHave_isopenrevertrefine = true;}
		}

		/// <summary>
		/// 分解符文转换消耗
		/// </summary>
		public bool has_revertrefinecost
		{
			get{return m_isHave_revertrefinecost;}
		}
		public int revertrefinecost
		{
			get{return m_revertrefinecost;}
			// The cost is an int with no range check, so 0 and negative values are stored
			// unchanged.
			set{m_revertrefinecost = value;m_isHave_revertrefinecost = true;}
		}

		/// <summary>
		/// 夜曲月光盒冷却时间
		/// </summary>
		public bool has_moonboxusecd
		{
			get{return m_isHave_moonboxusecd;}
		}
		public int moonboxusecd
		{
			get{return m_moonboxusecd;}
			// The cooldown is stored exactly as given. Its unit is not fixed by this code, so
			// readers must agree with whatever produced it.
			set{m_moonboxusecd = value;m_isHave_moonboxusecd = true;}
		}

		/// <summary>
		/// 开启神族计划
		/// </summary>
		public bool has_openPASamsaraGrowUp
		{
			get{return m_isHave_openPASamsaraGrowUp;}
		}
		public bool openPASamsaraGrowUp
		{
			get{return m_openPASamsaraGrowUp;}
			// openPASamsaraGrowUp and openPASamsaraGrowUp_Show have separate flags. The feature
			// switch can be present without the show switch, or the other way round.
			set{m_openPASamsaraGrowUp = value;m_isHave_openPASamsaraGrowUp = true;}
		}

		/// <summary>
		/// 是否显示神族计划按钮
		/// </summary>
		public bool has_openPASamsaraGrowUp_Show
		{
			get{return m_isHave_openPASamsaraGrowUp_Show;}
		}
		public bool openPASamsaraGrowUp_Show
		{
			get{return m_openPASamsaraGrowUp_Show;}
			set{m_openPASamsaraGrowUp_Show = value;m_isHave_openPASamsaraGrowUp_Show = true;}
		}

		/// <summary>
		/// 开启流失召回
		/// </summary>
		public bool has_OpenPullBack
		{
			get{return m_isHave_OpenPullBack;}
		}
		public bool OpenPullBack
		{
			get{return m_OpenPullBack;}
			// The pull-back switch and its day count, item id and login day count are four
			// separate pairs. None is implied by another.
			set{m_OpenPullBack = value;m_isHave_OpenPullBack = true;}
		}

		/// <summary>
		/// 流失召回天数
		/// </summary>
		public bool has_BackActiveDay
		{
			get{return m_isHave_BackActiveDay;}
		}
		public int BackActiveDay
		{
			get{return m_BackActiveDay;}
			set{m_BackActiveDay = value;m_isHave_BackActiveDay = true;}
		}

		/// <summary>
		/// 流失召回资格券
		/// </summary>
		public bool has_BackItemId
		{
			get{return m_isHave_BackItemId;}
		}
		public int BackItemId
		{
			get{return m_BackItemId;}
			// BackItemId is only an int id. No item lookup happens here.
			set{m_BackItemId = value;m_isHave_BackItemId = true;}
		}

		/// <summary>
		/// 累计登录天数
		/// </summary>
		public bool has_BackLoginDay
		{
			get{return m_isHave_BackLoginDay;}
		}
		public int BackLoginDay
		{
			get{return m_BackLoginDay;}
			// BackLoginDay is independent of the BackLoginN_ slot properties. Setting it to 3 does
			// not mark slots 1 to 3 present or slots 4 and 5 absent.
			set{m_BackLoginDay = value;m_isHave_BackLoginDay = true;}
		}


		public bool has_BackLogin1_Gold
		{
			get{return m_isHave_BackLogin1_Gold;}
		}
		public int BackLogin1_Gold
		{
			get{return m_BackLogin1_Gold;}
			// Each of the five BackLoginN slots has Gold, Silver, BindYB, ItemId1 and ItemCount1,
			// plus ItemId2 and ItemCount2 declared further down. That gives 35 pairs, each with
			// its own flag, so a slot can be partly filled.
			set{m_BackLogin1_Gold = value;m_isHave_BackLogin1_Gold = true;}
		}


		public bool has_BackLogin1_Silver
		{
			get{return m_isHave_BackLogin1_Silver;}
		}
		public int BackLogin1_Silver
		{
			get{return m_BackLogin1_Silver;}
			set{m_BackLogin1_Silver = value;m_isHave_BackLogin1_Silver = true;}
		}


		public bool has_BackLogin1_BindYB
		{
			get{return m_isHave_BackLogin1_BindYB;}
		}
		public int BackLogin1_BindYB
		{
			get{return m_BackLogin1_BindYB;}
			// BindYB is flagged apart from Gold and Silver in the same slot. A reader totalling a
			// slot's rewards must treat any absent part as unset rather than assume a value.
			set{m_BackLogin1_BindYB = value;m_isHave_BackLogin1_BindYB = true;}
		}


		public bool has_BackLogin1_ItemId1
		{
			get{return m_isHave_BackLogin1_ItemId1;}
		}
		public int BackLogin1_ItemId1
		{
			get{return m_BackLogin1_ItemId1;}
			// The item id and item count of one slot are separate pairs. BackLogin1_ItemId1 may be
			// present while BackLogin1_ItemCount1 is not.
			set{m_BackLogin1_ItemId1 = value;m_isHave_BackLogin1_ItemId1 = true;}
		}


		public bool has_BackLogin1_ItemCount1
		{
			get{return m_isHave_BackLogin1_ItemCount1;}
		}
		public int BackLogin1_ItemCount1
		{
			get{return m_BackLogin1_ItemCount1;}
			set{m_BackLogin1_ItemCount1 = value;m_isHave_BackLogin1_ItemCount1 = true;}
		}


		public bool has_BackLogin2_Gold
		{
			get{return m_isHave_BackLogin2_Gold;}
		}
		public int BackLogin2_Gold
		{
			get{return m_BackLogin2_Gold;}
			set{m_BackLogin2_Gold = value;m_isHave_BackLogin2_Gold = true;}
		}


		public bool has_BackLogin2_Silver
		{
			get{return m_isHave_BackLogin2_Silver;}
		}
		public int BackLogin2_Silver
		{
			get{return m_BackLogin2_Silver;}
			set{m_BackLogin2_Silver = value;m_isHave_BackLogin2_Silver = true;}
		}


		public bool has_BackLogin2_BindYB
		{
			get{return m_isHave_BackLogin2_BindYB;}
		}
		public int BackLogin2_BindYB
		{
			get{return m_BackLogin2_BindYB;}
			set{m_BackLogin2_BindYB = value;m_isHave_BackLogin2_BindYB = true;}
		}


		public bool has_BackLogin2_ItemId1
		{
			get{return m_isHave_BackLogin2_ItemId1;}
		}
		public int BackLogin2_ItemId1
		{
			get{return m_BackLogin2_ItemId1;}
			set{m_BackLogin2_ItemId1 = value;m_isHave_BackLogin2_ItemId1 = true;}
		}


		public bool has_BackLogin2_ItemCount1
		{
			get{return m_isHave_BackLogin2_ItemCount1;}
		}
		public int BackLogin2_ItemCount1
		{
			get{return m_BackLogin2_ItemCount1;}
			set{m_BackLogin2_ItemCount1 = value;m_isHave_BackLogin2_ItemCount1 = true;}
		}


		public bool has_BackLogin3_Gold
		{
			get{return m_isHave_BackLogin3_Gold;}
		}
		public int BackLogin3_Gold
		{
			get{return m_BackLogin3_Gold;}
			// Slot 3 repeats slot 1's layout exactly. The slot number appears only in the property
			// name, so nothing indexes the slots.
			set{m_BackLogin3_Gold = value;m_isHave_BackLogin3_Gold = true;}
		}


		public bool has_BackLogin3_Silver
		{
			get{return m_isHave_BackLogin3_Silver;}
		}
		public int BackLogin3_Silver
		{
			get{return m_BackLogin3_Silver;}
			set{m_BackLogin3_Silver = value;m_isHave_BackLogin3_Silver = true;}
		}


		public bool has_BackLogin3_BindYB
		{
			get{return m_isHave_BackLogin3_BindYB;}
		}
		public int BackLogin3_BindYB
		{
			get{return m_BackLogin3_BindYB;}
			set{m_BackLogin3_BindYB = value;m_isHave_BackLogin3_BindYB = true;}
		}


		public bool has_BackLogin3_ItemId1
		{
			get{return m_isHave_BackLogin3_ItemId1;}
		}
		public int BackLogin3_ItemId1
		{
			get{return m_BackLogin3_ItemId1;}
			set{m_BackLogin3_ItemId1 = value;m_isHave_BackLogin3_ItemId1 = true;}
		}


		public bool has_BackLogin3_ItemCount1
		{
			get{return m_isHave_BackLogin3_ItemCount1;}
		}
		public int BackLogin3_ItemCount1
		{
			get{return m_BackLogin3_ItemCount1;}
			set{m_BackLogin3_ItemCount1 = value;m_isHave_BackLogin3_ItemCount1 = true;}
		}


		public bool has_BackLogin4_Gold
		{
			get{return m_isHave_BackLogin4_Gold;}
		}
		public int BackLogin4_Gold
		{
			get{return m_BackLogin4_Gold;}
			set{m_BackLogin4_Gold = value;m_isHave_BackLogin4_Gold = true;}
		}


		public bool has_BackLogin4_Silver
		{
			get{return m_isHave_BackLogin4_Silver;}
		}
		public int BackLogin4_Silver
		{
			get{return m_BackLogin4_Silver;}
			set{m_BackLogin4_Silver = value;m_isHave_BackLogin4_Silver = true;}
		}


		public bool has_BackLogin4_BindYB
		{
			get{return m_isHave_BackLogin4_BindYB;}
		}
		public int BackLogin4_BindYB
		{
			get{return m_BackLogin4_BindYB;}
			set{m_BackLogin4_BindYB = value;m_isHave_BackLogin4_BindYB = true;}
		}


		public bool has_BackLogin4_ItemId1
		{
			get{return m_isHave_BackLogin4_ItemId1;}
		}
		public int BackLogin4_ItemId1
		{
			get{return m_BackLogin4_ItemId1;}
			set{m_BackLogin4_ItemId1 = value;m_isHave_BackLogin4_ItemId1 = true;}
		}


		public bool has_BackLogin4_ItemCount1
		{
			get{return m_isHave_BackLogin4_ItemCount1;}
		}
		public int BackLogin4_ItemCount1
		{
			get{return m_BackLogin4_ItemCount1;}
			set{m_BackLogin4_ItemCount1 = value;m_isHave_BackLogin4_ItemCount1 = true;}
		}


		public bool has_BackLogin5_Gold
		{
			get{return m_isHave_BackLogin5_Gold;}
		}
		public int BackLogin5_Gold
		{
			get{return m_BackLogin5_Gold;}
			// Slot 5 is the last numbered slot. A sixth would need new properties and backing
			// fields of its own.
			set{m_BackLogin5_Gold = value;m_isHave_BackLogin5_Gold = true;}
		}


		public bool has_BackLogin5_Silver
		{
			get{return m_isHave_BackLogin5_Silver;}
		}
		public int BackLogin5_Silver
		{
			get{return m_BackLogin5_Silver;}
			set{m_BackLogin5_Silver = value;m_isHave_BackLogin5_Silver = true;}
		}


		public bool has_BackLogin5_BindYB
		{
			get{return m_isHave_BackLogin5_BindYB;}
		}
		public int BackLogin5_BindYB
		{
			get{return m_BackLogin5_BindYB;}
			set{m_BackLogin5_BindYB = value;m_isHave_BackLogin5_BindYB = true;}
		}


		public bool has_BackLogin5_ItemId1
		{
			get{return m_isHave_BackLogin5_ItemId1;}
		}
		public int BackLogin5_ItemId1
		{
			get{return m_BackLogin5_ItemId1;}
			set{m_BackLogin5_ItemId1 = value;m_isHave_BackLogin5_ItemId1 = true;}
		}


		public bool has_BackLogin5_ItemCount1
		{
			get{return m_isHave_BackLogin5_ItemCount1;}
		}
		public int BackLogin5_ItemCount1
		{
			get{return m_BackLogin5_ItemCount1;}
			set{m_BackLogin5_ItemCount1 = value;m_isHave_BackLogin5_ItemCount1 = true;}
		}

		/// <summary>
		/// 开启地图大世界切换
		/// </summary>
		public bool has_openmanualchangetobigworld
		{
			get{return m_isHave_openmanualchangetobigworld;}
		}
		public bool openmanualchangetobigworld
		{
			get{return m_openmanualchangetobigworld;}
			// openmanualchangetobigworld and openbigworldcopyscene, further down, are separate
			// switches with separate flags.
			set{m_openmanualchangetobigworld = value;m_isHave_openmanualchangetobigworld = true;}
		}

		/// <summary>
		/// 开启青墟写真预热
		/// </summary>
		public bool has_openSoarPreheat
		{
			get{return m_isHave_openSoarPreheat;}
		}
		public bool openSoarPreheat
		{
			get{return m_openSoarPreheat;}
			set{m_openSoarPreheat = value;m_isHave_openSoarPreheat = true;}
		}

		/// <summary>
		/// 开启装备打磨
		/// </summary>
		public bool has_openequippolish
		{
			get{return m_isHave_openequippolish;}
		}
		public bool openequippolish
		{
			get{return m_openequippolish;}
			// openequippolish is another standalone switch following the same value-plus-flag
			// pattern.
			set{m_openequippolish = value;m_isHave_openequippolish = true;}
		}


		public bool has_BackLogin1_ItemId2
		{
			get{return m_isHave_BackLogin1_ItemId2;}
		}
		/// <summary>
		/// The second item of each slot is declared apart from the first but behaves the same.
		/// BackLogin1_ItemId2 can be present while BackLogin1_ItemId1 is absent.
		/// </summary>
		public int BackLogin1_ItemId2
		{
			get{return m_BackLogin1_ItemId2;}
			set{m_BackLogin1_ItemId2 = value;m_isHave_BackLogin1_ItemId2 = true;}
		}


		public bool has_BackLogin1_ItemCount2
		{
			get{return m_isHave_BackLogin1_ItemCount2;}
		}
		public int BackLogin1_ItemCount2
		{
			get{return m_BackLogin1_ItemCount2;}
			set{m_BackLogin1_ItemCount2 = value;m_isHave_BackLogin1_ItemCount2 = true;}
		}


		public bool has_BackLogin2_ItemId2
		{
			get{return m_isHave_BackLogin2_ItemId2;}
		}
		public int BackLogin2_ItemId2
		{
			get{return m_BackLogin2_ItemId2;}
			set{m_BackLogin2_ItemId2 = value;m_isHave_BackLogin2_ItemId2 = true;}
		}


		public bool has_BackLogin2_ItemCount2
		{
			get{return m_isHave_BackLogin2_ItemCount2;}
		}
		public int BackLogin2_ItemCount2
		{
			get{return m_BackLogin2_ItemCount2;}
			set{m_BackLogin2_ItemCount2 = value;m_isHave_BackLogin2_ItemCount2 = true;}
		}


		public bool has_BackLogin3_ItemId2
		{
			get{return m_isHave_BackLogin3_ItemId2;}
		}
		public int BackLogin3_ItemId2
		{
			get{return m_BackLogin3_ItemId2;}
			set{m_BackLogin3_ItemId2 = value;m_isHave_BackLogin3_ItemId2 = true;}
		}


		public bool has_BackLogin3_ItemCount2
		{
			get{return m_isHave_BackLogin3_ItemCount2;}
		}
		public int BackLogin3_ItemCount2
		{
			get{return m_BackLogin3_ItemCount2;}
			// Slot 3's second item count is independent of its first; assigning one leaves the
			// other's flag unchanged.
			set{m_BackLogin3_ItemCount2 = value;m_isHave_BackLogin3_ItemCount2 = true;}
		}


		public bool has_BackLogin4_ItemId2
		{
			get{return m_isHave_BackLogin4_ItemId2;}
		}
		public int BackLogin4_ItemId2
		{
			get{return m_BackLogin4_ItemId2;}
			set{m_BackLogin4_ItemId2 = value;m_isHave_BackLogin4_ItemId2 = true;}
		}


		public bool has_BackLogin4_ItemCount2
		{
			get{return m_isHave_BackLogin4_ItemCount2;}
		}
		public int BackLogin4_ItemCount2
		{
			get{return m_BackLogin4_ItemCount2;}
			set{m_BackLogin4_ItemCount2 = value;m_isHave_BackLogin4_ItemCount2 = true;}
		}


		public bool has_BackLogin5_ItemId2
		{
			get{return m_isHave_BackLogin5_ItemId2;}
		}
		public int BackLogin5_ItemId2
		{
			get{return m_BackLogin5_ItemId2;}
			set{m_BackLogin5_ItemId2 = value;m_isHave_BackLogin5_ItemId2 = true;}
		}


		public bool has_BackLogin5_ItemCount2
		{
			get{return m_isHave_BackLogin5_ItemCount2;}
		}
		public int BackLogin5_ItemCount2
		{
			get{return m_BackLogin5_ItemCount2;}
			// This is the last of the 35 BackLoginN pairs. Setting it leaves every other slot flag
			// as it was.
			set{m_BackLogin5_ItemCount2 = value;m_isHave_BackLogin5_ItemCount2 = true;}
		}

		/// <summary>
		/// 开启帮派剑阵功能
		/// </summary>
		public bool has_openswordteam
		{
			get{return m_isHave_openswordteam;}
		}
		public bool openswordteam
		{
			get{return m_openswordteam;}
			// openswordteam only stores the switch. It does not set any other pair.
			set{m_openswordteam = value;m_isHave_openswordteam = true;}
		}

		/// <summary>
		/// 报名开启天
		/// </summary>
		public bool has_BWPPOpenDay
		{
			get{return m_isHave_BWPPOpenDay;}
		}
		public int BWPPOpenDay
		{
			get{return m_BWPPOpenDay;}
			// Each BWPP phase time is its own int with its own flag. The order open day, start,
			// prepare, verify, sign-up, match, end is not enforced, so values out of order are
			// stored as given.
			set{m_BWPPOpenDay = value;m_isHave_BWPPOpenDay = true;}
		}

		/// <summary>
		/// 开始报名时间
		/// </summary>
		public bool has_BWPPStartTime
		{
			get{return m_isHave_BWPPStartTime;}
		}
		public int BWPPStartTime
		{
			get{return m_BWPPStartTime;}
			set{m_BWPPStartTime = value;m_isHave_BWPPStartTime = true;}
		}

		/// <summary>
		/// 准备阶段
		/// </summary>
		public bool has_BWPPPrepareTime
		{
			get{return m_isHave_BWPPPrepareTime;}
		}
		public int BWPPPrepareTime
		{
			get{return m_BWPPPrepareTime;}
			set{m_BWPPPrepareTime = value;m_isHave_BWPPPrepareTime = true;}
		}

		/// <summary>
		/// 审核阶段
		/// </summary>
		public bool has_BWPPVerifyTime
		{
			get{return m_isHave_BWPPVerifyTime;}
		}
		public int BWPPVerifyTime
		{
			get{return m_BWPPVerifyTime;}
			set{m_BWPPVerifyTime = value;m_isHave_BWPPVerifyTime = true;}
		}

		/// <summary>
		/// 提交阶段
		/// </summary>
		public bool has_BWPPSignUpTime
		{
			get{return m_isHave_BWPPSignUpTime;}
		}
		public int BWPPSignUpTime
		{
			get{return m_BWPPSignUpTime;}
			// Sign-up, match and end times can be assigned in any order. Each presence flag rises
			// only for the phase that was set.
			set{m_BWPPSignUpTime = value;m_isHave_BWPPSignUpTime = true;}
		}

		/// <summary>
		/// 匹配推送阶段
		/// </summary>
		public bool has_BWPPMatchTime
		{
			get{return m_isHave_BWPPMatchTime;}
		}
		public int BWPPMatchTime
		{
			get{return m_BWPPMatchTime;}
			set{m_BWPPMatchTime = value;m_isHave_BWPPMatchTime = true;}
		}

		/// <summary>
		/// 结束阶段
		/// </summary>
		public bool has_BWPPEndTime
		{
			get{return m_isHave_BWPPEndTime;}
		}
		public int BWPPEndTime
		{
			get{return m_BWPPEndTime;}
			set{m_BWPPEndTime = value;m_isHave_BWPPEndTime = true;}
		}

		/// <summary>
		/// 开启帮战PVP功能
		/// </summary>
		public bool has_openBWPP
		{
			get{return m_isHave_openBWPP;}
		}
		public bool openBWPP
		{
			get{return m_openBWPP;}
			// openBWPP and BWPVPNeedLevel, next, are separate pairs. The required level is kept
			// even when the switch is false.
			set{m_openBWPP = value;m_isHave_openBWPP = true;}
		}

		/// <summary>
		/// 帮战参与需要等级
		/// </summary>
		public bool has_BWPVPNeedLevel
		{
			get{return m_isHave_BWPVPNeedLevel;}
		}
		public int BWPVPNeedLevel
		{
			get{return m_BWPVPNeedLevel;}
			// The level is not range-checked, so 0 is stored and reported as present.
			set{m_BWPVPNeedLevel = value;m_isHave_BWPVPNeedLevel = true;}
		}

		/// <summary>
		/// 开启帮派魔神降临功能
		/// </summary>
		public bool has_OpenMoShenJiangLin
		{
			get{return m_isHave_OpenMoShenJiangLin;}
		}
		public bool OpenMoShenJiangLin
		{
			get{return m_OpenMoShenJiangLin;}
			set{m_OpenMoShenJiangLin = value;m_isHave_OpenMoShenJiangLin = true;}
		}

		/// <summary>
		/// 新春演活动时间
		/// </summary>
		public bool has_YanHuaRankStartTime
		{
			get{return m_isHave_YanHuaRankStartTime;}
		}
		public long YanHuaRankStartTime
		{
			// These two times are long, unlike the int times elsewhere here. A value such as
			// 3000000000, above int.MaxValue (2147483647), fits in YanHuaRankStartTime but could
			// not be held by the int time fields.
			get{return m_YanHuaRankStartTime;}
			set{m_YanHuaRankStartTime = value;m_isHave_YanHuaRankStartTime = true;}
		}

		public bool has_YanHuaRankEndTime
		{
			get{return m_isHave_YanHuaRankEndTime;}
		}
		public long YanHuaRankEndTime
		{
			get{return m_YanHuaRankEndTime;}
			// The end time has its own flag and is not compared with YanHuaRankStartTime.
			set{m_YanHuaRankEndTime = value;m_isHave_YanHuaRankEndTime = true;}
		}

		/// <summary>
		/// 开启大世界地图切换到组队副本场景的功能
		/// </summary>
		public bool has_openbigworldcopyscene
		{
			get{return m_isHave_openbigworldcopyscene;}
		}
		public bool openbigworldcopyscene
		{
			get{return m_openbigworldcopyscene;}
			set{m_openbigworldcopyscene = value;m_isHave_openbigworldcopyscene = true;}
		}

		/// <summary>
		/// 活动循环开启玩家最低等级
		/// </summary>
		public bool has_ActivityMisLowLevel
		{
			get{return m_isHave_ActivityMisLowLevel;}
		}
		public int ActivityMisLowLevel
		{
			get{return m_ActivityMisLowLevel;}
			// ActivityMisLowLevel is flagged apart from OpenActivityMis. A level may be present
			// while the loop switch is unset.
			set{m_ActivityMisLowLevel = value;m_isHave_ActivityMisLowLevel = true;}
		}

		/// <summary>
		/// 预热红点每日只推送一次
		/// </summary>
		public bool has_istodayshowpreheatred
		{
			get{return m_isHave_istodayshowpreheatred;}
		}
		public bool istodayshowpreheatred
		{
			get{return m_istodayshowpreheatred;}
			// This property only holds a bool and its flag. Nothing here resets it each day, so
			// any once-per-day behaviour must come from whoever assigns it.
			set{m_istodayshowpreheatred = value;m_isHave_istodayshowpreheatred = true;}
		}

		/// <summary>
		/// 返回审核物品时间
		/// </summary>
		public bool has_StallReviewGMTime_Review
		{
			get{return m_isHave_StallReviewGMTime_Review;}
		}
		public int StallReviewGMTime_Review
		{
			get{return m_StallReviewGMTime_Review;}
			// The three stall review times are separate ints with separate flags. Any unit or
			// relation between them is not fixed by this code.
			set{m_StallReviewGMTime_Review = value;m_isHave_StallReviewGMTime_Review = true;}
		}

		/// <summary>
		/// 审核失败返回时间
		/// </summary>
		public bool has_StallReviewGMTime_ReviewFail
		{
			get{return m_isHave_StallReviewGMTime_ReviewFail;}
		}
		public int StallReviewGMTime_ReviewFail
		{
			get{return m_StallReviewGMTime_ReviewFail;}
			// The fail time can be present without the review time, and the reverse.
			set{m_StallReviewGMTime_ReviewFail = value;m_isHave_StallReviewGMTime_ReviewFail = true;}
		}

		/// <summary>
		/// 申诉返回时间
		/// </summary>
		public bool has_StallReviewGMTime_Appeal
		{
			get{return m_isHave_StallReviewGMTime_Appeal;}
		}
		public int StallReviewGMTime_Appeal
		{
			get{return m_StallReviewGMTime_Appeal;}
			// Like every setter in this class, this one stores the value and then sets the flag
			// true. This is the last pair, and it changes no other state.
			set{m_StallReviewGMTime_Appeal = value;m_isHave_StallReviewGMTime_Appeal = true;}
		}
    }
    #pragma warning restore 169, 219, 414 
}
