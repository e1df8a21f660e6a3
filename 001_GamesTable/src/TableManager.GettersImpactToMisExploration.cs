/*
 * Gives read access to a set of static configuration tables, Tab_Impact through
 * Tab_MisExploration, each held as a dictionary from an integer key to a list of rows. Every
 * getter works the same way: if its backing g_ dictionary is empty, it first calls the matching
 * InitTable_ method, then answers from that dictionary. Most tables have three getters here: one
 * for the whole table, one for the row list under a key, and one for a single row by key and
 * position. A missing key or a bad position never throws; the getter returns null. The
 * dictionaries are static fields shared across the partial TableManager class, so every caller
 * sees the same objects.
 */
using System;
using System.Collections.Generic;
using Games;
using Games.Table;
namespace Games.Table
{    
    public partial class TableManager
    {        
        /// <summary>
        /// Returns the row at position nIndex in the list stored under nKey, or null. Rows that
        /// share a key stay in list order, so nIndex picks among them starting at 0.
        /// </summary>
        public static Tab_Impact GetImpactByID(int nKey, int nIndex)
        {
            // Lazy load: an empty dictionary is read as "not loaded yet". If InitTable_Impact
            // leaves it empty, this test passes again on the next call, and the load is retried on
            // every call.
            if (g_Impact.Count == 0)
            {
                InitTable_Impact();
            }
            // The three tests run left to right, and && stops at the first false one, so the list
            // is never indexed for an absent key. Worked case: a key with 3 rows gives a row for
            // nIndex 0, 1 or 2, and null for -1 or 3.
            if (g_Impact.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_Impact[nKey].Count)
            {
                return g_Impact[nKey][nIndex];
            }
            // Null stands for both an unknown key and an out-of-range index, so the result alone
            // can't tell a caller which of the two happened.
            return null;
        }
        /// <summary>
        /// Returns the whole Impact table after the same lazy load, for callers that need to scan
        /// every key rather than look one up.
        /// </summary>
        public static Dictionary<int, List<Tab_Impact>> GetImpact()
        {
            if (g_Impact.Count == 0)
            {
                InitTable_Impact();
            }
            // The static field itself is returned, not a copy. Any change a caller makes to it or
            // to its lists is seen by every later getter call, and emptying it makes the next call
            // load it again.
            return g_Impact;
        }   
        /// <summary>
        /// Returns every ItemVisual row under nKey as one list, or null if the key is absent. The
        /// list is the one held in the table, so adding or removing rows through it changes the
        /// table for all callers.
        /// </summary>
        public static List<Tab_ItemVisual> GetItemVisualByID(int nKey)
        {
            if (g_ItemVisual.Count == 0)
            {
                InitTable_ItemVisual();
            }
            // ContainsKey guards the indexer, which would throw KeyNotFoundException for an absent
            // key. This is what turns a missing key into a null result.
            if (g_ItemVisual.ContainsKey(nKey))
            {
                return g_ItemVisual[nKey];
            }
            return null;
        }
        /// <summary>
        /// Same flow as GetImpactByID: load if empty, check that the key exists, then check nIndex
        /// against that key's row count.
        /// </summary>
        public static Tab_ItemVisual GetItemVisualByID(int nKey, int nIndex)
        {
            if (g_ItemVisual.Count == 0)
            {
                InitTable_ItemVisual();
            }
            // With nIndex equal to Count, for example 2 for a two-row key, the check fails and the
            // method returns null instead of the list indexer throwing
            // ArgumentOutOfRangeException.
            if (g_ItemVisual.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_ItemVisual[nKey].Count)
            {
                return g_ItemVisual[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// A caller that walks this table with foreach must not add or remove keys during the loop,
        /// because Dictionary enumeration then throws InvalidOperationException.
        /// </summary>
        public static Dictionary<int, List<Tab_ItemVisual>> GetItemVisual()
        {
            if (g_ItemVisual.Count == 0)
            {
                InitTable_ItemVisual();
            }
            return g_ItemVisual;
        }   
        /// <summary>
        /// If the key is present but its list is empty, that empty list is returned, not null.
        /// Callers may need to check for both cases.
        /// </summary>
        public static List<Tab_LanternFestivalExam> GetLanternFestivalExamByID(int nKey)
        {
            if (g_LanternFestivalExam.Count == 0)
            {
                InitTable_LanternFestivalExam();
            }
            if (g_LanternFestivalExam.ContainsKey(nKey))
            {
                return g_LanternFestivalExam[nKey];
            }
            return null;
        }
        /// <summary>
        /// For a present key with an empty list, every nIndex fails: negatives fail the lower bound
        /// and 0 or more fails nIndex &lt; 0. The result is null.
        /// </summary>
        public static Tab_LanternFestivalExam GetLanternFestivalExamByID(int nKey, int nIndex)
        {
            if (g_LanternFestivalExam.Count == 0)
            {
                InitTable_LanternFestivalExam();
            }
            if (g_LanternFestivalExam.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LanternFestivalExam[nKey].Count)
            {
                return g_LanternFestivalExam[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Returning the dictionary lets callers iterate all keys. The first such call pays for
        /// InitTable_LanternFestivalExam if nothing has loaded the table yet.
        /// </summary>
        public static Dictionary<int, List<Tab_LanternFestivalExam>> GetLanternFestivalExam()
        {
            if (g_LanternFestivalExam.Count == 0)
            {
                InitTable_LanternFestivalExam();
            }
            return g_LanternFestivalExam;
        }   
        /// <summary>
        /// The load check runs before the key test. The first lookup of any key, even one that
        /// isn't in the table, triggers InitTable_LevelBonusBase.
        /// </summary>
        public static List<Tab_LevelBonusBase> GetLevelBonusBaseByID(int nKey)
        {
            if (g_LevelBonusBase.Count == 0)
            {
                InitTable_LevelBonusBase();
            }
            if (g_LevelBonusBase.ContainsKey(nKey))
            {
                return g_LevelBonusBase[nKey];
            }
            return null;
        }
        /// <summary>
        /// Rows are found only by their position in the key's list, never by matching a field
        /// inside the row.
        /// </summary>
        public static Tab_LevelBonusBase GetLevelBonusBaseByID(int nKey, int nIndex)
        {
            if (g_LevelBonusBase.Count == 0)
            {
                InitTable_LevelBonusBase();
            }
            if (g_LevelBonusBase.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LevelBonusBase[nKey].Count)
            {
                return g_LevelBonusBase[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole LevelBonusBase table. This is the same dictionary that both GetLevelBonusBaseByID
        /// overloads read, so the two always agree.
        /// </summary>
        public static Dictionary<int, List<Tab_LevelBonusBase>> GetLevelBonusBase()
        {
            if (g_LevelBonusBase.Count == 0)
            {
                InitTable_LevelBonusBase();
            }
            return g_LevelBonusBase;
        }   
        /// <summary>
        /// Returns the LevelReward rows under nKey, or null. Callers must check for null before
        /// reading Count or indexing the result.
        /// </summary>
        public static List<Tab_LevelReward> GetLevelRewardByID(int nKey)
        {
            if (g_LevelReward.Count == 0)
            {
                InitTable_LevelReward();
            }
            if (g_LevelReward.ContainsKey(nKey))
            {
                return g_LevelReward[nKey];
            }
            return null;
        }
        /// <summary>
        /// nIndex 0 is valid whenever the key has at least one row. For a three-row key, 2 is the
        /// highest position that returns a row.
        /// </summary>
        public static Tab_LevelReward GetLevelRewardByID(int nKey, int nIndex)
        {
            if (g_LevelReward.Count == 0)
            {
                InitTable_LevelReward();
            }
            if (g_LevelReward.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LevelReward[nKey].Count)
            {
                return g_LevelReward[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Returns the whole LevelReward table after the lazy load.
        /// </summary>
        public static Dictionary<int, List<Tab_LevelReward>> GetLevelReward()
        {
            if (g_LevelReward.Count == 0)
            {
                InitTable_LevelReward();
            }
            return g_LevelReward;
        }   
        /// <summary>
        /// A lookup that misses never triggers a reload. Reloading depends only on the dictionary
        /// being empty, not on whether a key was found.
        /// </summary>
        public static List<Tab_LevelUp> GetLevelUpByID(int nKey)
        {
            if (g_LevelUp.Count == 0)
            {
                InitTable_LevelUp();
            }
            if (g_LevelUp.ContainsKey(nKey))
            {
                return g_LevelUp[nKey];
            }
            return null;
        }
        /// <summary>
        /// Worked case: if nKey holds 5 LevelUp rows, nIndex 4 returns the last one and nIndex 5
        /// returns null.
        /// </summary>
        public static Tab_LevelUp GetLevelUpByID(int nKey, int nIndex)
        {
            if (g_LevelUp.Count == 0)
            {
                InitTable_LevelUp();
            }
            if (g_LevelUp.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LevelUp[nKey].Count)
            {
                return g_LevelUp[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Each of a table's getters checks for emptiness on its own. Whichever one runs first does
        /// the load, so no separate init call is needed beforehand.
        /// </summary>
        public static Dictionary<int, List<Tab_LevelUp>> GetLevelUp()
        {
            if (g_LevelUp.Count == 0)
            {
                InitTable_LevelUp();
            }
            return g_LevelUp;
        }   
        /// <summary>
        /// LinkInfo row list under nKey. These getters only read the dictionary and never replace
        /// its lists, so a list a caller already holds is not swapped out by later calls here.
        /// </summary>
        public static List<Tab_LinkInfo> GetLinkInfoByID(int nKey)
        {
            if (g_LinkInfo.Count == 0)
            {
                InitTable_LinkInfo();
            }
            if (g_LinkInfo.ContainsKey(nKey))
            {
                return g_LinkInfo[nKey];
            }
            return null;
        }
        /// <summary>
        /// Index rule: 0 &lt;= nIndex &lt; row count for nKey; anything else returns null.
        /// </summary>
        public static Tab_LinkInfo GetLinkInfoByID(int nKey, int nIndex)
        {
            if (g_LinkInfo.Count == 0)
            {
                InitTable_LinkInfo();
            }
            if (g_LinkInfo.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LinkInfo[nKey].Count)
            {
                return g_LinkInfo[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole LinkInfo table, returned by reference after the lazy load.
        /// </summary>
        public static Dictionary<int, List<Tab_LinkInfo>> GetLinkInfo()
        {
            if (g_LinkInfo.Count == 0)
            {
                InitTable_LinkInfo();
            }
            return g_LinkInfo;
        }   
        /// <summary>
        /// A negative or zero nKey is an ordinary dictionary key. It is found only if the loaded
        /// table contains it.
        /// </summary>
        public static List<Tab_LiveMake> GetLiveMakeByID(int nKey)
        {
            if (g_LiveMake.Count == 0)
            {
                InitTable_LiveMake();
            }
            if (g_LiveMake.ContainsKey(nKey))
            {
                return g_LiveMake[nKey];
            }
            return null;
        }
        /// <summary>
        /// Worked case: a LiveMake key with one row returns that row for nIndex 0. For nIndex 1 the
        /// test 1 &lt; 1 is false, so the result is null.
        /// </summary>
        public static Tab_LiveMake GetLiveMakeByID(int nKey, int nIndex)
        {
            if (g_LiveMake.Count == 0)
            {
                InitTable_LiveMake();
            }
            if (g_LiveMake.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LiveMake[nKey].Count)
            {
                return g_LiveMake[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Returns the same dictionary that both GetLiveMakeByID overloads read, so what a caller
        /// sees here matches those lookups.
        /// </summary>
        public static Dictionary<int, List<Tab_LiveMake>> GetLiveMake()
        {
            if (g_LiveMake.Count == 0)
            {
                InitTable_LiveMake();
            }
            return g_LiveMake;
        }   
        /// <summary>
        /// LiveMakeSkill has its own dictionary and its own InitTable_ call. Using one table's
        /// getters never loads another table, even one with a similar name.
        /// </summary>
        public static List<Tab_LiveMakeSkill> GetLiveMakeSkillByID(int nKey)
        {
            if (g_LiveMakeSkill.Count == 0)
            {
                InitTable_LiveMakeSkill();
            }
            if (g_LiveMakeSkill.ContainsKey(nKey))
            {
                return g_LiveMakeSkill[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single LiveMakeSkill row, or null for an unknown key or an out-of-range
        /// position.
        /// </summary>
        public static Tab_LiveMakeSkill GetLiveMakeSkillByID(int nKey, int nIndex)
        {
            if (g_LiveMakeSkill.Count == 0)
            {
                InitTable_LiveMakeSkill();
            }
            if (g_LiveMakeSkill.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LiveMakeSkill[nKey].Count)
            {
                return g_LiveMakeSkill[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole LiveMakeSkill table after the lazy load.
        /// </summary>
        public static Dictionary<int, List<Tab_LiveMakeSkill>> GetLiveMakeSkill()
        {
            if (g_LiveMakeSkill.Count == 0)
            {
                InitTable_LiveMakeSkill();
            }
            return g_LiveMakeSkill;
        }   
        /// <summary>
        /// LiveShowPresent rows under nKey. The by-index overload below repeats the key test
        /// instead of calling this method, so the two work independently.
        /// </summary>
        public static List<Tab_LiveShowPresent> GetLiveShowPresentByID(int nKey)
        {
            if (g_LiveShowPresent.Count == 0)
            {
                InitTable_LiveShowPresent();
            }
            if (g_LiveShowPresent.ContainsKey(nKey))
            {
                return g_LiveShowPresent[nKey];
            }
            return null;
        }
        /// <summary>
        /// Three checks must all pass before indexing: key present, nIndex not negative, nIndex
        /// below that key's row count.
        /// </summary>
        public static Tab_LiveShowPresent GetLiveShowPresentByID(int nKey, int nIndex)
        {
            if (g_LiveShowPresent.Count == 0)
            {
                InitTable_LiveShowPresent();
            }
            if (g_LiveShowPresent.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LiveShowPresent[nKey].Count)
            {
                return g_LiveShowPresent[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_LiveShowPresent>> GetLiveShowPresent()
        {
            if (g_LiveShowPresent.Count == 0)
            {
                InitTable_LiveShowPresent();
            }
            return g_LiveShowPresent;
        }   
        /// <summary>
        /// LoadingTips rows under nKey, or null. The lazy load runs first, so a key lookup on an
        /// unloaded table still gives a real answer.
        /// </summary>
        public static List<Tab_LoadingTips> GetLoadingTipsByID(int nKey)
        {
            if (g_LoadingTips.Count == 0)
            {
                InitTable_LoadingTips();
            }
            if (g_LoadingTips.ContainsKey(nKey))
            {
                return g_LoadingTips[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns one LoadingTips row. For example, nIndex -1 fails the lower bound before the
        /// list is touched and gives null.
        /// </summary>
        public static Tab_LoadingTips GetLoadingTipsByID(int nKey, int nIndex)
        {
            if (g_LoadingTips.Count == 0)
            {
                InitTable_LoadingTips();
            }
            if (g_LoadingTips.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LoadingTips[nKey].Count)
            {
                return g_LoadingTips[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole LoadingTips table; the same lazy-load rule applies.
        /// </summary>
        public static Dictionary<int, List<Tab_LoadingTips>> GetLoadingTips()
        {
            if (g_LoadingTips.Count == 0)
            {
                InitTable_LoadingTips();
            }
            return g_LoadingTips;
        }   
        /// <summary>
        /// LoginModelOffset rows under nKey. Returns the stored list itself, so a caller that sorts
        /// it or edits it changes what every later caller reads.
        /// </summary>
        public static List<Tab_LoginModelOffset> GetLoginModelOffsetByID(int nKey)
        {
            if (g_LoginModelOffset.Count == 0)
            {
                InitTable_LoginModelOffset();
            }
            if (g_LoginModelOffset.ContainsKey(nKey))
            {
                return g_LoginModelOffset[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single LoginModelOffset row by key and position, or null.
        /// </summary>
        public static Tab_LoginModelOffset GetLoginModelOffsetByID(int nKey, int nIndex)
        {
            if (g_LoginModelOffset.Count == 0)
            {
                InitTable_LoginModelOffset();
            }
            if (g_LoginModelOffset.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_LoginModelOffset[nKey].Count)
            {
                return g_LoginModelOffset[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_LoginModelOffset>> GetLoginModelOffset()
        {
            if (g_LoginModelOffset.Count == 0)
            {
                InitTable_LoginModelOffset();
            }
            return g_LoginModelOffset;
        }   
        /// <summary>
        /// MagicWeaponItem rows under nKey, or null if the key is absent after loading.
        /// </summary>
        public static List<Tab_MagicWeaponItem> GetMagicWeaponItemByID(int nKey)
        {
            if (g_MagicWeaponItem.Count == 0)
            {
                InitTable_MagicWeaponItem();
            }
            if (g_MagicWeaponItem.ContainsKey(nKey))
            {
                return g_MagicWeaponItem[nKey];
            }
            return null;
        }
        /// <summary>
        /// Worked case: a key holding 2 MagicWeaponItem rows returns row 0 or 1, and null for any
        /// other nIndex.
        /// </summary>
        public static Tab_MagicWeaponItem GetMagicWeaponItemByID(int nKey, int nIndex)
        {
            if (g_MagicWeaponItem.Count == 0)
            {
                InitTable_MagicWeaponItem();
            }
            if (g_MagicWeaponItem.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MagicWeaponItem[nKey].Count)
            {
                return g_MagicWeaponItem[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Returns the whole MagicWeaponItem dictionary. An empty result after this call means
        /// InitTable_MagicWeaponItem produced no rows, and the next call will try the load again.
        /// </summary>
        public static Dictionary<int, List<Tab_MagicWeaponItem>> GetMagicWeaponItem()
        {
            if (g_MagicWeaponItem.Count == 0)
            {
                InitTable_MagicWeaponItem();
            }
            return g_MagicWeaponItem;
        }   
        /// <summary>
        /// MapConnection rows under nKey. Several rows can share one key, so callers get the whole
        /// list and choose among the rows themselves.
        /// </summary>
        public static List<Tab_MapConnection> GetMapConnectionByID(int nKey)
        {
            if (g_MapConnection.Count == 0)
            {
                InitTable_MapConnection();
            }
            if (g_MapConnection.ContainsKey(nKey))
            {
                return g_MapConnection[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns the row at position nIndex among MapConnection rows with key nKey, or null.
        /// </summary>
        public static Tab_MapConnection GetMapConnectionByID(int nKey, int nIndex)
        {
            if (g_MapConnection.Count == 0)
            {
                InitTable_MapConnection();
            }
            if (g_MapConnection.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MapConnection[nKey].Count)
            {
                return g_MapConnection[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MapConnection>> GetMapConnection()
        {
            if (g_MapConnection.Count == 0)
            {
                InitTable_MapConnection();
            }
            return g_MapConnection;
        }   
        /// <summary>
        /// MarriageAdvancedMission rows under nKey, loaded on first use.
        /// </summary>
        public static List<Tab_MarriageAdvancedMission> GetMarriageAdvancedMissionByID(int nKey)
        {
            if (g_MarriageAdvancedMission.Count == 0)
            {
                InitTable_MarriageAdvancedMission();
            }
            if (g_MarriageAdvancedMission.ContainsKey(nKey))
            {
                return g_MarriageAdvancedMission[nKey];
            }
            return null;
        }
        /// <summary>
        /// Null here covers both a missing key and a bad position.
        /// </summary>
        public static Tab_MarriageAdvancedMission GetMarriageAdvancedMissionByID(int nKey, int nIndex)
        {
            if (g_MarriageAdvancedMission.Count == 0)
            {
                InitTable_MarriageAdvancedMission();
            }
            if (g_MarriageAdvancedMission.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MarriageAdvancedMission[nKey].Count)
            {
                return g_MarriageAdvancedMission[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MarriageAdvancedMission>> GetMarriageAdvancedMission()
        {
            if (g_MarriageAdvancedMission.Count == 0)
            {
                InitTable_MarriageAdvancedMission();
            }
            return g_MarriageAdvancedMission;
        }   
        /// <summary>
        /// MarriageCommonMission rows under nKey. This table is separate from
        /// MarriageCommonMissionBonus below, and each loads on its own.
        /// </summary>
        public static List<Tab_MarriageCommonMission> GetMarriageCommonMissionByID(int nKey)
        {
            if (g_MarriageCommonMission.Count == 0)
            {
                InitTable_MarriageCommonMission();
            }
            if (g_MarriageCommonMission.ContainsKey(nKey))
            {
                return g_MarriageCommonMission[nKey];
            }
            return null;
        }
        /// <summary>
        /// A key with 4 rows returns rows for nIndex 0 to 3. Both 4 and -1 return null.
        /// </summary>
        public static Tab_MarriageCommonMission GetMarriageCommonMissionByID(int nKey, int nIndex)
        {
            if (g_MarriageCommonMission.Count == 0)
            {
                InitTable_MarriageCommonMission();
            }
            if (g_MarriageCommonMission.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MarriageCommonMission[nKey].Count)
            {
                return g_MarriageCommonMission[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MarriageCommonMission>> GetMarriageCommonMission()
        {
            if (g_MarriageCommonMission.Count == 0)
            {
                InitTable_MarriageCommonMission();
            }
            return g_MarriageCommonMission;
        }   
        /// <summary>
        /// MarriageCommonMissionBonus rows under nKey, or null.
        /// </summary>
        public static List<Tab_MarriageCommonMissionBonus> GetMarriageCommonMissionBonusByID(int nKey)
        {
            if (g_MarriageCommonMissionBonus.Count == 0)
            {
                InitTable_MarriageCommonMissionBonus();
            }
            if (g_MarriageCommonMissionBonus.ContainsKey(nKey))
            {
                return g_MarriageCommonMissionBonus[nKey];
            }
            return null;
        }
        /// <summary>
        /// The Count test reads the list under nKey, which exists only because ContainsKey has
        /// already passed.
        /// </summary>
        public static Tab_MarriageCommonMissionBonus GetMarriageCommonMissionBonusByID(int nKey, int nIndex)
        {
            if (g_MarriageCommonMissionBonus.Count == 0)
            {
                InitTable_MarriageCommonMissionBonus();
            }
            if (g_MarriageCommonMissionBonus.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MarriageCommonMissionBonus[nKey].Count)
            {
                return g_MarriageCommonMissionBonus[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MarriageCommonMissionBonus>> GetMarriageCommonMissionBonus()
        {
            if (g_MarriageCommonMissionBonus.Count == 0)
            {
                InitTable_MarriageCommonMissionBonus();
            }
            return g_MarriageCommonMissionBonus;
        }   
        /// <summary>
        /// MasterAndPupilAnswer rows under nKey, or null. The table is loaded by
        /// InitTable_MasterAndPupilAnswer on first use.
        /// </summary>
        public static List<Tab_MasterAndPupilAnswer> GetMasterAndPupilAnswerByID(int nKey)
        {
            if (g_MasterAndPupilAnswer.Count == 0)
            {
                InitTable_MasterAndPupilAnswer();
            }
            if (g_MasterAndPupilAnswer.ContainsKey(nKey))
            {
                return g_MasterAndPupilAnswer[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MasterAndPupilAnswer row, or null.
        /// </summary>
        public static Tab_MasterAndPupilAnswer GetMasterAndPupilAnswerByID(int nKey, int nIndex)
        {
            if (g_MasterAndPupilAnswer.Count == 0)
            {
                InitTable_MasterAndPupilAnswer();
            }
            if (g_MasterAndPupilAnswer.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MasterAndPupilAnswer[nKey].Count)
            {
                return g_MasterAndPupilAnswer[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MasterAndPupilAnswer>> GetMasterAndPupilAnswer()
        {
            if (g_MasterAndPupilAnswer.Count == 0)
            {
                InitTable_MasterAndPupilAnswer();
            }
            return g_MasterAndPupilAnswer;
        }   
        /// <summary>
        /// MasterAndPupilLable rows under nKey, using the table name as it stands. Returns null for
        /// an absent key.
        /// </summary>
        public static List<Tab_MasterAndPupilLable> GetMasterAndPupilLableByID(int nKey)
        {
            if (g_MasterAndPupilLable.Count == 0)
            {
                InitTable_MasterAndPupilLable();
            }
            if (g_MasterAndPupilLable.ContainsKey(nKey))
            {
                return g_MasterAndPupilLable[nKey];
            }
            return null;
        }
        public static Tab_MasterAndPupilLable GetMasterAndPupilLableByID(int nKey, int nIndex)
        {
            if (g_MasterAndPupilLable.Count == 0)
            {
                InitTable_MasterAndPupilLable();
            }
            if (g_MasterAndPupilLable.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MasterAndPupilLable[nKey].Count)
            {
                return g_MasterAndPupilLable[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole MasterAndPupilLable table. It is separate from g_MasterLableGroup, which has its
        /// own loader further down.
        /// </summary>
        public static Dictionary<int, List<Tab_MasterAndPupilLable>> GetMasterAndPupilLable()
        {
            if (g_MasterAndPupilLable.Count == 0)
            {
                InitTable_MasterAndPupilLable();
            }
            return g_MasterAndPupilLable;
        }   
        /// <summary>
        /// MasterAndPupilQuestion rows under nKey, or null.
        /// </summary>
        public static List<Tab_MasterAndPupilQuestion> GetMasterAndPupilQuestionByID(int nKey)
        {
            if (g_MasterAndPupilQuestion.Count == 0)
            {
                InitTable_MasterAndPupilQuestion();
            }
            if (g_MasterAndPupilQuestion.ContainsKey(nKey))
            {
                return g_MasterAndPupilQuestion[nKey];
            }
            return null;
        }
        public static Tab_MasterAndPupilQuestion GetMasterAndPupilQuestionByID(int nKey, int nIndex)
        {
            if (g_MasterAndPupilQuestion.Count == 0)
            {
                InitTable_MasterAndPupilQuestion();
            }
            if (g_MasterAndPupilQuestion.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MasterAndPupilQuestion[nKey].Count)
            {
                return g_MasterAndPupilQuestion[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Returns the whole MasterAndPupilQuestion table by reference after the lazy load.
        /// </summary>
        public static Dictionary<int, List<Tab_MasterAndPupilQuestion>> GetMasterAndPupilQuestion()
        {
            if (g_MasterAndPupilQuestion.Count == 0)
            {
                InitTable_MasterAndPupilQuestion();
            }
            return g_MasterAndPupilQuestion;
        }   
        /// <summary>
        /// MasterAnswerReward rows under nKey, or null.
        /// </summary>
        public static List<Tab_MasterAnswerReward> GetMasterAnswerRewardByID(int nKey)
        {
            if (g_MasterAnswerReward.Count == 0)
            {
                InitTable_MasterAnswerReward();
            }
            if (g_MasterAnswerReward.ContainsKey(nKey))
            {
                return g_MasterAnswerReward[nKey];
            }
            return null;
        }
        /// <summary>
        /// Worked case: for a key with 3 rows, nIndex 1 returns the middle row.
        /// </summary>
        public static Tab_MasterAnswerReward GetMasterAnswerRewardByID(int nKey, int nIndex)
        {
            if (g_MasterAnswerReward.Count == 0)
            {
                InitTable_MasterAnswerReward();
            }
            if (g_MasterAnswerReward.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MasterAnswerReward[nKey].Count)
            {
                return g_MasterAnswerReward[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MasterAnswerReward>> GetMasterAnswerReward()
        {
            if (g_MasterAnswerReward.Count == 0)
            {
                InitTable_MasterAnswerReward();
            }
            return g_MasterAnswerReward;
        }   
        /// <summary>
        /// MasterLableGroup rows under nKey, loaded on first access.
        /// </summary>
        public static List<Tab_MasterLableGroup> GetMasterLableGroupByID(int nKey)
        {
            if (g_MasterLableGroup.Count == 0)
            {
                InitTable_MasterLableGroup();
            }
            if (g_MasterLableGroup.ContainsKey(nKey))
            {
                return g_MasterLableGroup[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MasterLableGroup row, or null when the key or position doesn't match.
        /// </summary>
        public static Tab_MasterLableGroup GetMasterLableGroupByID(int nKey, int nIndex)
        {
            if (g_MasterLableGroup.Count == 0)
            {
                InitTable_MasterLableGroup();
            }
            if (g_MasterLableGroup.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MasterLableGroup[nKey].Count)
            {
                return g_MasterLableGroup[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MasterLableGroup>> GetMasterLableGroup()
        {
            if (g_MasterLableGroup.Count == 0)
            {
                InitTable_MasterLableGroup();
            }
            return g_MasterLableGroup;
        }   
        /// <summary>
        /// MisBase rows under nKey. This and the Mis tables that follow each have a separate
        /// dictionary and loader; loading one does not load the others.
        /// </summary>
        public static List<Tab_MisBase> GetMisBaseByID(int nKey)
        {
            if (g_MisBase.Count == 0)
            {
                InitTable_MisBase();
            }
            if (g_MisBase.ContainsKey(nKey))
            {
                return g_MisBase[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MisBase row. A miss returns null and does not reload the table.
        /// </summary>
        public static Tab_MisBase GetMisBaseByID(int nKey, int nIndex)
        {
            if (g_MisBase.Count == 0)
            {
                InitTable_MisBase();
            }
            if (g_MisBase.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisBase[nKey].Count)
            {
                return g_MisBase[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole MisBase table. It is returned after the lazy load, so callers don't need to
        /// initialise it first.
        /// </summary>
        public static Dictionary<int, List<Tab_MisBase>> GetMisBase()
        {
            if (g_MisBase.Count == 0)
            {
                InitTable_MisBase();
            }
            return g_MisBase;
        }   
        /// <summary>
        /// MisBonus rows under nKey, or null.
        /// </summary>
        public static List<Tab_MisBonus> GetMisBonusByID(int nKey)
        {
            if (g_MisBonus.Count == 0)
            {
                InitTable_MisBonus();
            }
            if (g_MisBonus.ContainsKey(nKey))
            {
                return g_MisBonus[nKey];
            }
            return null;
        }
        /// <summary>
        /// Worked case: a MisBonus key with 1 row answers nIndex 0, and null for anything else.
        /// </summary>
        public static Tab_MisBonus GetMisBonusByID(int nKey, int nIndex)
        {
            if (g_MisBonus.Count == 0)
            {
                InitTable_MisBonus();
            }
            if (g_MisBonus.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisBonus[nKey].Count)
            {
                return g_MisBonus[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MisBonus>> GetMisBonus()
        {
            if (g_MisBonus.Count == 0)
            {
                InitTable_MisBonus();
            }
            return g_MisBonus;
        }   
        /// <summary>
        /// MisChapter rows under nKey, or null if the key is absent.
        /// </summary>
        public static List<Tab_MisChapter> GetMisChapterByID(int nKey)
        {
            if (g_MisChapter.Count == 0)
            {
                InitTable_MisChapter();
            }
            if (g_MisChapter.ContainsKey(nKey))
            {
                return g_MisChapter[nKey];
            }
            return null;
        }
        /// <summary>
        /// The rule 0 &lt;= nIndex &lt; Count decides whether a MisChapter row comes back.
        /// </summary>
        public static Tab_MisChapter GetMisChapterByID(int nKey, int nIndex)
        {
            if (g_MisChapter.Count == 0)
            {
                InitTable_MisChapter();
            }
            if (g_MisChapter.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisChapter[nKey].Count)
            {
                return g_MisChapter[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MisChapter>> GetMisChapter()
        {
            if (g_MisChapter.Count == 0)
            {
                InitTable_MisChapter();
            }
            return g_MisChapter;
        }   
        /// <summary>
        /// MisChoose rows under nKey, loaded by InitTable_MisChoose when the table is empty.
        /// </summary>
        public static List<Tab_MisChoose> GetMisChooseByID(int nKey)
        {
            if (g_MisChoose.Count == 0)
            {
                InitTable_MisChoose();
            }
            if (g_MisChoose.ContainsKey(nKey))
            {
                return g_MisChoose[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MisChoose row, or null.
        /// </summary>
        public static Tab_MisChoose GetMisChooseByID(int nKey, int nIndex)
        {
            if (g_MisChoose.Count == 0)
            {
                InitTable_MisChoose();
            }
            if (g_MisChoose.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisChoose[nKey].Count)
            {
                return g_MisChoose[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MisChoose>> GetMisChoose()
        {
            if (g_MisChoose.Count == 0)
            {
                InitTable_MisChoose();
            }
            return g_MisChoose;
        }   
        /// <summary>
        /// MisCollectItem rows under nKey. The caller gets the shared list, not a snapshot.
        /// </summary>
        public static List<Tab_MisCollectItem> GetMisCollectItemByID(int nKey)
        {
            if (g_MisCollectItem.Count == 0)
            {
                InitTable_MisCollectItem();
            }
            if (g_MisCollectItem.ContainsKey(nKey))
            {
                return g_MisCollectItem[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MisCollectItem row by position within its key, or null.
        /// </summary>
        public static Tab_MisCollectItem GetMisCollectItemByID(int nKey, int nIndex)
        {
            if (g_MisCollectItem.Count == 0)
            {
                InitTable_MisCollectItem();
            }
            if (g_MisCollectItem.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisCollectItem[nKey].Count)
            {
                return g_MisCollectItem[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MisCollectItem>> GetMisCollectItem()
        {
            if (g_MisCollectItem.Count == 0)
            {
                InitTable_MisCollectItem();
            }
            return g_MisCollectItem;
        }   
        /// <summary>
        /// MisCopyScene rows under nKey, or null.
        /// </summary>
        public static List<Tab_MisCopyScene> GetMisCopySceneByID(int nKey)
        {
            if (g_MisCopyScene.Count == 0)
            {
                InitTable_MisCopyScene();
            }
            if (g_MisCopyScene.ContainsKey(nKey))
            {
                return g_MisCopyScene[nKey];
            }
            return null;
        }
        /// <summary>
        /// Worked case: with 6 rows under nKey, nIndex 5 is the last valid position and 6 returns
        /// null.
        /// </summary>
        public static Tab_MisCopyScene GetMisCopySceneByID(int nKey, int nIndex)
        {
            if (g_MisCopyScene.Count == 0)
            {
                InitTable_MisCopyScene();
            }
            if (g_MisCopyScene.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisCopyScene[nKey].Count)
            {
                return g_MisCopyScene[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MisCopyScene>> GetMisCopyScene()
        {
            if (g_MisCopyScene.Count == 0)
            {
                InitTable_MisCopyScene();
            }
            return g_MisCopyScene;
        }   
        /// <summary>
        /// MisDelivery rows under nKey, or null after the lazy load.
        /// </summary>
        public static List<Tab_MisDelivery> GetMisDeliveryByID(int nKey)
        {
            if (g_MisDelivery.Count == 0)
            {
                InitTable_MisDelivery();
            }
            if (g_MisDelivery.ContainsKey(nKey))
            {
                return g_MisDelivery[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MisDelivery row, or null.
        /// </summary>
        public static Tab_MisDelivery GetMisDeliveryByID(int nKey, int nIndex)
        {
            if (g_MisDelivery.Count == 0)
            {
                InitTable_MisDelivery();
            }
            if (g_MisDelivery.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisDelivery[nKey].Count)
            {
                return g_MisDelivery[nKey][nIndex];
            }
            return null;
        }
        public static Dictionary<int, List<Tab_MisDelivery>> GetMisDelivery()
        {
            if (g_MisDelivery.Count == 0)
            {
                InitTable_MisDelivery();
            }
            return g_MisDelivery;
        }   
        /// <summary>
        /// MisDictionary is a table name like the others here; its getters behave exactly like the
        /// rest.
        /// </summary>
        public static List<Tab_MisDictionary> GetMisDictionaryByID(int nKey)
        {
            if (g_MisDictionary.Count == 0)
            {
                InitTable_MisDictionary();
            }
            if (g_MisDictionary.ContainsKey(nKey))
            {
                return g_MisDictionary[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MisDictionary row. Out-of-range positions return null instead of
        /// throwing.
        /// </summary>
        public static Tab_MisDictionary GetMisDictionaryByID(int nKey, int nIndex)
        {
            if (g_MisDictionary.Count == 0)
            {
                InitTable_MisDictionary();
            }
            if (g_MisDictionary.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisDictionary[nKey].Count)
            {
                return g_MisDictionary[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Whole MisDictionary table after the lazy load.
        /// </summary>
        public static Dictionary<int, List<Tab_MisDictionary>> GetMisDictionary()
        {
            if (g_MisDictionary.Count == 0)
            {
                InitTable_MisDictionary();
            }
            return g_MisDictionary;
        }   
        /// <summary>
        /// MisExploration rows under nKey, or null. The load runs first, just as for every other
        /// table in this class.
        /// </summary>
        public static List<Tab_MisExploration> GetMisExplorationByID(int nKey)
        {
            if (g_MisExploration.Count == 0)
            {
                InitTable_MisExploration();
            }
            if (g_MisExploration.ContainsKey(nKey))
            {
                return g_MisExploration[nKey];
            }
            return null;
        }
        /// <summary>
        /// Returns a single MisExploration row by key and position, or null if either check fails.
        /// </summary>
        public static Tab_MisExploration GetMisExplorationByID(int nKey, int nIndex)
        {
            if (g_MisExploration.Count == 0)
            {
                InitTable_MisExploration();
            }
            if (g_MisExploration.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_MisExploration[nKey].Count)
            {
                return g_MisExploration[nKey][nIndex];
            }
            return null;
        }
        /// <summary>
        /// Returns the whole MisExploration dictionary, the same shared object that both
        /// GetMisExplorationByID overloads read.
        /// </summary>
        public static Dictionary<int, List<Tab_MisExploration>> GetMisExploration()
        {
            if (g_MisExploration.Count == 0)
            {
                InitTable_MisExploration();
            }
            return g_MisExploration;
        }   
    }
}
