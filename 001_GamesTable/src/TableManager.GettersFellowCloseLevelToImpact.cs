/*
 * Serves rows from many static lookup tables. Each table lives in a shared dictionary that maps an
 * integer key to a list of rows of that table's Tab_ type. Every getter first checks whether its
 * dictionary is empty and, if so, calls the matching InitTable_ method before reading. The first
 * call to any getter of a table therefore triggers loading, and later calls read the same cached
 * dictionary. Most tables get three getters: the list for a key, one row by key and position, and
 * the whole dictionary. Lookups that miss return null rather than throwing, so callers must check
 * the result.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	public partial class TableManager
	{

		/// <summary>
		/// Returns the whole FellowCloseLevel dictionary, which is the same object held in
		/// g_FellowCloseLevel. Any change a caller makes to it or to its lists is seen by every
		/// later reader.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowCloseLevel>> GetFellowCloseLevel()
		{
			// The emptiness test doubles as the loaded flag. When g_FellowCloseLevel holds no
			// keys, InitTable_FellowCloseLevel runs. If the table still has no keys afterwards,
			// the next call runs it again.
			if (g_FellowCloseLevel.Count == 0)
			{
				InitTable_FellowCloseLevel();
			}

			return g_FellowCloseLevel;
		}

		/// <summary>
		/// Gives every row stored under nKey as one list. A key with no entry yields null rather
		/// than an empty list, so callers must test for null before iterating.
		/// </summary>
		public static List<Tab_FellowPaoPao> GetFellowPaoPaoByID(Int32 nKey)
		{
			if (g_FellowPaoPao.Count == 0)
			{
				InitTable_FellowPaoPao();
			}

			// ContainsKey guards the indexer, which would throw KeyNotFoundException on a missing
			// key. The check and the read cost two hash lookups.
			if (g_FellowPaoPao.ContainsKey(nKey))
			{
				return g_FellowPaoPao[nKey];
			}

			return null;
		}

		/// <summary>
		/// Picks a single row: nKey selects the list and nIndex is the zero-based position within
		/// it. With three rows under nKey, nIndex 0 to 2 return rows, while 3 or -1 return null, as
		/// does an unknown key.
		/// </summary>
		public static Tab_FellowPaoPao GetFellowPaoPaoByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FellowPaoPao.Count == 0)
			{
				InitTable_FellowPaoPao();
			}

			if (g_FellowPaoPao.ContainsKey(nKey))
			{
				// Both bounds are checked, so a negative or too-large index falls through to null
				// instead of raising ArgumentOutOfRangeException from the list indexer.
				if ((nIndex >= 0) && (nIndex < g_FellowPaoPao[nKey].Count))
				{
					return g_FellowPaoPao[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Hands back the live dictionary, not a copy. Adding or removing keys through it changes
		/// what GetFellowPaoPaoByID finds afterwards.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowPaoPao>> GetFellowPaoPao()
		{
			if (g_FellowPaoPao.Count == 0)
			{
				InitTable_FellowPaoPao();
			}

			return g_FellowPaoPao;
		}

		/// <summary>
		/// Same load-then-lookup path as the other list getters, here for g_FellowPoint. The
		/// returned list is the stored one, so sorting or clearing it alters the cached table.
		/// </summary>
		public static List<Tab_FellowPoint> GetFellowPointByID(Int32 nKey)
		{
			if (g_FellowPoint.Count == 0)
			{
				InitTable_FellowPoint();
			}

			if (g_FellowPoint.ContainsKey(nKey))
			{
				return g_FellowPoint[nKey];
			}

			return null;
		}

		/// <summary>
		/// Returns null in two cases a caller cannot tell apart: nKey is absent, or nKey is present
		/// but nIndex lies outside 0 to Count-1.
		/// </summary>
		public static Tab_FellowPoint GetFellowPointByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FellowPoint.Count == 0)
			{
				InitTable_FellowPoint();
			}

			if (g_FellowPoint.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FellowPoint[nKey].Count))
				{
					return g_FellowPoint[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Calls InitTable_FellowPoint on first use when the table is empty, so simply fetching
		/// this dictionary to iterate it also forces loading.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowPoint>> GetFellowPoint()
		{
			if (g_FellowPoint.Count == 0)
			{
				InitTable_FellowPoint();
			}

			return g_FellowPoint;
		}

		/// <summary>
		/// Key lookup into g_FellowSkill. One key can map to several rows, which this overload
		/// returns together in their stored order.
		/// </summary>
		public static List<Tab_FellowSkill> GetFellowSkillByID(Int32 nKey)
		{
			if (g_FellowSkill.Count == 0)
			{
				InitTable_FellowSkill();
			}

			if (g_FellowSkill.ContainsKey(nKey))
			{
				return g_FellowSkill[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: if g_FellowSkill[7] holds two rows, GetFellowSkillByID(7, 1) returns the second
		/// and GetFellowSkillByID(7, 2) returns null.
		/// </summary>
		public static Tab_FellowSkill GetFellowSkillByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FellowSkill.Count == 0)
			{
				InitTable_FellowSkill();
			}

			if (g_FellowSkill.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FellowSkill[nKey].Count))
				{
					return g_FellowSkill[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// After loading, the only extra work per call is one Count read before the reference is
		/// returned.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowSkill>> GetFellowSkill()
		{
			if (g_FellowSkill.Count == 0)
			{
				InitTable_FellowSkill();
			}

			return g_FellowSkill;
		}

		/// <summary>
		/// Looks up rows by key after making sure g_FellowSkillReplace has been loaded. A null
		/// result means no rows exist for nKey.
		/// </summary>
		public static List<Tab_FellowSkillReplace> GetFellowSkillReplaceByID(Int32 nKey)
		{
			if (g_FellowSkillReplace.Count == 0)
			{
				InitTable_FellowSkillReplace();
			}

			if (g_FellowSkillReplace.ContainsKey(nKey))
			{
				return g_FellowSkillReplace[nKey];
			}

			return null;
		}

		/// <summary>
		/// Because nKey is an Int32, no null key can reach the dictionary. Only key absence and the
		/// index range decide whether the result is null.
		/// </summary>
		public static Tab_FellowSkillReplace GetFellowSkillReplaceByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FellowSkillReplace.Count == 0)
			{
				InitTable_FellowSkillReplace();
			}

			if (g_FellowSkillReplace.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FellowSkillReplace[nKey].Count))
				{
					return g_FellowSkillReplace[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Whole-table access for walking every key. The emptiness check runs on each call, not
		/// just the first.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowSkillReplace>> GetFellowSkillReplace()
		{
			if (g_FellowSkillReplace.Count == 0)
			{
				InitTable_FellowSkillReplace();
			}

			return g_FellowSkillReplace;
		}

		/// <summary>
		/// Reads g_FellowStarLevel by key. Calling this before any other FellowStarLevel getter is
		/// enough to load the table; no separate init call is needed.
		/// </summary>
		public static List<Tab_FellowStarLevel> GetFellowStarLevelByID(Int32 nKey)
		{
			if (g_FellowStarLevel.Count == 0)
			{
				InitTable_FellowStarLevel();
			}

			if (g_FellowStarLevel.ContainsKey(nKey))
			{
				return g_FellowStarLevel[nKey];
			}

			return null;
		}

		/// <summary>
		/// The index is checked against the list length at call time. If a caller has shortened the
		/// shared list, positions that were valid before now return null.
		/// </summary>
		public static Tab_FellowStarLevel GetFellowStarLevelByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FellowStarLevel.Count == 0)
			{
				InitTable_FellowStarLevel();
			}

			if (g_FellowStarLevel.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FellowStarLevel[nKey].Count))
				{
					return g_FellowStarLevel[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_FellowStarLevel>> GetFellowStarLevel()
		{
			if (g_FellowStarLevel.Count == 0)
			{
				InitTable_FellowStarLevel();
			}

			return g_FellowStarLevel;
		}

		/// <summary>
		/// Returns the row list for nKey from g_FellowUnLockPack, loading the table first if it has
		/// no keys.
		/// </summary>
		public static List<Tab_FellowUnLockPack> GetFellowUnLockPackByID(Int32 nKey)
		{
			if (g_FellowUnLockPack.Count == 0)
			{
				InitTable_FellowUnLockPack();
			}

			if (g_FellowUnLockPack.ContainsKey(nKey))
			{
				return g_FellowUnLockPack[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: if key 5 is absent the result is null and nIndex is never examined. If key 5
		/// has one row, nIndex 0 returns that row.
		/// </summary>
		public static Tab_FellowUnLockPack GetFellowUnLockPackByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FellowUnLockPack.Count == 0)
			{
				InitTable_FellowUnLockPack();
			}

			if (g_FellowUnLockPack.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FellowUnLockPack[nKey].Count))
				{
					return g_FellowUnLockPack[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Exposes g_FellowUnLockPack itself, so its Count and keys reflect whatever the init
		/// method and any callers have put there.
		/// </summary>
		public static Dictionary<int, List<Tab_FellowUnLockPack>> GetFellowUnLockPack()
		{
			if (g_FellowUnLockPack.Count == 0)
			{
				InitTable_FellowUnLockPack();
			}

			return g_FellowUnLockPack;
		}

		/// <summary>
		/// Rows for one key of g_FestivalRichAward, or null when that key was never stored. An
		/// empty list is returned only if one was stored under the key.
		/// </summary>
		public static List<Tab_FestivalRichAward> GetFestivalRichAwardByID(Int32 nKey)
		{
			if (g_FestivalRichAward.Count == 0)
			{
				InitTable_FestivalRichAward();
			}

			if (g_FestivalRichAward.ContainsKey(nKey))
			{
				return g_FestivalRichAward[nKey];
			}

			return null;
		}

		/// <summary>
		/// Index 0 is the first row stored under the key, so the order in which rows were added
		/// decides which row each position returns.
		/// </summary>
		public static Tab_FestivalRichAward GetFestivalRichAwardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FestivalRichAward.Count == 0)
			{
				InitTable_FestivalRichAward();
			}

			if (g_FestivalRichAward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FestivalRichAward[nKey].Count))
				{
					return g_FestivalRichAward[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Returned without copying; enumerating it while another caller modifies it would make the
		/// enumerator throw InvalidOperationException.
		/// </summary>
		public static Dictionary<int, List<Tab_FestivalRichAward>> GetFestivalRichAward()
		{
			if (g_FestivalRichAward.Count == 0)
			{
				InitTable_FestivalRichAward();
			}

			return g_FestivalRichAward;
		}

		/// <summary>
		/// Same pattern for g_FrdPointValueMileStoneReward: load if empty, then return the list
		/// under nKey or null.
		/// </summary>
		public static List<Tab_FrdPointValueMileStoneReward> GetFrdPointValueMileStoneRewardByID(Int32 nKey)
		{
			if (g_FrdPointValueMileStoneReward.Count == 0)
			{
				InitTable_FrdPointValueMileStoneReward();
			}

			if (g_FrdPointValueMileStoneReward.ContainsKey(nKey))
			{
				return g_FrdPointValueMileStoneReward[nKey];
			}

			return null;
		}

		/// <summary>
		/// The two range conditions are joined with &amp;&amp;, so the Count read only happens when
		/// nIndex is non-negative. Any index of -1 or below returns null at once.
		/// </summary>
		public static Tab_FrdPointValueMileStoneReward GetFrdPointValueMileStoneRewardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_FrdPointValueMileStoneReward.Count == 0)
			{
				InitTable_FrdPointValueMileStoneReward();
			}

			if (g_FrdPointValueMileStoneReward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_FrdPointValueMileStoneReward[nKey].Count))
				{
					return g_FrdPointValueMileStoneReward[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_FrdPointValueMileStoneReward>> GetFrdPointValueMileStoneReward()
		{
			if (g_FrdPointValueMileStoneReward.Count == 0)
			{
				InitTable_FrdPointValueMileStoneReward();
			}

			return g_FrdPointValueMileStoneReward;
		}

		/// <summary>
		/// List lookup for g_GemAttr. The Count == 0 test runs before ContainsKey, so a lookup on
		/// an unloaded table loads it instead of reporting a miss.
		/// </summary>
		public static List<Tab_GemAttr> GetGemAttrByID(Int32 nKey)
		{
			if (g_GemAttr.Count == 0)
			{
				InitTable_GemAttr();
			}

			if (g_GemAttr.ContainsKey(nKey))
			{
				return g_GemAttr[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: with g_GemAttr[10] holding four rows, nIndex 3 returns the last row and nIndex
		/// 4 returns null.
		/// </summary>
		public static Tab_GemAttr GetGemAttrByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemAttr.Count == 0)
			{
				InitTable_GemAttr();
			}

			if (g_GemAttr.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemAttr[nKey].Count))
				{
					return g_GemAttr[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GemAttr>> GetGemAttr()
		{
			if (g_GemAttr.Count == 0)
			{
				InitTable_GemAttr();
			}

			return g_GemAttr;
		}

		/// <summary>
		/// Returns the list stored for nKey in g_GemCompound. A miss gives null, not an exception.
		/// </summary>
		public static List<Tab_GemCompound> GetGemCompoundByID(Int32 nKey)
		{
			if (g_GemCompound.Count == 0)
			{
				InitTable_GemCompound();
			}

			if (g_GemCompound.ContainsKey(nKey))
			{
				return g_GemCompound[nKey];
			}

			return null;
		}

		/// <summary>
		/// Each call re-runs the emptiness check, the key check and the index check; nothing is
		/// cached beyond the dictionary itself.
		/// </summary>
		public static Tab_GemCompound GetGemCompoundByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemCompound.Count == 0)
			{
				InitTable_GemCompound();
			}

			if (g_GemCompound.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemCompound[nKey].Count))
				{
					return g_GemCompound[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GemCompound>> GetGemCompound()
		{
			if (g_GemCompound.Count == 0)
			{
				InitTable_GemCompound();
			}

			return g_GemCompound;
		}

		/// <summary>
		/// Rows of g_GemOpConsume for nKey, after a load on first use.
		/// </summary>
		public static List<Tab_GemOpConsume> GetGemOpConsumeByID(Int32 nKey)
		{
			if (g_GemOpConsume.Count == 0)
			{
				InitTable_GemOpConsume();
			}

			if (g_GemOpConsume.ContainsKey(nKey))
			{
				return g_GemOpConsume[nKey];
			}

			return null;
		}

		/// <summary>
		/// Null here may mean an unknown key or an out-of-range position; use the list overload and
		/// check Count to tell which.
		/// </summary>
		public static Tab_GemOpConsume GetGemOpConsumeByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemOpConsume.Count == 0)
			{
				InitTable_GemOpConsume();
			}

			if (g_GemOpConsume.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemOpConsume[nKey].Count))
				{
					return g_GemOpConsume[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GemOpConsume>> GetGemOpConsume()
		{
			if (g_GemOpConsume.Count == 0)
			{
				InitTable_GemOpConsume();
			}

			return g_GemOpConsume;
		}

		/// <summary>
		/// Key lookup into g_GemOpenLimit with the same lazy load.
		/// </summary>
		public static List<Tab_GemOpenLimit> GetGemOpenLimitByID(Int32 nKey)
		{
			if (g_GemOpenLimit.Count == 0)
			{
				InitTable_GemOpenLimit();
			}

			if (g_GemOpenLimit.ContainsKey(nKey))
			{
				return g_GemOpenLimit[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: GetGemOpenLimitByID(k, 0) returns null for a key whose stored list is empty,
		/// since 0 is not less than a Count of 0.
		/// </summary>
		public static Tab_GemOpenLimit GetGemOpenLimitByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemOpenLimit.Count == 0)
			{
				InitTable_GemOpenLimit();
			}

			if (g_GemOpenLimit.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemOpenLimit[nKey].Count))
				{
					return g_GemOpenLimit[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GemOpenLimit>> GetGemOpenLimit()
		{
			if (g_GemOpenLimit.Count == 0)
			{
				InitTable_GemOpenLimit();
			}

			return g_GemOpenLimit;
		}

		/// <summary>
		/// Returns the g_GemOpenSlot rows for nKey, or null if the key is absent after loading.
		/// </summary>
		public static List<Tab_GemOpenSlot> GetGemOpenSlotByID(Int32 nKey)
		{
			if (g_GemOpenSlot.Count == 0)
			{
				InitTable_GemOpenSlot();
			}

			if (g_GemOpenSlot.ContainsKey(nKey))
			{
				return g_GemOpenSlot[nKey];
			}

			return null;
		}

		public static Tab_GemOpenSlot GetGemOpenSlotByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemOpenSlot.Count == 0)
			{
				InitTable_GemOpenSlot();
			}

			if (g_GemOpenSlot.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemOpenSlot[nKey].Count))
				{
					return g_GemOpenSlot[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Hands out the shared g_GemOpenSlot dictionary, so writes through the result also reach
		/// the ByID getters.
		/// </summary>
		public static Dictionary<int, List<Tab_GemOpenSlot>> GetGemOpenSlot()
		{
			if (g_GemOpenSlot.Count == 0)
			{
				InitTable_GemOpenSlot();
			}

			return g_GemOpenSlot;
		}

		/// <summary>
		/// List getter for g_GemSetAttr. Loading happens here only if the dictionary has no keys at
		/// all.
		/// </summary>
		public static List<Tab_GemSetAttr> GetGemSetAttrByID(Int32 nKey)
		{
			if (g_GemSetAttr.Count == 0)
			{
				InitTable_GemSetAttr();
			}

			if (g_GemSetAttr.ContainsKey(nKey))
			{
				return g_GemSetAttr[nKey];
			}

			return null;
		}

		/// <summary>
		/// Position lookup within g_GemSetAttr; a valid nIndex is any value from 0 up to one less
		/// than the row count for nKey.
		/// </summary>
		public static Tab_GemSetAttr GetGemSetAttrByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemSetAttr.Count == 0)
			{
				InitTable_GemSetAttr();
			}

			if (g_GemSetAttr.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemSetAttr[nKey].Count))
				{
					return g_GemSetAttr[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GemSetAttr>> GetGemSetAttr()
		{
			if (g_GemSetAttr.Count == 0)
			{
				InitTable_GemSetAttr();
			}

			return g_GemSetAttr;
		}

		/// <summary>
		/// Rows of g_GemSlotConsume for nKey, loaded on first access.
		/// </summary>
		public static List<Tab_GemSlotConsume> GetGemSlotConsumeByID(Int32 nKey)
		{
			if (g_GemSlotConsume.Count == 0)
			{
				InitTable_GemSlotConsume();
			}

			if (g_GemSlotConsume.ContainsKey(nKey))
			{
				return g_GemSlotConsume[nKey];
			}

			return null;
		}

		/// <summary>
		/// Out-of-range indices give null rather than an exception, so a loop can stop at the first
		/// null.
		/// </summary>
		public static Tab_GemSlotConsume GetGemSlotConsumeByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GemSlotConsume.Count == 0)
			{
				InitTable_GemSlotConsume();
			}

			if (g_GemSlotConsume.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GemSlotConsume[nKey].Count))
				{
					return g_GemSlotConsume[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GemSlotConsume>> GetGemSlotConsume()
		{
			if (g_GemSlotConsume.Count == 0)
			{
				InitTable_GemSlotConsume();
			}

			return g_GemSlotConsume;
		}

		/// <summary>
		/// Key lookup into g_GenePoint following the shared load-check-return pattern.
		/// </summary>
		public static List<Tab_GenePoint> GetGenePointByID(Int32 nKey)
		{
			if (g_GenePoint.Count == 0)
			{
				InitTable_GenePoint();
			}

			if (g_GenePoint.ContainsKey(nKey))
			{
				return g_GenePoint[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: with two rows under nKey, nIndex 1 returns the second row and nIndex 2 returns
		/// null.
		/// </summary>
		public static Tab_GenePoint GetGenePointByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GenePoint.Count == 0)
			{
				InitTable_GenePoint();
			}

			if (g_GenePoint.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GenePoint[nKey].Count))
				{
					return g_GenePoint[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GenePoint>> GetGenePoint()
		{
			if (g_GenePoint.Count == 0)
			{
				InitTable_GenePoint();
			}

			return g_GenePoint;
		}

		/// <summary>
		/// Returns the g_GeneStage list for nKey, or null when the key has no entry.
		/// </summary>
		public static List<Tab_GeneStage> GetGeneStageByID(Int32 nKey)
		{
			if (g_GeneStage.Count == 0)
			{
				InitTable_GeneStage();
			}

			if (g_GeneStage.ContainsKey(nKey))
			{
				return g_GeneStage[nKey];
			}

			return null;
		}

		public static Tab_GeneStage GetGeneStageByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GeneStage.Count == 0)
			{
				InitTable_GeneStage();
			}

			if (g_GeneStage.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GeneStage[nKey].Count))
				{
					return g_GeneStage[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Whole g_GeneStage dictionary, loaded first if it is still empty.
		/// </summary>
		public static Dictionary<int, List<Tab_GeneStage>> GetGeneStage()
		{
			if (g_GeneStage.Count == 0)
			{
				InitTable_GeneStage();
			}

			return g_GeneStage;
		}

		/// <summary>
		/// Rows of g_GuildAttrAddition for nKey after ensuring the table has been initialised.
		/// </summary>
		public static List<Tab_GuildAttrAddition> GetGuildAttrAdditionByID(Int32 nKey)
		{
			if (g_GuildAttrAddition.Count == 0)
			{
				InitTable_GuildAttrAddition();
			}

			if (g_GuildAttrAddition.ContainsKey(nKey))
			{
				return g_GuildAttrAddition[nKey];
			}

			return null;
		}

		/// <summary>
		/// Checks the key before the index, so an unknown key returns null without reading any
		/// list.
		/// </summary>
		public static Tab_GuildAttrAddition GetGuildAttrAdditionByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildAttrAddition.Count == 0)
			{
				InitTable_GuildAttrAddition();
			}

			if (g_GuildAttrAddition.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildAttrAddition[nKey].Count))
				{
					return g_GuildAttrAddition[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildAttrAddition>> GetGuildAttrAddition()
		{
			if (g_GuildAttrAddition.Count == 0)
			{
				InitTable_GuildAttrAddition();
			}

			return g_GuildAttrAddition;
		}

		/// <summary>
		/// List getter for g_GuildLevelAttr. The result is the stored list, not a copy.
		/// </summary>
		public static List<Tab_GuildLevelAttr> GetGuildLevelAttrByID(Int32 nKey)
		{
			if (g_GuildLevelAttr.Count == 0)
			{
				InitTable_GuildLevelAttr();
			}

			if (g_GuildLevelAttr.ContainsKey(nKey))
			{
				return g_GuildLevelAttr[nKey];
			}

			return null;
		}

		/// <summary>
		/// Index within the g_GuildLevelAttr rows for nKey, bounded to 0 through Count-1.
		/// </summary>
		public static Tab_GuildLevelAttr GetGuildLevelAttrByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildLevelAttr.Count == 0)
			{
				InitTable_GuildLevelAttr();
			}

			if (g_GuildLevelAttr.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildLevelAttr[nKey].Count))
				{
					return g_GuildLevelAttr[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildLevelAttr>> GetGuildLevelAttr()
		{
			if (g_GuildLevelAttr.Count == 0)
			{
				InitTable_GuildLevelAttr();
			}

			return g_GuildLevelAttr;
		}

		/// <summary>
		/// Rows of g_GuildMisBonus for nKey, or null if none were stored.
		/// </summary>
		public static List<Tab_GuildMisBonus> GetGuildMisBonusByID(Int32 nKey)
		{
			if (g_GuildMisBonus.Count == 0)
			{
				InitTable_GuildMisBonus();
			}

			if (g_GuildMisBonus.ContainsKey(nKey))
			{
				return g_GuildMisBonus[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: key present with one row; nIndex 0 returns it, and any other nIndex returns
		/// null.
		/// </summary>
		public static Tab_GuildMisBonus GetGuildMisBonusByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildMisBonus.Count == 0)
			{
				InitTable_GuildMisBonus();
			}

			if (g_GuildMisBonus.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildMisBonus[nKey].Count))
				{
					return g_GuildMisBonus[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildMisBonus>> GetGuildMisBonus()
		{
			if (g_GuildMisBonus.Count == 0)
			{
				InitTable_GuildMisBonus();
			}

			return g_GuildMisBonus;
		}

		/// <summary>
		/// Looks up g_GuildMisID by nKey after a lazy load.
		/// </summary>
		public static List<Tab_GuildMisID> GetGuildMisIDByID(Int32 nKey)
		{
			if (g_GuildMisID.Count == 0)
			{
				InitTable_GuildMisID();
			}

			if (g_GuildMisID.ContainsKey(nKey))
			{
				return g_GuildMisID[nKey];
			}

			return null;
		}

		public static Tab_GuildMisID GetGuildMisIDByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildMisID.Count == 0)
			{
				InitTable_GuildMisID();
			}

			if (g_GuildMisID.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildMisID[nKey].Count))
				{
					return g_GuildMisID[nKey][nIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the live g_GuildMisID dictionary.
		/// </summary>
		public static Dictionary<int, List<Tab_GuildMisID>> GetGuildMisID()
		{
			if (g_GuildMisID.Count == 0)
			{
				InitTable_GuildMisID();
			}

			return g_GuildMisID;
		}

		/// <summary>
		/// Rows of g_GuildStuffFightGuildAward for nKey, with a load on first use.
		/// </summary>
		public static List<Tab_GuildStuffFightGuildAward> GetGuildStuffFightGuildAwardByID(Int32 nKey)
		{
			if (g_GuildStuffFightGuildAward.Count == 0)
			{
				InitTable_GuildStuffFightGuildAward();
			}

			if (g_GuildStuffFightGuildAward.ContainsKey(nKey))
			{
				return g_GuildStuffFightGuildAward[nKey];
			}

			return null;
		}

		/// <summary>
		/// Single-row form; null covers both a missing key and a bad position.
		/// </summary>
		public static Tab_GuildStuffFightGuildAward GetGuildStuffFightGuildAwardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildStuffFightGuildAward.Count == 0)
			{
				InitTable_GuildStuffFightGuildAward();
			}

			if (g_GuildStuffFightGuildAward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildStuffFightGuildAward[nKey].Count))
				{
					return g_GuildStuffFightGuildAward[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildStuffFightGuildAward>> GetGuildStuffFightGuildAward()
		{
			if (g_GuildStuffFightGuildAward.Count == 0)
			{
				InitTable_GuildStuffFightGuildAward();
			}

			return g_GuildStuffFightGuildAward;
		}

		/// <summary>
		/// List lookup into g_GuildStuffFightPlayerAward, with the same empty-means-unloaded rule.
		/// </summary>
		public static List<Tab_GuildStuffFightPlayerAward> GetGuildStuffFightPlayerAwardByID(Int32 nKey)
		{
			if (g_GuildStuffFightPlayerAward.Count == 0)
			{
				InitTable_GuildStuffFightPlayerAward();
			}

			if (g_GuildStuffFightPlayerAward.ContainsKey(nKey))
			{
				return g_GuildStuffFightPlayerAward[nKey];
			}

			return null;
		}

		public static Tab_GuildStuffFightPlayerAward GetGuildStuffFightPlayerAwardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildStuffFightPlayerAward.Count == 0)
			{
				InitTable_GuildStuffFightPlayerAward();
			}

			if (g_GuildStuffFightPlayerAward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildStuffFightPlayerAward[nKey].Count))
				{
					return g_GuildStuffFightPlayerAward[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildStuffFightPlayerAward>> GetGuildStuffFightPlayerAward()
		{
			if (g_GuildStuffFightPlayerAward.Count == 0)
			{
				InitTable_GuildStuffFightPlayerAward();
			}

			return g_GuildStuffFightPlayerAward;
		}

		/// <summary>
		/// Rows of g_GuildStuffFightNPCPos for nKey. Several rows can share a key and come back in
		/// stored order.
		/// </summary>
		public static List<Tab_GuildStuffFightNPCPos> GetGuildStuffFightNPCPosByID(Int32 nKey)
		{
			if (g_GuildStuffFightNPCPos.Count == 0)
			{
				InitTable_GuildStuffFightNPCPos();
			}

			if (g_GuildStuffFightNPCPos.ContainsKey(nKey))
			{
				return g_GuildStuffFightNPCPos[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: three rows under nKey; nIndex 2 returns the last row and nIndex -1 returns
		/// null.
		/// </summary>
		public static Tab_GuildStuffFightNPCPos GetGuildStuffFightNPCPosByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildStuffFightNPCPos.Count == 0)
			{
				InitTable_GuildStuffFightNPCPos();
			}

			if (g_GuildStuffFightNPCPos.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildStuffFightNPCPos[nKey].Count))
				{
					return g_GuildStuffFightNPCPos[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildStuffFightNPCPos>> GetGuildStuffFightNPCPos()
		{
			if (g_GuildStuffFightNPCPos.Count == 0)
			{
				InitTable_GuildStuffFightNPCPos();
			}

			return g_GuildStuffFightNPCPos;
		}

		/// <summary>
		/// Key lookup into g_GuildWarBattleReward, loading it if empty.
		/// </summary>
		public static List<Tab_GuildWarBattleReward> GetGuildWarBattleRewardByID(Int32 nKey)
		{
			if (g_GuildWarBattleReward.Count == 0)
			{
				InitTable_GuildWarBattleReward();
			}

			if (g_GuildWarBattleReward.ContainsKey(nKey))
			{
				return g_GuildWarBattleReward[nKey];
			}

			return null;
		}

		/// <summary>
		/// Range check against the current list length before indexing into g_GuildWarBattleReward.
		/// </summary>
		public static Tab_GuildWarBattleReward GetGuildWarBattleRewardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildWarBattleReward.Count == 0)
			{
				InitTable_GuildWarBattleReward();
			}

			if (g_GuildWarBattleReward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildWarBattleReward[nKey].Count))
				{
					return g_GuildWarBattleReward[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildWarBattleReward>> GetGuildWarBattleReward()
		{
			if (g_GuildWarBattleReward.Count == 0)
			{
				InitTable_GuildWarBattleReward();
			}

			return g_GuildWarBattleReward;
		}

		/// <summary>
		/// Rows of g_GuildWarWeekReward for nKey, or null on a miss.
		/// </summary>
		public static List<Tab_GuildWarWeekReward> GetGuildWarWeekRewardByID(Int32 nKey)
		{
			if (g_GuildWarWeekReward.Count == 0)
			{
				InitTable_GuildWarWeekReward();
			}

			if (g_GuildWarWeekReward.ContainsKey(nKey))
			{
				return g_GuildWarWeekReward[nKey];
			}

			return null;
		}

		public static Tab_GuildWarWeekReward GetGuildWarWeekRewardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_GuildWarWeekReward.Count == 0)
			{
				InitTable_GuildWarWeekReward();
			}

			if (g_GuildWarWeekReward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_GuildWarWeekReward[nKey].Count))
				{
					return g_GuildWarWeekReward[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_GuildWarWeekReward>> GetGuildWarWeekReward()
		{
			if (g_GuildWarWeekReward.Count == 0)
			{
				InitTable_GuildWarWeekReward();
			}

			return g_GuildWarWeekReward;
		}

		/// <summary>
		/// List getter for g_HeptaReward with a lazy load on the first call.
		/// </summary>
		public static List<Tab_HeptaReward> GetHeptaRewardByID(Int32 nKey)
		{
			if (g_HeptaReward.Count == 0)
			{
				InitTable_HeptaReward();
			}

			if (g_HeptaReward.ContainsKey(nKey))
			{
				return g_HeptaReward[nKey];
			}

			return null;
		}

		/// <summary>
		/// Example: nKey absent gives null whatever nIndex is.
		/// </summary>
		public static Tab_HeptaReward GetHeptaRewardByID(Int32 nKey, Int32 nIndex)
		{
			if (g_HeptaReward.Count == 0)
			{
				InitTable_HeptaReward();
			}

			if (g_HeptaReward.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_HeptaReward[nKey].Count))
				{
					return g_HeptaReward[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_HeptaReward>> GetHeptaReward()
		{
			if (g_HeptaReward.Count == 0)
			{
				InitTable_HeptaReward();
			}

			return g_HeptaReward;
		}

		/// <summary>
		/// Rows of g_HongBaoFestival for nKey after the emptiness-triggered load.
		/// </summary>
		public static List<Tab_HongBaoFestival> GetHongBaoFestivalByID(Int32 nKey)
		{
			if (g_HongBaoFestival.Count == 0)
			{
				InitTable_HongBaoFestival();
			}

			if (g_HongBaoFestival.ContainsKey(nKey))
			{
				return g_HongBaoFestival[nKey];
			}

			return null;
		}

		public static Tab_HongBaoFestival GetHongBaoFestivalByID(Int32 nKey, Int32 nIndex)
		{
			if (g_HongBaoFestival.Count == 0)
			{
				InitTable_HongBaoFestival();
			}

			if (g_HongBaoFestival.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_HongBaoFestival[nKey].Count))
				{
					return g_HongBaoFestival[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_HongBaoFestival>> GetHongBaoFestival()
		{
			if (g_HongBaoFestival.Count == 0)
			{
				InitTable_HongBaoFestival();
			}

			return g_HongBaoFestival;
		}

		/// <summary>
		/// Key lookup into g_IllusionItem, returning the shared list or null.
		/// </summary>
		public static List<Tab_IllusionItem> GetIllusionItemByID(Int32 nKey)
		{
			if (g_IllusionItem.Count == 0)
			{
				InitTable_IllusionItem();
			}

			if (g_IllusionItem.ContainsKey(nKey))
			{
				return g_IllusionItem[nKey];
			}

			return null;
		}

		/// <summary>
		/// Position lookup within the g_IllusionItem rows, limited to 0 through Count-1.
		/// </summary>
		public static Tab_IllusionItem GetIllusionItemByID(Int32 nKey, Int32 nIndex)
		{
			if (g_IllusionItem.Count == 0)
			{
				InitTable_IllusionItem();
			}

			if (g_IllusionItem.ContainsKey(nKey))
			{
				if ((nIndex >= 0) && (nIndex < g_IllusionItem[nKey].Count))
				{
					return g_IllusionItem[nKey][nIndex];
				}
			}

			return null;
		}

		public static Dictionary<int, List<Tab_IllusionItem>> GetIllusionItem()
		{
			if (g_IllusionItem.Count == 0)
			{
				InitTable_IllusionItem();
			}

			return g_IllusionItem;
		}

		/// <summary>
		/// List lookup into g_Impact. An empty dictionary triggers InitTable_Impact before the key
		/// test.
		/// </summary>
		public static List<Tab_Impact> GetImpactByID(Int32 nKey)
		{
			if (g_Impact.Count == 0)
			{
				InitTable_Impact();
			}

			if (g_Impact.ContainsKey(nKey))
			{
				return g_Impact[nKey];
			}

			// Reached when nKey is not in g_Impact after loading; callers get null, not an empty
			// list.
			return null;
		}
	}
}
