/*
 * Keeps one static cache per table type, each a dictionary from a row id to every row carrying
 * that id. InitTable fills the caches one after another through the per-table InitTable_ methods,
 * and those shown here all go through FillTable. FillTable clears the cache, lets the Tab class's
 * LoadTable fill an untyped map, then copies the rows into typed lists. The Get methods return the
 * shared cache and load it first when it is empty, so lookups work whether or not InitTable has
 * run. ByID lookups return null for an absent key or an out-of-range index instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	public partial class TableManager
	{
		/// <summary>
		/// Loads every table. A table file that is missing or has a malformed row throws TableException.
		/// </summary>
		public void InitTable()
		{
			// The calls run strictly in this order with no guard, so the first loader that throws
			// stops the sequence. Tables before it stay loaded, that one is left cleared, and
			// those after it keep whatever they held before.
			InitTable_Achievement();
			// InitTable drops the bool each InitTable_ call returns. A loader that returns false
			// instead of throwing leaves its cache empty, and the sequence carries on to the next
			// table.
			InitTable_ActivenessInfo();
			// FillTable writes only the cache passed to it, so moving a call here changes which
			// tables are already loaded when an earlier one throws, not the contents of any table.
			InitTable_ActivenessShop();
			InitTable_ActivityInfo();
			InitTable_ActivityMisBonus();
			InitTable_ActivityMisID();
			InitTable_BePowerFunction();
			InitTable_BePowerLevel();
			InitTable_BePowerRecommend();
			InitTable_BigWoldPvPFinalHelpBuffInfo();
			InitTable_CharInteract();
			InitTable_CharModel();
			InitTable_CharModelPoint();
			InitTable_CharMount();
			InitTable_ChatEffect();
			InitTable_ChatLinkPath();
			InitTable_ChatRoomInfo();
			InitTable_ClientHitInfo();
			InitTable_Collect();
			InitTable_CollectBox();
			InitTable_CollectSkill();
			InitTable_CommonItem();
			InitTable_CoolDownTimeInfo();
			InitTable_CopyScene();
			InitTable_CopySceneBonus();
			InitTable_Cutscene();
			InitTable_DailyDrawBonus();
			InitTable_DayCardAward();
			InitTable_EffectVisual();
			InitTable_EliteNpcInfo();
			InitTable_EquipAttr();
			InitTable_EquipInheritUp();
			InitTable_EquipPerfusionAttrId();
			InitTable_Exchange();
			InitTable_ExchangeShop();
			InitTable_ExchangeValentine();
			InitTable_FakeObject();
			InitTable_FamilyFriendPointFactor();
			InitTable_FamilyFuli();
			InitTable_FashionColor();
			InitTable_FashionData();
			InitTable_FellowAstrology();
			InitTable_FellowAttr();
			InitTable_FellowCloseLevel();
			InitTable_FellowPaoPao();
			InitTable_FellowPoint();
			InitTable_FellowSkill();
			InitTable_FellowSkillReplace();
			InitTable_FellowStarLevel();
			InitTable_FellowUnLockPack();
			InitTable_FestivalRichAward();
			InitTable_FrdPointValueMileStoneReward();
			InitTable_GemAttr();
			InitTable_GemCompound();
			InitTable_GemOpConsume();
			InitTable_GemOpenLimit();
			InitTable_GemOpenSlot();
			InitTable_GemSetAttr();
			InitTable_GemSlotConsume();
			InitTable_GenePoint();
			InitTable_GeneStage();
			InitTable_GuildAttrAddition();
			InitTable_GuildLevelAttr();
			InitTable_GuildMisBonus();
			InitTable_GuildMisID();
			InitTable_GuildStuffFightGuildAward();
			InitTable_GuildStuffFightNPCPos();
			InitTable_GuildStuffFightPlayerAward();
			InitTable_GuildWarBattleReward();
			InitTable_GuildWarWeekReward();
			InitTable_HeptaReward();
			InitTable_HongBaoFestival();
			InitTable_IllusionItem();
			InitTable_Impact();
			InitTable_ItemVisual();
			InitTable_LanternFestivalExam();
			InitTable_LevelBonusBase();
			InitTable_LevelReward();
			InitTable_LevelUp();
			InitTable_LinkInfo();
			InitTable_LiveMake();
			InitTable_LiveMakeSkill();
			InitTable_LiveShowPresent();
			InitTable_LoadingTips();
			InitTable_LoginModelOffset();
			InitTable_MagicWeaponItem();
			InitTable_MapConnection();
			InitTable_MarriageAdvancedMission();
			InitTable_MarriageCommonMission();
			InitTable_MarriageCommonMissionBonus();
			InitTable_MasterAndPupilAnswer();
			InitTable_MasterAndPupilLable();
			InitTable_MasterAndPupilQuestion();
			InitTable_MasterAnswerReward();
			InitTable_MasterLableGroup();
			// Caches that have a lazy getter can still be filled after an aborted InitTable,
			// because their getter retries the load on first use while the cache is empty.
			InitTable_MisBase();
			InitTable_MisBonus();
			InitTable_MisChapter();
			InitTable_MisChoose();
			InitTable_MisCollectItem();
			InitTable_MisCopyScene();
			InitTable_MisDelivery();
			InitTable_MisDictionary();
			InitTable_MisExploration();
			InitTable_MisKillMonster();
			InitTable_MisLevelUp();
			InitTable_MisLimit();
			InitTable_MisLootItem();
			InitTable_MisMultiCopyScene();
			InitTable_MisPickItem();
			InitTable_MisQA();
			InitTable_MisSurpriseInfo();
			InitTable_MoShenJiangLinBoss();
			InitTable_MountBase();
			InitTable_NpcAttr();
			InitTable_NpcAttrMount();
			InitTable_NpcDialog();
			InitTable_NpcPaoPao();
			InitTable_OldAccountPlayerPacket();
			InitTable_OpenBoxKey();
			InitTable_PerfusionAttr();
			InitTable_PerfusionLevelAttr();
			InitTable_PickItems();
			InitTable_PkPunish();
			InitTable_PolishBless();
			InitTable_PolishCost();
			InitTable_PolishGain();
			InitTable_PolishLose();
			InitTable_PowerUpTipsAll();
			InitTable_PowerUpTipsAttach();
			InitTable_PowerUpTipsAttachPerfusionAll();
			InitTable_PowerUpTipsAttachPolishAll();
			InitTable_PowerUpTipsAttachQualityAll();
			InitTable_PowerUpTipsAttachRefineAll();
			InitTable_PowerUpTipsEquip();
			InitTable_PowerUpTipsEquipGem();
			InitTable_PowerUpTipsEquipGemAll();
			InitTable_PowerUpTipsEquipPerfusionAll();
			InitTable_PowerUpTipsEquipPolishAll();
			InitTable_PowerUpTipsEquipQualityAll();
			InitTable_PowerUpTipsEquipRefineAll();
			InitTable_PowerUpTipsEquipSet();
			InitTable_PowerUpTipsFellowDisplay();
			InitTable_PowerUpTipsFellowKiss();
			InitTable_PowerUpTipsFellowLevel();
			InitTable_PowerUpTipsFellowSkill();
			InitTable_PowerUpTipsFellowStar();
			InitTable_PowerUpTipsFellowTrain();
			InitTable_PowerUpTipsGem();
			InitTable_PowerUpTipsGemAll();
			InitTable_PowerUpTipsGene();
			InitTable_PowerUpTipsMagicWeapon();
			InitTable_PowerUpTipsMagicWeaponJQAll();
			InitTable_PowerUpTipsMagicWeaponXLAll();
			InitTable_PowerUpTipsPeiYuan();
			InitTable_PowerUpTipsPsychic();
			InitTable_PowerUpTipsPsychicDisplay();
			InitTable_PowerUpTipsRecommendCombat();
			InitTable_PowerUpTipsSpirit();
			InitTable_PowerUpTipsSpiritLNAll();
			InitTable_PowerUpTipsSpiritZFAll();
			InitTable_PowerUpTipsSpiritsMatrixLevelUp();
			InitTable_PowerUpTipsTalismanZY();
			InitTable_ProfessionConfigAll();
			InitTable_ProfessionConfigFakeObject();
			InitTable_ProfessionConfigMis();
			InitTable_ProfessionConfigNotice();
			InitTable_ProfessionConfigPreEffect();
			InitTable_PsychicAttr();
			InitTable_PsychicSlot();
			InitTable_PsychicStage();
			InitTable_PsychicStageAttr();
			InitTable_PushNotification();
			InitTable_PushNotificationSetGroup();
			InitTable_QianKunDaiFormula();
			InitTable_QianKunItem();
			InitTable_RandomNames();
			InitTable_Rank();
			InitTable_RealSound();
			InitTable_Recharge();
			InitTable_RechargeScoreShopAd();
			InitTable_RefineBlessTool();
			InitTable_RefineCoinCost();
			InitTable_RefineLevel();
			InitTable_RefineLose();
			InitTable_RefineMoonBox();
			InitTable_RefineQiLingAward();
			InitTable_RefineScore();
			InitTable_Relation();
			InitTable_ReliveMoney();
			InitTable_RoleBaseAttr();
			InitTable_SIResult();
			InitTable_SITrigger();
			InitTable_SNSAward();
			InitTable_SceneArea();
			InitTable_SceneBlockInfo();
			InitTable_SceneCircleMis();
			InitTable_SceneCircleMisBonus();
			InitTable_SceneCircleMisID();
			InitTable_SceneClass();
			InitTable_SceneNpc();
			InitTable_SceneResource();
			InitTable_SceneRule();
			InitTable_ShenWuTianJiTa();
			InitTable_SkillBase();
			InitTable_SkillEx();
			InitTable_SkillLevelUp();
			InitTable_SnareObjInfo();
			InitTable_SoraingPreheatReward();
			InitTable_SoulBody();
			InitTable_SoulBodyActiveAttr();
			InitTable_SoulBodyAttrLevel();
			InitTable_SoulBodyGuijie();
			InitTable_SoulBodyLock();
			InitTable_SoulBodyQuality();
			InitTable_SoulBodySetAttr();
			InitTable_Sounds();
			InitTable_Spirits();
			InitTable_SpiritsAttrLevelup();
			InitTable_SpiritsFragmentCost();
			InitTable_SpiritsLevelupCost();
			InitTable_SpiritsMatrix();
			InitTable_SpiritsMatrixAttrLevel();
			InitTable_SpiritsMatrixRecommend();
			InitTable_SpiritsMatrixUnlockMulti();
			InitTable_SpiritsPairedActivityGroup();
			InitTable_SpiritsPairedActivityRecord();
			InitTable_SpiritsTrainAttr();
			InitTable_SpiritsTrainCount();
			InitTable_SpiritsTrainLove();
			InitTable_StallFilter();
			InitTable_StallView();
			InitTable_StaticSystemshop();
			InitTable_StoryContent();
			InitTable_StoryPlay();
			InitTable_StrDictionary();
			InitTable_StrFilter();
			InitTable_TalentBase();
			InitTable_TalentEx();
			InitTable_TalentLevelUp();
			InitTable_TalismanBloodAttrRefix();
			InitTable_TalismanBloodRefineLevelInfo();
			InitTable_TalismanBloodRefineRand();
			InitTable_TalismanCastAttrLevel();
			InitTable_TalismanCastLevelConfine();
			InitTable_TalismanCollectAttr();
			InitTable_TalismanSkillLevelUp();
			InitTable_TalismanWuXing();
			InitTable_TalismanWuXingCumulation();
			InitTable_TalismanWuXingLevel();
			InitTable_TeamPlatform();
			InitTable_TeleportFeiTian();
			InitTable_TeleportInScene();
			InitTable_TianDiBaoKuInfo();
			InitTable_TimeZone();
			InitTable_TitleAttr();
			InitTable_TitleData();
			// Tab_TitleType.LoadTable throws TableException for a missing file or for a row
			// without exactly five cells, so this call either fills g_TitleType or ends InitTable
			// here.
			InitTable_TitleType();
			InitTable_TransStoneData();
			InitTable_Transformation();
			InitTable_UnlockBackPack();
			InitTable_UnlockStorage();
			InitTable_UsableItem();
			InitTable_ValentineRankAward();
			InitTable_VipLevel();
			InitTable_WorldBossNpc();
			InitTable_YaoShouTuXiInfo();
			InitTable_YuanBaoShop();
			// Calling InitTable again rereads every file. Each cache is cleared and refilled in
			// place, so dictionaries handed out earlier show the new rows, while row lists handed
			// out earlier keep the old ones.
			InitTable_ZombieAttr();
		}

		/// <summary>
		/// Refills map from the rows loadTable reads: the map is cleared first, so a failed load
		/// leaves it empty. Rows sharing an id stay in file order.
		/// </summary>
		static bool FillTable<T>(Dictionary<int, List<T>> map, Func<Dictionary<int, List<object>>, bool> loadTable)
		{
			// The cache is emptied before loading so that a reload never merges with old rows. The
			// dictionary object itself is kept, so references obtained from the Get methods stay
			// valid and see the new contents.
			map.Clear();
			// LoadTable's parameter is an untyped map, so rows land here as objects and are cast
			// to T below. Nothing reaches map until loadTable has returned true.
			Dictionary<int, List<object>> temp = new Dictionary<int, List<object>>();
			// A false return skips the copy and leaves map empty after the Clear. An exception
			// thrown by loadTable passes straight to the caller, also with map empty.
			if (!loadTable(temp))
			{
				return false;
			}
			// Example: temp {4: [a, b], 9: [c]} becomes map {4: [a, b], 9: [c]} built from new
			// List<T> instances, so the loader's untyped lists are never handed to callers.
			foreach (var subDic in temp)
			{
				List<T> subList = new List<T>();
				foreach (var objInfo in subDic.Value)
				{
					// Throws InvalidCastException if the loader stored an object of another type.
					// Keys already added to map before that point stay there.
					subList.Add((T)objInfo);
				}
				// Add cannot meet a duplicate key here, because map was cleared above and temp's
				// keys are unique.
				map.Add(subDic.Key, subList);
			}
			return true;
		}

		/// <summary>
		/// Returns the cached list itself, not a copy, or null when the key is absent. A caller
		/// that adds or removes rows in it changes what every later lookup sees until the next
		/// reload.
		/// </summary>
		static List<T> RowsByID<T>(Dictionary<int, List<T>> map, int nKey)
		{
			List<T> rows;
			return map.TryGetValue(nKey, out rows) ? rows : null;
		}

		/// <summary>
		/// The class constraint lets every miss come back as null. Example: with three rows under
		/// key 12, index 0 gives the first of them in file order, index 3 or -1 gives null, and an
		/// unknown key gives null.
		/// </summary>
		static T RowByID<T>(Dictionary<int, List<T>> map, int nKey, int nIndex) where T : class
		{
			List<T> rows = RowsByID(map, nKey);
			// The bounds test keeps ArgumentOutOfRangeException from the list indexer away from
			// callers. A present key with a bad index and an absent key both yield null.
			return rows != null && nIndex >= 0 && nIndex < rows.Count ? rows[nIndex] : null;
		}

		/// <summary>
		/// Cache for Tab_Achievement rows: each key is a row id and its list holds every row with
		/// that id. FillTable clears and refills this same instance rather than replacing it.
		/// </summary>
		static Dictionary<int, List<Tab_Achievement>> g_Achievement = new Dictionary<int, List<Tab_Achievement>>();
		/// <summary>
		/// Unlike GetAchievement, this has no loaded check: each call rereads the table and
		/// rebuilds every row list.
		/// </summary>
		public static bool InitTable_Achievement() { return FillTable(g_Achievement, Tab_Achievement.LoadTable); }
		/// <summary>
		/// Loads lazily when the cache is empty, then returns the shared dictionary. Emptiness is
		/// the only loaded flag, so a table whose load yields no rows is read again on every call.
		/// </summary>
		public static Dictionary<int, List<Tab_Achievement>> GetAchievement() { if (g_Achievement.Count == 0) InitTable_Achievement(); return g_Achievement; }
		/// <summary>
		/// Returns null when no row has id nKey. A first call can trigger the lazy load and so
		/// throw whatever Tab_Achievement.LoadTable throws.
		/// </summary>
		public static List<Tab_Achievement> GetAchievementByID(int nKey) { return RowsByID(GetAchievement(), nKey); }
		/// <summary>
		/// Example: if id 3 appears on two rows, GetAchievementByID(3, 1) is the second of them in
		/// file order and GetAchievementByID(3, 2) is null.
		/// </summary>
		public static Tab_Achievement GetAchievementByID(int nKey, int nIndex) { return RowByID(GetAchievement(), nKey, nIndex); }

		/// <summary>
		/// Holding a reference to this dictionary is enough to see reloads, since FillTable only
		/// clears and adds to it and never swaps the instance.
		/// </summary>
		static Dictionary<int, List<Tab_ActivenessInfo>> g_ActivenessInfo = new Dictionary<int, List<Tab_ActivenessInfo>>();
		public static bool InitTable_ActivenessInfo() { return FillTable(g_ActivenessInfo, Tab_ActivenessInfo.LoadTable); }
		/// <summary>
		/// Before InitTable runs, the first call here loads the table on demand; after InitTable
		/// has filled it, the cached dictionary is returned as is.
		/// </summary>
		public static Dictionary<int, List<Tab_ActivenessInfo>> GetActivenessInfo() { if (g_ActivenessInfo.Count == 0) InitTable_ActivenessInfo(); return g_ActivenessInfo; }
		public static List<Tab_ActivenessInfo> GetActivenessInfoByID(int nKey) { return RowsByID(GetActivenessInfo(), nKey); }
		/// <summary>
		/// GetActivenessInfoByID(10, 0) returns the first row filed under id 10, or null when id 10
		/// is absent.
		/// </summary>
		public static Tab_ActivenessInfo GetActivenessInfoByID(int nKey, int nIndex) { return RowByID(GetActivenessInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ActivenessShop>> g_ActivenessShop = new Dictionary<int, List<Tab_ActivenessShop>>();
		/// <summary>
		/// FillTable clears g_ActivenessShop before reading, so if Tab_ActivenessShop.LoadTable
		/// fails, this cache ends up empty rather than keeping the previous rows.
		/// </summary>
		public static bool InitTable_ActivenessShop() { return FillTable(g_ActivenessShop, Tab_ActivenessShop.LoadTable); }
		public static Dictionary<int, List<Tab_ActivenessShop>> GetActivenessShop() { if (g_ActivenessShop.Count == 0) InitTable_ActivenessShop(); return g_ActivenessShop; }
		/// <summary>
		/// The list is shared with the cache: sorting or trimming it in place reorders or drops
		/// rows for every other caller.
		/// </summary>
		public static List<Tab_ActivenessShop> GetActivenessShopByID(int nKey) { return RowsByID(GetActivenessShop(), nKey); }
		public static Tab_ActivenessShop GetActivenessShopByID(int nKey, int nIndex) { return RowByID(GetActivenessShop(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ActivityInfo>> g_ActivityInfo = new Dictionary<int, List<Tab_ActivityInfo>>();
		/// <summary>
		/// Returns true once the rows are copied, and false only when Tab_ActivityInfo.LoadTable
		/// itself reports failure.
		/// </summary>
		public static bool InitTable_ActivityInfo() { return FillTable(g_ActivityInfo, Tab_ActivityInfo.LoadTable); }
		/// <summary>
		/// The Count test makes the first read of an empty cache pay for the file load. Later calls
		/// cost a single count check.
		/// </summary>
		public static Dictionary<int, List<Tab_ActivityInfo>> GetActivityInfo() { if (g_ActivityInfo.Count == 0) InitTable_ActivityInfo(); return g_ActivityInfo; }
		public static List<Tab_ActivityInfo> GetActivityInfoByID(int nKey) { return RowsByID(GetActivityInfo(), nKey); }
		/// <summary>
		/// A null result does not say whether id nKey is missing or nIndex is past its rows.
		/// GetActivityInfoByID(nKey) separates the two cases.
		/// </summary>
		public static Tab_ActivityInfo GetActivityInfoByID(int nKey, int nIndex) { return RowByID(GetActivityInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ActivityMisBonus>> g_ActivityMisBonus = new Dictionary<int, List<Tab_ActivityMisBonus>>();
		/// <summary>
		/// A second call discards the rows loaded by the first, including lists that callers may
		/// still be holding, which then go stale.
		/// </summary>
		public static bool InitTable_ActivityMisBonus() { return FillTable(g_ActivityMisBonus, Tab_ActivityMisBonus.LoadTable); }
		/// <summary>
		/// Count counts ids, not rows, so a cache holding one id with ten rows already counts as
		/// loaded.
		/// </summary>
		public static Dictionary<int, List<Tab_ActivityMisBonus>> GetActivityMisBonus() { if (g_ActivityMisBonus.Count == 0) InitTable_ActivityMisBonus(); return g_ActivityMisBonus; }
		public static List<Tab_ActivityMisBonus> GetActivityMisBonusByID(int nKey) { return RowsByID(GetActivityMisBonus(), nKey); }
		/// <summary>
		/// Negative indexes are rejected along with indexes past the end:
		/// GetActivityMisBonusByID(7, -1) is null even when id 7 exists.
		/// </summary>
		public static Tab_ActivityMisBonus GetActivityMisBonusByID(int nKey, int nIndex) { return RowByID(GetActivityMisBonus(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ActivityMisID>> g_ActivityMisID = new Dictionary<int, List<Tab_ActivityMisID>>();
		/// <summary>
		/// Leaves g_ActivityMisID empty if the load fails, whether it fails by a false return or by
		/// an exception.
		/// </summary>
		public static bool InitTable_ActivityMisID() { return FillTable(g_ActivityMisID, Tab_ActivityMisID.LoadTable); }
		/// <summary>
		/// Enumerating the returned dictionary while InitTable_ActivityMisID adds rows to it makes
		/// that enumeration throw InvalidOperationException, because FillTable changes the same
		/// instance.
		/// </summary>
		public static Dictionary<int, List<Tab_ActivityMisID>> GetActivityMisID() { if (g_ActivityMisID.Count == 0) InitTable_ActivityMisID(); return g_ActivityMisID; }
		/// <summary>
		/// Null means no row has this id. The returned list is never empty, since FillTable only
		/// adds a key together with that key's rows.
		/// </summary>
		public static List<Tab_ActivityMisID> GetActivityMisIDByID(int nKey) { return RowsByID(GetActivityMisID(), nKey); }
		public static Tab_ActivityMisID GetActivityMisIDByID(int nKey, int nIndex) { return RowByID(GetActivityMisID(), nKey, nIndex); }

		static Dictionary<int, List<Tab_BePowerFunction>> g_BePowerFunction = new Dictionary<int, List<Tab_BePowerFunction>>();
		/// <summary>
		/// Calling this on a loaded table does real work: it reads the table again and rebuilds
		/// every row list.
		/// </summary>
		public static bool InitTable_BePowerFunction() { return FillTable(g_BePowerFunction, Tab_BePowerFunction.LoadTable); }
		/// <summary>
		/// If Tab_BePowerFunction.LoadTable throws, this getter throws too and leaves the cache
		/// empty, so the next call tries again.
		/// </summary>
		public static Dictionary<int, List<Tab_BePowerFunction>> GetBePowerFunction() { if (g_BePowerFunction.Count == 0) InitTable_BePowerFunction(); return g_BePowerFunction; }
		public static List<Tab_BePowerFunction> GetBePowerFunctionByID(int nKey) { return RowsByID(GetBePowerFunction(), nKey); }
		/// <summary>
		/// Rows under one id keep their file order, so index 0 is always the row nearest the top of
		/// the file for that id.
		/// </summary>
		public static Tab_BePowerFunction GetBePowerFunctionByID(int nKey, int nIndex) { return RowByID(GetBePowerFunction(), nKey, nIndex); }

		static Dictionary<int, List<Tab_BePowerLevel>> g_BePowerLevel = new Dictionary<int, List<Tab_BePowerLevel>>();
		/// <summary>
		/// The same cache can be filled twice during one InitTable call only if something inside
		/// the load reads it, since InitTable calls this just once.
		/// </summary>
		public static bool InitTable_BePowerLevel() { return FillTable(g_BePowerLevel, Tab_BePowerLevel.LoadTable); }
		/// <summary>
		/// Returns the live cache, so code that stores a reference sees later reloads but also
		/// shares any change made through it.
		/// </summary>
		public static Dictionary<int, List<Tab_BePowerLevel>> GetBePowerLevel() { if (g_BePowerLevel.Count == 0) InitTable_BePowerLevel(); return g_BePowerLevel; }
		public static List<Tab_BePowerLevel> GetBePowerLevelByID(int nKey) { return RowsByID(GetBePowerLevel(), nKey); }
		/// <summary>
		/// Example: ids 1, 1, 2 in that file order give GetBePowerLevelByID(1, 1) as the second
		/// line and GetBePowerLevelByID(2, 1) as null.
		/// </summary>
		public static Tab_BePowerLevel GetBePowerLevelByID(int nKey, int nIndex) { return RowByID(GetBePowerLevel(), nKey, nIndex); }

		/// <summary>
		/// Same id-to-rows shape as the other caches, and created empty when TableManager's static
		/// fields initialize.
		/// </summary>
		static Dictionary<int, List<Tab_BePowerRecommend>> g_BePowerRecommend = new Dictionary<int, List<Tab_BePowerRecommend>>();
		public static bool InitTable_BePowerRecommend() { return FillTable(g_BePowerRecommend, Tab_BePowerRecommend.LoadTable); }
		/// <summary>
		/// A loaded-but-empty table never sets Count above 0, so each call here goes back to
		/// Tab_BePowerRecommend.LoadTable.
		/// </summary>
		public static Dictionary<int, List<Tab_BePowerRecommend>> GetBePowerRecommend() { if (g_BePowerRecommend.Count == 0) InitTable_BePowerRecommend(); return g_BePowerRecommend; }
		public static List<Tab_BePowerRecommend> GetBePowerRecommendByID(int nKey) { return RowsByID(GetBePowerRecommend(), nKey); }
		/// <summary>
		/// Looks up through GetBePowerRecommend, so it loads the table first if needed and then
		/// applies the same bounds rules as RowByID.
		/// </summary>
		public static Tab_BePowerRecommend GetBePowerRecommendByID(int nKey, int nIndex) { return RowByID(GetBePowerRecommend(), nKey, nIndex); }

		static Dictionary<int, List<Tab_BigWoldPvPFinalHelpBuffInfo>> g_BigWoldPvPFinalHelpBuffInfo = new Dictionary<int, List<Tab_BigWoldPvPFinalHelpBuffInfo>>();
		/// <summary>
		/// Returns FillTable's result as is; a false return means g_BigWoldPvPFinalHelpBuffInfo was
		/// cleared and left empty.
		/// </summary>
		public static bool InitTable_BigWoldPvPFinalHelpBuffInfo() { return FillTable(g_BigWoldPvPFinalHelpBuffInfo, Tab_BigWoldPvPFinalHelpBuffInfo.LoadTable); }
		/// <summary>
		/// The name is used exactly as the Tab class spells it; the getter follows the same
		/// lazy-load rule as every other getter here.
		/// </summary>
		public static Dictionary<int, List<Tab_BigWoldPvPFinalHelpBuffInfo>> GetBigWoldPvPFinalHelpBuffInfo() { if (g_BigWoldPvPFinalHelpBuffInfo.Count == 0) InitTable_BigWoldPvPFinalHelpBuffInfo(); return g_BigWoldPvPFinalHelpBuffInfo; }
		public static List<Tab_BigWoldPvPFinalHelpBuffInfo> GetBigWoldPvPFinalHelpBuffInfoByID(int nKey) { return RowsByID(GetBigWoldPvPFinalHelpBuffInfo(), nKey); }
		/// <summary>
		/// Index and key are both checked, so out-of-range input yields null instead of an
		/// exception.
		/// </summary>
		public static Tab_BigWoldPvPFinalHelpBuffInfo GetBigWoldPvPFinalHelpBuffInfoByID(int nKey, int nIndex) { return RowByID(GetBigWoldPvPFinalHelpBuffInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CharInteract>> g_CharInteract = new Dictionary<int, List<Tab_CharInteract>>();
		/// <summary>
		/// The rows are copied into new typed lists each time, so a list fetched before this call
		/// no longer matches the cache after it.
		/// </summary>
		public static bool InitTable_CharInteract() { return FillTable(g_CharInteract, Tab_CharInteract.LoadTable); }
		/// <summary>
		/// The lazy load happens inside the getter, so the first caller pays for it and may receive
		/// the loader's exception.
		/// </summary>
		public static Dictionary<int, List<Tab_CharInteract>> GetCharInteract() { if (g_CharInteract.Count == 0) InitTable_CharInteract(); return g_CharInteract; }
		public static List<Tab_CharInteract> GetCharInteractByID(int nKey) { return RowsByID(GetCharInteract(), nKey); }
		/// <summary>
		/// Example: GetCharInteractByID(20, 0) is the first row filed under 20; with no such id it
		/// returns null and does not reload.
		/// </summary>
		public static Tab_CharInteract GetCharInteractByID(int nKey, int nIndex) { return RowByID(GetCharInteract(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CharModel>> g_CharModel = new Dictionary<int, List<Tab_CharModel>>();
		/// <summary>
		/// On failure the cache is left empty, and the next GetCharModel call retries the load.
		/// </summary>
		public static bool InitTable_CharModel() { return FillTable(g_CharModel, Tab_CharModel.LoadTable); }
		/// <summary>
		/// Returns the same dictionary instance on every call, loaded or not; only its contents
		/// change across reloads.
		/// </summary>
		public static Dictionary<int, List<Tab_CharModel>> GetCharModel() { if (g_CharModel.Count == 0) InitTable_CharModel(); return g_CharModel; }
		/// <summary>
		/// The list belongs to the cache; copy it before editing if other callers must keep seeing
		/// the table's rows.
		/// </summary>
		public static List<Tab_CharModel> GetCharModelByID(int nKey) { return RowsByID(GetCharModel(), nKey); }
		public static Tab_CharModel GetCharModelByID(int nKey, int nIndex) { return RowByID(GetCharModel(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CharModelPoint>> g_CharModelPoint = new Dictionary<int, List<Tab_CharModelPoint>>();
		/// <summary>
		/// Safe to call before InitTable; the cache simply starts from empty either way because
		/// FillTable clears it first.
		/// </summary>
		public static bool InitTable_CharModelPoint() { return FillTable(g_CharModelPoint, Tab_CharModelPoint.LoadTable); }
		/// <summary>
		/// Checks Count, not a separate flag, so clearing the cache by any means makes the next
		/// call reload.
		/// </summary>
		public static Dictionary<int, List<Tab_CharModelPoint>> GetCharModelPoint() { if (g_CharModelPoint.Count == 0) InitTable_CharModelPoint(); return g_CharModelPoint; }
		public static List<Tab_CharModelPoint> GetCharModelPointByID(int nKey) { return RowsByID(GetCharModelPoint(), nKey); }
		/// <summary>
		/// Index 2 needs at least three rows under nKey; with two it returns null.
		/// </summary>
		public static Tab_CharModelPoint GetCharModelPointByID(int nKey, int nIndex) { return RowByID(GetCharModelPoint(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CharMount>> g_CharMount = new Dictionary<int, List<Tab_CharMount>>();
		/// <summary>
		/// The return value is true for a successful copy even when the table produced no rows at
		/// all.
		/// </summary>
		public static bool InitTable_CharMount() { return FillTable(g_CharMount, Tab_CharMount.LoadTable); }
		/// <summary>
		/// A table with zero rows keeps Count at 0, so this getter keeps rereading it on each call.
		/// </summary>
		public static Dictionary<int, List<Tab_CharMount>> GetCharMount() { if (g_CharMount.Count == 0) InitTable_CharMount(); return g_CharMount; }
		public static List<Tab_CharMount> GetCharMountByID(int nKey) { return RowsByID(GetCharMount(), nKey); }
		/// <summary>
		/// Reaches RowByID through GetCharMount, so a table that has not been loaded yet is loaded
		/// first.
		/// </summary>
		public static Tab_CharMount GetCharMountByID(int nKey, int nIndex) { return RowByID(GetCharMount(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ChatEffect>> g_ChatEffect = new Dictionary<int, List<Tab_ChatEffect>>();
		/// <summary>
		/// Each call rebuilds g_ChatEffect from the table; nothing is merged with the previous
		/// contents.
		/// </summary>
		public static bool InitTable_ChatEffect() { return FillTable(g_ChatEffect, Tab_ChatEffect.LoadTable); }
		/// <summary>
		/// The cache is shared static state: every caller of this getter gets the same dictionary
		/// object.
		/// </summary>
		public static Dictionary<int, List<Tab_ChatEffect>> GetChatEffect() { if (g_ChatEffect.Count == 0) InitTable_ChatEffect(); return g_ChatEffect; }
		public static List<Tab_ChatEffect> GetChatEffectByID(int nKey) { return RowsByID(GetChatEffect(), nKey); }
		/// <summary>
		/// Example: three rows with id 5 give indexes 0, 1 and 2 in file order; index 3 gives null.
		/// </summary>
		public static Tab_ChatEffect GetChatEffectByID(int nKey, int nIndex) { return RowByID(GetChatEffect(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ChatLinkPath>> g_ChatLinkPath = new Dictionary<int, List<Tab_ChatLinkPath>>();
		/// <summary>
		/// If Tab_ChatLinkPath.LoadTable throws after the Clear, the exception reaches the caller
		/// and the cache stays empty.
		/// </summary>
		public static bool InitTable_ChatLinkPath() { return FillTable(g_ChatLinkPath, Tab_ChatLinkPath.LoadTable); }
		/// <summary>
		/// Lazy: after a failed load the cache is still empty, so the next call repeats the load.
		/// </summary>
		public static Dictionary<int, List<Tab_ChatLinkPath>> GetChatLinkPath() { if (g_ChatLinkPath.Count == 0) InitTable_ChatLinkPath(); return g_ChatLinkPath; }
		public static List<Tab_ChatLinkPath> GetChatLinkPathByID(int nKey) { return RowsByID(GetChatLinkPath(), nKey); }
		/// <summary>
		/// Returns null rather than throwing for any miss, so callers check for null before using
		/// the row.
		/// </summary>
		public static Tab_ChatLinkPath GetChatLinkPathByID(int nKey, int nIndex) { return RowByID(GetChatLinkPath(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ChatRoomInfo>> g_ChatRoomInfo = new Dictionary<int, List<Tab_ChatRoomInfo>>();
		/// <summary>
		/// Reloading replaces every row list in g_ChatRoomInfo, but the dictionary itself stays the
		/// same object.
		/// </summary>
		public static bool InitTable_ChatRoomInfo() { return FillTable(g_ChatRoomInfo, Tab_ChatRoomInfo.LoadTable); }
		/// <summary>
		/// Returns the live dictionary; removing a key through it removes the rows for every later
		/// lookup until a reload.
		/// </summary>
		public static Dictionary<int, List<Tab_ChatRoomInfo>> GetChatRoomInfo() { if (g_ChatRoomInfo.Count == 0) InitTable_ChatRoomInfo(); return g_ChatRoomInfo; }
		public static List<Tab_ChatRoomInfo> GetChatRoomInfoByID(int nKey) { return RowsByID(GetChatRoomInfo(), nKey); }
		/// <summary>
		/// With a single row under id 8, only index 0 returns it; every other index gives null.
		/// </summary>
		public static Tab_ChatRoomInfo GetChatRoomInfoByID(int nKey, int nIndex) { return RowByID(GetChatRoomInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ClientHitInfo>> g_ClientHitInfo = new Dictionary<int, List<Tab_ClientHitInfo>>();
		/// <summary>
		/// A false result leaves g_ClientHitInfo empty; InitTable does not check it, but
		/// GetClientHitInfo will retry.
		/// </summary>
		public static bool InitTable_ClientHitInfo() { return FillTable(g_ClientHitInfo, Tab_ClientHitInfo.LoadTable); }
		/// <summary>
		/// The first call after startup or after a failed load triggers the file read; calls after
		/// a load that yielded rows do not.
		/// </summary>
		public static Dictionary<int, List<Tab_ClientHitInfo>> GetClientHitInfo() { if (g_ClientHitInfo.Count == 0) InitTable_ClientHitInfo(); return g_ClientHitInfo; }
		public static List<Tab_ClientHitInfo> GetClientHitInfoByID(int nKey) { return RowsByID(GetClientHitInfo(), nKey); }
		/// <summary>
		/// Key and index are checked before the list is indexed, so negative or too large indexes
		/// return null.
		/// </summary>
		public static Tab_ClientHitInfo GetClientHitInfoByID(int nKey, int nIndex) { return RowByID(GetClientHitInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_Collect>> g_Collect = new Dictionary<int, List<Tab_Collect>>();
		/// <summary>
		/// Calling this while another caller enumerates g_Collect makes that enumeration fail once
		/// rows are added.
		/// </summary>
		public static bool InitTable_Collect() { return FillTable(g_Collect, Tab_Collect.LoadTable); }
		/// <summary>
		/// Loads on demand if empty; a table that loads no rows is read again on every call.
		/// </summary>
		public static Dictionary<int, List<Tab_Collect>> GetCollect() { if (g_Collect.Count == 0) InitTable_Collect(); return g_Collect; }
		/// <summary>
		/// Returns the same list object each time until a reload replaces it.
		/// </summary>
		public static List<Tab_Collect> GetCollectByID(int nKey) { return RowsByID(GetCollect(), nKey); }
		public static Tab_Collect GetCollectByID(int nKey, int nIndex) { return RowByID(GetCollect(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CollectBox>> g_CollectBox = new Dictionary<int, List<Tab_CollectBox>>();
		/// <summary>
		/// Clears first, so a reload that fails leaves no rows behind from before.
		/// </summary>
		public static bool InitTable_CollectBox() { return FillTable(g_CollectBox, Tab_CollectBox.LoadTable); }
		/// <summary>
		/// Shared static cache, returned by reference.
		/// </summary>
		public static Dictionary<int, List<Tab_CollectBox>> GetCollectBox() { if (g_CollectBox.Count == 0) InitTable_CollectBox(); return g_CollectBox; }
		public static List<Tab_CollectBox> GetCollectBoxByID(int nKey) { return RowsByID(GetCollectBox(), nKey); }
		/// <summary>
		/// Example: GetCollectBoxByID(2, 0) gives the first row filed under 2, or null if that id
		/// is absent.
		/// </summary>
		public static Tab_CollectBox GetCollectBoxByID(int nKey, int nIndex) { return RowByID(GetCollectBox(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CollectSkill>> g_CollectSkill = new Dictionary<int, List<Tab_CollectSkill>>();
		/// <summary>
		/// Result is FillTable's bool; the loader's exceptions are not caught here.
		/// </summary>
		public static bool InitTable_CollectSkill() { return FillTable(g_CollectSkill, Tab_CollectSkill.LoadTable); }
		/// <summary>
		/// Lazy load by emptiness check, the same rule as every other getter here.
		/// </summary>
		public static Dictionary<int, List<Tab_CollectSkill>> GetCollectSkill() { if (g_CollectSkill.Count == 0) InitTable_CollectSkill(); return g_CollectSkill; }
		public static List<Tab_CollectSkill> GetCollectSkillByID(int nKey) { return RowsByID(GetCollectSkill(), nKey); }
		/// <summary>
		/// Returns null when nIndex is negative, past the last row, or when no row has id nKey.
		/// </summary>
		public static Tab_CollectSkill GetCollectSkillByID(int nKey, int nIndex) { return RowByID(GetCollectSkill(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CommonItem>> g_CommonItem = new Dictionary<int, List<Tab_CommonItem>>();
		/// <summary>
		/// Rereads and rebuilds on every call; earlier row lists are not updated.
		/// </summary>
		public static bool InitTable_CommonItem() { return FillTable(g_CommonItem, Tab_CommonItem.LoadTable); }
		/// <summary>
		/// Returns the live cache after loading it if it was empty.
		/// </summary>
		public static Dictionary<int, List<Tab_CommonItem>> GetCommonItem() { if (g_CommonItem.Count == 0) InitTable_CommonItem(); return g_CommonItem; }
		/// <summary>
		/// Null for an unknown id; otherwise the cached list itself.
		/// </summary>
		public static List<Tab_CommonItem> GetCommonItemByID(int nKey) { return RowsByID(GetCommonItem(), nKey); }
		public static Tab_CommonItem GetCommonItemByID(int nKey, int nIndex) { return RowByID(GetCommonItem(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CoolDownTimeInfo>> g_CoolDownTimeInfo = new Dictionary<int, List<Tab_CoolDownTimeInfo>>();
		/// <summary>
		/// A failed load empties g_CoolDownTimeInfo, which the getter then treats as not loaded.
		/// </summary>
		public static bool InitTable_CoolDownTimeInfo() { return FillTable(g_CoolDownTimeInfo, Tab_CoolDownTimeInfo.LoadTable); }
		/// <summary>
		/// The first caller on an empty cache performs the load and receives any exception it
		/// throws.
		/// </summary>
		public static Dictionary<int, List<Tab_CoolDownTimeInfo>> GetCoolDownTimeInfo() { if (g_CoolDownTimeInfo.Count == 0) InitTable_CoolDownTimeInfo(); return g_CoolDownTimeInfo; }
		public static List<Tab_CoolDownTimeInfo> GetCoolDownTimeInfoByID(int nKey) { return RowsByID(GetCoolDownTimeInfo(), nKey); }
		/// <summary>
		/// Example: ids 4, 4, 4 give GetCoolDownTimeInfoByID(4, 2) as the third row and (4, 3) as
		/// null.
		/// </summary>
		public static Tab_CoolDownTimeInfo GetCoolDownTimeInfoByID(int nKey, int nIndex) { return RowByID(GetCoolDownTimeInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CopyScene>> g_CopyScene = new Dictionary<int, List<Tab_CopyScene>>();
		/// <summary>
		/// Refills g_CopyScene from scratch; the dictionary object stays the same.
		/// </summary>
		public static bool InitTable_CopyScene() { return FillTable(g_CopyScene, Tab_CopyScene.LoadTable); }
		/// <summary>
		/// Returns the shared dictionary, loading it on first use if it is empty.
		/// </summary>
		public static Dictionary<int, List<Tab_CopyScene>> GetCopyScene() { if (g_CopyScene.Count == 0) InitTable_CopyScene(); return g_CopyScene; }
		public static List<Tab_CopyScene> GetCopySceneByID(int nKey) { return RowsByID(GetCopyScene(), nKey); }
		/// <summary>
		/// Goes through the getter, so the table is loaded if needed before the key and index are
		/// checked.
		/// </summary>
		public static Tab_CopyScene GetCopySceneByID(int nKey, int nIndex) { return RowByID(GetCopyScene(), nKey, nIndex); }

		static Dictionary<int, List<Tab_CopySceneBonus>> g_CopySceneBonus = new Dictionary<int, List<Tab_CopySceneBonus>>();
		/// <summary>
		/// Rows for one id are kept together in the order the loader produced them.
		/// </summary>
		public static bool InitTable_CopySceneBonus() { return FillTable(g_CopySceneBonus, Tab_CopySceneBonus.LoadTable); }
		/// <summary>
		/// An empty result from the load leaves Count at 0, so this getter reloads on every call.
		/// </summary>
		public static Dictionary<int, List<Tab_CopySceneBonus>> GetCopySceneBonus() { if (g_CopySceneBonus.Count == 0) InitTable_CopySceneBonus(); return g_CopySceneBonus; }
		public static List<Tab_CopySceneBonus> GetCopySceneBonusByID(int nKey) { return RowsByID(GetCopySceneBonus(), nKey); }
		/// <summary>
		/// Null covers both a missing id and an index outside 0 to Count - 1 for that id.
		/// </summary>
		public static Tab_CopySceneBonus GetCopySceneBonusByID(int nKey, int nIndex) { return RowByID(GetCopySceneBonus(), nKey, nIndex); }

		static Dictionary<int, List<Tab_Cutscene>> g_Cutscene = new Dictionary<int, List<Tab_Cutscene>>();
		/// <summary>
		/// Returns true after copying; false when Tab_Cutscene.LoadTable reports failure, with the
		/// cache left empty.
		/// </summary>
		public static bool InitTable_Cutscene() { return FillTable(g_Cutscene, Tab_Cutscene.LoadTable); }
		/// <summary>
		/// Lazy load on empty, so calling this before InitTable is allowed.
		/// </summary>
		public static Dictionary<int, List<Tab_Cutscene>> GetCutscene() { if (g_Cutscene.Count == 0) InitTable_Cutscene(); return g_Cutscene; }
		public static List<Tab_Cutscene> GetCutsceneByID(int nKey) { return RowsByID(GetCutscene(), nKey); }
		/// <summary>
		/// Example: GetCutsceneByID(1, 0) is the first row filed under 1.
		/// </summary>
		public static Tab_Cutscene GetCutsceneByID(int nKey, int nIndex) { return RowByID(GetCutscene(), nKey, nIndex); }

		static Dictionary<int, List<Tab_DailyDrawBonus>> g_DailyDrawBonus = new Dictionary<int, List<Tab_DailyDrawBonus>>();
		/// <summary>
		/// Each call discards the current rows and reads the table again.
		/// </summary>
		public static bool InitTable_DailyDrawBonus() { return FillTable(g_DailyDrawBonus, Tab_DailyDrawBonus.LoadTable); }
		/// <summary>
		/// Hands out the same dictionary object on every call.
		/// </summary>
		public static Dictionary<int, List<Tab_DailyDrawBonus>> GetDailyDrawBonus() { if (g_DailyDrawBonus.Count == 0) InitTable_DailyDrawBonus(); return g_DailyDrawBonus; }
		public static List<Tab_DailyDrawBonus> GetDailyDrawBonusByID(int nKey) { return RowsByID(GetDailyDrawBonus(), nKey); }
		/// <summary>
		/// Out-of-range indexes return null rather than throwing.
		/// </summary>
		public static Tab_DailyDrawBonus GetDailyDrawBonusByID(int nKey, int nIndex) { return RowByID(GetDailyDrawBonus(), nKey, nIndex); }

		static Dictionary<int, List<Tab_DayCardAward>> g_DayCardAward = new Dictionary<int, List<Tab_DayCardAward>>();
		/// <summary>
		/// On failure g_DayCardAward is left empty instead of keeping stale rows.
		/// </summary>
		public static bool InitTable_DayCardAward() { return FillTable(g_DayCardAward, Tab_DayCardAward.LoadTable); }
		/// <summary>
		/// Loads only when the cache holds no ids.
		/// </summary>
		public static Dictionary<int, List<Tab_DayCardAward>> GetDayCardAward() { if (g_DayCardAward.Count == 0) InitTable_DayCardAward(); return g_DayCardAward; }
		public static List<Tab_DayCardAward> GetDayCardAwardByID(int nKey) { return RowsByID(GetDayCardAward(), nKey); }
		/// <summary>
		/// Example: two rows with id 30 give indexes 0 and 1; index 2 gives null.
		/// </summary>
		public static Tab_DayCardAward GetDayCardAwardByID(int nKey, int nIndex) { return RowByID(GetDayCardAward(), nKey, nIndex); }

		static Dictionary<int, List<Tab_EffectVisual>> g_EffectVisual = new Dictionary<int, List<Tab_EffectVisual>>();
		/// <summary>
		/// A successful call replaces every list in g_EffectVisual with a new one.
		/// </summary>
		public static bool InitTable_EffectVisual() { return FillTable(g_EffectVisual, Tab_EffectVisual.LoadTable); }
		/// <summary>
		/// The returned dictionary is the cache itself, so changes made through it are seen by
		/// every caller.
		/// </summary>
		public static Dictionary<int, List<Tab_EffectVisual>> GetEffectVisual() { if (g_EffectVisual.Count == 0) InitTable_EffectVisual(); return g_EffectVisual; }
		public static List<Tab_EffectVisual> GetEffectVisualByID(int nKey) { return RowsByID(GetEffectVisual(), nKey); }
		/// <summary>
		/// Both the key and the index must match; otherwise the result is null.
		/// </summary>
		public static Tab_EffectVisual GetEffectVisualByID(int nKey, int nIndex) { return RowByID(GetEffectVisual(), nKey, nIndex); }

		static Dictionary<int, List<Tab_EliteNpcInfo>> g_EliteNpcInfo = new Dictionary<int, List<Tab_EliteNpcInfo>>();
		/// <summary>
		/// FillTable clears the cache before the load begins, whatever the load's outcome.
		/// </summary>
		public static bool InitTable_EliteNpcInfo() { return FillTable(g_EliteNpcInfo, Tab_EliteNpcInfo.LoadTable); }
		/// <summary>
		/// After an exception from the load, the cache stays empty and the next call retries.
		/// </summary>
		public static Dictionary<int, List<Tab_EliteNpcInfo>> GetEliteNpcInfo() { if (g_EliteNpcInfo.Count == 0) InitTable_EliteNpcInfo(); return g_EliteNpcInfo; }
		public static List<Tab_EliteNpcInfo> GetEliteNpcInfoByID(int nKey) { return RowsByID(GetEliteNpcInfo(), nKey); }
		/// <summary>
		/// Example: GetEliteNpcInfoByID(9, 0) returns the earliest row filed under 9 in file order.
		/// </summary>
		public static Tab_EliteNpcInfo GetEliteNpcInfoByID(int nKey, int nIndex) { return RowByID(GetEliteNpcInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_EquipAttr>> g_EquipAttr = new Dictionary<int, List<Tab_EquipAttr>>();
		/// <summary>
		/// Rereads the table on every call, with no check for an existing load.
		/// </summary>
		public static bool InitTable_EquipAttr() { return FillTable(g_EquipAttr, Tab_EquipAttr.LoadTable); }
		/// <summary>
		/// Loads lazily on first use, then returns the shared cache.
		/// </summary>
		public static Dictionary<int, List<Tab_EquipAttr>> GetEquipAttr() { if (g_EquipAttr.Count == 0) InitTable_EquipAttr(); return g_EquipAttr; }
		public static List<Tab_EquipAttr> GetEquipAttrByID(int nKey) { return RowsByID(GetEquipAttr(), nKey); }
		/// <summary>
		/// Null for a missing key, a negative index or an index at or past the row count.
		/// </summary>
		public static Tab_EquipAttr GetEquipAttrByID(int nKey, int nIndex) { return RowByID(GetEquipAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_EquipInheritUp>> g_EquipInheritUp = new Dictionary<int, List<Tab_EquipInheritUp>>();
		/// <summary>
		/// A false result means the load failed and the cache is empty.
		/// </summary>
		public static bool InitTable_EquipInheritUp() { return FillTable(g_EquipInheritUp, Tab_EquipInheritUp.LoadTable); }
		/// <summary>
		/// Returns the live dictionary, which a later reload clears and refills in place.
		/// </summary>
		public static Dictionary<int, List<Tab_EquipInheritUp>> GetEquipInheritUp() { if (g_EquipInheritUp.Count == 0) InitTable_EquipInheritUp(); return g_EquipInheritUp; }
		public static List<Tab_EquipInheritUp> GetEquipInheritUpByID(int nKey) { return RowsByID(GetEquipInheritUp(), nKey); }
		/// <summary>
		/// Example: with ids 6, 6 in file order, index 1 is the second of them.
		/// </summary>
		public static Tab_EquipInheritUp GetEquipInheritUpByID(int nKey, int nIndex) { return RowByID(GetEquipInheritUp(), nKey, nIndex); }

		static Dictionary<int, List<Tab_EquipPerfusionAttrId>> g_EquipPerfusionAttrId = new Dictionary<int, List<Tab_EquipPerfusionAttrId>>();
		/// <summary>
		/// The rows are cast to Tab_EquipPerfusionAttrId in FillTable; a row of another type throws
		/// InvalidCastException.
		/// </summary>
		public static bool InitTable_EquipPerfusionAttrId() { return FillTable(g_EquipPerfusionAttrId, Tab_EquipPerfusionAttrId.LoadTable); }
		/// <summary>
		/// Emptiness triggers the load, so a table with no rows is reread on every call.
		/// </summary>
		public static Dictionary<int, List<Tab_EquipPerfusionAttrId>> GetEquipPerfusionAttrId() { if (g_EquipPerfusionAttrId.Count == 0) InitTable_EquipPerfusionAttrId(); return g_EquipPerfusionAttrId; }
		public static List<Tab_EquipPerfusionAttrId> GetEquipPerfusionAttrIdByID(int nKey) { return RowsByID(GetEquipPerfusionAttrId(), nKey); }
		/// <summary>
		/// Looks up through the lazy getter before applying RowByID's bounds checks.
		/// </summary>
		public static Tab_EquipPerfusionAttrId GetEquipPerfusionAttrIdByID(int nKey, int nIndex) { return RowByID(GetEquipPerfusionAttrId(), nKey, nIndex); }

		static Dictionary<int, List<Tab_Exchange>> g_Exchange = new Dictionary<int, List<Tab_Exchange>>();
		/// <summary>
		/// Rebuilds g_Exchange each call, so lists fetched earlier no longer reflect the cache.
		/// </summary>
		public static bool InitTable_Exchange() { return FillTable(g_Exchange, Tab_Exchange.LoadTable); }
		/// <summary>
		/// The first call on an empty cache does the load.
		/// </summary>
		public static Dictionary<int, List<Tab_Exchange>> GetExchange() { if (g_Exchange.Count == 0) InitTable_Exchange(); return g_Exchange; }
		public static List<Tab_Exchange> GetExchangeByID(int nKey) { return RowsByID(GetExchange(), nKey); }
		/// <summary>
		/// Example: GetExchangeByID(100, 0) is the first row filed under 100, or null when none
		/// exists.
		/// </summary>
		public static Tab_Exchange GetExchangeByID(int nKey, int nIndex) { return RowByID(GetExchange(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ExchangeShop>> g_ExchangeShop = new Dictionary<int, List<Tab_ExchangeShop>>();
		/// <summary>
		/// A reload clears g_ExchangeShop before reading, even if the read then fails.
		/// </summary>
		public static bool InitTable_ExchangeShop() { return FillTable(g_ExchangeShop, Tab_ExchangeShop.LoadTable); }
		/// <summary>
		/// Returns the shared cache, loaded on demand.
		/// </summary>
		public static Dictionary<int, List<Tab_ExchangeShop>> GetExchangeShop() { if (g_ExchangeShop.Count == 0) InitTable_ExchangeShop(); return g_ExchangeShop; }
		public static List<Tab_ExchangeShop> GetExchangeShopByID(int nKey) { return RowsByID(GetExchangeShop(), nKey); }
		/// <summary>
		/// Returns null rather than throwing for an out-of-range index.
		/// </summary>
		public static Tab_ExchangeShop GetExchangeShopByID(int nKey, int nIndex) { return RowByID(GetExchangeShop(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ExchangeValentine>> g_ExchangeValentine = new Dictionary<int, List<Tab_ExchangeValentine>>();
		/// <summary>
		/// Reads the table each time it is called, loaded or not.
		/// </summary>
		public static bool InitTable_ExchangeValentine() { return FillTable(g_ExchangeValentine, Tab_ExchangeValentine.LoadTable); }
		/// <summary>
		/// Shared static dictionary, loaded on first access if empty.
		/// </summary>
		public static Dictionary<int, List<Tab_ExchangeValentine>> GetExchangeValentine() { if (g_ExchangeValentine.Count == 0) InitTable_ExchangeValentine(); return g_ExchangeValentine; }
		public static List<Tab_ExchangeValentine> GetExchangeValentineByID(int nKey) { return RowsByID(GetExchangeValentine(), nKey); }
		/// <summary>
		/// Example: three rows under id 2 accept indexes 0 to 2.
		/// </summary>
		public static Tab_ExchangeValentine GetExchangeValentineByID(int nKey, int nIndex) { return RowByID(GetExchangeValentine(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FakeObject>> g_FakeObject = new Dictionary<int, List<Tab_FakeObject>>();
		/// <summary>
		/// On a failed load the cache is left empty, not restored.
		/// </summary>
		public static bool InitTable_FakeObject() { return FillTable(g_FakeObject, Tab_FakeObject.LoadTable); }
		/// <summary>
		/// Lazy: the check is Count == 0, not a separate flag.
		/// </summary>
		public static Dictionary<int, List<Tab_FakeObject>> GetFakeObject() { if (g_FakeObject.Count == 0) InitTable_FakeObject(); return g_FakeObject; }
		public static List<Tab_FakeObject> GetFakeObjectByID(int nKey) { return RowsByID(GetFakeObject(), nKey); }
		/// <summary>
		/// Null for any miss, so callers test the result before use.
		/// </summary>
		public static Tab_FakeObject GetFakeObjectByID(int nKey, int nIndex) { return RowByID(GetFakeObject(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FamilyFriendPointFactor>> g_FamilyFriendPointFactor = new Dictionary<int, List<Tab_FamilyFriendPointFactor>>();
		/// <summary>
		/// Returns FillTable's result; exceptions from the loader pass through.
		/// </summary>
		public static bool InitTable_FamilyFriendPointFactor() { return FillTable(g_FamilyFriendPointFactor, Tab_FamilyFriendPointFactor.LoadTable); }
		/// <summary>
		/// The first caller on an empty cache triggers the load.
		/// </summary>
		public static Dictionary<int, List<Tab_FamilyFriendPointFactor>> GetFamilyFriendPointFactor() { if (g_FamilyFriendPointFactor.Count == 0) InitTable_FamilyFriendPointFactor(); return g_FamilyFriendPointFactor; }
		public static List<Tab_FamilyFriendPointFactor> GetFamilyFriendPointFactorByID(int nKey) { return RowsByID(GetFamilyFriendPointFactor(), nKey); }
		/// <summary>
		/// Example: GetFamilyFriendPointFactorByID(1, 1) needs at least two rows filed under 1.
		/// </summary>
		public static Tab_FamilyFriendPointFactor GetFamilyFriendPointFactorByID(int nKey, int nIndex) { return RowByID(GetFamilyFriendPointFactor(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FamilyFuli>> g_FamilyFuli = new Dictionary<int, List<Tab_FamilyFuli>>();
		/// <summary>
		/// Each call replaces the rows in g_FamilyFuli.
		/// </summary>
		public static bool InitTable_FamilyFuli() { return FillTable(g_FamilyFuli, Tab_FamilyFuli.LoadTable); }
		/// <summary>
		/// Hands back the same dictionary each time.
		/// </summary>
		public static Dictionary<int, List<Tab_FamilyFuli>> GetFamilyFuli() { if (g_FamilyFuli.Count == 0) InitTable_FamilyFuli(); return g_FamilyFuli; }
		public static List<Tab_FamilyFuli> GetFamilyFuliByID(int nKey) { return RowsByID(GetFamilyFuli(), nKey); }
		/// <summary>
		/// Bounds-checked lookup; misses return null.
		/// </summary>
		public static Tab_FamilyFuli GetFamilyFuliByID(int nKey, int nIndex) { return RowByID(GetFamilyFuli(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FashionColor>> g_FashionColor = new Dictionary<int, List<Tab_FashionColor>>();
		/// <summary>
		/// Clears before loading, so nothing from before survives a failed reload.
		/// </summary>
		public static bool InitTable_FashionColor() { return FillTable(g_FashionColor, Tab_FashionColor.LoadTable); }
		/// <summary>
		/// Reloads on every call while the cache is empty.
		/// </summary>
		public static Dictionary<int, List<Tab_FashionColor>> GetFashionColor() { if (g_FashionColor.Count == 0) InitTable_FashionColor(); return g_FashionColor; }
		public static List<Tab_FashionColor> GetFashionColorByID(int nKey) { return RowsByID(GetFashionColor(), nKey); }
		/// <summary>
		/// Example: ids 3, 3, 5 give index 1 under 3 as the second line in file order.
		/// </summary>
		public static Tab_FashionColor GetFashionColorByID(int nKey, int nIndex) { return RowByID(GetFashionColor(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FashionData>> g_FashionData = new Dictionary<int, List<Tab_FashionData>>();
		/// <summary>
		/// A successful call swaps in new row lists for every id.
		/// </summary>
		public static bool InitTable_FashionData() { return FillTable(g_FashionData, Tab_FashionData.LoadTable); }
		/// <summary>
		/// Live cache, loaded lazily.
		/// </summary>
		public static Dictionary<int, List<Tab_FashionData>> GetFashionData() { if (g_FashionData.Count == 0) InitTable_FashionData(); return g_FashionData; }
		public static List<Tab_FashionData> GetFashionDataByID(int nKey) { return RowsByID(GetFashionData(), nKey); }
		/// <summary>
		/// Null covers both an unknown id and an out-of-range index.
		/// </summary>
		public static Tab_FashionData GetFashionDataByID(int nKey, int nIndex) { return RowByID(GetFashionData(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FellowAstrology>> g_FellowAstrology = new Dictionary<int, List<Tab_FellowAstrology>>();
		/// <summary>
		/// Returns false, with the cache empty, when Tab_FellowAstrology.LoadTable returns false.
		/// </summary>
		public static bool InitTable_FellowAstrology() { return FillTable(g_FellowAstrology, Tab_FellowAstrology.LoadTable); }
		/// <summary>
		/// The loader's exception reaches whoever triggers the lazy load.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowAstrology>> GetFellowAstrology() { if (g_FellowAstrology.Count == 0) InitTable_FellowAstrology(); return g_FellowAstrology; }
		public static List<Tab_FellowAstrology> GetFellowAstrologyByID(int nKey) { return RowsByID(GetFellowAstrology(), nKey); }
		/// <summary>
		/// Example: GetFellowAstrologyByID(12, 0) is the first row filed under 12.
		/// </summary>
		public static Tab_FellowAstrology GetFellowAstrologyByID(int nKey, int nIndex) { return RowByID(GetFellowAstrology(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FellowAttr>> g_FellowAttr = new Dictionary<int, List<Tab_FellowAttr>>();
		/// <summary>
		/// Rereads the table even when it is already loaded.
		/// </summary>
		public static bool InitTable_FellowAttr() { return FillTable(g_FellowAttr, Tab_FellowAttr.LoadTable); }
		/// <summary>
		/// Returns the shared cache after loading it if it was empty.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowAttr>> GetFellowAttr() { if (g_FellowAttr.Count == 0) InitTable_FellowAttr(); return g_FellowAttr; }
		public static List<Tab_FellowAttr> GetFellowAttrByID(int nKey) { return RowsByID(GetFellowAttr(), nKey); }
		/// <summary>
		/// Index must lie from 0 to the row count for nKey minus one.
		/// </summary>
		public static Tab_FellowAttr GetFellowAttrByID(int nKey, int nIndex) { return RowByID(GetFellowAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FellowCloseLevel>> g_FellowCloseLevel = new Dictionary<int, List<Tab_FellowCloseLevel>>();
		/// <summary>
		/// A second call rebuilds every list in g_FellowCloseLevel from the table.
		/// </summary>
		public static bool InitTable_FellowCloseLevel() { return FillTable(g_FellowCloseLevel, Tab_FellowCloseLevel.LoadTable); }
		public static List<Tab_FellowCloseLevel> GetFellowCloseLevelByID(int nKey) { return RowsByID(GetFellowCloseLevel(), nKey); }
		public static Tab_FellowCloseLevel GetFellowCloseLevelByID(int nKey, int nIndex) { return RowByID(GetFellowCloseLevel(), nKey, nIndex); }

		static Dictionary<int, List<Tab_FellowPaoPao>> g_FellowPaoPao = new Dictionary<int, List<Tab_FellowPaoPao>>();
		/// <summary>
		/// Returns FillTable's result; g_FellowPaoPao is empty after any failed load.
		/// </summary>
		public static bool InitTable_FellowPaoPao() { return FillTable(g_FellowPaoPao, Tab_FellowPaoPao.LoadTable); }

		static Dictionary<int, List<Tab_FellowPoint>> g_FellowPoint = new Dictionary<int, List<Tab_FellowPoint>>();
		/// <summary>
		/// Rereads and replaces g_FellowPoint's contents on each call.
		/// </summary>
		public static bool InitTable_FellowPoint() { return FillTable(g_FellowPoint, Tab_FellowPoint.LoadTable); }

		/// <summary>
		/// Maps an int id to a list of Tab_FellowSkill rows and starts empty.
		/// </summary>
		static Dictionary<int, List<Tab_FellowSkill>> g_FellowSkill = new Dictionary<int, List<Tab_FellowSkill>>();

		static Dictionary<int, List<Tab_FellowSkillReplace>> g_FellowSkillReplace = new Dictionary<int, List<Tab_FellowSkillReplace>>();

		/// <summary>
		/// Id-to-rows cache for Tab_FellowStarLevel, created empty with the class's statics.
		/// </summary>
		static Dictionary<int, List<Tab_FellowStarLevel>> g_FellowStarLevel = new Dictionary<int, List<Tab_FellowStarLevel>>();

		static Dictionary<int, List<Tab_FellowUnLockPack>> g_FellowUnLockPack = new Dictionary<int, List<Tab_FellowUnLockPack>>();

		static Dictionary<int, List<Tab_FestivalRichAward>> g_FestivalRichAward = new Dictionary<int, List<Tab_FestivalRichAward>>();

		static Dictionary<int, List<Tab_FrdPointValueMileStoneReward>> g_FrdPointValueMileStoneReward = new Dictionary<int, List<Tab_FrdPointValueMileStoneReward>>();

		/// <summary>
		/// Maps each id to its list of Tab_GemAttr rows; starts empty.
		/// </summary>
		static Dictionary<int, List<Tab_GemAttr>> g_GemAttr = new Dictionary<int, List<Tab_GemAttr>>();

		static Dictionary<int, List<Tab_GemCompound>> g_GemCompound = new Dictionary<int, List<Tab_GemCompound>>();

		static Dictionary<int, List<Tab_GemOpConsume>> g_GemOpConsume = new Dictionary<int, List<Tab_GemOpConsume>>();

		static Dictionary<int, List<Tab_GemOpenLimit>> g_GemOpenLimit = new Dictionary<int, List<Tab_GemOpenLimit>>();

		static Dictionary<int, List<Tab_GemOpenSlot>> g_GemOpenSlot = new Dictionary<int, List<Tab_GemOpenSlot>>();

		static Dictionary<int, List<Tab_GemSetAttr>> g_GemSetAttr = new Dictionary<int, List<Tab_GemSetAttr>>();

		static Dictionary<int, List<Tab_GemSlotConsume>> g_GemSlotConsume = new Dictionary<int, List<Tab_GemSlotConsume>>();

		static Dictionary<int, List<Tab_GenePoint>> g_GenePoint = new Dictionary<int, List<Tab_GenePoint>>();

		static Dictionary<int, List<Tab_GeneStage>> g_GeneStage = new Dictionary<int, List<Tab_GeneStage>>();

		static Dictionary<int, List<Tab_GuildAttrAddition>> g_GuildAttrAddition = new Dictionary<int, List<Tab_GuildAttrAddition>>();

		static Dictionary<int, List<Tab_GuildLevelAttr>> g_GuildLevelAttr = new Dictionary<int, List<Tab_GuildLevelAttr>>();

		static Dictionary<int, List<Tab_GuildMisBonus>> g_GuildMisBonus = new Dictionary<int, List<Tab_GuildMisBonus>>();

		/// <summary>
		/// Id-to-rows cache for Tab_GuildMisID, created empty.
		/// </summary>
		static Dictionary<int, List<Tab_GuildMisID>> g_GuildMisID = new Dictionary<int, List<Tab_GuildMisID>>();

		static Dictionary<int, List<Tab_GuildStuffFightGuildAward>> g_GuildStuffFightGuildAward = new Dictionary<int, List<Tab_GuildStuffFightGuildAward>>();

		static Dictionary<int, List<Tab_GuildStuffFightNPCPos>> g_GuildStuffFightNPCPos = new Dictionary<int, List<Tab_GuildStuffFightNPCPos>>();

		static Dictionary<int, List<Tab_GuildStuffFightPlayerAward>> g_GuildStuffFightPlayerAward = new Dictionary<int, List<Tab_GuildStuffFightPlayerAward>>();

		static Dictionary<int, List<Tab_GuildWarBattleReward>> g_GuildWarBattleReward = new Dictionary<int, List<Tab_GuildWarBattleReward>>();

		static Dictionary<int, List<Tab_GuildWarWeekReward>> g_GuildWarWeekReward = new Dictionary<int, List<Tab_GuildWarWeekReward>>();

		static Dictionary<int, List<Tab_HeptaReward>> g_HeptaReward = new Dictionary<int, List<Tab_HeptaReward>>();

		static Dictionary<int, List<Tab_HongBaoFestival>> g_HongBaoFestival = new Dictionary<int, List<Tab_HongBaoFestival>>();

		static Dictionary<int, List<Tab_IllusionItem>> g_IllusionItem = new Dictionary<int, List<Tab_IllusionItem>>();

		/// <summary>
		/// Holds Tab_Impact rows grouped by id; starts empty.
		/// </summary>
		static Dictionary<int, List<Tab_Impact>> g_Impact = new Dictionary<int, List<Tab_Impact>>();

		static Dictionary<int, List<Tab_ItemVisual>> g_ItemVisual = new Dictionary<int, List<Tab_ItemVisual>>();

		static Dictionary<int, List<Tab_LanternFestivalExam>> g_LanternFestivalExam = new Dictionary<int, List<Tab_LanternFestivalExam>>();

		static Dictionary<int, List<Tab_LevelBonusBase>> g_LevelBonusBase = new Dictionary<int, List<Tab_LevelBonusBase>>();

		static Dictionary<int, List<Tab_LevelReward>> g_LevelReward = new Dictionary<int, List<Tab_LevelReward>>();

		static Dictionary<int, List<Tab_LevelUp>> g_LevelUp = new Dictionary<int, List<Tab_LevelUp>>();

		static Dictionary<int, List<Tab_LinkInfo>> g_LinkInfo = new Dictionary<int, List<Tab_LinkInfo>>();

		static Dictionary<int, List<Tab_LiveMake>> g_LiveMake = new Dictionary<int, List<Tab_LiveMake>>();

		static Dictionary<int, List<Tab_LiveMakeSkill>> g_LiveMakeSkill = new Dictionary<int, List<Tab_LiveMakeSkill>>();

		static Dictionary<int, List<Tab_LiveShowPresent>> g_LiveShowPresent = new Dictionary<int, List<Tab_LiveShowPresent>>();

		static Dictionary<int, List<Tab_LoadingTips>> g_LoadingTips = new Dictionary<int, List<Tab_LoadingTips>>();

		static Dictionary<int, List<Tab_LoginModelOffset>> g_LoginModelOffset = new Dictionary<int, List<Tab_LoginModelOffset>>();

		static Dictionary<int, List<Tab_MagicWeaponItem>> g_MagicWeaponItem = new Dictionary<int, List<Tab_MagicWeaponItem>>();

		static Dictionary<int, List<Tab_MapConnection>> g_MapConnection = new Dictionary<int, List<Tab_MapConnection>>();

		static Dictionary<int, List<Tab_MarriageAdvancedMission>> g_MarriageAdvancedMission = new Dictionary<int, List<Tab_MarriageAdvancedMission>>();

		static Dictionary<int, List<Tab_MarriageCommonMission>> g_MarriageCommonMission = new Dictionary<int, List<Tab_MarriageCommonMission>>();

		static Dictionary<int, List<Tab_MarriageCommonMissionBonus>> g_MarriageCommonMissionBonus = new Dictionary<int, List<Tab_MarriageCommonMissionBonus>>();

		static Dictionary<int, List<Tab_MasterAndPupilAnswer>> g_MasterAndPupilAnswer = new Dictionary<int, List<Tab_MasterAndPupilAnswer>>();

		static Dictionary<int, List<Tab_MasterAndPupilLable>> g_MasterAndPupilLable = new Dictionary<int, List<Tab_MasterAndPupilLable>>();

		static Dictionary<int, List<Tab_MasterAndPupilQuestion>> g_MasterAndPupilQuestion = new Dictionary<int, List<Tab_MasterAndPupilQuestion>>();

		static Dictionary<int, List<Tab_MasterAnswerReward>> g_MasterAnswerReward = new Dictionary<int, List<Tab_MasterAnswerReward>>();

		static Dictionary<int, List<Tab_MasterLableGroup>> g_MasterLableGroup = new Dictionary<int, List<Tab_MasterLableGroup>>();

		/// <summary>
		/// Id-to-rows cache for Tab_MisBase, created empty.
		/// </summary>
		static Dictionary<int, List<Tab_MisBase>> g_MisBase = new Dictionary<int, List<Tab_MisBase>>();

		static Dictionary<int, List<Tab_MisBonus>> g_MisBonus = new Dictionary<int, List<Tab_MisBonus>>();

		static Dictionary<int, List<Tab_MisChapter>> g_MisChapter = new Dictionary<int, List<Tab_MisChapter>>();

		static Dictionary<int, List<Tab_MisChoose>> g_MisChoose = new Dictionary<int, List<Tab_MisChoose>>();

		static Dictionary<int, List<Tab_MisCollectItem>> g_MisCollectItem = new Dictionary<int, List<Tab_MisCollectItem>>();

		static Dictionary<int, List<Tab_MisCopyScene>> g_MisCopyScene = new Dictionary<int, List<Tab_MisCopyScene>>();

		static Dictionary<int, List<Tab_MisDelivery>> g_MisDelivery = new Dictionary<int, List<Tab_MisDelivery>>();

		static Dictionary<int, List<Tab_MisDictionary>> g_MisDictionary = new Dictionary<int, List<Tab_MisDictionary>>();

		static Dictionary<int, List<Tab_MisExploration>> g_MisExploration = new Dictionary<int, List<Tab_MisExploration>>();

		static Dictionary<int, List<Tab_MisKillMonster>> g_MisKillMonster = new Dictionary<int, List<Tab_MisKillMonster>>();

		static Dictionary<int, List<Tab_MisLevelUp>> g_MisLevelUp = new Dictionary<int, List<Tab_MisLevelUp>>();

		static Dictionary<int, List<Tab_MisLimit>> g_MisLimit = new Dictionary<int, List<Tab_MisLimit>>();

		static Dictionary<int, List<Tab_MisLootItem>> g_MisLootItem = new Dictionary<int, List<Tab_MisLootItem>>();

		static Dictionary<int, List<Tab_MisMultiCopyScene>> g_MisMultiCopyScene = new Dictionary<int, List<Tab_MisMultiCopyScene>>();

		static Dictionary<int, List<Tab_MisPickItem>> g_MisPickItem = new Dictionary<int, List<Tab_MisPickItem>>();

		static Dictionary<int, List<Tab_MisQA>> g_MisQA = new Dictionary<int, List<Tab_MisQA>>();

		static Dictionary<int, List<Tab_MisSurpriseInfo>> g_MisSurpriseInfo = new Dictionary<int, List<Tab_MisSurpriseInfo>>();

		static Dictionary<int, List<Tab_MoShenJiangLinBoss>> g_MoShenJiangLinBoss = new Dictionary<int, List<Tab_MoShenJiangLinBoss>>();

		static Dictionary<int, List<Tab_MountBase>> g_MountBase = new Dictionary<int, List<Tab_MountBase>>();

		/// <summary>
		/// Holds Tab_NpcAttr rows grouped by id; starts empty.
		/// </summary>
		static Dictionary<int, List<Tab_NpcAttr>> g_NpcAttr = new Dictionary<int, List<Tab_NpcAttr>>();

		static Dictionary<int, List<Tab_NpcAttrMount>> g_NpcAttrMount = new Dictionary<int, List<Tab_NpcAttrMount>>();

		static Dictionary<int, List<Tab_NpcDialog>> g_NpcDialog = new Dictionary<int, List<Tab_NpcDialog>>();

		static Dictionary<int, List<Tab_NpcPaoPao>> g_NpcPaoPao = new Dictionary<int, List<Tab_NpcPaoPao>>();

		static Dictionary<int, List<Tab_OldAccountPlayerPacket>> g_OldAccountPlayerPacket = new Dictionary<int, List<Tab_OldAccountPlayerPacket>>();

		static Dictionary<int, List<Tab_OpenBoxKey>> g_OpenBoxKey = new Dictionary<int, List<Tab_OpenBoxKey>>();

		static Dictionary<int, List<Tab_PerfusionAttr>> g_PerfusionAttr = new Dictionary<int, List<Tab_PerfusionAttr>>();

		static Dictionary<int, List<Tab_PerfusionLevelAttr>> g_PerfusionLevelAttr = new Dictionary<int, List<Tab_PerfusionLevelAttr>>();
		/// <summary>
		/// Returns FillTable's result; on failure g_PerfusionLevelAttr stays empty.
		/// </summary>
		public static bool InitTable_PerfusionLevelAttr() { return FillTable(g_PerfusionLevelAttr, Tab_PerfusionLevelAttr.LoadTable); }

		static Dictionary<int, List<Tab_PickItems>> g_PickItems = new Dictionary<int, List<Tab_PickItems>>();
		/// <summary>
		/// Each call rereads the table and rebuilds g_PickItems.
		/// </summary>
		public static bool InitTable_PickItems() { return FillTable(g_PickItems, Tab_PickItems.LoadTable); }

		static Dictionary<int, List<Tab_PkPunish>> g_PkPunish = new Dictionary<int, List<Tab_PkPunish>>();
		/// <summary>
		/// The cache is cleared before reading, so a failed call leaves it empty.
		/// </summary>
		public static bool InitTable_PkPunish() { return FillTable(g_PkPunish, Tab_PkPunish.LoadTable); }

		static Dictionary<int, List<Tab_PolishBless>> g_PolishBless = new Dictionary<int, List<Tab_PolishBless>>();
		/// <summary>
		/// Returns true after copying, or false if Tab_PolishBless.LoadTable returns false.
		/// </summary>
		public static bool InitTable_PolishBless() { return FillTable(g_PolishBless, Tab_PolishBless.LoadTable); }

		static Dictionary<int, List<Tab_PolishCost>> g_PolishCost = new Dictionary<int, List<Tab_PolishCost>>();
		/// <summary>
		/// Rebuilds every row list in g_PolishCost on each call.
		/// </summary>
		public static bool InitTable_PolishCost() { return FillTable(g_PolishCost, Tab_PolishCost.LoadTable); }

		static Dictionary<int, List<Tab_PolishGain>> g_PolishGain = new Dictionary<int, List<Tab_PolishGain>>();
		/// <summary>
		/// Exceptions from Tab_PolishGain.LoadTable pass through with the cache empty.
		/// </summary>
		public static bool InitTable_PolishGain() { return FillTable(g_PolishGain, Tab_PolishGain.LoadTable); }

		static Dictionary<int, List<Tab_PolishLose>> g_PolishLose = new Dictionary<int, List<Tab_PolishLose>>();
		/// <summary>
		/// A repeat call reloads from the table instead of returning early.
		/// </summary>
		public static bool InitTable_PolishLose() { return FillTable(g_PolishLose, Tab_PolishLose.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsAll>> g_PowerUpTipsAll = new Dictionary<int, List<Tab_PowerUpTipsAll>>();
		/// <summary>
		/// The dictionary instance is kept; only its contents are replaced.
		/// </summary>
		public static bool InitTable_PowerUpTipsAll() { return FillTable(g_PowerUpTipsAll, Tab_PowerUpTipsAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsAttach>> g_PowerUpTipsAttach = new Dictionary<int, List<Tab_PowerUpTipsAttach>>();
		/// <summary>
		/// Returns FillTable's result unchanged.
		/// </summary>
		public static bool InitTable_PowerUpTipsAttach() { return FillTable(g_PowerUpTipsAttach, Tab_PowerUpTipsAttach.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsAttachPerfusionAll>> g_PowerUpTipsAttachPerfusionAll = new Dictionary<int, List<Tab_PowerUpTipsAttachPerfusionAll>>();
		/// <summary>
		/// Casts each loaded row to Tab_PowerUpTipsAttachPerfusionAll while copying.
		/// </summary>
		public static bool InitTable_PowerUpTipsAttachPerfusionAll() { return FillTable(g_PowerUpTipsAttachPerfusionAll, Tab_PowerUpTipsAttachPerfusionAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsAttachPolishAll>> g_PowerUpTipsAttachPolishAll = new Dictionary<int, List<Tab_PowerUpTipsAttachPolishAll>>();
		/// <summary>
		/// Clears g_PowerUpTipsAttachPolishAll before the read begins.
		/// </summary>
		public static bool InitTable_PowerUpTipsAttachPolishAll() { return FillTable(g_PowerUpTipsAttachPolishAll, Tab_PowerUpTipsAttachPolishAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsAttachQualityAll>> g_PowerUpTipsAttachQualityAll = new Dictionary<int, List<Tab_PowerUpTipsAttachQualityAll>>();
		/// <summary>
		/// Each call reloads the table in full.
		/// </summary>
		public static bool InitTable_PowerUpTipsAttachQualityAll() { return FillTable(g_PowerUpTipsAttachQualityAll, Tab_PowerUpTipsAttachQualityAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsAttachRefineAll>> g_PowerUpTipsAttachRefineAll = new Dictionary<int, List<Tab_PowerUpTipsAttachRefineAll>>();
		/// <summary>
		/// On failure the cache holds no rows.
		/// </summary>
		public static bool InitTable_PowerUpTipsAttachRefineAll() { return FillTable(g_PowerUpTipsAttachRefineAll, Tab_PowerUpTipsAttachRefineAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquip>> g_PowerUpTipsEquip = new Dictionary<int, List<Tab_PowerUpTipsEquip>>();
		/// <summary>
		/// Rows for one id keep their load order.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquip() { return FillTable(g_PowerUpTipsEquip, Tab_PowerUpTipsEquip.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipGem>> g_PowerUpTipsEquipGem = new Dictionary<int, List<Tab_PowerUpTipsEquipGem>>();
		/// <summary>
		/// Rereads the table each time.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipGem() { return FillTable(g_PowerUpTipsEquipGem, Tab_PowerUpTipsEquipGem.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipGemAll>> g_PowerUpTipsEquipGemAll = new Dictionary<int, List<Tab_PowerUpTipsEquipGemAll>>();
		/// <summary>
		/// Returns true once the rows are copied.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipGemAll() { return FillTable(g_PowerUpTipsEquipGemAll, Tab_PowerUpTipsEquipGemAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipPerfusionAll>> g_PowerUpTipsEquipPerfusionAll = new Dictionary<int, List<Tab_PowerUpTipsEquipPerfusionAll>>();
		/// <summary>
		/// The cache is emptied before the load, whatever its outcome.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipPerfusionAll() { return FillTable(g_PowerUpTipsEquipPerfusionAll, Tab_PowerUpTipsEquipPerfusionAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipPolishAll>> g_PowerUpTipsEquipPolishAll = new Dictionary<int, List<Tab_PowerUpTipsEquipPolishAll>>();
		/// <summary>
		/// A second call replaces the row lists from the first.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipPolishAll() { return FillTable(g_PowerUpTipsEquipPolishAll, Tab_PowerUpTipsEquipPolishAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipQualityAll>> g_PowerUpTipsEquipQualityAll = new Dictionary<int, List<Tab_PowerUpTipsEquipQualityAll>>();
		/// <summary>
		/// Exceptions from the loader reach the caller.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipQualityAll() { return FillTable(g_PowerUpTipsEquipQualityAll, Tab_PowerUpTipsEquipQualityAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipRefineAll>> g_PowerUpTipsEquipRefineAll = new Dictionary<int, List<Tab_PowerUpTipsEquipRefineAll>>();
		/// <summary>
		/// Returns false, with the cache empty, if the loader reports failure.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipRefineAll() { return FillTable(g_PowerUpTipsEquipRefineAll, Tab_PowerUpTipsEquipRefineAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsEquipSet>> g_PowerUpTipsEquipSet = new Dictionary<int, List<Tab_PowerUpTipsEquipSet>>();
		/// <summary>
		/// Rebuilds g_PowerUpTipsEquipSet on each call.
		/// </summary>
		public static bool InitTable_PowerUpTipsEquipSet() { return FillTable(g_PowerUpTipsEquipSet, Tab_PowerUpTipsEquipSet.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsFellowDisplay>> g_PowerUpTipsFellowDisplay = new Dictionary<int, List<Tab_PowerUpTipsFellowDisplay>>();
		/// <summary>
		/// Keeps the dictionary object and replaces its contents.
		/// </summary>
		public static bool InitTable_PowerUpTipsFellowDisplay() { return FillTable(g_PowerUpTipsFellowDisplay, Tab_PowerUpTipsFellowDisplay.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsFellowKiss>> g_PowerUpTipsFellowKiss = new Dictionary<int, List<Tab_PowerUpTipsFellowKiss>>();
		/// <summary>
		/// Reloads even when the cache is already filled.
		/// </summary>
		public static bool InitTable_PowerUpTipsFellowKiss() { return FillTable(g_PowerUpTipsFellowKiss, Tab_PowerUpTipsFellowKiss.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsFellowLevel>> g_PowerUpTipsFellowLevel = new Dictionary<int, List<Tab_PowerUpTipsFellowLevel>>();
		/// <summary>
		/// The Clear runs before loading, so no rows from before are kept.
		/// </summary>
		public static bool InitTable_PowerUpTipsFellowLevel() { return FillTable(g_PowerUpTipsFellowLevel, Tab_PowerUpTipsFellowLevel.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsFellowSkill>> g_PowerUpTipsFellowSkill = new Dictionary<int, List<Tab_PowerUpTipsFellowSkill>>();
		/// <summary>
		/// Returns FillTable's bool.
		/// </summary>
		public static bool InitTable_PowerUpTipsFellowSkill() { return FillTable(g_PowerUpTipsFellowSkill, Tab_PowerUpTipsFellowSkill.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsFellowStar>> g_PowerUpTipsFellowStar = new Dictionary<int, List<Tab_PowerUpTipsFellowStar>>();
		/// <summary>
		/// Each row is cast to Tab_PowerUpTipsFellowStar during the copy.
		/// </summary>
		public static bool InitTable_PowerUpTipsFellowStar() { return FillTable(g_PowerUpTipsFellowStar, Tab_PowerUpTipsFellowStar.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsFellowTrain>> g_PowerUpTipsFellowTrain = new Dictionary<int, List<Tab_PowerUpTipsFellowTrain>>();
		/// <summary>
		/// A failed load leaves this cache empty.
		/// </summary>
		public static bool InitTable_PowerUpTipsFellowTrain() { return FillTable(g_PowerUpTipsFellowTrain, Tab_PowerUpTipsFellowTrain.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsGem>> g_PowerUpTipsGem = new Dictionary<int, List<Tab_PowerUpTipsGem>>();
		/// <summary>
		/// Rereads and rebuilds on every call.
		/// </summary>
		public static bool InitTable_PowerUpTipsGem() { return FillTable(g_PowerUpTipsGem, Tab_PowerUpTipsGem.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsGemAll>> g_PowerUpTipsGemAll = new Dictionary<int, List<Tab_PowerUpTipsGemAll>>();
		/// <summary>
		/// Rows under one id keep their load order.
		/// </summary>
		public static bool InitTable_PowerUpTipsGemAll() { return FillTable(g_PowerUpTipsGemAll, Tab_PowerUpTipsGemAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsGene>> g_PowerUpTipsGene = new Dictionary<int, List<Tab_PowerUpTipsGene>>();
		/// <summary>
		/// Returns true on a completed copy.
		/// </summary>
		public static bool InitTable_PowerUpTipsGene() { return FillTable(g_PowerUpTipsGene, Tab_PowerUpTipsGene.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsMagicWeapon>> g_PowerUpTipsMagicWeapon = new Dictionary<int, List<Tab_PowerUpTipsMagicWeapon>>();
		/// <summary>
		/// Cleared first, then refilled from the table.
		/// </summary>
		public static bool InitTable_PowerUpTipsMagicWeapon() { return FillTable(g_PowerUpTipsMagicWeapon, Tab_PowerUpTipsMagicWeapon.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsMagicWeaponJQAll>> g_PowerUpTipsMagicWeaponJQAll = new Dictionary<int, List<Tab_PowerUpTipsMagicWeaponJQAll>>();
		/// <summary>
		/// Exceptions from the loader propagate with the cache empty.
		/// </summary>
		public static bool InitTable_PowerUpTipsMagicWeaponJQAll() { return FillTable(g_PowerUpTipsMagicWeaponJQAll, Tab_PowerUpTipsMagicWeaponJQAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsMagicWeaponXLAll>> g_PowerUpTipsMagicWeaponXLAll = new Dictionary<int, List<Tab_PowerUpTipsMagicWeaponXLAll>>();
		/// <summary>
		/// Each call reloads in full.
		/// </summary>
		public static bool InitTable_PowerUpTipsMagicWeaponXLAll() { return FillTable(g_PowerUpTipsMagicWeaponXLAll, Tab_PowerUpTipsMagicWeaponXLAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsPeiYuan>> g_PowerUpTipsPeiYuan = new Dictionary<int, List<Tab_PowerUpTipsPeiYuan>>();
		/// <summary>
		/// Returns false, with the cache empty, if Tab_PowerUpTipsPeiYuan.LoadTable returns false.
		/// </summary>
		public static bool InitTable_PowerUpTipsPeiYuan() { return FillTable(g_PowerUpTipsPeiYuan, Tab_PowerUpTipsPeiYuan.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsPsychic>> g_PowerUpTipsPsychic = new Dictionary<int, List<Tab_PowerUpTipsPsychic>>();
		/// <summary>
		/// Replaces every list in g_PowerUpTipsPsychic.
		/// </summary>
		public static bool InitTable_PowerUpTipsPsychic() { return FillTable(g_PowerUpTipsPsychic, Tab_PowerUpTipsPsychic.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsPsychicDisplay>> g_PowerUpTipsPsychicDisplay = new Dictionary<int, List<Tab_PowerUpTipsPsychicDisplay>>();
		/// <summary>
		/// The dictionary instance survives a reload.
		/// </summary>
		public static bool InitTable_PowerUpTipsPsychicDisplay() { return FillTable(g_PowerUpTipsPsychicDisplay, Tab_PowerUpTipsPsychicDisplay.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsRecommendCombat>> g_PowerUpTipsRecommendCombat = new Dictionary<int, List<Tab_PowerUpTipsRecommendCombat>>();
		/// <summary>
		/// Rereads the table on every call.
		/// </summary>
		public static bool InitTable_PowerUpTipsRecommendCombat() { return FillTable(g_PowerUpTipsRecommendCombat, Tab_PowerUpTipsRecommendCombat.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsSpirit>> g_PowerUpTipsSpirit = new Dictionary<int, List<Tab_PowerUpTipsSpirit>>();
		/// <summary>
		/// Cleared before loading.
		/// </summary>
		public static bool InitTable_PowerUpTipsSpirit() { return FillTable(g_PowerUpTipsSpirit, Tab_PowerUpTipsSpirit.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsSpiritLNAll>> g_PowerUpTipsSpiritLNAll = new Dictionary<int, List<Tab_PowerUpTipsSpiritLNAll>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_PowerUpTipsSpiritLNAll() { return FillTable(g_PowerUpTipsSpiritLNAll, Tab_PowerUpTipsSpiritLNAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsSpiritZFAll>> g_PowerUpTipsSpiritZFAll = new Dictionary<int, List<Tab_PowerUpTipsSpiritZFAll>>();
		/// <summary>
		/// A failed load empties this cache.
		/// </summary>
		public static bool InitTable_PowerUpTipsSpiritZFAll() { return FillTable(g_PowerUpTipsSpiritZFAll, Tab_PowerUpTipsSpiritZFAll.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsSpiritsMatrixLevelUp>> g_PowerUpTipsSpiritsMatrixLevelUp = new Dictionary<int, List<Tab_PowerUpTipsSpiritsMatrixLevelUp>>();
		/// <summary>
		/// Each call rebuilds the lists from the table.
		/// </summary>
		public static bool InitTable_PowerUpTipsSpiritsMatrixLevelUp() { return FillTable(g_PowerUpTipsSpiritsMatrixLevelUp, Tab_PowerUpTipsSpiritsMatrixLevelUp.LoadTable); }

		static Dictionary<int, List<Tab_PowerUpTipsTalismanZY>> g_PowerUpTipsTalismanZY = new Dictionary<int, List<Tab_PowerUpTipsTalismanZY>>();
		/// <summary>
		/// Exceptions from the loader pass through.
		/// </summary>
		public static bool InitTable_PowerUpTipsTalismanZY() { return FillTable(g_PowerUpTipsTalismanZY, Tab_PowerUpTipsTalismanZY.LoadTable); }

		static Dictionary<int, List<Tab_ProfessionConfigAll>> g_ProfessionConfigAll = new Dictionary<int, List<Tab_ProfessionConfigAll>>();
		/// <summary>
		/// Rereads the table and replaces g_ProfessionConfigAll's rows.
		/// </summary>
		public static bool InitTable_ProfessionConfigAll() { return FillTable(g_ProfessionConfigAll, Tab_ProfessionConfigAll.LoadTable); }

		static Dictionary<int, List<Tab_ProfessionConfigFakeObject>> g_ProfessionConfigFakeObject = new Dictionary<int, List<Tab_ProfessionConfigFakeObject>>();
		/// <summary>
		/// Cleared first, so a failed reload leaves nothing.
		/// </summary>
		public static bool InitTable_ProfessionConfigFakeObject() { return FillTable(g_ProfessionConfigFakeObject, Tab_ProfessionConfigFakeObject.LoadTable); }

		static Dictionary<int, List<Tab_ProfessionConfigMis>> g_ProfessionConfigMis = new Dictionary<int, List<Tab_ProfessionConfigMis>>();
		/// <summary>
		/// Returns true once the rows are copied.
		/// </summary>
		public static bool InitTable_ProfessionConfigMis() { return FillTable(g_ProfessionConfigMis, Tab_ProfessionConfigMis.LoadTable); }

		static Dictionary<int, List<Tab_ProfessionConfigNotice>> g_ProfessionConfigNotice = new Dictionary<int, List<Tab_ProfessionConfigNotice>>();
		/// <summary>
		/// Reloads every time it is called.
		/// </summary>
		public static bool InitTable_ProfessionConfigNotice() { return FillTable(g_ProfessionConfigNotice, Tab_ProfessionConfigNotice.LoadTable); }

		static Dictionary<int, List<Tab_ProfessionConfigPreEffect>> g_ProfessionConfigPreEffect = new Dictionary<int, List<Tab_ProfessionConfigPreEffect>>();
		/// <summary>
		/// The dictionary object is kept across reloads.
		/// </summary>
		public static bool InitTable_ProfessionConfigPreEffect() { return FillTable(g_ProfessionConfigPreEffect, Tab_ProfessionConfigPreEffect.LoadTable); }

		static Dictionary<int, List<Tab_PsychicAttr>> g_PsychicAttr = new Dictionary<int, List<Tab_PsychicAttr>>();
		/// <summary>
		/// Returns false, with the cache empty, when the loader returns false.
		/// </summary>
		public static bool InitTable_PsychicAttr() { return FillTable(g_PsychicAttr, Tab_PsychicAttr.LoadTable); }

		static Dictionary<int, List<Tab_PsychicSlot>> g_PsychicSlot = new Dictionary<int, List<Tab_PsychicSlot>>();
		/// <summary>
		/// Rebuilds g_PsychicSlot on each call.
		/// </summary>
		public static bool InitTable_PsychicSlot() { return FillTable(g_PsychicSlot, Tab_PsychicSlot.LoadTable); }

		static Dictionary<int, List<Tab_PsychicStage>> g_PsychicStage = new Dictionary<int, List<Tab_PsychicStage>>();
		/// <summary>
		/// Exceptions from the loader reach the caller.
		/// </summary>
		public static bool InitTable_PsychicStage() { return FillTable(g_PsychicStage, Tab_PsychicStage.LoadTable); }

		static Dictionary<int, List<Tab_PsychicStageAttr>> g_PsychicStageAttr = new Dictionary<int, List<Tab_PsychicStageAttr>>();
		/// <summary>
		/// Rows for each id keep their load order.
		/// </summary>
		public static bool InitTable_PsychicStageAttr() { return FillTable(g_PsychicStageAttr, Tab_PsychicStageAttr.LoadTable); }

		static Dictionary<int, List<Tab_PushNotification>> g_PushNotification = new Dictionary<int, List<Tab_PushNotification>>();
		/// <summary>
		/// Cleared and refilled on each call.
		/// </summary>
		public static bool InitTable_PushNotification() { return FillTable(g_PushNotification, Tab_PushNotification.LoadTable); }

		static Dictionary<int, List<Tab_PushNotificationSetGroup>> g_PushNotificationSetGroup = new Dictionary<int, List<Tab_PushNotificationSetGroup>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_PushNotificationSetGroup() { return FillTable(g_PushNotificationSetGroup, Tab_PushNotificationSetGroup.LoadTable); }

		static Dictionary<int, List<Tab_QianKunDaiFormula>> g_QianKunDaiFormula = new Dictionary<int, List<Tab_QianKunDaiFormula>>();
		/// <summary>
		/// A repeat call rereads the table.
		/// </summary>
		public static bool InitTable_QianKunDaiFormula() { return FillTable(g_QianKunDaiFormula, Tab_QianKunDaiFormula.LoadTable); }

		static Dictionary<int, List<Tab_QianKunItem>> g_QianKunItem = new Dictionary<int, List<Tab_QianKunItem>>();
		/// <summary>
		/// A failed load leaves g_QianKunItem empty.
		/// </summary>
		public static bool InitTable_QianKunItem() { return FillTable(g_QianKunItem, Tab_QianKunItem.LoadTable); }

		static Dictionary<int, List<Tab_RandomNames>> g_RandomNames = new Dictionary<int, List<Tab_RandomNames>>();
		/// <summary>
		/// Rebuilds every row list on each call.
		/// </summary>
		public static bool InitTable_RandomNames() { return FillTable(g_RandomNames, Tab_RandomNames.LoadTable); }

		static Dictionary<int, List<Tab_Rank>> g_Rank = new Dictionary<int, List<Tab_Rank>>();
		/// <summary>
		/// The cache is cleared before the read.
		/// </summary>
		public static bool InitTable_Rank() { return FillTable(g_Rank, Tab_Rank.LoadTable); }

		static Dictionary<int, List<Tab_RealSound>> g_RealSound = new Dictionary<int, List<Tab_RealSound>>();
		/// <summary>
		/// Returns true on success.
		/// </summary>
		public static bool InitTable_RealSound() { return FillTable(g_RealSound, Tab_RealSound.LoadTable); }

		static Dictionary<int, List<Tab_Recharge>> g_Recharge = new Dictionary<int, List<Tab_Recharge>>();
		/// <summary>
		/// Reloads in full each time.
		/// </summary>
		public static bool InitTable_Recharge() { return FillTable(g_Recharge, Tab_Recharge.LoadTable); }

		static Dictionary<int, List<Tab_RechargeScoreShopAd>> g_RechargeScoreShopAd = new Dictionary<int, List<Tab_RechargeScoreShopAd>>();
		/// <summary>
		/// Exceptions from the loader pass through with the cache empty.
		/// </summary>
		public static bool InitTable_RechargeScoreShopAd() { return FillTable(g_RechargeScoreShopAd, Tab_RechargeScoreShopAd.LoadTable); }

		static Dictionary<int, List<Tab_RefineBlessTool>> g_RefineBlessTool = new Dictionary<int, List<Tab_RefineBlessTool>>();
		/// <summary>
		/// Replaces every row list in g_RefineBlessTool.
		/// </summary>
		public static bool InitTable_RefineBlessTool() { return FillTable(g_RefineBlessTool, Tab_RefineBlessTool.LoadTable); }

		static Dictionary<int, List<Tab_RefineCoinCost>> g_RefineCoinCost = new Dictionary<int, List<Tab_RefineCoinCost>>();
		/// <summary>
		/// Returns FillTable's bool.
		/// </summary>
		public static bool InitTable_RefineCoinCost() { return FillTable(g_RefineCoinCost, Tab_RefineCoinCost.LoadTable); }

		static Dictionary<int, List<Tab_RefineLevel>> g_RefineLevel = new Dictionary<int, List<Tab_RefineLevel>>();
		/// <summary>
		/// Cleared before the load begins.
		/// </summary>
		public static bool InitTable_RefineLevel() { return FillTable(g_RefineLevel, Tab_RefineLevel.LoadTable); }

		static Dictionary<int, List<Tab_RefineLose>> g_RefineLose = new Dictionary<int, List<Tab_RefineLose>>();
		/// <summary>
		/// Rereads the table on each call.
		/// </summary>
		public static bool InitTable_RefineLose() { return FillTable(g_RefineLose, Tab_RefineLose.LoadTable); }

		static Dictionary<int, List<Tab_RefineMoonBox>> g_RefineMoonBox = new Dictionary<int, List<Tab_RefineMoonBox>>();
		/// <summary>
		/// Each call clears g_RefineMoonBox and reloads it.
		/// </summary>
		public static bool InitTable_RefineMoonBox() { return FillTable(g_RefineMoonBox, Tab_RefineMoonBox.LoadTable); }
		/// <summary>
		/// Loads lazily when empty and returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_RefineMoonBox>> GetRefineMoonBox() { if (g_RefineMoonBox.Count == 0) InitTable_RefineMoonBox(); return g_RefineMoonBox; }
		/// <summary>
		/// Example: GetRefineMoonBoxByID(4, 1) is the second row filed under 4, or null if there is
		/// only one.
		/// </summary>
		public static Tab_RefineMoonBox GetRefineMoonBoxByID(int nKey, int nIndex) { return RowByID(GetRefineMoonBox(), nKey, nIndex); }

		static Dictionary<int, List<Tab_RefineQiLingAward>> g_RefineQiLingAward = new Dictionary<int, List<Tab_RefineQiLingAward>>();
		/// <summary>
		/// Rebuilds the lists, so lists fetched earlier go stale.
		/// </summary>
		public static bool InitTable_RefineQiLingAward() { return FillTable(g_RefineQiLingAward, Tab_RefineQiLingAward.LoadTable); }
		/// <summary>
		/// The first call on an empty cache loads the table.
		/// </summary>
		public static Dictionary<int, List<Tab_RefineQiLingAward>> GetRefineQiLingAward() { if (g_RefineQiLingAward.Count == 0) InitTable_RefineQiLingAward(); return g_RefineQiLingAward; }
		public static List<Tab_RefineQiLingAward> GetRefineQiLingAwardByID(int nKey) { return RowsByID(GetRefineQiLingAward(), nKey); }
		/// <summary>
		/// Null for a missing id or an out-of-range index.
		/// </summary>
		public static Tab_RefineQiLingAward GetRefineQiLingAwardByID(int nKey, int nIndex) { return RowByID(GetRefineQiLingAward(), nKey, nIndex); }

		static Dictionary<int, List<Tab_RefineScore>> g_RefineScore = new Dictionary<int, List<Tab_RefineScore>>();
		/// <summary>
		/// Clears before reading; a failed load leaves the cache empty.
		/// </summary>
		public static bool InitTable_RefineScore() { return FillTable(g_RefineScore, Tab_RefineScore.LoadTable); }
		/// <summary>
		/// Returns the shared dictionary, loaded on demand.
		/// </summary>
		public static Dictionary<int, List<Tab_RefineScore>> GetRefineScore() { if (g_RefineScore.Count == 0) InitTable_RefineScore(); return g_RefineScore; }
		public static List<Tab_RefineScore> GetRefineScoreByID(int nKey) { return RowsByID(GetRefineScore(), nKey); }
		/// <summary>
		/// Example: rows with ids 2, 2, 2 accept indexes 0 to 2 under id 2.
		/// </summary>
		public static Tab_RefineScore GetRefineScoreByID(int nKey, int nIndex) { return RowByID(GetRefineScore(), nKey, nIndex); }

		static Dictionary<int, List<Tab_Relation>> g_Relation = new Dictionary<int, List<Tab_Relation>>();
		/// <summary>
		/// Reads the table again on each call.
		/// </summary>
		public static bool InitTable_Relation() { return FillTable(g_Relation, Tab_Relation.LoadTable); }
		/// <summary>
		/// A table with no rows is reloaded on every call here.
		/// </summary>
		public static Dictionary<int, List<Tab_Relation>> GetRelation() { if (g_Relation.Count == 0) InitTable_Relation(); return g_Relation; }
		public static List<Tab_Relation> GetRelationByID(int nKey) { return RowsByID(GetRelation(), nKey); }
		/// <summary>
		/// Both checks pass before the list is indexed.
		/// </summary>
		public static Tab_Relation GetRelationByID(int nKey, int nIndex) { return RowByID(GetRelation(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ReliveMoney>> g_ReliveMoney = new Dictionary<int, List<Tab_ReliveMoney>>();
		/// <summary>
		/// Returns FillTable's result; the loader's exceptions are not caught.
		/// </summary>
		public static bool InitTable_ReliveMoney() { return FillTable(g_ReliveMoney, Tab_ReliveMoney.LoadTable); }
		/// <summary>
		/// Loads only when the cache holds no ids.
		/// </summary>
		public static Dictionary<int, List<Tab_ReliveMoney>> GetReliveMoney() { if (g_ReliveMoney.Count == 0) InitTable_ReliveMoney(); return g_ReliveMoney; }
		public static List<Tab_ReliveMoney> GetReliveMoneyByID(int nKey) { return RowsByID(GetReliveMoney(), nKey); }
		/// <summary>
		/// Example: GetReliveMoneyByID(1, 0) is the first row filed under 1.
		/// </summary>
		public static Tab_ReliveMoney GetReliveMoneyByID(int nKey, int nIndex) { return RowByID(GetReliveMoney(), nKey, nIndex); }

		static Dictionary<int, List<Tab_RoleBaseAttr>> g_RoleBaseAttr = new Dictionary<int, List<Tab_RoleBaseAttr>>();
		/// <summary>
		/// Each call replaces every list in g_RoleBaseAttr.
		/// </summary>
		public static bool InitTable_RoleBaseAttr() { return FillTable(g_RoleBaseAttr, Tab_RoleBaseAttr.LoadTable); }
		/// <summary>
		/// Returns the same dictionary instance every time.
		/// </summary>
		public static Dictionary<int, List<Tab_RoleBaseAttr>> GetRoleBaseAttr() { if (g_RoleBaseAttr.Count == 0) InitTable_RoleBaseAttr(); return g_RoleBaseAttr; }
		public static List<Tab_RoleBaseAttr> GetRoleBaseAttrByID(int nKey) { return RowsByID(GetRoleBaseAttr(), nKey); }
		/// <summary>
		/// Negative indexes give null.
		/// </summary>
		public static Tab_RoleBaseAttr GetRoleBaseAttrByID(int nKey, int nIndex) { return RowByID(GetRoleBaseAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SIResult>> g_SIResult = new Dictionary<int, List<Tab_SIResult>>();
		/// <summary>
		/// A failed load leaves the cache empty for the getter to retry.
		/// </summary>
		public static bool InitTable_SIResult() { return FillTable(g_SIResult, Tab_SIResult.LoadTable); }
		/// <summary>
		/// Lazy load on an empty cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SIResult>> GetSIResult() { if (g_SIResult.Count == 0) InitTable_SIResult(); return g_SIResult; }
		public static List<Tab_SIResult> GetSIResultByID(int nKey) { return RowsByID(GetSIResult(), nKey); }
		/// <summary>
		/// Example: one row under id 15 means only index 0 returns a row.
		/// </summary>
		public static Tab_SIResult GetSIResultByID(int nKey, int nIndex) { return RowByID(GetSIResult(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SITrigger>> g_SITrigger = new Dictionary<int, List<Tab_SITrigger>>();
		/// <summary>
		/// Rereads and rebuilds on every call.
		/// </summary>
		public static bool InitTable_SITrigger() { return FillTable(g_SITrigger, Tab_SITrigger.LoadTable); }
		/// <summary>
		/// Returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SITrigger>> GetSITrigger() { if (g_SITrigger.Count == 0) InitTable_SITrigger(); return g_SITrigger; }
		public static List<Tab_SITrigger> GetSITriggerByID(int nKey) { return RowsByID(GetSITrigger(), nKey); }
		/// <summary>
		/// Null for any miss.
		/// </summary>
		public static Tab_SITrigger GetSITriggerByID(int nKey, int nIndex) { return RowByID(GetSITrigger(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SNSAward>> g_SNSAward = new Dictionary<int, List<Tab_SNSAward>>();
		/// <summary>
		/// Clears first, then loads.
		/// </summary>
		public static bool InitTable_SNSAward() { return FillTable(g_SNSAward, Tab_SNSAward.LoadTable); }
		/// <summary>
		/// The first caller pays for the load and may receive its exception.
		/// </summary>
		public static Dictionary<int, List<Tab_SNSAward>> GetSNSAward() { if (g_SNSAward.Count == 0) InitTable_SNSAward(); return g_SNSAward; }
		public static List<Tab_SNSAward> GetSNSAwardByID(int nKey) { return RowsByID(GetSNSAward(), nKey); }
		/// <summary>
		/// Example: GetSNSAwardByID(3, 2) needs three rows filed under 3.
		/// </summary>
		public static Tab_SNSAward GetSNSAwardByID(int nKey, int nIndex) { return RowByID(GetSNSAward(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneArea>> g_SceneArea = new Dictionary<int, List<Tab_SceneArea>>();
		/// <summary>
		/// Returns true once the rows are copied.
		/// </summary>
		public static bool InitTable_SceneArea() { return FillTable(g_SceneArea, Tab_SceneArea.LoadTable); }
		/// <summary>
		/// Reloads while the cache is empty.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneArea>> GetSceneArea() { if (g_SceneArea.Count == 0) InitTable_SceneArea(); return g_SceneArea; }
		public static List<Tab_SceneArea> GetSceneAreaByID(int nKey) { return RowsByID(GetSceneArea(), nKey); }
		/// <summary>
		/// Key and index are both checked.
		/// </summary>
		public static Tab_SceneArea GetSceneAreaByID(int nKey, int nIndex) { return RowByID(GetSceneArea(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneBlockInfo>> g_SceneBlockInfo = new Dictionary<int, List<Tab_SceneBlockInfo>>();
		/// <summary>
		/// Each call rebuilds g_SceneBlockInfo.
		/// </summary>
		public static bool InitTable_SceneBlockInfo() { return FillTable(g_SceneBlockInfo, Tab_SceneBlockInfo.LoadTable); }
		/// <summary>
		/// Shared dictionary, loaded lazily.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneBlockInfo>> GetSceneBlockInfo() { if (g_SceneBlockInfo.Count == 0) InitTable_SceneBlockInfo(); return g_SceneBlockInfo; }
		public static List<Tab_SceneBlockInfo> GetSceneBlockInfoByID(int nKey) { return RowsByID(GetSceneBlockInfo(), nKey); }
		/// <summary>
		/// Example: index 0 is the earliest row filed under nKey.
		/// </summary>
		public static Tab_SceneBlockInfo GetSceneBlockInfoByID(int nKey, int nIndex) { return RowByID(GetSceneBlockInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneCircleMis>> g_SceneCircleMis = new Dictionary<int, List<Tab_SceneCircleMis>>();
		/// <summary>
		/// On failure the cache is empty, not restored.
		/// </summary>
		public static bool InitTable_SceneCircleMis() { return FillTable(g_SceneCircleMis, Tab_SceneCircleMis.LoadTable); }
		/// <summary>
		/// The emptiness check is the only loaded flag.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneCircleMis>> GetSceneCircleMis() { if (g_SceneCircleMis.Count == 0) InitTable_SceneCircleMis(); return g_SceneCircleMis; }
		public static List<Tab_SceneCircleMis> GetSceneCircleMisByID(int nKey) { return RowsByID(GetSceneCircleMis(), nKey); }
		/// <summary>
		/// Returns null instead of throwing for a bad index.
		/// </summary>
		public static Tab_SceneCircleMis GetSceneCircleMisByID(int nKey, int nIndex) { return RowByID(GetSceneCircleMis(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneCircleMisBonus>> g_SceneCircleMisBonus = new Dictionary<int, List<Tab_SceneCircleMisBonus>>();
		/// <summary>
		/// Rereads the table on every call.
		/// </summary>
		public static bool InitTable_SceneCircleMisBonus() { return FillTable(g_SceneCircleMisBonus, Tab_SceneCircleMisBonus.LoadTable); }
		/// <summary>
		/// Returns the cache after loading it if it was empty.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneCircleMisBonus>> GetSceneCircleMisBonus() { if (g_SceneCircleMisBonus.Count == 0) InitTable_SceneCircleMisBonus(); return g_SceneCircleMisBonus; }
		public static List<Tab_SceneCircleMisBonus> GetSceneCircleMisBonusByID(int nKey) { return RowsByID(GetSceneCircleMisBonus(), nKey); }
		/// <summary>
		/// Example: ids 8, 9, 8 give index 1 under 8 as the third line.
		/// </summary>
		public static Tab_SceneCircleMisBonus GetSceneCircleMisBonusByID(int nKey, int nIndex) { return RowByID(GetSceneCircleMisBonus(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneCircleMisID>> g_SceneCircleMisID = new Dictionary<int, List<Tab_SceneCircleMisID>>();
		/// <summary>
		/// Returns FillTable's bool.
		/// </summary>
		public static bool InitTable_SceneCircleMisID() { return FillTable(g_SceneCircleMisID, Tab_SceneCircleMisID.LoadTable); }
		/// <summary>
		/// Live cache, loaded on demand.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneCircleMisID>> GetSceneCircleMisID() { if (g_SceneCircleMisID.Count == 0) InitTable_SceneCircleMisID(); return g_SceneCircleMisID; }
		public static List<Tab_SceneCircleMisID> GetSceneCircleMisIDByID(int nKey) { return RowsByID(GetSceneCircleMisID(), nKey); }
		/// <summary>
		/// Null for a missing id or an out-of-range index.
		/// </summary>
		public static Tab_SceneCircleMisID GetSceneCircleMisIDByID(int nKey, int nIndex) { return RowByID(GetSceneCircleMisID(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneClass>> g_SceneClass = new Dictionary<int, List<Tab_SceneClass>>();
		/// <summary>
		/// A reload keeps the dictionary object and replaces its lists.
		/// </summary>
		public static bool InitTable_SceneClass() { return FillTable(g_SceneClass, Tab_SceneClass.LoadTable); }
		/// <summary>
		/// Loads only when empty.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneClass>> GetSceneClass() { if (g_SceneClass.Count == 0) InitTable_SceneClass(); return g_SceneClass; }
		public static List<Tab_SceneClass> GetSceneClassByID(int nKey) { return RowsByID(GetSceneClass(), nKey); }
		/// <summary>
		/// Example: GetSceneClassByID(0, 0) returns the first row filed under 0.
		/// </summary>
		public static Tab_SceneClass GetSceneClassByID(int nKey, int nIndex) { return RowByID(GetSceneClass(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneNpc>> g_SceneNpc = new Dictionary<int, List<Tab_SceneNpc>>();
		/// <summary>
		/// Clears g_SceneNpc before every read.
		/// </summary>
		public static bool InitTable_SceneNpc() { return FillTable(g_SceneNpc, Tab_SceneNpc.LoadTable); }
		/// <summary>
		/// Returns the shared cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneNpc>> GetSceneNpc() { if (g_SceneNpc.Count == 0) InitTable_SceneNpc(); return g_SceneNpc; }
		public static List<Tab_SceneNpc> GetSceneNpcByID(int nKey) { return RowsByID(GetSceneNpc(), nKey); }
		/// <summary>
		/// Bounds-checked; misses give null.
		/// </summary>
		public static Tab_SceneNpc GetSceneNpcByID(int nKey, int nIndex) { return RowByID(GetSceneNpc(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneResource>> g_SceneResource = new Dictionary<int, List<Tab_SceneResource>>();
		/// <summary>
		/// Rereads the table each call.
		/// </summary>
		public static bool InitTable_SceneResource() { return FillTable(g_SceneResource, Tab_SceneResource.LoadTable); }
		/// <summary>
		/// Lazy load by the Count check.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneResource>> GetSceneResource() { if (g_SceneResource.Count == 0) InitTable_SceneResource(); return g_SceneResource; }
		public static List<Tab_SceneResource> GetSceneResourceByID(int nKey) { return RowsByID(GetSceneResource(), nKey); }
		/// <summary>
		/// Example: two rows under id 11 accept indexes 0 and 1 only.
		/// </summary>
		public static Tab_SceneResource GetSceneResourceByID(int nKey, int nIndex) { return RowByID(GetSceneResource(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SceneRule>> g_SceneRule = new Dictionary<int, List<Tab_SceneRule>>();
		/// <summary>
		/// A failed load leaves g_SceneRule empty.
		/// </summary>
		public static bool InitTable_SceneRule() { return FillTable(g_SceneRule, Tab_SceneRule.LoadTable); }
		/// <summary>
		/// The first call on an empty cache does the load.
		/// </summary>
		public static Dictionary<int, List<Tab_SceneRule>> GetSceneRule() { if (g_SceneRule.Count == 0) InitTable_SceneRule(); return g_SceneRule; }
		public static List<Tab_SceneRule> GetSceneRuleByID(int nKey) { return RowsByID(GetSceneRule(), nKey); }
		/// <summary>
		/// Null covers both kinds of miss.
		/// </summary>
		public static Tab_SceneRule GetSceneRuleByID(int nKey, int nIndex) { return RowByID(GetSceneRule(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ShenWuTianJiTa>> g_ShenWuTianJiTa = new Dictionary<int, List<Tab_ShenWuTianJiTa>>();
		/// <summary>
		/// Rebuilds the row lists on each call.
		/// </summary>
		public static bool InitTable_ShenWuTianJiTa() { return FillTable(g_ShenWuTianJiTa, Tab_ShenWuTianJiTa.LoadTable); }
		/// <summary>
		/// Returns the live dictionary.
		/// </summary>
		public static Dictionary<int, List<Tab_ShenWuTianJiTa>> GetShenWuTianJiTa() { if (g_ShenWuTianJiTa.Count == 0) InitTable_ShenWuTianJiTa(); return g_ShenWuTianJiTa; }
		public static List<Tab_ShenWuTianJiTa> GetShenWuTianJiTaByID(int nKey) { return RowsByID(GetShenWuTianJiTa(), nKey); }
		/// <summary>
		/// Example: GetShenWuTianJiTaByID(1, -1) is null.
		/// </summary>
		public static Tab_ShenWuTianJiTa GetShenWuTianJiTaByID(int nKey, int nIndex) { return RowByID(GetShenWuTianJiTa(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SkillBase>> g_SkillBase = new Dictionary<int, List<Tab_SkillBase>>();
		/// <summary>
		/// Returns true after the copy, false when the loader fails.
		/// </summary>
		public static bool InitTable_SkillBase() { return FillTable(g_SkillBase, Tab_SkillBase.LoadTable); }
		/// <summary>
		/// Loads lazily; a table with no rows reloads each call.
		/// </summary>
		public static Dictionary<int, List<Tab_SkillBase>> GetSkillBase() { if (g_SkillBase.Count == 0) InitTable_SkillBase(); return g_SkillBase; }
		public static List<Tab_SkillBase> GetSkillBaseByID(int nKey) { return RowsByID(GetSkillBase(), nKey); }
		/// <summary>
		/// Example: three rows under id 101 accept indexes 0 to 2.
		/// </summary>
		public static Tab_SkillBase GetSkillBaseByID(int nKey, int nIndex) { return RowByID(GetSkillBase(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SkillEx>> g_SkillEx = new Dictionary<int, List<Tab_SkillEx>>();
		/// <summary>
		/// Clears before loading.
		/// </summary>
		public static bool InitTable_SkillEx() { return FillTable(g_SkillEx, Tab_SkillEx.LoadTable); }
		/// <summary>
		/// Returns the shared cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SkillEx>> GetSkillEx() { if (g_SkillEx.Count == 0) InitTable_SkillEx(); return g_SkillEx; }
		public static List<Tab_SkillEx> GetSkillExByID(int nKey) { return RowsByID(GetSkillEx(), nKey); }
		/// <summary>
		/// Null for a bad key or index.
		/// </summary>
		public static Tab_SkillEx GetSkillExByID(int nKey, int nIndex) { return RowByID(GetSkillEx(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SkillLevelUp>> g_SkillLevelUp = new Dictionary<int, List<Tab_SkillLevelUp>>();
		/// <summary>
		/// Each call reads the table again.
		/// </summary>
		public static bool InitTable_SkillLevelUp() { return FillTable(g_SkillLevelUp, Tab_SkillLevelUp.LoadTable); }
		/// <summary>
		/// First access on an empty cache triggers the load.
		/// </summary>
		public static Dictionary<int, List<Tab_SkillLevelUp>> GetSkillLevelUp() { if (g_SkillLevelUp.Count == 0) InitTable_SkillLevelUp(); return g_SkillLevelUp; }
		public static List<Tab_SkillLevelUp> GetSkillLevelUpByID(int nKey) { return RowsByID(GetSkillLevelUp(), nKey); }
		/// <summary>
		/// Example: GetSkillLevelUpByID(5, 0) is the first row filed under 5.
		/// </summary>
		public static Tab_SkillLevelUp GetSkillLevelUpByID(int nKey, int nIndex) { return RowByID(GetSkillLevelUp(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SnareObjInfo>> g_SnareObjInfo = new Dictionary<int, List<Tab_SnareObjInfo>>();
		/// <summary>
		/// A failed load empties g_SnareObjInfo.
		/// </summary>
		public static bool InitTable_SnareObjInfo() { return FillTable(g_SnareObjInfo, Tab_SnareObjInfo.LoadTable); }
		/// <summary>
		/// Loads on demand.
		/// </summary>
		public static Dictionary<int, List<Tab_SnareObjInfo>> GetSnareObjInfo() { if (g_SnareObjInfo.Count == 0) InitTable_SnareObjInfo(); return g_SnareObjInfo; }
		public static List<Tab_SnareObjInfo> GetSnareObjInfoByID(int nKey) { return RowsByID(GetSnareObjInfo(), nKey); }
		/// <summary>
		/// Returns null for out-of-range indexes.
		/// </summary>
		public static Tab_SnareObjInfo GetSnareObjInfoByID(int nKey, int nIndex) { return RowByID(GetSnareObjInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoraingPreheatReward>> g_SoraingPreheatReward = new Dictionary<int, List<Tab_SoraingPreheatReward>>();
		/// <summary>
		/// Rebuilds every list on each call.
		/// </summary>
		public static bool InitTable_SoraingPreheatReward() { return FillTable(g_SoraingPreheatReward, Tab_SoraingPreheatReward.LoadTable); }
		/// <summary>
		/// Returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SoraingPreheatReward>> GetSoraingPreheatReward() { if (g_SoraingPreheatReward.Count == 0) InitTable_SoraingPreheatReward(); return g_SoraingPreheatReward; }
		public static List<Tab_SoraingPreheatReward> GetSoraingPreheatRewardByID(int nKey) { return RowsByID(GetSoraingPreheatReward(), nKey); }
		/// <summary>
		/// Example: one row under id 2 answers index 0 and nothing else.
		/// </summary>
		public static Tab_SoraingPreheatReward GetSoraingPreheatRewardByID(int nKey, int nIndex) { return RowByID(GetSoraingPreheatReward(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBody>> g_SoulBody = new Dictionary<int, List<Tab_SoulBody>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_SoulBody() { return FillTable(g_SoulBody, Tab_SoulBody.LoadTable); }
		/// <summary>
		/// Lazy load on an empty cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBody>> GetSoulBody() { if (g_SoulBody.Count == 0) InitTable_SoulBody(); return g_SoulBody; }
		public static List<Tab_SoulBody> GetSoulBodyByID(int nKey) { return RowsByID(GetSoulBody(), nKey); }
		/// <summary>
		/// Null for a missing key.
		/// </summary>
		public static Tab_SoulBody GetSoulBodyByID(int nKey, int nIndex) { return RowByID(GetSoulBody(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBodyActiveAttr>> g_SoulBodyActiveAttr = new Dictionary<int, List<Tab_SoulBodyActiveAttr>>();
		/// <summary>
		/// Clears first, then refills.
		/// </summary>
		public static bool InitTable_SoulBodyActiveAttr() { return FillTable(g_SoulBodyActiveAttr, Tab_SoulBodyActiveAttr.LoadTable); }
		/// <summary>
		/// Shared dictionary instance.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBodyActiveAttr>> GetSoulBodyActiveAttr() { if (g_SoulBodyActiveAttr.Count == 0) InitTable_SoulBodyActiveAttr(); return g_SoulBodyActiveAttr; }
		public static List<Tab_SoulBodyActiveAttr> GetSoulBodyActiveAttrByID(int nKey) { return RowsByID(GetSoulBodyActiveAttr(), nKey); }
		/// <summary>
		/// Example: GetSoulBodyActiveAttrByID(7, 1) is the second row filed under 7.
		/// </summary>
		public static Tab_SoulBodyActiveAttr GetSoulBodyActiveAttrByID(int nKey, int nIndex) { return RowByID(GetSoulBodyActiveAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBodyAttrLevel>> g_SoulBodyAttrLevel = new Dictionary<int, List<Tab_SoulBodyAttrLevel>>();
		/// <summary>
		/// Rereads on every call.
		/// </summary>
		public static bool InitTable_SoulBodyAttrLevel() { return FillTable(g_SoulBodyAttrLevel, Tab_SoulBodyAttrLevel.LoadTable); }
		/// <summary>
		/// Loads while the cache is empty.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBodyAttrLevel>> GetSoulBodyAttrLevel() { if (g_SoulBodyAttrLevel.Count == 0) InitTable_SoulBodyAttrLevel(); return g_SoulBodyAttrLevel; }
		public static List<Tab_SoulBodyAttrLevel> GetSoulBodyAttrLevelByID(int nKey) { return RowsByID(GetSoulBodyAttrLevel(), nKey); }
		/// <summary>
		/// Bounds-checked lookup.
		/// </summary>
		public static Tab_SoulBodyAttrLevel GetSoulBodyAttrLevelByID(int nKey, int nIndex) { return RowByID(GetSoulBodyAttrLevel(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBodyGuijie>> g_SoulBodyGuijie = new Dictionary<int, List<Tab_SoulBodyGuijie>>();
		/// <summary>
		/// A failed load leaves the cache empty.
		/// </summary>
		public static bool InitTable_SoulBodyGuijie() { return FillTable(g_SoulBodyGuijie, Tab_SoulBodyGuijie.LoadTable); }
		/// <summary>
		/// Returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBodyGuijie>> GetSoulBodyGuijie() { if (g_SoulBodyGuijie.Count == 0) InitTable_SoulBodyGuijie(); return g_SoulBodyGuijie; }
		public static List<Tab_SoulBodyGuijie> GetSoulBodyGuijieByID(int nKey) { return RowsByID(GetSoulBodyGuijie(), nKey); }
		/// <summary>
		/// Example: index 0 under id 1 is the first row filed under 1.
		/// </summary>
		public static Tab_SoulBodyGuijie GetSoulBodyGuijieByID(int nKey, int nIndex) { return RowByID(GetSoulBodyGuijie(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBodyLock>> g_SoulBodyLock = new Dictionary<int, List<Tab_SoulBodyLock>>();
		/// <summary>
		/// Replaces the row lists on each call.
		/// </summary>
		public static bool InitTable_SoulBodyLock() { return FillTable(g_SoulBodyLock, Tab_SoulBodyLock.LoadTable); }
		/// <summary>
		/// Lazy load by the Count check.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBodyLock>> GetSoulBodyLock() { if (g_SoulBodyLock.Count == 0) InitTable_SoulBodyLock(); return g_SoulBodyLock; }
		public static List<Tab_SoulBodyLock> GetSoulBodyLockByID(int nKey) { return RowsByID(GetSoulBodyLock(), nKey); }
		/// <summary>
		/// Null for any miss.
		/// </summary>
		public static Tab_SoulBodyLock GetSoulBodyLockByID(int nKey, int nIndex) { return RowByID(GetSoulBodyLock(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBodyQuality>> g_SoulBodyQuality = new Dictionary<int, List<Tab_SoulBodyQuality>>();
		/// <summary>
		/// Returns true once the rows are copied.
		/// </summary>
		public static bool InitTable_SoulBodyQuality() { return FillTable(g_SoulBodyQuality, Tab_SoulBodyQuality.LoadTable); }
		/// <summary>
		/// Returns the shared dictionary.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBodyQuality>> GetSoulBodyQuality() { if (g_SoulBodyQuality.Count == 0) InitTable_SoulBodyQuality(); return g_SoulBodyQuality; }
		public static List<Tab_SoulBodyQuality> GetSoulBodyQualityByID(int nKey) { return RowsByID(GetSoulBodyQuality(), nKey); }
		/// <summary>
		/// Example: two rows under id 3 answer indexes 0 and 1.
		/// </summary>
		public static Tab_SoulBodyQuality GetSoulBodyQualityByID(int nKey, int nIndex) { return RowByID(GetSoulBodyQuality(), nKey, nIndex); }

		static Dictionary<int, List<Tab_SoulBodySetAttr>> g_SoulBodySetAttr = new Dictionary<int, List<Tab_SoulBodySetAttr>>();
		/// <summary>
		/// Clears before reading.
		/// </summary>
		public static bool InitTable_SoulBodySetAttr() { return FillTable(g_SoulBodySetAttr, Tab_SoulBodySetAttr.LoadTable); }
		/// <summary>
		/// Loads on first use.
		/// </summary>
		public static Dictionary<int, List<Tab_SoulBodySetAttr>> GetSoulBodySetAttr() { if (g_SoulBodySetAttr.Count == 0) InitTable_SoulBodySetAttr(); return g_SoulBodySetAttr; }
		public static List<Tab_SoulBodySetAttr> GetSoulBodySetAttrByID(int nKey) { return RowsByID(GetSoulBodySetAttr(), nKey); }
		/// <summary>
		/// Null for a bad index.
		/// </summary>
		public static Tab_SoulBodySetAttr GetSoulBodySetAttrByID(int nKey, int nIndex) { return RowByID(GetSoulBodySetAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_Sounds>> g_Sounds = new Dictionary<int, List<Tab_Sounds>>();
		/// <summary>
		/// Rereads the table and replaces g_Sounds' rows.
		/// </summary>
		public static bool InitTable_Sounds() { return FillTable(g_Sounds, Tab_Sounds.LoadTable); }

		static Dictionary<int, List<Tab_Spirits>> g_Spirits = new Dictionary<int, List<Tab_Spirits>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_Spirits() { return FillTable(g_Spirits, Tab_Spirits.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsAttrLevelup>> g_SpiritsAttrLevelup = new Dictionary<int, List<Tab_SpiritsAttrLevelup>>();
		/// <summary>
		/// Cleared first, so a failed load leaves it empty.
		/// </summary>
		public static bool InitTable_SpiritsAttrLevelup() { return FillTable(g_SpiritsAttrLevelup, Tab_SpiritsAttrLevelup.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsFragmentCost>> g_SpiritsFragmentCost = new Dictionary<int, List<Tab_SpiritsFragmentCost>>();
		/// <summary>
		/// Each call reloads in full.
		/// </summary>
		public static bool InitTable_SpiritsFragmentCost() { return FillTable(g_SpiritsFragmentCost, Tab_SpiritsFragmentCost.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsLevelupCost>> g_SpiritsLevelupCost = new Dictionary<int, List<Tab_SpiritsLevelupCost>>();
		/// <summary>
		/// Exceptions from the loader pass through.
		/// </summary>
		public static bool InitTable_SpiritsLevelupCost() { return FillTable(g_SpiritsLevelupCost, Tab_SpiritsLevelupCost.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsMatrix>> g_SpiritsMatrix = new Dictionary<int, List<Tab_SpiritsMatrix>>();
		/// <summary>
		/// Rebuilds every row list.
		/// </summary>
		public static bool InitTable_SpiritsMatrix() { return FillTable(g_SpiritsMatrix, Tab_SpiritsMatrix.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsMatrixAttrLevel>> g_SpiritsMatrixAttrLevel = new Dictionary<int, List<Tab_SpiritsMatrixAttrLevel>>();
		/// <summary>
		/// Returns false, with the cache empty, on a loader failure.
		/// </summary>
		public static bool InitTable_SpiritsMatrixAttrLevel() { return FillTable(g_SpiritsMatrixAttrLevel, Tab_SpiritsMatrixAttrLevel.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsMatrixRecommend>> g_SpiritsMatrixRecommend = new Dictionary<int, List<Tab_SpiritsMatrixRecommend>>();
		/// <summary>
		/// Keeps the dictionary instance across reloads.
		/// </summary>
		public static bool InitTable_SpiritsMatrixRecommend() { return FillTable(g_SpiritsMatrixRecommend, Tab_SpiritsMatrixRecommend.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsMatrixUnlockMulti>> g_SpiritsMatrixUnlockMulti = new Dictionary<int, List<Tab_SpiritsMatrixUnlockMulti>>();
		/// <summary>
		/// Rereads the table each call.
		/// </summary>
		public static bool InitTable_SpiritsMatrixUnlockMulti() { return FillTable(g_SpiritsMatrixUnlockMulti, Tab_SpiritsMatrixUnlockMulti.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsPairedActivityGroup>> g_SpiritsPairedActivityGroup = new Dictionary<int, List<Tab_SpiritsPairedActivityGroup>>();
		/// <summary>
		/// Cleared before the load.
		/// </summary>
		public static bool InitTable_SpiritsPairedActivityGroup() { return FillTable(g_SpiritsPairedActivityGroup, Tab_SpiritsPairedActivityGroup.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsPairedActivityRecord>> g_SpiritsPairedActivityRecord = new Dictionary<int, List<Tab_SpiritsPairedActivityRecord>>();
		/// <summary>
		/// Returns true once the rows are copied.
		/// </summary>
		public static bool InitTable_SpiritsPairedActivityRecord() { return FillTable(g_SpiritsPairedActivityRecord, Tab_SpiritsPairedActivityRecord.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsTrainAttr>> g_SpiritsTrainAttr = new Dictionary<int, List<Tab_SpiritsTrainAttr>>();
		/// <summary>
		/// Each call replaces the cache's rows.
		/// </summary>
		public static bool InitTable_SpiritsTrainAttr() { return FillTable(g_SpiritsTrainAttr, Tab_SpiritsTrainAttr.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsTrainCount>> g_SpiritsTrainCount = new Dictionary<int, List<Tab_SpiritsTrainCount>>();
		/// <summary>
		/// A failed load leaves it empty.
		/// </summary>
		public static bool InitTable_SpiritsTrainCount() { return FillTable(g_SpiritsTrainCount, Tab_SpiritsTrainCount.LoadTable); }

		static Dictionary<int, List<Tab_SpiritsTrainLove>> g_SpiritsTrainLove = new Dictionary<int, List<Tab_SpiritsTrainLove>>();
		/// <summary>
		/// Reloads in full every time.
		/// </summary>
		public static bool InitTable_SpiritsTrainLove() { return FillTable(g_SpiritsTrainLove, Tab_SpiritsTrainLove.LoadTable); }

		static Dictionary<int, List<Tab_StallFilter>> g_StallFilter = new Dictionary<int, List<Tab_StallFilter>>();
		/// <summary>
		/// Returns FillTable's bool.
		/// </summary>
		public static bool InitTable_StallFilter() { return FillTable(g_StallFilter, Tab_StallFilter.LoadTable); }

		static Dictionary<int, List<Tab_StallView>> g_StallView = new Dictionary<int, List<Tab_StallView>>();
		/// <summary>
		/// Cleared before reading.
		/// </summary>
		public static bool InitTable_StallView() { return FillTable(g_StallView, Tab_StallView.LoadTable); }

		static Dictionary<int, List<Tab_StaticSystemshop>> g_StaticSystemshop = new Dictionary<int, List<Tab_StaticSystemshop>>();
		/// <summary>
		/// Rebuilds the lists on each call.
		/// </summary>
		public static bool InitTable_StaticSystemshop() { return FillTable(g_StaticSystemshop, Tab_StaticSystemshop.LoadTable); }

		static Dictionary<int, List<Tab_StoryContent>> g_StoryContent = new Dictionary<int, List<Tab_StoryContent>>();
		/// <summary>
		/// Exceptions from the loader reach the caller.
		/// </summary>
		public static bool InitTable_StoryContent() { return FillTable(g_StoryContent, Tab_StoryContent.LoadTable); }

		static Dictionary<int, List<Tab_StoryPlay>> g_StoryPlay = new Dictionary<int, List<Tab_StoryPlay>>();
		/// <summary>
		/// Rereads the table every call.
		/// </summary>
		public static bool InitTable_StoryPlay() { return FillTable(g_StoryPlay, Tab_StoryPlay.LoadTable); }

		static Dictionary<int, List<Tab_StrDictionary>> g_StrDictionary = new Dictionary<int, List<Tab_StrDictionary>>();
		/// <summary>
		/// A failed load leaves g_StrDictionary empty.
		/// </summary>
		public static bool InitTable_StrDictionary() { return FillTable(g_StrDictionary, Tab_StrDictionary.LoadTable); }

		static Dictionary<int, List<Tab_StrFilter>> g_StrFilter = new Dictionary<int, List<Tab_StrFilter>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_StrFilter() { return FillTable(g_StrFilter, Tab_StrFilter.LoadTable); }

		static Dictionary<int, List<Tab_TalentBase>> g_TalentBase = new Dictionary<int, List<Tab_TalentBase>>();
		/// <summary>
		/// Cleared first, then refilled.
		/// </summary>
		public static bool InitTable_TalentBase() { return FillTable(g_TalentBase, Tab_TalentBase.LoadTable); }

		static Dictionary<int, List<Tab_TalentEx>> g_TalentEx = new Dictionary<int, List<Tab_TalentEx>>();
		/// <summary>
		/// Each call reloads from the table.
		/// </summary>
		public static bool InitTable_TalentEx() { return FillTable(g_TalentEx, Tab_TalentEx.LoadTable); }

		static Dictionary<int, List<Tab_TalentLevelUp>> g_TalentLevelUp = new Dictionary<int, List<Tab_TalentLevelUp>>();
		/// <summary>
		/// Rebuilds the row lists.
		/// </summary>
		public static bool InitTable_TalentLevelUp() { return FillTable(g_TalentLevelUp, Tab_TalentLevelUp.LoadTable); }

		static Dictionary<int, List<Tab_TalismanBloodAttrRefix>> g_TalismanBloodAttrRefix = new Dictionary<int, List<Tab_TalismanBloodAttrRefix>>();
		/// <summary>
		/// Returns true on a completed copy.
		/// </summary>
		public static bool InitTable_TalismanBloodAttrRefix() { return FillTable(g_TalismanBloodAttrRefix, Tab_TalismanBloodAttrRefix.LoadTable); }

		static Dictionary<int, List<Tab_TalismanBloodRefineLevelInfo>> g_TalismanBloodRefineLevelInfo = new Dictionary<int, List<Tab_TalismanBloodRefineLevelInfo>>();
		/// <summary>
		/// A failed load empties the cache.
		/// </summary>
		public static bool InitTable_TalismanBloodRefineLevelInfo() { return FillTable(g_TalismanBloodRefineLevelInfo, Tab_TalismanBloodRefineLevelInfo.LoadTable); }

		static Dictionary<int, List<Tab_TalismanBloodRefineRand>> g_TalismanBloodRefineRand = new Dictionary<int, List<Tab_TalismanBloodRefineRand>>();
		/// <summary>
		/// Rereads on every call.
		/// </summary>
		public static bool InitTable_TalismanBloodRefineRand() { return FillTable(g_TalismanBloodRefineRand, Tab_TalismanBloodRefineRand.LoadTable); }

		static Dictionary<int, List<Tab_TalismanCastAttrLevel>> g_TalismanCastAttrLevel = new Dictionary<int, List<Tab_TalismanCastAttrLevel>>();
		/// <summary>
		/// Cleared before loading.
		/// </summary>
		public static bool InitTable_TalismanCastAttrLevel() { return FillTable(g_TalismanCastAttrLevel, Tab_TalismanCastAttrLevel.LoadTable); }

		static Dictionary<int, List<Tab_TalismanCastLevelConfine>> g_TalismanCastLevelConfine = new Dictionary<int, List<Tab_TalismanCastLevelConfine>>();
		/// <summary>
		/// Each call clears and reloads g_TalismanCastLevelConfine.
		/// </summary>
		public static bool InitTable_TalismanCastLevelConfine() { return FillTable(g_TalismanCastLevelConfine, Tab_TalismanCastLevelConfine.LoadTable); }
		/// <summary>
		/// Lazy load when the cache holds no ids.
		/// </summary>
		public static Dictionary<int, List<Tab_TalismanCastLevelConfine>> GetTalismanCastLevelConfine() { if (g_TalismanCastLevelConfine.Count == 0) InitTable_TalismanCastLevelConfine(); return g_TalismanCastLevelConfine; }
		/// <summary>
		/// Example: GetTalismanCastLevelConfineByID(2, 0) is the first row filed under 2.
		/// </summary>
		public static Tab_TalismanCastLevelConfine GetTalismanCastLevelConfineByID(int nKey, int nIndex) { return RowByID(GetTalismanCastLevelConfine(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TalismanCollectAttr>> g_TalismanCollectAttr = new Dictionary<int, List<Tab_TalismanCollectAttr>>();
		/// <summary>
		/// Rebuilds the lists on each call.
		/// </summary>
		public static bool InitTable_TalismanCollectAttr() { return FillTable(g_TalismanCollectAttr, Tab_TalismanCollectAttr.LoadTable); }
		/// <summary>
		/// Returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_TalismanCollectAttr>> GetTalismanCollectAttr() { if (g_TalismanCollectAttr.Count == 0) InitTable_TalismanCollectAttr(); return g_TalismanCollectAttr; }
		public static List<Tab_TalismanCollectAttr> GetTalismanCollectAttrByID(int nKey) { return RowsByID(GetTalismanCollectAttr(), nKey); }
		/// <summary>
		/// Null for a missing key or index.
		/// </summary>
		public static Tab_TalismanCollectAttr GetTalismanCollectAttrByID(int nKey, int nIndex) { return RowByID(GetTalismanCollectAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TalismanSkillLevelUp>> g_TalismanSkillLevelUp = new Dictionary<int, List<Tab_TalismanSkillLevelUp>>();
		/// <summary>
		/// Clears before reading.
		/// </summary>
		public static bool InitTable_TalismanSkillLevelUp() { return FillTable(g_TalismanSkillLevelUp, Tab_TalismanSkillLevelUp.LoadTable); }
		/// <summary>
		/// Loads on first use.
		/// </summary>
		public static Dictionary<int, List<Tab_TalismanSkillLevelUp>> GetTalismanSkillLevelUp() { if (g_TalismanSkillLevelUp.Count == 0) InitTable_TalismanSkillLevelUp(); return g_TalismanSkillLevelUp; }
		public static List<Tab_TalismanSkillLevelUp> GetTalismanSkillLevelUpByID(int nKey) { return RowsByID(GetTalismanSkillLevelUp(), nKey); }
		/// <summary>
		/// Example: three rows under id 6 answer indexes 0 to 2.
		/// </summary>
		public static Tab_TalismanSkillLevelUp GetTalismanSkillLevelUpByID(int nKey, int nIndex) { return RowByID(GetTalismanSkillLevelUp(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TalismanWuXing>> g_TalismanWuXing = new Dictionary<int, List<Tab_TalismanWuXing>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_TalismanWuXing() { return FillTable(g_TalismanWuXing, Tab_TalismanWuXing.LoadTable); }
		/// <summary>
		/// Shared cache, lazily loaded.
		/// </summary>
		public static Dictionary<int, List<Tab_TalismanWuXing>> GetTalismanWuXing() { if (g_TalismanWuXing.Count == 0) InitTable_TalismanWuXing(); return g_TalismanWuXing; }
		public static List<Tab_TalismanWuXing> GetTalismanWuXingByID(int nKey) { return RowsByID(GetTalismanWuXing(), nKey); }
		/// <summary>
		/// Bounds-checked; misses give null.
		/// </summary>
		public static Tab_TalismanWuXing GetTalismanWuXingByID(int nKey, int nIndex) { return RowByID(GetTalismanWuXing(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TalismanWuXingCumulation>> g_TalismanWuXingCumulation = new Dictionary<int, List<Tab_TalismanWuXingCumulation>>();
		/// <summary>
		/// Rereads on every call.
		/// </summary>
		public static bool InitTable_TalismanWuXingCumulation() { return FillTable(g_TalismanWuXingCumulation, Tab_TalismanWuXingCumulation.LoadTable); }
		/// <summary>
		/// Reloads while the cache is empty.
		/// </summary>
		public static Dictionary<int, List<Tab_TalismanWuXingCumulation>> GetTalismanWuXingCumulation() { if (g_TalismanWuXingCumulation.Count == 0) InitTable_TalismanWuXingCumulation(); return g_TalismanWuXingCumulation; }
		public static List<Tab_TalismanWuXingCumulation> GetTalismanWuXingCumulationByID(int nKey) { return RowsByID(GetTalismanWuXingCumulation(), nKey); }
		/// <summary>
		/// Example: index 1 needs at least two rows under nKey.
		/// </summary>
		public static Tab_TalismanWuXingCumulation GetTalismanWuXingCumulationByID(int nKey, int nIndex) { return RowByID(GetTalismanWuXingCumulation(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TalismanWuXingLevel>> g_TalismanWuXingLevel = new Dictionary<int, List<Tab_TalismanWuXingLevel>>();
		/// <summary>
		/// A failed load leaves the cache empty.
		/// </summary>
		public static bool InitTable_TalismanWuXingLevel() { return FillTable(g_TalismanWuXingLevel, Tab_TalismanWuXingLevel.LoadTable); }
		/// <summary>
		/// Returns the live dictionary.
		/// </summary>
		public static Dictionary<int, List<Tab_TalismanWuXingLevel>> GetTalismanWuXingLevel() { if (g_TalismanWuXingLevel.Count == 0) InitTable_TalismanWuXingLevel(); return g_TalismanWuXingLevel; }
		public static List<Tab_TalismanWuXingLevel> GetTalismanWuXingLevelByID(int nKey) { return RowsByID(GetTalismanWuXingLevel(), nKey); }
		/// <summary>
		/// Null for a bad key or index.
		/// </summary>
		public static Tab_TalismanWuXingLevel GetTalismanWuXingLevelByID(int nKey, int nIndex) { return RowByID(GetTalismanWuXingLevel(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TeamPlatform>> g_TeamPlatform = new Dictionary<int, List<Tab_TeamPlatform>>();
		/// <summary>
		/// Rebuilds every list.
		/// </summary>
		public static bool InitTable_TeamPlatform() { return FillTable(g_TeamPlatform, Tab_TeamPlatform.LoadTable); }
		/// <summary>
		/// Loads lazily.
		/// </summary>
		public static Dictionary<int, List<Tab_TeamPlatform>> GetTeamPlatform() { if (g_TeamPlatform.Count == 0) InitTable_TeamPlatform(); return g_TeamPlatform; }
		public static List<Tab_TeamPlatform> GetTeamPlatformByID(int nKey) { return RowsByID(GetTeamPlatform(), nKey); }
		/// <summary>
		/// Example: GetTeamPlatformByID(1, 0) is the first row filed under 1.
		/// </summary>
		public static Tab_TeamPlatform GetTeamPlatformByID(int nKey, int nIndex) { return RowByID(GetTeamPlatform(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TeleportFeiTian>> g_TeleportFeiTian = new Dictionary<int, List<Tab_TeleportFeiTian>>();
		/// <summary>
		/// Clears first, then loads.
		/// </summary>
		public static bool InitTable_TeleportFeiTian() { return FillTable(g_TeleportFeiTian, Tab_TeleportFeiTian.LoadTable); }
		/// <summary>
		/// Returns the shared cache.
		/// </summary>
		public static Dictionary<int, List<Tab_TeleportFeiTian>> GetTeleportFeiTian() { if (g_TeleportFeiTian.Count == 0) InitTable_TeleportFeiTian(); return g_TeleportFeiTian; }
		public static List<Tab_TeleportFeiTian> GetTeleportFeiTianByID(int nKey) { return RowsByID(GetTeleportFeiTian(), nKey); }
		/// <summary>
		/// Null for any miss.
		/// </summary>
		public static Tab_TeleportFeiTian GetTeleportFeiTianByID(int nKey, int nIndex) { return RowByID(GetTeleportFeiTian(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TeleportInScene>> g_TeleportInScene = new Dictionary<int, List<Tab_TeleportInScene>>();
		/// <summary>
		/// Returns true once the rows are copied.
		/// </summary>
		public static bool InitTable_TeleportInScene() { return FillTable(g_TeleportInScene, Tab_TeleportInScene.LoadTable); }
		/// <summary>
		/// First access on an empty cache loads it.
		/// </summary>
		public static Dictionary<int, List<Tab_TeleportInScene>> GetTeleportInScene() { if (g_TeleportInScene.Count == 0) InitTable_TeleportInScene(); return g_TeleportInScene; }
		public static List<Tab_TeleportInScene> GetTeleportInSceneByID(int nKey) { return RowsByID(GetTeleportInScene(), nKey); }
		/// <summary>
		/// Example: one row under id 4 answers index 0 only.
		/// </summary>
		public static Tab_TeleportInScene GetTeleportInSceneByID(int nKey, int nIndex) { return RowByID(GetTeleportInScene(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TianDiBaoKuInfo>> g_TianDiBaoKuInfo = new Dictionary<int, List<Tab_TianDiBaoKuInfo>>();
		/// <summary>
		/// Rereads the table each call.
		/// </summary>
		public static bool InitTable_TianDiBaoKuInfo() { return FillTable(g_TianDiBaoKuInfo, Tab_TianDiBaoKuInfo.LoadTable); }
		/// <summary>
		/// Live cache, loaded on demand.
		/// </summary>
		public static Dictionary<int, List<Tab_TianDiBaoKuInfo>> GetTianDiBaoKuInfo() { if (g_TianDiBaoKuInfo.Count == 0) InitTable_TianDiBaoKuInfo(); return g_TianDiBaoKuInfo; }
		public static List<Tab_TianDiBaoKuInfo> GetTianDiBaoKuInfoByID(int nKey) { return RowsByID(GetTianDiBaoKuInfo(), nKey); }
		/// <summary>
		/// Bounds-checked lookup.
		/// </summary>
		public static Tab_TianDiBaoKuInfo GetTianDiBaoKuInfoByID(int nKey, int nIndex) { return RowByID(GetTianDiBaoKuInfo(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TimeZone>> g_TimeZone = new Dictionary<int, List<Tab_TimeZone>>();
		/// <summary>
		/// A failed load leaves the cache empty.
		/// </summary>
		public static bool InitTable_TimeZone() { return FillTable(g_TimeZone, Tab_TimeZone.LoadTable); }
		/// <summary>
		/// Loads while empty.
		/// </summary>
		public static Dictionary<int, List<Tab_TimeZone>> GetTimeZone() { if (g_TimeZone.Count == 0) InitTable_TimeZone(); return g_TimeZone; }
		public static List<Tab_TimeZone> GetTimeZoneByID(int nKey) { return RowsByID(GetTimeZone(), nKey); }
		/// <summary>
		/// Example: GetTimeZoneByID(0, 0) is the first row filed under 0.
		/// </summary>
		public static Tab_TimeZone GetTimeZoneByID(int nKey, int nIndex) { return RowByID(GetTimeZone(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TitleAttr>> g_TitleAttr = new Dictionary<int, List<Tab_TitleAttr>>();
		/// <summary>
		/// Rebuilds the row lists on each call.
		/// </summary>
		public static bool InitTable_TitleAttr() { return FillTable(g_TitleAttr, Tab_TitleAttr.LoadTable); }
		/// <summary>
		/// Returns the shared dictionary.
		/// </summary>
		public static Dictionary<int, List<Tab_TitleAttr>> GetTitleAttr() { if (g_TitleAttr.Count == 0) InitTable_TitleAttr(); return g_TitleAttr; }
		public static List<Tab_TitleAttr> GetTitleAttrByID(int nKey) { return RowsByID(GetTitleAttr(), nKey); }
		/// <summary>
		/// Null for a bad key or index.
		/// </summary>
		public static Tab_TitleAttr GetTitleAttrByID(int nKey, int nIndex) { return RowByID(GetTitleAttr(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TitleData>> g_TitleData = new Dictionary<int, List<Tab_TitleData>>();
		/// <summary>
		/// Clears before reading.
		/// </summary>
		public static bool InitTable_TitleData() { return FillTable(g_TitleData, Tab_TitleData.LoadTable); }
		/// <summary>
		/// Loads on first use.
		/// </summary>
		public static Dictionary<int, List<Tab_TitleData>> GetTitleData() { if (g_TitleData.Count == 0) InitTable_TitleData(); return g_TitleData; }
		public static List<Tab_TitleData> GetTitleDataByID(int nKey) { return RowsByID(GetTitleData(), nKey); }
		/// <summary>
		/// Example: two rows under id 50 answer indexes 0 and 1.
		/// </summary>
		public static Tab_TitleData GetTitleDataByID(int nKey, int nIndex) { return RowByID(GetTitleData(), nKey, nIndex); }

		/// <summary>
		/// Each key here equals the Id of every row filed under it, because SerializableTable reads
		/// both from column 0.
		/// </summary>
		static Dictionary<int, List<Tab_TitleType>> g_TitleType = new Dictionary<int, List<Tab_TitleType>>();
		/// <summary>
		/// Either returns true or throws TableException: Tab_TitleType.LoadTable never returns
		/// false, so FillTable's false branch is never taken for this table.
		/// </summary>
		public static bool InitTable_TitleType() { return FillTable(g_TitleType, Tab_TitleType.LoadTable); }
		/// <summary>
		/// Tab_TitleType.LoadTable throws when TitleType.txt is missing, and the cache stays empty
		/// after the throw, so this getter throws again on every call until the file exists.
		/// </summary>
		public static Dictionary<int, List<Tab_TitleType>> GetTitleType() { if (g_TitleType.Count == 0) InitTable_TitleType(); return g_TitleType; }
		/// <summary>
		/// Rows reach g_TitleType through ReaderPList, which keys each row by ConvertToInt32 of
		/// column 0, so a row with a blank id cell is found under key 0 and its Id is also 0.
		/// </summary>
		public static List<Tab_TitleType> GetTitleTypeByID(int nKey) { return RowsByID(GetTitleType(), nKey); }
		/// <summary>
		/// Any row returned here has Id equal to nKey; the index only picks among lines sharing
		/// that id, so index 1 is the second such line in the file.
		/// </summary>
		public static Tab_TitleType GetTitleTypeByID(int nKey, int nIndex) { return RowByID(GetTitleType(), nKey, nIndex); }

		static Dictionary<int, List<Tab_TransStoneData>> g_TransStoneData = new Dictionary<int, List<Tab_TransStoneData>>();
		/// <summary>
		/// Rereads on every call.
		/// </summary>
		public static bool InitTable_TransStoneData() { return FillTable(g_TransStoneData, Tab_TransStoneData.LoadTable); }
		/// <summary>
		/// Returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_TransStoneData>> GetTransStoneData() { if (g_TransStoneData.Count == 0) InitTable_TransStoneData(); return g_TransStoneData; }
		public static List<Tab_TransStoneData> GetTransStoneDataByID(int nKey) { return RowsByID(GetTransStoneData(), nKey); }
		/// <summary>
		/// Null for any miss.
		/// </summary>
		public static Tab_TransStoneData GetTransStoneDataByID(int nKey, int nIndex) { return RowByID(GetTransStoneData(), nKey, nIndex); }

		static Dictionary<int, List<Tab_Transformation>> g_Transformation = new Dictionary<int, List<Tab_Transformation>>();
		/// <summary>
		/// Returns FillTable's result.
		/// </summary>
		public static bool InitTable_Transformation() { return FillTable(g_Transformation, Tab_Transformation.LoadTable); }
		/// <summary>
		/// Lazy load by the Count check.
		/// </summary>
		public static Dictionary<int, List<Tab_Transformation>> GetTransformation() { if (g_Transformation.Count == 0) InitTable_Transformation(); return g_Transformation; }
		public static List<Tab_Transformation> GetTransformationByID(int nKey) { return RowsByID(GetTransformation(), nKey); }
		/// <summary>
		/// Example: GetTransformationByID(3, 0) is the first row filed under 3.
		/// </summary>
		public static Tab_Transformation GetTransformationByID(int nKey, int nIndex) { return RowByID(GetTransformation(), nKey, nIndex); }

		static Dictionary<int, List<Tab_UnlockBackPack>> g_UnlockBackPack = new Dictionary<int, List<Tab_UnlockBackPack>>();
		/// <summary>
		/// A failed load leaves the cache empty.
		/// </summary>
		public static bool InitTable_UnlockBackPack() { return FillTable(g_UnlockBackPack, Tab_UnlockBackPack.LoadTable); }
		/// <summary>
		/// Loads on demand.
		/// </summary>
		public static Dictionary<int, List<Tab_UnlockBackPack>> GetUnlockBackPack() { if (g_UnlockBackPack.Count == 0) InitTable_UnlockBackPack(); return g_UnlockBackPack; }
		public static List<Tab_UnlockBackPack> GetUnlockBackPackByID(int nKey) { return RowsByID(GetUnlockBackPack(), nKey); }
		/// <summary>
		/// Bounds-checked lookup.
		/// </summary>
		public static Tab_UnlockBackPack GetUnlockBackPackByID(int nKey, int nIndex) { return RowByID(GetUnlockBackPack(), nKey, nIndex); }

		static Dictionary<int, List<Tab_UnlockStorage>> g_UnlockStorage = new Dictionary<int, List<Tab_UnlockStorage>>();
		/// <summary>
		/// Rebuilds every list.
		/// </summary>
		public static bool InitTable_UnlockStorage() { return FillTable(g_UnlockStorage, Tab_UnlockStorage.LoadTable); }
		/// <summary>
		/// Shared dictionary.
		/// </summary>
		public static Dictionary<int, List<Tab_UnlockStorage>> GetUnlockStorage() { if (g_UnlockStorage.Count == 0) InitTable_UnlockStorage(); return g_UnlockStorage; }
		public static List<Tab_UnlockStorage> GetUnlockStorageByID(int nKey) { return RowsByID(GetUnlockStorage(), nKey); }
		/// <summary>
		/// Example: two rows under id 1 answer indexes 0 and 1.
		/// </summary>
		public static Tab_UnlockStorage GetUnlockStorageByID(int nKey, int nIndex) { return RowByID(GetUnlockStorage(), nKey, nIndex); }

		static Dictionary<int, List<Tab_UsableItem>> g_UsableItem = new Dictionary<int, List<Tab_UsableItem>>();
		/// <summary>
		/// Clears before loading.
		/// </summary>
		public static bool InitTable_UsableItem() { return FillTable(g_UsableItem, Tab_UsableItem.LoadTable); }
		/// <summary>
		/// Loads while the cache is empty.
		/// </summary>
		public static Dictionary<int, List<Tab_UsableItem>> GetUsableItem() { if (g_UsableItem.Count == 0) InitTable_UsableItem(); return g_UsableItem; }
		public static List<Tab_UsableItem> GetUsableItemByID(int nKey) { return RowsByID(GetUsableItem(), nKey); }
		/// <summary>
		/// Null for a bad key or index.
		/// </summary>
		public static Tab_UsableItem GetUsableItemByID(int nKey, int nIndex) { return RowByID(GetUsableItem(), nKey, nIndex); }

		static Dictionary<int, List<Tab_ValentineRankAward>> g_ValentineRankAward = new Dictionary<int, List<Tab_ValentineRankAward>>();
		/// <summary>
		/// Rereads each call.
		/// </summary>
		public static bool InitTable_ValentineRankAward() { return FillTable(g_ValentineRankAward, Tab_ValentineRankAward.LoadTable); }
		/// <summary>
		/// Returns the live cache.
		/// </summary>
		public static Dictionary<int, List<Tab_ValentineRankAward>> GetValentineRankAward() { if (g_ValentineRankAward.Count == 0) InitTable_ValentineRankAward(); return g_ValentineRankAward; }
		public static List<Tab_ValentineRankAward> GetValentineRankAwardByID(int nKey) { return RowsByID(GetValentineRankAward(), nKey); }
		/// <summary>
		/// Example: index 0 under id 1 is the top row filed under 1.
		/// </summary>
		public static Tab_ValentineRankAward GetValentineRankAwardByID(int nKey, int nIndex) { return RowByID(GetValentineRankAward(), nKey, nIndex); }

		static Dictionary<int, List<Tab_VipLevel>> g_VipLevel = new Dictionary<int, List<Tab_VipLevel>>();
		/// <summary>
		/// Returns true on a completed copy.
		/// </summary>
		public static bool InitTable_VipLevel() { return FillTable(g_VipLevel, Tab_VipLevel.LoadTable); }
		/// <summary>
		/// Loads on first use.
		/// </summary>
		public static Dictionary<int, List<Tab_VipLevel>> GetVipLevel() { if (g_VipLevel.Count == 0) InitTable_VipLevel(); return g_VipLevel; }
		public static List<Tab_VipLevel> GetVipLevelByID(int nKey) { return RowsByID(GetVipLevel(), nKey); }
		/// <summary>
		/// Example: GetVipLevelByID(10, 0) is the first row filed under 10, or null.
		/// </summary>
		public static Tab_VipLevel GetVipLevelByID(int nKey, int nIndex) { return RowByID(GetVipLevel(), nKey, nIndex); }

		static Dictionary<int, List<Tab_WorldBossNpc>> g_WorldBossNpc = new Dictionary<int, List<Tab_WorldBossNpc>>();
		/// <summary>
		/// Clears g_WorldBossNpc and reloads it on each call.
		/// </summary>
		public static bool InitTable_WorldBossNpc() { return FillTable(g_WorldBossNpc, Tab_WorldBossNpc.LoadTable); }
		public static List<Tab_WorldBossNpc> GetWorldBossNpcByID(int nKey) { return RowsByID(GetWorldBossNpc(), nKey); }

		static Dictionary<int, List<Tab_YaoShouTuXiInfo>> g_YaoShouTuXiInfo = new Dictionary<int, List<Tab_YaoShouTuXiInfo>>();
		/// <summary>
		/// Returns FillTable's result; the cache is empty after a failed load.
		/// </summary>
		public static bool InitTable_YaoShouTuXiInfo() { return FillTable(g_YaoShouTuXiInfo, Tab_YaoShouTuXiInfo.LoadTable); }

		static Dictionary<int, List<Tab_YuanBaoShop>> g_YuanBaoShop = new Dictionary<int, List<Tab_YuanBaoShop>>();
		/// <summary>
		/// Rereads the table and replaces g_YuanBaoShop's rows.
		/// </summary>
		public static bool InitTable_YuanBaoShop() { return FillTable(g_YuanBaoShop, Tab_YuanBaoShop.LoadTable); }

		static Dictionary<int, List<Tab_ZombieAttr>> g_ZombieAttr = new Dictionary<int, List<Tab_ZombieAttr>>();
		/// <summary>
		/// Cleared before reading, so a failed call leaves g_ZombieAttr empty.
		/// </summary>
		public static bool InitTable_ZombieAttr() { return FillTable(g_ZombieAttr, Tab_ZombieAttr.LoadTable); }
	}
}
