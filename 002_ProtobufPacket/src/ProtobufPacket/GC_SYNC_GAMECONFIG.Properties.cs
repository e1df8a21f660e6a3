/*
 * Gives each of these settings a read-only has_ flag and a value property, so a setting assigned
 * false or zero can be told apart from one never assigned. The values come in four types: bool
 * switches, int amounts and levels, long for the two SNSFashion times, and float for
 * TeamFactorScope and GuildBoxFullMoneyRefix. Each setting has its own flag, so any one may be
 * present while its neighbours are absent. No member here clears a flag, bounds a value, or
 * relates one setting to another.
 */
namespace ProtobufPacket
{
	/// <summary>
	/// The has_ flag and value property of each setting whose backing pair stands in
	/// GC_SYNC_GAMECONFIG.cs but whose properties no other part declares; the readers and
	/// Serialize use them like the rest. Same pattern as the other parts: the setter raises the flag.
	/// </summary>
	public partial class GC_SYNC_GAMECONFIG
	{
		/// <summary>
		/// True once dailydraw has been assigned, whether directly or by code that calls its
		/// setter. Nothing declared here resets it, so a later assignment of false still leaves it
		/// true.
		/// </summary>
		public bool has_dailydraw
		{
			get{return m_isHave_dailydraw;}
		}
		/// <summary>
		/// Assigning false still marks the setting present, so check has_dailydraw to tell a false
		/// that was sent from a setting that never arrived.
		/// </summary>
		public bool dailydraw
		{
			get{return m_dailydraw;}
			set{m_dailydraw = value;m_isHave_dailydraw = true;}
		}

		public bool has_ddfreetime
		{
			get{return m_isHave_ddfreetime;}
		}
		/// <summary>
		/// ddfreetime, ddcd, ddcost and ddchangepoolcost accept any int, negatives included; the
		/// setters store the value unchanged.
		/// </summary>
		public int ddfreetime
		{
			get{return m_ddfreetime;}
			set{m_ddfreetime = value;m_isHave_ddfreetime = true;}
		}

		public bool has_ddcd
		{
			get{return m_isHave_ddcd;}
		}
		public int ddcd
		{
			get{return m_ddcd;}
			set{m_ddcd = value;m_isHave_ddcd = true;}
		}

		public bool has_ddcost
		{
			get{return m_isHave_ddcost;}
		}
		public int ddcost
		{
			get{return m_ddcost;}
			set{m_ddcost = value;m_isHave_ddcost = true;}
		}

		public bool has_ddchangepoolcost
		{
			get{return m_isHave_ddchangepoolcost;}
		}
		public int ddchangepoolcost
		{
			get{return m_ddchangepoolcost;}
			set{m_ddchangepoolcost = value;m_isHave_ddchangepoolcost = true;}
		}

		/// <summary>
		/// liveshowopen and liveshowpresentopen are typed int rather than bool, so their values are
		/// numbers, not true or false.
		/// </summary>
		public bool has_liveshowopen
		{
			get{return m_isHave_liveshowopen;}
		}
		public int liveshowopen
		{
			get{return m_liveshowopen;}
			set{m_liveshowopen = value;m_isHave_liveshowopen = true;}
		}

		public bool has_liveshowpresentopen
		{
			get{return m_isHave_liveshowpresentopen;}
		}
		public int liveshowpresentopen
		{
			get{return m_liveshowpresentopen;}
			set{m_liveshowpresentopen = value;m_isHave_liveshowpresentopen = true;}
		}

		public bool has_liveshowrosecost
		{
			get{return m_isHave_liveshowrosecost;}
		}
		/// <summary>
		/// liveshowrosecost and liveshoweggcost are plain ints, flagged separately from the two
		/// liveshow int settings above them.
		/// </summary>
		public int liveshowrosecost
		{
			get{return m_liveshowrosecost;}
			set{m_liveshowrosecost = value;m_isHave_liveshowrosecost = true;}
		}

		public bool has_liveshoweggcost
		{
			get{return m_isHave_liveshoweggcost;}
		}
		public int liveshoweggcost
		{
			get{return m_liveshoweggcost;}
			set{m_liveshoweggcost = value;m_isHave_liveshoweggcost = true;}
		}

		public bool has_openvip
		{
			get{return m_isHave_openvip;}
		}
		/// <summary>
		/// openvip through openfellowpicture are bool switches. Each keeps its own flag, so a
		/// caller reading one must check that switch's has_ property, not a neighbour's.
		/// </summary>
		public bool openvip
		{
			get{return m_openvip;}
			set{m_openvip = value;m_isHave_openvip = true;}
		}

		public bool has_opengem
		{
			get{return m_isHave_opengem;}
		}
		public bool opengem
		{
			get{return m_opengem;}
			set{m_opengem = value;m_isHave_opengem = true;}
		}

		public bool has_openfellow
		{
			get{return m_isHave_openfellow;}
		}
		public bool openfellow
		{
			get{return m_openfellow;}
			set{m_openfellow = value;m_isHave_openfellow = true;}
		}

		public bool has_openfellowskill
		{
			get{return m_isHave_openfellowskill;}
		}
		public bool openfellowskill
		{
			get{return m_openfellowskill;}
			set{m_openfellowskill = value;m_isHave_openfellowskill = true;}
		}

		public bool has_openfellowfly
		{
			get{return m_isHave_openfellowfly;}
		}
		public bool openfellowfly
		{
			get{return m_openfellowfly;}
			set{m_openfellowfly = value;m_isHave_openfellowfly = true;}
		}

		public bool has_openfellowpoint
		{
			get{return m_isHave_openfellowpoint;}
		}
		public bool openfellowpoint
		{
			get{return m_openfellowpoint;}
			set{m_openfellowpoint = value;m_isHave_openfellowpoint = true;}
		}

		public bool has_openfellowtrain
		{
			get{return m_isHave_openfellowtrain;}
		}
		public bool openfellowtrain
		{
			get{return m_openfellowtrain;}
			set{m_openfellowtrain = value;m_isHave_openfellowtrain = true;}
		}

		public bool has_openfellowstar
		{
			get{return m_isHave_openfellowstar;}
		}
		public bool openfellowstar
		{
			get{return m_openfellowstar;}
			set{m_openfellowstar = value;m_isHave_openfellowstar = true;}
		}

		public bool has_openfellowkiss
		{
			get{return m_isHave_openfellowkiss;}
		}
		public bool openfellowkiss
		{
			get{return m_openfellowkiss;}
			set{m_openfellowkiss = value;m_isHave_openfellowkiss = true;}
		}

		public bool has_openfellowpicture
		{
			get{return m_isHave_openfellowpicture;}
		}
		public bool openfellowpicture
		{
			get{return m_openfellowpicture;}
			set{m_openfellowpicture = value;m_isHave_openfellowpicture = true;}
		}

		public bool has_forrefineopenscore
		{
			get{return m_isHave_forrefineopenscore;}
		}
		/// <summary>
		/// forrefineopenscore is an int amid the bool switches, so it holds a number, and its flag
		/// is independent of openRefine.
		/// </summary>
		public int forrefineopenscore
		{
			get{return m_forrefineopenscore;}
			set{m_forrefineopenscore = value;m_isHave_forrefineopenscore = true;}
		}

		public bool has_opensamsara
		{
			get{return m_isHave_opensamsara;}
		}
		public bool opensamsara
		{
			get{return m_opensamsara;}
			set{m_opensamsara = value;m_isHave_opensamsara = true;}
		}

		public bool has_openRefine
		{
			get{return m_isHave_openRefine;}
		}
		/// <summary>
		/// openRefine, openPerfusion, openInherit and openEquipLevelUp are separate bools.
		/// Assigning one does not touch the others or their flags.
		/// </summary>
		public bool openRefine
		{
			get{return m_openRefine;}
			set{m_openRefine = value;m_isHave_openRefine = true;}
		}

		public bool has_openPerfusion
		{
			get{return m_isHave_openPerfusion;}
		}
		public bool openPerfusion
		{
			get{return m_openPerfusion;}
			set{m_openPerfusion = value;m_isHave_openPerfusion = true;}
		}

		public bool has_openInherit
		{
			get{return m_isHave_openInherit;}
		}
		public bool openInherit
		{
			get{return m_openInherit;}
			set{m_openInherit = value;m_isHave_openInherit = true;}
		}

		public bool has_openEquipLevelUp
		{
			get{return m_isHave_openEquipLevelUp;}
		}
		public bool openEquipLevelUp
		{
			get{return m_openEquipLevelUp;}
			set{m_openEquipLevelUp = value;m_isHave_openEquipLevelUp = true;}
		}

		public bool has_openTalismanFunction
		{
			get{return m_isHave_openTalismanFunction;}
		}
		/// <summary>
		/// The openTalisman settings are bools, each with its own flag. openTalismanCollcet is used
		/// exactly as spelled, so any caller must match that spelling.
		/// </summary>
		public bool openTalismanFunction
		{
			get{return m_openTalismanFunction;}
			set{m_openTalismanFunction = value;m_isHave_openTalismanFunction = true;}
		}

		public bool has_openTalismanJuqi
		{
			get{return m_isHave_openTalismanJuqi;}
		}
		public bool openTalismanJuqi
		{
			get{return m_openTalismanJuqi;}
			set{m_openTalismanJuqi = value;m_isHave_openTalismanJuqi = true;}
		}

		public bool has_openTalismanGuanmo
		{
			get{return m_isHave_openTalismanGuanmo;}
		}
		public bool openTalismanGuanmo
		{
			get{return m_openTalismanGuanmo;}
			set{m_openTalismanGuanmo = value;m_isHave_openTalismanGuanmo = true;}
		}

		public bool has_openTalismanBloodRefine
		{
			get{return m_isHave_openTalismanBloodRefine;}
		}
		public bool openTalismanBloodRefine
		{
			get{return m_openTalismanBloodRefine;}
			set{m_openTalismanBloodRefine = value;m_isHave_openTalismanBloodRefine = true;}
		}

		public bool has_openTalismanCollcet
		{
			get{return m_isHave_openTalismanCollcet;}
		}
		public bool openTalismanCollcet
		{
			get{return m_openTalismanCollcet;}
			set{m_openTalismanCollcet = value;m_isHave_openTalismanCollcet = true;}
		}

		public bool has_openTalismanInherit
		{
			get{return m_isHave_openTalismanInherit;}
		}
		public bool openTalismanInherit
		{
			get{return m_openTalismanInherit;}
			set{m_openTalismanInherit = value;m_isHave_openTalismanInherit = true;}
		}

		public bool has_openLiveSkill
		{
			get{return m_isHave_openLiveSkill;}
		}
		public bool openLiveSkill
		{
			get{return m_openLiveSkill;}
			set{m_openLiveSkill = value;m_isHave_openLiveSkill = true;}
		}

		public bool has_openSelfDefinitionPhoto
		{
			get{return m_isHave_openSelfDefinitionPhoto;}
		}
		public bool openSelfDefinitionPhoto
		{
			get{return m_openSelfDefinitionPhoto;}
			set{m_openSelfDefinitionPhoto = value;m_isHave_openSelfDefinitionPhoto = true;}
		}

		public bool has_openMonthCardSign
		{
			get{return m_isHave_openMonthCardSign;}
		}
		public bool openMonthCardSign
		{
			get{return m_openMonthCardSign;}
			set{m_openMonthCardSign = value;m_isHave_openMonthCardSign = true;}
		}

		public bool has_openFellowStarLevel
		{
			get{return m_isHave_openFellowStarLevel;}
		}
		/// <summary>
		/// openFellowStarLevel is an int held apart from the bool openfellowstar. C# names are
		/// case-sensitive and these two differ in more than case, so they are two distinct
		/// settings.
		/// </summary>
		public int openFellowStarLevel
		{
			get{return m_openFellowStarLevel;}
			set{m_openFellowStarLevel = value;m_isHave_openFellowStarLevel = true;}
		}

		public bool has_opensamsarashow
		{
			get{return m_isHave_opensamsarashow;}
		}
		public bool opensamsarashow
		{
			get{return m_opensamsarashow;}
			set{m_opensamsarashow = value;m_isHave_opensamsarashow = true;}
		}

		public bool has_openbindphone
		{
			get{return m_isHave_openbindphone;}
		}
		public bool openbindphone
		{
			get{return m_openbindphone;}
			set{m_openbindphone = value;m_isHave_openbindphone = true;}
		}

		public bool has_openworldboss
		{
			get{return m_isHave_openworldboss;}
		}
		public bool openworldboss
		{
			get{return m_openworldboss;}
			set{m_openworldboss = value;m_isHave_openworldboss = true;}
		}

		public bool has_openheptaduel
		{
			get{return m_isHave_openheptaduel;}
		}
		public bool openheptaduel
		{
			get{return m_openheptaduel;}
			set{m_openheptaduel = value;m_isHave_openheptaduel = true;}
		}

		public bool has_openguildinfall
		{
			get{return m_isHave_openguildinfall;}
		}
		public bool openguildinfall
		{
			get{return m_openguildinfall;}
			set{m_openguildinfall = value;m_isHave_openguildinfall = true;}
		}

		public bool has_openguildrush
		{
			get{return m_isHave_openguildrush;}
		}
		public bool openguildrush
		{
			get{return m_openguildrush;}
			set{m_openguildrush = value;m_isHave_openguildrush = true;}
		}

		public bool has_OpenSNSFashion
		{
			get{return m_isHave_OpenSNSFashion;}
		}
		/// <summary>
		/// OpenSNSFashion, OpenSNSShare and openSNS are three distinct bool settings, each with its
		/// own flag.
		/// </summary>
		public bool OpenSNSFashion
		{
			get{return m_OpenSNSFashion;}
			set{m_OpenSNSFashion = value;m_isHave_OpenSNSFashion = true;}
		}

		public bool has_SNSFashionStartTime
		{
			get{return m_isHave_SNSFashionStartTime;}
		}
		/// <summary>
		/// SNSFashionStartTime and SNSFashionEndTime are 64-bit longs, unlike the int settings.
		/// Their setters accept the two values independently and in any relation.
		/// </summary>
		public long SNSFashionStartTime
		{
			get{return m_SNSFashionStartTime;}
			set{m_SNSFashionStartTime = value;m_isHave_SNSFashionStartTime = true;}
		}

		public bool has_SNSFashionEndTime
		{
			get{return m_isHave_SNSFashionEndTime;}
		}
		public long SNSFashionEndTime
		{
			get{return m_SNSFashionEndTime;}
			set{m_SNSFashionEndTime = value;m_isHave_SNSFashionEndTime = true;}
		}

		public bool has_OpenSNSShare
		{
			get{return m_isHave_OpenSNSShare;}
		}
		public bool OpenSNSShare
		{
			get{return m_OpenSNSShare;}
			set{m_OpenSNSShare = value;m_isHave_OpenSNSShare = true;}
		}

		public bool has_OpenCDKEY
		{
			get{return m_isHave_OpenCDKEY;}
		}
		/// <summary>
		/// OpenCDKEY, OpenPrayExp, OpenOldAccountPacket, OpenZhenMoGuDong and
		/// OpenFriendPointMileStone are bools, each flagged only by its own setter.
		/// </summary>
		public bool OpenCDKEY
		{
			get{return m_OpenCDKEY;}
			set{m_OpenCDKEY = value;m_isHave_OpenCDKEY = true;}
		}

		public bool has_OpenPrayExp
		{
			get{return m_isHave_OpenPrayExp;}
		}
		public bool OpenPrayExp
		{
			get{return m_OpenPrayExp;}
			set{m_OpenPrayExp = value;m_isHave_OpenPrayExp = true;}
		}

		public bool has_OpenOldAccountPacket
		{
			get{return m_isHave_OpenOldAccountPacket;}
		}
		public bool OpenOldAccountPacket
		{
			get{return m_OpenOldAccountPacket;}
			set{m_OpenOldAccountPacket = value;m_isHave_OpenOldAccountPacket = true;}
		}

		public bool has_OpenZhenMoGuDong
		{
			get{return m_isHave_OpenZhenMoGuDong;}
		}
		public bool OpenZhenMoGuDong
		{
			get{return m_OpenZhenMoGuDong;}
			set{m_OpenZhenMoGuDong = value;m_isHave_OpenZhenMoGuDong = true;}
		}

		public bool has_OpenFriendPointMileStone
		{
			get{return m_isHave_OpenFriendPointMileStone;}
		}
		public bool OpenFriendPointMileStone
		{
			get{return m_OpenFriendPointMileStone;}
			set{m_OpenFriendPointMileStone = value;m_isHave_OpenFriendPointMileStone = true;}
		}

		public bool has_openGuild
		{
			get{return m_isHave_openGuild;}
		}
		/// <summary>
		/// openGuild, openGuildCity and openFamily are independent bools. Setting one leaves the
		/// others' has_ flags as they were.
		/// </summary>
		public bool openGuild
		{
			get{return m_openGuild;}
			set{m_openGuild = value;m_isHave_openGuild = true;}
		}

		public bool has_openGuildCity
		{
			get{return m_isHave_openGuildCity;}
		}
		public bool openGuildCity
		{
			get{return m_openGuildCity;}
			set{m_openGuildCity = value;m_isHave_openGuildCity = true;}
		}

		public bool has_openFamily
		{
			get{return m_isHave_openFamily;}
		}
		public bool openFamily
		{
			get{return m_openFamily;}
			set{m_openFamily = value;m_isHave_openFamily = true;}
		}

		public bool has_openPAMonthAccrual
		{
			get{return m_isHave_openPAMonthAccrual;}
		}
		/// <summary>
		/// The three openPA switches are bools; any of them may be present while the others are
		/// absent.
		/// </summary>
		public bool openPAMonthAccrual
		{
			get{return m_openPAMonthAccrual;}
			set{m_openPAMonthAccrual = value;m_isHave_openPAMonthAccrual = true;}
		}

		public bool has_openPAForeverAccrual
		{
			get{return m_isHave_openPAForeverAccrual;}
		}
		public bool openPAForeverAccrual
		{
			get{return m_openPAForeverAccrual;}
			set{m_openPAForeverAccrual = value;m_isHave_openPAForeverAccrual = true;}
		}

		public bool has_openPAGrowUp
		{
			get{return m_isHave_openPAGrowUp;}
		}
		public bool openPAGrowUp
		{
			get{return m_openPAGrowUp;}
			set{m_openPAGrowUp = value;m_isHave_openPAGrowUp = true;}
		}

		public bool has_HongBaoMaxRobGcoinDaily
		{
			get{return m_isHave_HongBaoMaxRobGcoinDaily;}
		}
		/// <summary>
		/// The three HongBao limits are ints stored as given, negative or zero included.
		/// </summary>
		public int HongBaoMaxRobGcoinDaily
		{
			get{return m_HongBaoMaxRobGcoinDaily;}
			set{m_HongBaoMaxRobGcoinDaily = value;m_isHave_HongBaoMaxRobGcoinDaily = true;}
		}

		public bool has_HongBaoMaxSendGcoinWeek
		{
			get{return m_isHave_HongBaoMaxSendGcoinWeek;}
		}
		public int HongBaoMaxSendGcoinWeek
		{
			get{return m_HongBaoMaxSendGcoinWeek;}
			set{m_HongBaoMaxSendGcoinWeek = value;m_isHave_HongBaoMaxSendGcoinWeek = true;}
		}

		public bool has_HongBaoMaxRobBindYuanBaoDaily
		{
			get{return m_isHave_HongBaoMaxRobBindYuanBaoDaily;}
		}
		public int HongBaoMaxRobBindYuanBaoDaily
		{
			get{return m_HongBaoMaxRobBindYuanBaoDaily;}
			set{m_HongBaoMaxRobBindYuanBaoDaily = value;m_isHave_HongBaoMaxRobBindYuanBaoDaily = true;}
		}

		public bool has_openDailySign
		{
			get{return m_isHave_openDailySign;}
		}
		public bool openDailySign
		{
			get{return m_openDailySign;}
			set{m_openDailySign = value;m_isHave_openDailySign = true;}
		}

		public bool has_openFellowSkillLevel
		{
			get{return m_isHave_openFellowSkillLevel;}
		}
		/// <summary>
		/// The openFellow...Level settings are ints, distinct from the bool openfellowskill,
		/// openfellowtrain and openfellowkiss switches, and each is flagged on its own.
		/// </summary>
		public int openFellowSkillLevel
		{
			get{return m_openFellowSkillLevel;}
			set{m_openFellowSkillLevel = value;m_isHave_openFellowSkillLevel = true;}
		}

		public bool has_openFellowTrainLevel
		{
			get{return m_isHave_openFellowTrainLevel;}
		}
		public int openFellowTrainLevel
		{
			get{return m_openFellowTrainLevel;}
			set{m_openFellowTrainLevel = value;m_isHave_openFellowTrainLevel = true;}
		}

		public bool has_openFellowKissLevel
		{
			get{return m_isHave_openFellowKissLevel;}
		}
		public int openFellowKissLevel
		{
			get{return m_openFellowKissLevel;}
			set{m_openFellowKissLevel = value;m_isHave_openFellowKissLevel = true;}
		}

		public bool has_openFellowTrainTabPageLevel
		{
			get{return m_isHave_openFellowTrainTabPageLevel;}
		}
		public int openFellowTrainTabPageLevel
		{
			get{return m_openFellowTrainTabPageLevel;}
			set{m_openFellowTrainTabPageLevel = value;m_isHave_openFellowTrainTabPageLevel = true;}
		}

		public bool has_TeamFactorScope
		{
			get{return m_isHave_TeamFactorScope;}
		}
		/// <summary>
		/// One of only two float settings here. The setter stores it unchanged, with no rounding or
		/// range check.
		/// </summary>
		public float TeamFactorScope
		{
			get{return m_TeamFactorScope;}
			set{m_TeamFactorScope = value;m_isHave_TeamFactorScope = true;}
		}

		public bool has_dailydrawyuanbao
		{
			get{return m_isHave_dailydrawyuanbao;}
		}
		/// <summary>
		/// dailydrawyuanbao is a bool separate from dailydraw, with a flag of its own.
		/// </summary>
		public bool dailydrawyuanbao
		{
			get{return m_dailydrawyuanbao;}
			set{m_dailydrawyuanbao = value;m_isHave_dailydrawyuanbao = true;}
		}

		public bool has_SpiritsCardConvCount
		{
			get{return m_isHave_SpiritsCardConvCount;}
		}
		/// <summary>
		/// SpiritsCardConvCount and SpiritsFragConvCount are independent ints, each flagged by its
		/// own setter.
		/// </summary>
		public int SpiritsCardConvCount
		{
			get{return m_SpiritsCardConvCount;}
			set{m_SpiritsCardConvCount = value;m_isHave_SpiritsCardConvCount = true;}
		}

		public bool has_SpiritsFragConvCount
		{
			get{return m_isHave_SpiritsFragConvCount;}
		}
		public int SpiritsFragConvCount
		{
			get{return m_SpiritsFragConvCount;}
			set{m_SpiritsFragConvCount = value;m_isHave_SpiritsFragConvCount = true;}
		}

		public bool has_OpenShouChongWindow
		{
			get{return m_isHave_OpenShouChongWindow;}
		}
		public bool OpenShouChongWindow
		{
			get{return m_OpenShouChongWindow;}
			set{m_OpenShouChongWindow = value;m_isHave_OpenShouChongWindow = true;}
		}

		public bool has_IsOpenAppScore
		{
			get{return m_isHave_IsOpenAppScore;}
		}
		public bool IsOpenAppScore
		{
			get{return m_IsOpenAppScore;}
			set{m_IsOpenAppScore = value;m_isHave_IsOpenAppScore = true;}
		}

		public bool has_openGuildAddtionLevel
		{
			get{return m_isHave_openGuildAddtionLevel;}
		}
		/// <summary>
		/// openGuildAddtionLevel is an int, used exactly as spelled, and is unrelated to the
		/// openGuild bool's flag.
		/// </summary>
		public int openGuildAddtionLevel
		{
			get{return m_openGuildAddtionLevel;}
			set{m_openGuildAddtionLevel = value;m_isHave_openGuildAddtionLevel = true;}
		}

		public bool has_ShowTimeGoods
		{
			get{return m_isHave_ShowTimeGoods;}
		}
		public bool ShowTimeGoods
		{
			get{return m_ShowTimeGoods;}
			set{m_ShowTimeGoods = value;m_isHave_ShowTimeGoods = true;}
		}

		public bool has_BuyStaminaNeedYuanBao
		{
			get{return m_isHave_BuyStaminaNeedYuanBao;}
		}
		/// <summary>
		/// BuyStaminaNeedYuanBao is a plain int amid bool switches, and its setter accepts any int.
		/// </summary>
		public int BuyStaminaNeedYuanBao
		{
			get{return m_BuyStaminaNeedYuanBao;}
			set{m_BuyStaminaNeedYuanBao = value;m_isHave_BuyStaminaNeedYuanBao = true;}
		}

		public bool has_OpenFamilyFriendPointFactor
		{
			get{return m_isHave_OpenFamilyFriendPointFactor;}
		}
		public bool OpenFamilyFriendPointFactor
		{
			get{return m_OpenFamilyFriendPointFactor;}
			set{m_OpenFamilyFriendPointFactor = value;m_isHave_OpenFamilyFriendPointFactor = true;}
		}

		public bool has_dailydrawchangepool
		{
			get{return m_isHave_dailydrawchangepool;}
		}
		public bool dailydrawchangepool
		{
			get{return m_dailydrawchangepool;}
			set{m_dailydrawchangepool = value;m_isHave_dailydrawchangepool = true;}
		}

		public bool has_openSNS
		{
			get{return m_isHave_openSNS;}
		}
		public bool openSNS
		{
			get{return m_openSNS;}
			set{m_openSNS = value;m_isHave_openSNS = true;}
		}

		public bool has_MaxGemLevel
		{
			get{return m_isHave_MaxGemLevel;}
		}
		/// <summary>
		/// MaxGemLevel is an int; no member here compares it with any other setting.
		/// </summary>
		public int MaxGemLevel
		{
			get{return m_MaxGemLevel;}
			set{m_MaxGemLevel = value;m_isHave_MaxGemLevel = true;}
		}

		public bool has_openHuZhu
		{
			get{return m_isHave_openHuZhu;}
		}
		public bool openHuZhu
		{
			get{return m_openHuZhu;}
			set{m_openHuZhu = value;m_isHave_openHuZhu = true;}
		}

		public bool has_dailydrawtentimes
		{
			get{return m_isHave_dailydrawtentimes;}
		}
		/// <summary>
		/// dailydrawtentimes is a bool and dailydrawtentimescost an int. Each has its own flag, so
		/// either may arrive alone.
		/// </summary>
		public bool dailydrawtentimes
		{
			get{return m_dailydrawtentimes;}
			set{m_dailydrawtentimes = value;m_isHave_dailydrawtentimes = true;}
		}

		public bool has_appPushNotification
		{
			get{return m_isHave_appPushNotification;}
		}
		public bool appPushNotification
		{
			get{return m_appPushNotification;}
			set{m_appPushNotification = value;m_isHave_appPushNotification = true;}
		}

		public bool has_dailydrawtentimescost
		{
			get{return m_isHave_dailydrawtentimescost;}
		}
		public int dailydrawtentimescost
		{
			get{return m_dailydrawtentimescost;}
			set{m_dailydrawtentimescost = value;m_isHave_dailydrawtentimescost = true;}
		}

		public bool has_openSwitchSkillLev
		{
			get{return m_isHave_openSwitchSkillLev;}
		}
		/// <summary>
		/// openSwitchSkillLev, openMaster and openMasterMission are ints, not bools, so their
		/// values are numbers.
		/// </summary>
		public int openSwitchSkillLev
		{
			get{return m_openSwitchSkillLev;}
			set{m_openSwitchSkillLev = value;m_isHave_openSwitchSkillLev = true;}
		}

		public bool has_openMaster
		{
			get{return m_isHave_openMaster;}
		}
		public int openMaster
		{
			get{return m_openMaster;}
			set{m_openMaster = value;m_isHave_openMaster = true;}
		}

		public bool has_openMasterMission
		{
			get{return m_isHave_openMasterMission;}
		}
		public int openMasterMission
		{
			get{return m_openMasterMission;}
			set{m_openMasterMission = value;m_isHave_openMasterMission = true;}
		}

		public bool has_OpenGuildBox
		{
			get{return m_isHave_OpenGuildBox;}
		}
		/// <summary>
		/// OpenGuildBox is a bool switch. The GuildBox day, time and amount settings after it are
		/// flagged independently of it.
		/// </summary>
		public bool OpenGuildBox
		{
			get{return m_OpenGuildBox;}
			set{m_OpenGuildBox = value;m_isHave_OpenGuildBox = true;}
		}

		public bool has_GuildBoxStartDay
		{
			get{return m_isHave_GuildBoxStartDay;}
		}
		/// <summary>
		/// The GuildBox start and end day and time are four separate ints. A caller reading a start
		/// and an end should check both has_ flags, since one may be present without the other.
		/// </summary>
		public int GuildBoxStartDay
		{
			get{return m_GuildBoxStartDay;}
			set{m_GuildBoxStartDay = value;m_isHave_GuildBoxStartDay = true;}
		}

		public bool has_GuildBoxStartTime
		{
			get{return m_isHave_GuildBoxStartTime;}
		}
		public int GuildBoxStartTime
		{
			get{return m_GuildBoxStartTime;}
			set{m_GuildBoxStartTime = value;m_isHave_GuildBoxStartTime = true;}
		}

		public bool has_GuildBoxEndDay
		{
			get{return m_isHave_GuildBoxEndDay;}
		}
		public int GuildBoxEndDay
		{
			get{return m_GuildBoxEndDay;}
			set{m_GuildBoxEndDay = value;m_isHave_GuildBoxEndDay = true;}
		}

		public bool has_GuildBoxEndTime
		{
			get{return m_isHave_GuildBoxEndTime;}
		}
		public int GuildBoxEndTime
		{
			get{return m_GuildBoxEndTime;}
			set{m_GuildBoxEndTime = value;m_isHave_GuildBoxEndTime = true;}
		}

		public bool has_GuildBoxActiveTime
		{
			get{return m_isHave_GuildBoxActiveTime;}
		}
		public int GuildBoxActiveTime
		{
			get{return m_GuildBoxActiveTime;}
			set{m_GuildBoxActiveTime = value;m_isHave_GuildBoxActiveTime = true;}
		}

		public bool has_GuildBoxFullMoneyRefix
		{
			get{return m_isHave_GuildBoxFullMoneyRefix;}
		}
		/// <summary>
		/// The second float setting; it is stored unchanged like TeamFactorScope.
		/// </summary>
		public float GuildBoxFullMoneyRefix
		{
			get{return m_GuildBoxFullMoneyRefix;}
			set{m_GuildBoxFullMoneyRefix = value;m_isHave_GuildBoxFullMoneyRefix = true;}
		}

		public bool has_GuildBoxSendMoneyBoxMin
		{
			get{return m_isHave_GuildBoxSendMoneyBoxMin;}
		}
		/// <summary>
		/// GuildBoxSendMoneyBoxMin and GuildBoxSendMoneyBoxMax are set independently, and the
		/// setters do not compare the two values.
		/// </summary>
		public int GuildBoxSendMoneyBoxMin
		{
			get{return m_GuildBoxSendMoneyBoxMin;}
			set{m_GuildBoxSendMoneyBoxMin = value;m_isHave_GuildBoxSendMoneyBoxMin = true;}
		}

		public bool has_GuildBoxSendMoneyBoxMax
		{
			get{return m_isHave_GuildBoxSendMoneyBoxMax;}
		}
		public int GuildBoxSendMoneyBoxMax
		{
			get{return m_GuildBoxSendMoneyBoxMax;}
			set{m_GuildBoxSendMoneyBoxMax = value;m_isHave_GuildBoxSendMoneyBoxMax = true;}
		}

		public bool has_MasterMissionMax
		{
			get{return m_isHave_MasterMissionMax;}
		}
		/// <summary>
		/// MasterMissionMax and ApprenticeMissionMax are separate ints, each flagged on its own.
		/// </summary>
		public int MasterMissionMax
		{
			get{return m_MasterMissionMax;}
			set{m_MasterMissionMax = value;m_isHave_MasterMissionMax = true;}
		}

		public bool has_ApprenticeMissionMax
		{
			get{return m_isHave_ApprenticeMissionMax;}
		}
		public int ApprenticeMissionMax
		{
			get{return m_ApprenticeMissionMax;}
			set{m_ApprenticeMissionMax = value;m_isHave_ApprenticeMissionMax = true;}
		}

		public bool has_isOpenMasterAndpupilLb
		{
			get{return m_isHave_isOpenMasterAndpupilLb;}
		}
		/// <summary>
		/// Typed int despite its is prefix, so its value is a number rather than true or false.
		/// </summary>
		public int isOpenMasterAndpupilLb
		{
			get{return m_isOpenMasterAndpupilLb;}
			set{m_isOpenMasterAndpupilLb = value;m_isHave_isOpenMasterAndpupilLb = true;}
		}

		public bool has_MasterAndPupilPurPageCount
		{
			get{return m_isHave_MasterAndPupilPurPageCount;}
		}
		/// <summary>
		/// MasterAndPupilPurPageCount and OrnamentRefineMinLevel are plain ints stored unchanged.
		/// </summary>
		public int MasterAndPupilPurPageCount
		{
			get{return m_MasterAndPupilPurPageCount;}
			set{m_MasterAndPupilPurPageCount = value;m_isHave_MasterAndPupilPurPageCount = true;}
		}

		public bool has_OrnamentRefineMinLevel
		{
			get{return m_isHave_OrnamentRefineMinLevel;}
		}
		public int OrnamentRefineMinLevel
		{
			get{return m_OrnamentRefineMinLevel;}
			set{m_OrnamentRefineMinLevel = value;m_isHave_OrnamentRefineMinLevel = true;}
		}

		public bool has_GuildWarWinCon
		{
			get{return m_isHave_GuildWarWinCon;}
		}
		/// <summary>
		/// GuildWarWinCon, GuildWarDrawCon and GuildWarLoseCon are three independent ints. Each may
		/// be present or absent on its own.
		/// </summary>
		public int GuildWarWinCon
		{
			get{return m_GuildWarWinCon;}
			set{m_GuildWarWinCon = value;m_isHave_GuildWarWinCon = true;}
		}

		public bool has_GuildWarDrawCon
		{
			get{return m_isHave_GuildWarDrawCon;}
		}
		public int GuildWarDrawCon
		{
			get{return m_GuildWarDrawCon;}
			set{m_GuildWarDrawCon = value;m_isHave_GuildWarDrawCon = true;}
		}

		public bool has_GuildWarLoseCon
		{
			get{return m_isHave_GuildWarLoseCon;}
		}
		public int GuildWarLoseCon
		{
			get{return m_GuildWarLoseCon;}
			set{m_GuildWarLoseCon = value;m_isHave_GuildWarLoseCon = true;}
		}

		public bool has_OpenSupDrawing
		{
			get{return m_isHave_OpenSupDrawing;}
		}
		/// <summary>
		/// OpenSupDrawing is typed int, not bool, like the other open settings that hold numbers.
		/// </summary>
		public int OpenSupDrawing
		{
			get{return m_OpenSupDrawing;}
			set{m_OpenSupDrawing = value;m_isHave_OpenSupDrawing = true;}
		}
	}
}
