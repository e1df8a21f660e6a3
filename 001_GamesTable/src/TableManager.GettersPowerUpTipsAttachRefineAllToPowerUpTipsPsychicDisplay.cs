/*
 * Serves lookups into a group of static tip tables, each held as a dictionary from an integer key
 * to a list of rows. Every getter first checks whether its table's dictionary is empty and, if so,
 * calls that table's InitTable_ method, so whichever getter runs first fills the table and later
 * calls read it directly. Most tables offer three getters: the whole dictionary, the row list for
 * one key, and one row by key and position in that list. An unknown key or an out-of-range
 * position gives null rather than an exception.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    public partial class TableManager
    {

        /// <summary>
        /// Finds a single row. nKey picks the list and nIndex is a zero-based position in it. If a
        /// key's list holds 3 rows, nIndex 0 to 2 return rows, while 3 or -1 return null, as does
        /// any key missing from the table.
        /// </summary>
        public static Tab_PowerUpTipsAttachRefineAll GetPowerUpTipsAttachRefineAllByID(Int32 nKey, Int32 nIndex)
        {
            // These getters treat an empty dictionary as not yet loaded. If loading yields no
            // rows, this test is true again and the load runs once more on every later call.
            if(g_PowerUpTipsAttachRefineAll.Count == 0)
            {
                InitTable_PowerUpTipsAttachRefineAll();
            }
            // The && chain is evaluated left to right and stops at the first false. ContainsKey
            // runs first, so the indexer inside the bound check only runs for a present key and
            // cannot throw KeyNotFoundException.
            if(g_PowerUpTipsAttachRefineAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsAttachRefineAll[nKey].Count)
            {
                return g_PowerUpTipsAttachRefineAll[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns the shared dictionary itself, not a copy. Any add, remove or edit a caller makes
        /// is seen by every later getter of this table.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsAttachRefineAll>> GetPowerUpTipsAttachRefineAll()
        {
            if(g_PowerUpTipsAttachRefineAll.Count == 0)
            {
                InitTable_PowerUpTipsAttachRefineAll();
            }
            return g_PowerUpTipsAttachRefineAll;
        }

        /// <summary>
        /// Returns the stored list for nKey, the same object the indexed overload below reads from.
        /// The caller gets null, not an empty list, when the key is absent, so the result must be
        /// null-checked before iterating.
        /// </summary>
        public static List<Tab_PowerUpTipsEquip> GetPowerUpTipsEquipByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquip.Count == 0)
            {
                InitTable_PowerUpTipsEquip();
            }
            if(g_PowerUpTipsEquip.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquip[nKey];
            }
            return null;
        }

        /// <summary>
        /// Overload of the list getter above with a position added. Both share one lazy load, so
        /// calling either one first fills the table for both.
        /// </summary>
        public static Tab_PowerUpTipsEquip GetPowerUpTipsEquipByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquip.Count == 0)
            {
                InitTable_PowerUpTipsEquip();
            }
            // A negative index fails nIndex >= 0 before the list is touched. For example, a
            // present key with 2 rows and nIndex -1 returns null.
            if(g_PowerUpTipsEquip.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquip[nKey].Count)
            {
                return g_PowerUpTipsEquip[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Whole-table accessor for callers that enumerate every key. The load check runs here too,
        /// so an enumeration started before any by-ID lookup still sees the filled table.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquip>> GetPowerUpTipsEquip()
        {
            if(g_PowerUpTipsEquip.Count == 0)
            {
                InitTable_PowerUpTipsEquip();
            }
            return g_PowerUpTipsEquip;
        }

        /// <summary>
        /// Follows the same pattern as the equip table above: fill on first use if empty, then
        /// return the stored list for nKey or null.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipGem> GetPowerUpTipsEquipGemByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipGem.Count == 0)
            {
                InitTable_PowerUpTipsEquipGem();
            }
            if(g_PowerUpTipsEquipGem.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipGem[nKey];
            }
            return null;
        }

        /// <summary>
        /// A row is returned only when the key exists and 0 &lt;= nIndex &lt; row count. Key 5 with
        /// 4 rows and nIndex 4 fails the upper bound and returns null.
        /// </summary>
        public static Tab_PowerUpTipsEquipGem GetPowerUpTipsEquipGemByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipGem.Count == 0)
            {
                InitTable_PowerUpTipsEquipGem();
            }
            if(g_PowerUpTipsEquipGem.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipGem[nKey].Count)
            {
                return g_PowerUpTipsEquipGem[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns the live g_PowerUpTipsEquipGem object. If a caller clears it, Count becomes 0
        /// and the next call to any of this table's getters runs InitTable_PowerUpTipsEquipGem
        /// again.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipGem>> GetPowerUpTipsEquipGem()
        {
            if(g_PowerUpTipsEquipGem.Count == 0)
            {
                InitTable_PowerUpTipsEquipGem();
            }
            return g_PowerUpTipsEquipGem;
        }

        /// <summary>
        /// Gives the row list for one key of this table. The list is the stored instance, so
        /// changes to it alter what the indexed getter later returns for the same key.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipGemAll> GetPowerUpTipsEquipGemAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipGemAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipGemAll();
            }
            if(g_PowerUpTipsEquipGemAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipGemAll[nKey];
            }
            return null;
        }

        /// <summary>
        /// Tests before indexing, so a bad key or position produces null instead of an exception
        /// from the dictionary or list indexer.
        /// </summary>
        public static Tab_PowerUpTipsEquipGemAll GetPowerUpTipsEquipGemAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipGemAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipGemAll();
            }
            if(g_PowerUpTipsEquipGemAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipGemAll[nKey].Count)
            {
                return g_PowerUpTipsEquipGemAll[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Hands out the whole table after the usual empty check. The key-to-list shape matches the
        /// two getters above.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipGemAll>> GetPowerUpTipsEquipGemAll()
        {
            if(g_PowerUpTipsEquipGemAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipGemAll();
            }
            return g_PowerUpTipsEquipGemAll;
        }

        /// <summary>
        /// A null here means the key is absent. That includes the case where the table is still
        /// empty after its load call.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipPerfusionAll> GetPowerUpTipsEquipPerfusionAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipPerfusionAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipPerfusionAll();
            }
            if(g_PowerUpTipsEquipPerfusionAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipPerfusionAll[nKey];
            }
            return null;
        }

        /// <summary>
        /// nIndex is a position in the list, not a second ID. With rows [a, b] under key 7, (7, 1)
        /// returns b and (7, 2) returns null.
        /// </summary>
        public static Tab_PowerUpTipsEquipPerfusionAll GetPowerUpTipsEquipPerfusionAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipPerfusionAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipPerfusionAll();
            }
            // The row count is read through the dictionary indexer only after ContainsKey has
            // confirmed the key, which keeps this one-line test exception-free.
            if(g_PowerUpTipsEquipPerfusionAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipPerfusionAll[nKey].Count)
            {
                return g_PowerUpTipsEquipPerfusionAll[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Whole-table accessor for this table. It fills the table if it is still empty, whichever
        /// of its getters is called first.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipPerfusionAll>> GetPowerUpTipsEquipPerfusionAll()
        {
            if(g_PowerUpTipsEquipPerfusionAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipPerfusionAll();
            }
            return g_PowerUpTipsEquipPerfusionAll;
        }

        /// <summary>
        /// Same lazy-fill-then-lookup flow as the tables above. The stored list for nKey is
        /// returned as-is.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipPolishAll> GetPowerUpTipsEquipPolishAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipPolishAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipPolishAll();
            }
            if(g_PowerUpTipsEquipPolishAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipPolishAll[nKey];
            }
            return null;
        }

        /// <summary>
        /// The bounds keep nIndex within [0, Count). A list of 1 row accepts only nIndex 0.
        /// </summary>
        public static Tab_PowerUpTipsEquipPolishAll GetPowerUpTipsEquipPolishAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipPolishAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipPolishAll();
            }
            if(g_PowerUpTipsEquipPolishAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipPolishAll[nKey].Count)
            {
                return g_PowerUpTipsEquipPolishAll[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns the dictionary reference, so two calls give the same object, and mutations
        /// through one are visible through the other.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipPolishAll>> GetPowerUpTipsEquipPolishAll()
        {
            if(g_PowerUpTipsEquipPolishAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipPolishAll();
            }
            return g_PowerUpTipsEquipPolishAll;
        }

        /// <summary>
        /// The load guard is repeated in each getter instead of living in one shared place, so
        /// every entry point, used in any order, triggers the same fill when the table is empty.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipQualityAll> GetPowerUpTipsEquipQualityAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipQualityAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipQualityAll();
            }
            if(g_PowerUpTipsEquipQualityAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipQualityAll[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsEquipQualityAll GetPowerUpTipsEquipQualityAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipQualityAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipQualityAll();
            }
            // An nIndex equal to Count, for example 6 for a six-row list, is the first
            // out-of-range value and yields null.
            if(g_PowerUpTipsEquipQualityAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipQualityAll[nKey].Count)
            {
                return g_PowerUpTipsEquipQualityAll[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Gives the full table. Unlike the by-ID getters, this one never returns null, as long as
        /// the field itself holds a dictionary.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipQualityAll>> GetPowerUpTipsEquipQualityAll()
        {
            if(g_PowerUpTipsEquipQualityAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipQualityAll();
            }
            return g_PowerUpTipsEquipQualityAll;
        }

        /// <summary>
        /// Returns null for an unknown nKey, never an empty list, so a foreach over the result
        /// needs a null check first.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipRefineAll> GetPowerUpTipsEquipRefineAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipRefineAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipRefineAll();
            }
            if(g_PowerUpTipsEquipRefineAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipRefineAll[nKey];
            }
            return null;
        }

        /// <summary>
        /// Combines the key test and both index bounds in one condition. Failing any part falls
        /// through to the shared null return.
        /// </summary>
        public static Tab_PowerUpTipsEquipRefineAll GetPowerUpTipsEquipRefineAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipRefineAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipRefineAll();
            }
            if(g_PowerUpTipsEquipRefineAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipRefineAll[nKey].Count)
            {
                return g_PowerUpTipsEquipRefineAll[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Accessor for the whole table. The emptiness check makes the first caller, whoever it is,
        /// pay the load cost.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipRefineAll>> GetPowerUpTipsEquipRefineAll()
        {
            if(g_PowerUpTipsEquipRefineAll.Count == 0)
            {
                InitTable_PowerUpTipsEquipRefineAll();
            }
            return g_PowerUpTipsEquipRefineAll;
        }

        /// <summary>
        /// List lookup for this table. A key that maps to several rows returns all of them in their
        /// stored order.
        /// </summary>
        public static List<Tab_PowerUpTipsEquipSet> GetPowerUpTipsEquipSetByID(Int32 nKey)
        {
            if(g_PowerUpTipsEquipSet.Count == 0)
            {
                InitTable_PowerUpTipsEquipSet();
            }
            if(g_PowerUpTipsEquipSet.ContainsKey(nKey))
            {
                return g_PowerUpTipsEquipSet[nKey];
            }
            return null;
        }

        /// <summary>
        /// Picks one row from that stored list. Positions follow the list's order, so index 0 is
        /// the first row held under nKey.
        /// </summary>
        public static Tab_PowerUpTipsEquipSet GetPowerUpTipsEquipSetByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsEquipSet.Count == 0)
            {
                InitTable_PowerUpTipsEquipSet();
            }
            if(g_PowerUpTipsEquipSet.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsEquipSet[nKey].Count)
            {
                return g_PowerUpTipsEquipSet[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns the table after ensuring it has been filled once. Callers iterate it as key to
        /// row-list pairs.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsEquipSet>> GetPowerUpTipsEquipSet()
        {
            if(g_PowerUpTipsEquipSet.Count == 0)
            {
                InitTable_PowerUpTipsEquipSet();
            }
            return g_PowerUpTipsEquipSet;
        }

        /// <summary>
        /// This table keeps the same three-getter layout. This getter returns the whole row list
        /// stored under nKey.
        /// </summary>
        public static List<Tab_PowerUpTipsFellowDisplay> GetPowerUpTipsFellowDisplayByID(Int32 nKey)
        {
            if(g_PowerUpTipsFellowDisplay.Count == 0)
            {
                InitTable_PowerUpTipsFellowDisplay();
            }
            if(g_PowerUpTipsFellowDisplay.ContainsKey(nKey))
            {
                return g_PowerUpTipsFellowDisplay[nKey];
            }
            return null;
        }

        /// <summary>
        /// Key 3 holding rows [x, y, z] with nIndex 2 returns z. nIndex 3 or any other key with no
        /// entry returns null.
        /// </summary>
        public static Tab_PowerUpTipsFellowDisplay GetPowerUpTipsFellowDisplayByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsFellowDisplay.Count == 0)
            {
                InitTable_PowerUpTipsFellowDisplay();
            }
            if(g_PowerUpTipsFellowDisplay.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsFellowDisplay[nKey].Count)
            {
                return g_PowerUpTipsFellowDisplay[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Shared dictionary for this table. Replacing entries in it changes what both by-ID
        /// getters return afterwards.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsFellowDisplay>> GetPowerUpTipsFellowDisplay()
        {
            if(g_PowerUpTipsFellowDisplay.Count == 0)
            {
                InitTable_PowerUpTipsFellowDisplay();
            }
            return g_PowerUpTipsFellowDisplay;
        }

        public static List<Tab_PowerUpTipsFellowKiss> GetPowerUpTipsFellowKissByID(Int32 nKey)
        {
            // Count is read on every call. After the first successful fill it is nonzero, so later
            // calls skip straight to the key lookup.
            if(g_PowerUpTipsFellowKiss.Count == 0)
            {
                InitTable_PowerUpTipsFellowKiss();
            }
            if(g_PowerUpTipsFellowKiss.ContainsKey(nKey))
            {
                return g_PowerUpTipsFellowKiss[nKey];
            }
            return null;
        }

        /// <summary>
        /// Indexed lookup guarded like the rest. An absent key or an index outside the list gives
        /// null without touching the list.
        /// </summary>
        public static Tab_PowerUpTipsFellowKiss GetPowerUpTipsFellowKissByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsFellowKiss.Count == 0)
            {
                InitTable_PowerUpTipsFellowKiss();
            }
            if(g_PowerUpTipsFellowKiss.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsFellowKiss[nKey].Count)
            {
                return g_PowerUpTipsFellowKiss[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Whole-table getter. It returns the same reference every time the table is non-empty.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsFellowKiss>> GetPowerUpTipsFellowKiss()
        {
            if(g_PowerUpTipsFellowKiss.Count == 0)
            {
                InitTable_PowerUpTipsFellowKiss();
            }
            return g_PowerUpTipsFellowKiss;
        }

        /// <summary>
        /// Returns the list under nKey or null. The caller receives the stored list, not a
        /// snapshot.
        /// </summary>
        public static List<Tab_PowerUpTipsFellowLevel> GetPowerUpTipsFellowLevelByID(Int32 nKey)
        {
            if(g_PowerUpTipsFellowLevel.Count == 0)
            {
                InitTable_PowerUpTipsFellowLevel();
            }
            if(g_PowerUpTipsFellowLevel.ContainsKey(nKey))
            {
                return g_PowerUpTipsFellowLevel[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsFellowLevel GetPowerUpTipsFellowLevelByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsFellowLevel.Count == 0)
            {
                InitTable_PowerUpTipsFellowLevel();
            }
            // Both bounds are checked against the current list Count, so a list changed through
            // the returned reference moves the valid range with it.
            if(g_PowerUpTipsFellowLevel.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsFellowLevel[nKey].Count)
            {
                return g_PowerUpTipsFellowLevel[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Full table for enumeration, filled on demand if empty.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsFellowLevel>> GetPowerUpTipsFellowLevel()
        {
            if(g_PowerUpTipsFellowLevel.Count == 0)
            {
                InitTable_PowerUpTipsFellowLevel();
            }
            return g_PowerUpTipsFellowLevel;
        }

        /// <summary>
        /// List lookup with the lazy fill. Absent keys give null.
        /// </summary>
        public static List<Tab_PowerUpTipsFellowSkill> GetPowerUpTipsFellowSkillByID(Int32 nKey)
        {
            if(g_PowerUpTipsFellowSkill.Count == 0)
            {
                InitTable_PowerUpTipsFellowSkill();
            }
            if(g_PowerUpTipsFellowSkill.ContainsKey(nKey))
            {
                return g_PowerUpTipsFellowSkill[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsFellowSkill GetPowerUpTipsFellowSkillByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsFellowSkill.Count == 0)
            {
                InitTable_PowerUpTipsFellowSkill();
            }
            // Out-of-range example: a key with 0 rows rejects every nIndex, since no value
            // satisfies 0 <= nIndex < 0.
            if(g_PowerUpTipsFellowSkill.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsFellowSkill[nKey].Count)
            {
                return g_PowerUpTipsFellowSkill[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsFellowSkill>> GetPowerUpTipsFellowSkill()
        {
            if(g_PowerUpTipsFellowSkill.Count == 0)
            {
                InitTable_PowerUpTipsFellowSkill();
            }
            return g_PowerUpTipsFellowSkill;
        }

        /// <summary>
        /// Returns the stored row list for nKey after the emptiness check.
        /// </summary>
        public static List<Tab_PowerUpTipsFellowStar> GetPowerUpTipsFellowStarByID(Int32 nKey)
        {
            if(g_PowerUpTipsFellowStar.Count == 0)
            {
                InitTable_PowerUpTipsFellowStar();
            }
            if(g_PowerUpTipsFellowStar.ContainsKey(nKey))
            {
                return g_PowerUpTipsFellowStar[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsFellowStar GetPowerUpTipsFellowStarByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsFellowStar.Count == 0)
            {
                InitTable_PowerUpTipsFellowStar();
            }
            // The key must exist and nIndex must lie in [0, Count). Otherwise the method returns
            // null below.
            if(g_PowerUpTipsFellowStar.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsFellowStar[nKey].Count)
            {
                return g_PowerUpTipsFellowStar[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsFellowStar>> GetPowerUpTipsFellowStar()
        {
            if(g_PowerUpTipsFellowStar.Count == 0)
            {
                InitTable_PowerUpTipsFellowStar();
            }
            return g_PowerUpTipsFellowStar;
        }

        /// <summary>
        /// List getter for this table. It uses the same empty-means-unloaded rule as every other
        /// table here.
        /// </summary>
        public static List<Tab_PowerUpTipsFellowTrain> GetPowerUpTipsFellowTrainByID(Int32 nKey)
        {
            if(g_PowerUpTipsFellowTrain.Count == 0)
            {
                InitTable_PowerUpTipsFellowTrain();
            }
            if(g_PowerUpTipsFellowTrain.ContainsKey(nKey))
            {
                return g_PowerUpTipsFellowTrain[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsFellowTrain GetPowerUpTipsFellowTrainByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsFellowTrain.Count == 0)
            {
                InitTable_PowerUpTipsFellowTrain();
            }
            // With 2 rows under the key, only nIndex 0 and 1 reach the return of a row.
            if(g_PowerUpTipsFellowTrain.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsFellowTrain[nKey].Count)
            {
                return g_PowerUpTipsFellowTrain[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsFellowTrain>> GetPowerUpTipsFellowTrain()
        {
            if(g_PowerUpTipsFellowTrain.Count == 0)
            {
                InitTable_PowerUpTipsFellowTrain();
            }
            return g_PowerUpTipsFellowTrain;
        }

        /// <summary>
        /// This table follows the identical pattern: fill if empty, then return the list for nKey
        /// or null.
        /// </summary>
        public static List<Tab_PowerUpTipsGem> GetPowerUpTipsGemByID(Int32 nKey)
        {
            if(g_PowerUpTipsGem.Count == 0)
            {
                InitTable_PowerUpTipsGem();
            }
            if(g_PowerUpTipsGem.ContainsKey(nKey))
            {
                return g_PowerUpTipsGem[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsGem GetPowerUpTipsGemByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsGem.Count == 0)
            {
                InitTable_PowerUpTipsGem();
            }
            // A row is returned only for a known key and an in-range position. Everything else
            // falls through to null.
            if(g_PowerUpTipsGem.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsGem[nKey].Count)
            {
                return g_PowerUpTipsGem[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsGem>> GetPowerUpTipsGem()
        {
            if(g_PowerUpTipsGem.Count == 0)
            {
                InitTable_PowerUpTipsGem();
            }
            return g_PowerUpTipsGem;
        }

        /// <summary>
        /// Returns the stored list, so the result and the dictionary entry are one object.
        /// </summary>
        public static List<Tab_PowerUpTipsGemAll> GetPowerUpTipsGemAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsGemAll.Count == 0)
            {
                InitTable_PowerUpTipsGemAll();
            }
            if(g_PowerUpTipsGemAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsGemAll[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsGemAll GetPowerUpTipsGemAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsGemAll.Count == 0)
            {
                InitTable_PowerUpTipsGemAll();
            }
            // Key test first, then both index bounds. The order matters because the bound check
            // indexes the dictionary.
            if(g_PowerUpTipsGemAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsGemAll[nKey].Count)
            {
                return g_PowerUpTipsGemAll[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsGemAll>> GetPowerUpTipsGemAll()
        {
            if(g_PowerUpTipsGemAll.Count == 0)
            {
                InitTable_PowerUpTipsGemAll();
            }
            return g_PowerUpTipsGemAll;
        }

        /// <summary>
        /// List lookup with the lazy fill. Unknown keys return null.
        /// </summary>
        public static List<Tab_PowerUpTipsGene> GetPowerUpTipsGeneByID(Int32 nKey)
        {
            if(g_PowerUpTipsGene.Count == 0)
            {
                InitTable_PowerUpTipsGene();
            }
            if(g_PowerUpTipsGene.ContainsKey(nKey))
            {
                return g_PowerUpTipsGene[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsGene GetPowerUpTipsGeneByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsGene.Count == 0)
            {
                InitTable_PowerUpTipsGene();
            }
            // nIndex -1 or nIndex equal to the list's Count both produce null here.
            if(g_PowerUpTipsGene.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsGene[nKey].Count)
            {
                return g_PowerUpTipsGene[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsGene>> GetPowerUpTipsGene()
        {
            if(g_PowerUpTipsGene.Count == 0)
            {
                InitTable_PowerUpTipsGene();
            }
            return g_PowerUpTipsGene;
        }

        /// <summary>
        /// Stored row list for nKey, or null. The table is filled first if still empty.
        /// </summary>
        public static List<Tab_PowerUpTipsMagicWeapon> GetPowerUpTipsMagicWeaponByID(Int32 nKey)
        {
            if(g_PowerUpTipsMagicWeapon.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeapon();
            }
            if(g_PowerUpTipsMagicWeapon.ContainsKey(nKey))
            {
                return g_PowerUpTipsMagicWeapon[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsMagicWeapon GetPowerUpTipsMagicWeaponByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsMagicWeapon.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeapon();
            }
            // Guarded row access. It never throws for a bad key or position, only returns null.
            if(g_PowerUpTipsMagicWeapon.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsMagicWeapon[nKey].Count)
            {
                return g_PowerUpTipsMagicWeapon[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsMagicWeapon>> GetPowerUpTipsMagicWeapon()
        {
            if(g_PowerUpTipsMagicWeapon.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeapon();
            }
            return g_PowerUpTipsMagicWeapon;
        }

        /// <summary>
        /// Same flow as the other tables: empty check, fill, then key lookup returning the stored
        /// list.
        /// </summary>
        public static List<Tab_PowerUpTipsMagicWeaponJQAll> GetPowerUpTipsMagicWeaponJQAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsMagicWeaponJQAll.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeaponJQAll();
            }
            if(g_PowerUpTipsMagicWeaponJQAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsMagicWeaponJQAll[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsMagicWeaponJQAll GetPowerUpTipsMagicWeaponJQAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsMagicWeaponJQAll.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeaponJQAll();
            }
            // For a key holding 5 rows, valid nIndex values are 0 to 4.
            if(g_PowerUpTipsMagicWeaponJQAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsMagicWeaponJQAll[nKey].Count)
            {
                return g_PowerUpTipsMagicWeaponJQAll[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsMagicWeaponJQAll>> GetPowerUpTipsMagicWeaponJQAll()
        {
            if(g_PowerUpTipsMagicWeaponJQAll.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeaponJQAll();
            }
            return g_PowerUpTipsMagicWeaponJQAll;
        }

        /// <summary>
        /// List getter that fills the table on first need and returns null for keys it does not
        /// hold.
        /// </summary>
        public static List<Tab_PowerUpTipsMagicWeaponXLAll> GetPowerUpTipsMagicWeaponXLAllByID(Int32 nKey)
        {
            if(g_PowerUpTipsMagicWeaponXLAll.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeaponXLAll();
            }
            if(g_PowerUpTipsMagicWeaponXLAll.ContainsKey(nKey))
            {
                return g_PowerUpTipsMagicWeaponXLAll[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsMagicWeaponXLAll GetPowerUpTipsMagicWeaponXLAllByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsMagicWeaponXLAll.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeaponXLAll();
            }
            // Short-circuit evaluation keeps the dictionary indexer from running for a missing
            // key.
            if(g_PowerUpTipsMagicWeaponXLAll.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsMagicWeaponXLAll[nKey].Count)
            {
                return g_PowerUpTipsMagicWeaponXLAll[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsMagicWeaponXLAll>> GetPowerUpTipsMagicWeaponXLAll()
        {
            if(g_PowerUpTipsMagicWeaponXLAll.Count == 0)
            {
                InitTable_PowerUpTipsMagicWeaponXLAll();
            }
            return g_PowerUpTipsMagicWeaponXLAll;
        }

        /// <summary>
        /// Returns the list under nKey as stored. Callers that edit it change the shared table.
        /// </summary>
        public static List<Tab_PowerUpTipsPeiYuan> GetPowerUpTipsPeiYuanByID(Int32 nKey)
        {
            if(g_PowerUpTipsPeiYuan.Count == 0)
            {
                InitTable_PowerUpTipsPeiYuan();
            }
            if(g_PowerUpTipsPeiYuan.ContainsKey(nKey))
            {
                return g_PowerUpTipsPeiYuan[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsPeiYuan GetPowerUpTipsPeiYuanByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsPeiYuan.Count == 0)
            {
                InitTable_PowerUpTipsPeiYuan();
            }
            // One row by key and position, or null when either is invalid.
            if(g_PowerUpTipsPeiYuan.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsPeiYuan[nKey].Count)
            {
                return g_PowerUpTipsPeiYuan[nKey][nIndex];
            }
            return null;
        }

        public static Dictionary<Int32,List<Tab_PowerUpTipsPeiYuan>> GetPowerUpTipsPeiYuan()
        {
            if(g_PowerUpTipsPeiYuan.Count == 0)
            {
                InitTable_PowerUpTipsPeiYuan();
            }
            return g_PowerUpTipsPeiYuan;
        }

        /// <summary>
        /// List lookup after the emptiness check. A missing key yields null rather than an empty
        /// list.
        /// </summary>
        public static List<Tab_PowerUpTipsPsychic> GetPowerUpTipsPsychicByID(Int32 nKey)
        {
            if(g_PowerUpTipsPsychic.Count == 0)
            {
                InitTable_PowerUpTipsPsychic();
            }
            if(g_PowerUpTipsPsychic.ContainsKey(nKey))
            {
                return g_PowerUpTipsPsychic[nKey];
            }
            return null;
        }

        public static Tab_PowerUpTipsPsychic GetPowerUpTipsPsychicByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsPsychic.Count == 0)
            {
                InitTable_PowerUpTipsPsychic();
            }
            // With rows [p, q] under nKey, nIndex 0 gives p, 1 gives q, and anything else gives
            // null.
            if(g_PowerUpTipsPsychic.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsPsychic[nKey].Count)
            {
                return g_PowerUpTipsPsychic[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Whole-table getter. The returned dictionary is the live one behind every getter of this
        /// table.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsPsychic>> GetPowerUpTipsPsychic()
        {
            if(g_PowerUpTipsPsychic.Count == 0)
            {
                InitTable_PowerUpTipsPsychic();
            }
            return g_PowerUpTipsPsychic;
        }

        /// <summary>
        /// Last table, same shape: fill if empty, then return the stored list for nKey or null.
        /// </summary>
        public static List<Tab_PowerUpTipsPsychicDisplay> GetPowerUpTipsPsychicDisplayByID(Int32 nKey)
        {
            if(g_PowerUpTipsPsychicDisplay.Count == 0)
            {
                InitTable_PowerUpTipsPsychicDisplay();
            }
            if(g_PowerUpTipsPsychicDisplay.ContainsKey(nKey))
            {
                return g_PowerUpTipsPsychicDisplay[nKey];
            }
            return null;
        }

        /// <summary>
        /// Indexed row lookup for this table. It applies the same key test and [0, Count) bound as
        /// every indexed getter above.
        /// </summary>
        public static Tab_PowerUpTipsPsychicDisplay GetPowerUpTipsPsychicDisplayByID(Int32 nKey, Int32 nIndex)
        {
            if(g_PowerUpTipsPsychicDisplay.Count == 0)
            {
                InitTable_PowerUpTipsPsychicDisplay();
            }
            if(g_PowerUpTipsPsychicDisplay.ContainsKey(nKey) && nIndex >= 0 && nIndex < g_PowerUpTipsPsychicDisplay[nKey].Count)
            {
                return g_PowerUpTipsPsychicDisplay[nKey][nIndex];
            }
            return null;
        }

        /// <summary>
        /// Returns this table's shared dictionary, filled on first access. As with the other
        /// tables, an empty result leads to another load attempt on the next call.
        /// </summary>
        public static Dictionary<Int32,List<Tab_PowerUpTipsPsychicDisplay>> GetPowerUpTipsPsychicDisplay()
        {
            if(g_PowerUpTipsPsychicDisplay.Count == 0)
            {
                InitTable_PowerUpTipsPsychicDisplay();
            }
            return g_PowerUpTipsPsychicDisplay;
        }
    }
}
