/*
 * Gives read access to tables of rows held in static dictionaries, each mapping an integer key to
 * the list of rows stored under that key. Every accessor first checks whether its dictionary is
 * empty and, if so, calls the matching InitTable_ method, so each table is loaded on first use by
 * whichever accessor runs first. Most tables get three accessors: the row list for a key, a single
 * row by key and zero-based position, and the whole dictionary. Lookups return null for an absent
 * key or an out-of-range position instead of throwing. All returned lists and dictionaries are the
 * shared cached instances, not copies.
 */
using System;
using System.Collections.Generic;

namespace Games.Table 
{
	public partial class TableManager
	{
		#region Tab_Sounds
		/// <summary>
		/// Returns the list of Sounds rows stored under nKey, or null when the key is absent. The
		/// list is the one held in g_Sounds itself, because List is a reference type, so adding,
		/// removing or sorting rows through it changes what every later caller sees.
		/// </summary>
		public static List<Tab_Sounds> GetSoundsByID(int nKey)
		{
			// An empty dictionary is taken to mean the table has not been loaded yet, so
			// InitTable_Sounds runs before the lookup. If the dictionary is still empty
			// afterwards, this check passes again on the next call and the init method runs again.
			if(g_Sounds.Count == 0) {
				InitTable_Sounds();
			}
			// Checking ContainsKey before indexing avoids the KeyNotFoundException that the
			// Dictionary indexer throws for an absent key, at the cost of two hash lookups on each
			// hit.
			if(g_Sounds.ContainsKey(nKey))
			{
				return g_Sounds[nKey];
			}
			
			// Null here means only that nKey is absent. An existing key returns its list even when
			// that list has no rows.
			return null;
		}
		
		/// <summary>
		/// Picks one row: first the list under nKey, then position nIndex within it. For a key
		/// holding three rows, nIndex 0 to 2 returns those rows, while 3 or -1 returns null, as
		/// does an unknown key. Null therefore does not tell the caller which of the two lookups
		/// failed.
		/// </summary>
		public static Tab_Sounds GetSoundsByID(int nKey, int nIndex)
		{
			if(g_Sounds.Count == 0) {
				InitTable_Sounds();
			}
			if(g_Sounds.ContainsKey(nKey))
			{
				List<Tab_Sounds>  tabList = g_Sounds[nKey];
				// Both bounds are tested because the List indexer throws
				// ArgumentOutOfRangeException for a negative or too-large index. This check turns
				// those cases into the null return below.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns the whole dictionary after making sure it is loaded. It is the shared instance,
		/// so edits made by a caller alter the table for every other accessor here.
		/// </summary>
		public static Dictionary<int, List<Tab_Sounds>> GetSounds()
		{
			if(g_Sounds.Count == 0) {
				InitTable_Sounds();
			}
			return g_Sounds;
		}
		
		#endregion
		#region Tab_Spirits
		/// <summary>
		/// Returns the shared list of Spirits rows under nKey, or null when the key is absent.
		/// InitTable_Spirits runs first if g_Spirits is still empty.
		/// </summary>
		public static List<Tab_Spirits> GetSpiritsByID(int nKey)
		{
			if(g_Spirits.Count == 0) {
				InitTable_Spirits();
			}
			if(g_Spirits.ContainsKey(nKey))
			{
				return g_Spirits[nKey];
			}
			
			return null;
		}
		
		/// <summary>
		/// The position is zero-based within the rows for nKey. With two rows, nIndex 1 yields the
		/// second row and 2 yields null.
		/// </summary>
		public static Tab_Spirits GetSpiritsByID(int nKey, int nIndex)
		{
			if(g_Spirits.Count == 0) {
				InitTable_Spirits();
			}
			if(g_Spirits.ContainsKey(nKey))
			{
				List<Tab_Spirits>  tabList = g_Spirits[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Each of the three Spirits accessors performs the same emptiness check, so whichever one
		/// is called first triggers the load.
		/// </summary>
		public static Dictionary<int, List<Tab_Spirits>> GetSpirits()
		{
			if(g_Spirits.Count == 0) {
				InitTable_Spirits();
			}
			return g_Spirits;
		}
		
		#endregion
		#region Tab_SpiritsAttrLevelup
		/// <summary>
		/// Like the other key lookups, this returns the dictionary's own list for nKey, so sorting
		/// or editing it in place changes the cached SpiritsAttrLevelup table.
		/// </summary>
		public static List<Tab_SpiritsAttrLevelup> GetSpiritsAttrLevelupByID(int nKey)
		{
			if(g_SpiritsAttrLevelup.Count == 0) {
				InitTable_SpiritsAttrLevelup();
			}
			if(g_SpiritsAttrLevelup.ContainsKey(nKey))
			{
				return g_SpiritsAttrLevelup[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsAttrLevelup GetSpiritsAttrLevelupByID(int nKey, int nIndex)
		{
			if(g_SpiritsAttrLevelup.Count == 0) {
				InitTable_SpiritsAttrLevelup();
			}
			if(g_SpiritsAttrLevelup.ContainsKey(nKey))
			{
				List<Tab_SpiritsAttrLevelup>  tabList = g_SpiritsAttrLevelup[nKey];
				// A key that exists but maps to an empty list fails this check for every nIndex.
				// It yields null, the same result as an unknown key.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsAttrLevelup>> GetSpiritsAttrLevelup()
		{
			if(g_SpiritsAttrLevelup.Count == 0) {
				InitTable_SpiritsAttrLevelup();
			}
			return g_SpiritsAttrLevelup;
		}
		
		#endregion
		#region Tab_SpiritsFragmentCost
		/// <summary>
		/// Loads g_SpiritsFragmentCost if it is empty, then returns the rows under nKey. An
		/// existing key returns its list even when it holds no rows; only an absent key gives null.
		/// </summary>
		public static List<Tab_SpiritsFragmentCost> GetSpiritsFragmentCostByID(int nKey)
		{
			if(g_SpiritsFragmentCost.Count == 0) {
				InitTable_SpiritsFragmentCost();
			}
			if(g_SpiritsFragmentCost.ContainsKey(nKey))
			{
				return g_SpiritsFragmentCost[nKey];
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns null both for an unknown nKey and for an nIndex outside 0 to Count-1 of that
		/// key's rows.
		/// </summary>
		public static Tab_SpiritsFragmentCost GetSpiritsFragmentCostByID(int nKey, int nIndex)
		{
			if(g_SpiritsFragmentCost.Count == 0) {
				InitTable_SpiritsFragmentCost();
			}
			if(g_SpiritsFragmentCost.ContainsKey(nKey))
			{
				List<Tab_SpiritsFragmentCost>  tabList = g_SpiritsFragmentCost[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsFragmentCost>> GetSpiritsFragmentCost()
		{
			if(g_SpiritsFragmentCost.Count == 0) {
				InitTable_SpiritsFragmentCost();
			}
			return g_SpiritsFragmentCost;
		}
		
		#endregion
		#region Tab_SpiritsLevelupCost
		/// <summary>
		/// Reads g_SpiritsLevelupCost after the load that its emptiness triggers. The key is found
		/// with ContainsKey and then fetched with the indexer.
		/// </summary>
		public static List<Tab_SpiritsLevelupCost> GetSpiritsLevelupCostByID(int nKey)
		{
			if(g_SpiritsLevelupCost.Count == 0) {
				InitTable_SpiritsLevelupCost();
			}
			if(g_SpiritsLevelupCost.ContainsKey(nKey))
			{
				return g_SpiritsLevelupCost[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsLevelupCost GetSpiritsLevelupCostByID(int nKey, int nIndex)
		{
			if(g_SpiritsLevelupCost.Count == 0) {
				InitTable_SpiritsLevelupCost();
			}
			if(g_SpiritsLevelupCost.ContainsKey(nKey))
			{
				List<Tab_SpiritsLevelupCost>  tabList = g_SpiritsLevelupCost[nKey];
				// An nIndex equal to tabList.Count is one past the last row and is rejected. For
				// example, a Count of 4 accepts only 0 through 3.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Hands out the cached dictionary itself. If a caller clears it, the next accessor call
		/// sees Count 0 and runs InitTable_SpiritsLevelupCost again.
		/// </summary>
		public static Dictionary<int, List<Tab_SpiritsLevelupCost>> GetSpiritsLevelupCost()
		{
			if(g_SpiritsLevelupCost.Count == 0) {
				InitTable_SpiritsLevelupCost();
			}
			return g_SpiritsLevelupCost;
		}
		
		#endregion
		#region Tab_SpiritsMatrix
		/// <summary>
		/// Returns the SpiritsMatrix rows grouped under nKey, loading the table first when
		/// g_SpiritsMatrix has no entries.
		/// </summary>
		public static List<Tab_SpiritsMatrix> GetSpiritsMatrixByID(int nKey)
		{
			if(g_SpiritsMatrix.Count == 0) {
				InitTable_SpiritsMatrix();
			}
			if(g_SpiritsMatrix.ContainsKey(nKey))
			{
				return g_SpiritsMatrix[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsMatrix GetSpiritsMatrixByID(int nKey, int nIndex)
		{
			if(g_SpiritsMatrix.Count == 0) {
				InitTable_SpiritsMatrix();
			}
			if(g_SpiritsMatrix.ContainsKey(nKey))
			{
				List<Tab_SpiritsMatrix>  tabList = g_SpiritsMatrix[nKey];
				// The bounds test keeps the List indexer from throwing. An out-of-range nIndex
				// falls through to the null return.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsMatrix>> GetSpiritsMatrix()
		{
			if(g_SpiritsMatrix.Count == 0) {
				InitTable_SpiritsMatrix();
			}
			return g_SpiritsMatrix;
		}
		
		#endregion
		#region Tab_SpiritsMatrixAttrLevel
		/// <summary>
		/// Applies the same lazy pattern to SpiritsMatrixAttrLevel: it loads on empty, then returns
		/// the shared list for the key, or null.
		/// </summary>
		public static List<Tab_SpiritsMatrixAttrLevel> GetSpiritsMatrixAttrLevelByID(int nKey)
		{
			if(g_SpiritsMatrixAttrLevel.Count == 0) {
				InitTable_SpiritsMatrixAttrLevel();
			}
			if(g_SpiritsMatrixAttrLevel.ContainsKey(nKey))
			{
				return g_SpiritsMatrixAttrLevel[nKey];
			}
			
			return null;
		}
		
		/// <summary>
		/// Works as a two-level lookup: the key selects the row list and nIndex selects a row in
		/// it. A failure at either level returns null.
		/// </summary>
		public static Tab_SpiritsMatrixAttrLevel GetSpiritsMatrixAttrLevelByID(int nKey, int nIndex)
		{
			if(g_SpiritsMatrixAttrLevel.Count == 0) {
				InitTable_SpiritsMatrixAttrLevel();
			}
			if(g_SpiritsMatrixAttrLevel.ContainsKey(nKey))
			{
				List<Tab_SpiritsMatrixAttrLevel>  tabList = g_SpiritsMatrixAttrLevel[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsMatrixAttrLevel>> GetSpiritsMatrixAttrLevel()
		{
			if(g_SpiritsMatrixAttrLevel.Count == 0) {
				InitTable_SpiritsMatrixAttrLevel();
			}
			return g_SpiritsMatrixAttrLevel;
		}
		
		#endregion
		#region Tab_SpiritsMatrixRecommend
		/// <summary>
		/// Returns the stored list of SpiritsMatrixRecommend rows for nKey, or null if the
		/// dictionary has no entry for nKey.
		/// </summary>
		public static List<Tab_SpiritsMatrixRecommend> GetSpiritsMatrixRecommendByID(int nKey)
		{
			if(g_SpiritsMatrixRecommend.Count == 0) {
				InitTable_SpiritsMatrixRecommend();
			}
			if(g_SpiritsMatrixRecommend.ContainsKey(nKey))
			{
				return g_SpiritsMatrixRecommend[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsMatrixRecommend GetSpiritsMatrixRecommendByID(int nKey, int nIndex)
		{
			if(g_SpiritsMatrixRecommend.Count == 0) {
				InitTable_SpiritsMatrixRecommend();
			}
			if(g_SpiritsMatrixRecommend.ContainsKey(nKey))
			{
				List<Tab_SpiritsMatrixRecommend>  tabList = g_SpiritsMatrixRecommend[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Gives access to the whole table, for iterating over every key. The Dictionary enumerator
		/// throws InvalidOperationException if the dictionary is changed while it is being
		/// enumerated.
		/// </summary>
		public static Dictionary<int, List<Tab_SpiritsMatrixRecommend>> GetSpiritsMatrixRecommend()
		{
			if(g_SpiritsMatrixRecommend.Count == 0) {
				InitTable_SpiritsMatrixRecommend();
			}
			return g_SpiritsMatrixRecommend;
		}
		
		#endregion
		#region Tab_SpiritsMatrixUnlockMulti
		/// <summary>
		/// Loads g_SpiritsMatrixUnlockMulti when it is empty, then returns the key's list by
		/// reference, or null.
		/// </summary>
		public static List<Tab_SpiritsMatrixUnlockMulti> GetSpiritsMatrixUnlockMultiByID(int nKey)
		{
			if(g_SpiritsMatrixUnlockMulti.Count == 0) {
				InitTable_SpiritsMatrixUnlockMulti();
			}
			if(g_SpiritsMatrixUnlockMulti.ContainsKey(nKey))
			{
				return g_SpiritsMatrixUnlockMulti[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsMatrixUnlockMulti GetSpiritsMatrixUnlockMultiByID(int nKey, int nIndex)
		{
			if(g_SpiritsMatrixUnlockMulti.Count == 0) {
				InitTable_SpiritsMatrixUnlockMulti();
			}
			if(g_SpiritsMatrixUnlockMulti.ContainsKey(nKey))
			{
				List<Tab_SpiritsMatrixUnlockMulti>  tabList = g_SpiritsMatrixUnlockMulti[nKey];
				// With nIndex -1, the first clause fails and null is returned without the list
				// being indexed.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsMatrixUnlockMulti>> GetSpiritsMatrixUnlockMulti()
		{
			if(g_SpiritsMatrixUnlockMulti.Count == 0) {
				InitTable_SpiritsMatrixUnlockMulti();
			}
			return g_SpiritsMatrixUnlockMulti;
		}
		
		#endregion
		#region Tab_SpiritsPairedActivityGroup
		/// <summary>
		/// Returns the SpiritsPairedActivityGroup rows under nKey. In this class's accessors, the
		/// empty-dictionary check is the only trigger for InitTable_SpiritsPairedActivityGroup.
		/// </summary>
		public static List<Tab_SpiritsPairedActivityGroup> GetSpiritsPairedActivityGroupByID(int nKey)
		{
			if(g_SpiritsPairedActivityGroup.Count == 0) {
				InitTable_SpiritsPairedActivityGroup();
			}
			if(g_SpiritsPairedActivityGroup.ContainsKey(nKey))
			{
				return g_SpiritsPairedActivityGroup[nKey];
			}
			
			return null;
		}
		
		/// <summary>
		/// For example, a key with rows r0 and r1 gives r0 for position 0, r1 for position 1, and
		/// null for position 2.
		/// </summary>
		public static Tab_SpiritsPairedActivityGroup GetSpiritsPairedActivityGroupByID(int nKey, int nIndex)
		{
			if(g_SpiritsPairedActivityGroup.Count == 0) {
				InitTable_SpiritsPairedActivityGroup();
			}
			if(g_SpiritsPairedActivityGroup.ContainsKey(nKey))
			{
				List<Tab_SpiritsPairedActivityGroup>  tabList = g_SpiritsPairedActivityGroup[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsPairedActivityGroup>> GetSpiritsPairedActivityGroup()
		{
			if(g_SpiritsPairedActivityGroup.Count == 0) {
				InitTable_SpiritsPairedActivityGroup();
			}
			return g_SpiritsPairedActivityGroup;
		}
		
		#endregion
		#region Tab_SpiritsPairedActivityRecord
		/// <summary>
		/// Looks up nKey in g_SpiritsPairedActivityRecord after the lazy load, returning null for
		/// an absent key.
		/// </summary>
		public static List<Tab_SpiritsPairedActivityRecord> GetSpiritsPairedActivityRecordByID(int nKey)
		{
			if(g_SpiritsPairedActivityRecord.Count == 0) {
				InitTable_SpiritsPairedActivityRecord();
			}
			if(g_SpiritsPairedActivityRecord.ContainsKey(nKey))
			{
				return g_SpiritsPairedActivityRecord[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsPairedActivityRecord GetSpiritsPairedActivityRecordByID(int nKey, int nIndex)
		{
			if(g_SpiritsPairedActivityRecord.Count == 0) {
				InitTable_SpiritsPairedActivityRecord();
			}
			if(g_SpiritsPairedActivityRecord.ContainsKey(nKey))
			{
				List<Tab_SpiritsPairedActivityRecord>  tabList = g_SpiritsPairedActivityRecord[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns the dictionary as it is held, with no filtering or copying.
		/// </summary>
		public static Dictionary<int, List<Tab_SpiritsPairedActivityRecord>> GetSpiritsPairedActivityRecord()
		{
			if(g_SpiritsPairedActivityRecord.Count == 0) {
				InitTable_SpiritsPairedActivityRecord();
			}
			return g_SpiritsPairedActivityRecord;
		}
		
		#endregion
		#region Tab_SpiritsTrainAttr
		/// <summary>
		/// Returns the list stored for nKey in g_SpiritsTrainAttr. Callers holding that list see
		/// any in-place changes made later through the dictionary.
		/// </summary>
		public static List<Tab_SpiritsTrainAttr> GetSpiritsTrainAttrByID(int nKey)
		{
			if(g_SpiritsTrainAttr.Count == 0) {
				InitTable_SpiritsTrainAttr();
			}
			if(g_SpiritsTrainAttr.ContainsKey(nKey))
			{
				return g_SpiritsTrainAttr[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsTrainAttr GetSpiritsTrainAttrByID(int nKey, int nIndex)
		{
			if(g_SpiritsTrainAttr.Count == 0) {
				InitTable_SpiritsTrainAttr();
			}
			if(g_SpiritsTrainAttr.ContainsKey(nKey))
			{
				List<Tab_SpiritsTrainAttr>  tabList = g_SpiritsTrainAttr[nKey];
				// The range check maps an out-of-range position to null rather than to an
				// exception.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsTrainAttr>> GetSpiritsTrainAttr()
		{
			if(g_SpiritsTrainAttr.Count == 0) {
				InitTable_SpiritsTrainAttr();
			}
			return g_SpiritsTrainAttr;
		}
		
		#endregion
		#region Tab_SpiritsTrainCount
		/// <summary>
		/// Loads SpiritsTrainCount on empty, then looks up the key. Null means the dictionary has
		/// no entry for nKey.
		/// </summary>
		public static List<Tab_SpiritsTrainCount> GetSpiritsTrainCountByID(int nKey)
		{
			if(g_SpiritsTrainCount.Count == 0) {
				InitTable_SpiritsTrainCount();
			}
			if(g_SpiritsTrainCount.ContainsKey(nKey))
			{
				return g_SpiritsTrainCount[nKey];
			}
			
			return null;
		}
		
		/// <summary>
		/// The null return does not separate a missing key from a bad nIndex. Callers that need to
		/// tell them apart can use the one-argument overload and check Count themselves.
		/// </summary>
		public static Tab_SpiritsTrainCount GetSpiritsTrainCountByID(int nKey, int nIndex)
		{
			if(g_SpiritsTrainCount.Count == 0) {
				InitTable_SpiritsTrainCount();
			}
			if(g_SpiritsTrainCount.ContainsKey(nKey))
			{
				List<Tab_SpiritsTrainCount>  tabList = g_SpiritsTrainCount[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_SpiritsTrainCount>> GetSpiritsTrainCount()
		{
			if(g_SpiritsTrainCount.Count == 0) {
				InitTable_SpiritsTrainCount();
			}
			return g_SpiritsTrainCount;
		}
		
		#endregion
		#region Tab_SpiritsTrainLove
		/// <summary>
		/// Follows the same pattern for SpiritsTrainLove: the first use while the dictionary is
		/// empty calls InitTable_SpiritsTrainLove.
		/// </summary>
		public static List<Tab_SpiritsTrainLove> GetSpiritsTrainLoveByID(int nKey)
		{
			if(g_SpiritsTrainLove.Count == 0) {
				InitTable_SpiritsTrainLove();
			}
			if(g_SpiritsTrainLove.ContainsKey(nKey))
			{
				return g_SpiritsTrainLove[nKey];
			}
			
			return null;
		}
		
		public static Tab_SpiritsTrainLove GetSpiritsTrainLoveByID(int nKey, int nIndex)
		{
			if(g_SpiritsTrainLove.Count == 0) {
				InitTable_SpiritsTrainLove();
			}
			if(g_SpiritsTrainLove.ContainsKey(nKey))
			{
				List<Tab_SpiritsTrainLove>  tabList = g_SpiritsTrainLove[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns the shared SpiritsTrainLove dictionary once it has been loaded.
		/// </summary>
		public static Dictionary<int, List<Tab_SpiritsTrainLove>> GetSpiritsTrainLove()
		{
			if(g_SpiritsTrainLove.Count == 0) {
				InitTable_SpiritsTrainLove();
			}
			return g_SpiritsTrainLove;
		}
		
		#endregion
		#region Tab_StallFilter
		/// <summary>
		/// Returns the StallFilter rows grouped under nKey as the shared list, or null when the key
		/// is absent.
		/// </summary>
		public static List<Tab_StallFilter> GetStallFilterByID(int nKey)
		{
			if(g_StallFilter.Count == 0) {
				InitTable_StallFilter();
			}
			if(g_StallFilter.ContainsKey(nKey))
			{
				return g_StallFilter[nKey];
			}
			
			return null;
		}
		
		public static Tab_StallFilter GetStallFilterByID(int nKey, int nIndex)
		{
			if(g_StallFilter.Count == 0) {
				InitTable_StallFilter();
			}
			if(g_StallFilter.ContainsKey(nKey))
			{
				List<Tab_StallFilter>  tabList = g_StallFilter[nKey];
				// Only positions 0 through Count-1 reach the indexer; any other position returns
				// null.
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StallFilter>> GetStallFilter()
		{
			if(g_StallFilter.Count == 0) {
				InitTable_StallFilter();
			}
			return g_StallFilter;
		}
		
		#endregion
		#region Tab_StallView
		/// <summary>
		/// Loads StallView lazily, then returns the rows for nKey, or null when the key is absent.
		/// </summary>
		public static List<Tab_StallView> GetStallViewByID(int nKey)
		{
			if(g_StallView.Count == 0) {
				InitTable_StallView();
			}
			if(g_StallView.ContainsKey(nKey))
			{
				return g_StallView[nKey];
			}
			
			return null;
		}
		
		public static Tab_StallView GetStallViewByID(int nKey, int nIndex)
		{
			if(g_StallView.Count == 0) {
				InitTable_StallView();
			}
			if(g_StallView.ContainsKey(nKey))
			{
				List<Tab_StallView>  tabList = g_StallView[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StallView>> GetStallView()
		{
			if(g_StallView.Count == 0) {
				InitTable_StallView();
			}
			return g_StallView;
		}
		
		#endregion
		#region Tab_StaticSystemshop
		/// <summary>
		/// Returns the StaticSystemshop rows for nKey after the emptiness-triggered load, or null
		/// for an unknown key.
		/// </summary>
		public static List<Tab_StaticSystemshop> GetStaticSystemshopByID(int nKey)
		{
			if(g_StaticSystemshop.Count == 0) {
				InitTable_StaticSystemshop();
			}
			if(g_StaticSystemshop.ContainsKey(nKey))
			{
				return g_StaticSystemshop[nKey];
			}
			
			return null;
		}
		
		public static Tab_StaticSystemshop GetStaticSystemshopByID(int nKey, int nIndex)
		{
			if(g_StaticSystemshop.Count == 0) {
				InitTable_StaticSystemshop();
			}
			if(g_StaticSystemshop.ContainsKey(nKey))
			{
				List<Tab_StaticSystemshop>  tabList = g_StaticSystemshop[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StaticSystemshop>> GetStaticSystemshop()
		{
			if(g_StaticSystemshop.Count == 0) {
				InitTable_StaticSystemshop();
			}
			return g_StaticSystemshop;
		}
		
		#endregion
		#region Tab_StoryContent
		/// <summary>
		/// Returns the StoryContent rows under nKey. The returned list is the cached one, not a
		/// copy.
		/// </summary>
		public static List<Tab_StoryContent> GetStoryContentByID(int nKey)
		{
			if(g_StoryContent.Count == 0) {
				InitTable_StoryContent();
			}
			if(g_StoryContent.ContainsKey(nKey))
			{
				return g_StoryContent[nKey];
			}
			
			return null;
		}
		
		public static Tab_StoryContent GetStoryContentByID(int nKey, int nIndex)
		{
			if(g_StoryContent.Count == 0) {
				InitTable_StoryContent();
			}
			if(g_StoryContent.ContainsKey(nKey))
			{
				List<Tab_StoryContent>  tabList = g_StoryContent[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StoryContent>> GetStoryContent()
		{
			if(g_StoryContent.Count == 0) {
				InitTable_StoryContent();
			}
			return g_StoryContent;
		}
		
		#endregion
		#region Tab_StoryPlay
		/// <summary>
		/// Returns the StoryPlay rows for nKey, or null, after InitTable_StoryPlay runs if the
		/// dictionary is empty.
		/// </summary>
		public static List<Tab_StoryPlay> GetStoryPlayByID(int nKey)
		{
			if(g_StoryPlay.Count == 0) {
				InitTable_StoryPlay();
			}
			if(g_StoryPlay.ContainsKey(nKey))
			{
				return g_StoryPlay[nKey];
			}
			
			return null;
		}
		
		public static Tab_StoryPlay GetStoryPlayByID(int nKey, int nIndex)
		{
			if(g_StoryPlay.Count == 0) {
				InitTable_StoryPlay();
			}
			if(g_StoryPlay.ContainsKey(nKey))
			{
				List<Tab_StoryPlay>  tabList = g_StoryPlay[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StoryPlay>> GetStoryPlay()
		{
			if(g_StoryPlay.Count == 0) {
				InitTable_StoryPlay();
			}
			return g_StoryPlay;
		}
		
		#endregion
		#region Tab_StrDictionary
		/// <summary>
		/// Returns the StrDictionary rows stored under nKey, or null when the key is absent.
		/// </summary>
		public static List<Tab_StrDictionary> GetStrDictionaryByID(int nKey)
		{
			if(g_StrDictionary.Count == 0) {
				InitTable_StrDictionary();
			}
			if(g_StrDictionary.ContainsKey(nKey))
			{
				return g_StrDictionary[nKey];
			}
			
			return null;
		}
		
		public static Tab_StrDictionary GetStrDictionaryByID(int nKey, int nIndex)
		{
			if(g_StrDictionary.Count == 0) {
				InitTable_StrDictionary();
			}
			if(g_StrDictionary.ContainsKey(nKey))
			{
				List<Tab_StrDictionary>  tabList = g_StrDictionary[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StrDictionary>> GetStrDictionary()
		{
			if(g_StrDictionary.Count == 0) {
				InitTable_StrDictionary();
			}
			return g_StrDictionary;
		}
		
		#endregion
		#region Tab_StrFilter
		/// <summary>
		/// Returns the StrFilter rows for nKey. An empty g_StrFilter triggers InitTable_StrFilter
		/// before the lookup.
		/// </summary>
		public static List<Tab_StrFilter> GetStrFilterByID(int nKey)
		{
			if(g_StrFilter.Count == 0) {
				InitTable_StrFilter();
			}
			if(g_StrFilter.ContainsKey(nKey))
			{
				return g_StrFilter[nKey];
			}
			
			return null;
		}
		
		public static Tab_StrFilter GetStrFilterByID(int nKey, int nIndex)
		{
			if(g_StrFilter.Count == 0) {
				InitTable_StrFilter();
			}
			if(g_StrFilter.ContainsKey(nKey))
			{
				List<Tab_StrFilter>  tabList = g_StrFilter[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_StrFilter>> GetStrFilter()
		{
			if(g_StrFilter.Count == 0) {
				InitTable_StrFilter();
			}
			return g_StrFilter;
		}
		
		#endregion
		#region Tab_TalentBase
		/// <summary>
		/// Returns the TalentBase rows grouped under nKey, or null when the key is absent.
		/// </summary>
		public static List<Tab_TalentBase> GetTalentBaseByID(int nKey)
		{
			if(g_TalentBase.Count == 0) {
				InitTable_TalentBase();
			}
			if(g_TalentBase.ContainsKey(nKey))
			{
				return g_TalentBase[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalentBase GetTalentBaseByID(int nKey, int nIndex)
		{
			if(g_TalentBase.Count == 0) {
				InitTable_TalentBase();
			}
			if(g_TalentBase.ContainsKey(nKey))
			{
				List<Tab_TalentBase>  tabList = g_TalentBase[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalentBase>> GetTalentBase()
		{
			if(g_TalentBase.Count == 0) {
				InitTable_TalentBase();
			}
			return g_TalentBase;
		}
		
		#endregion
		#region Tab_TalentEx
		/// <summary>
		/// Returns the TalentEx rows for nKey using the same load-on-empty and null-on-miss rules.
		/// </summary>
		public static List<Tab_TalentEx> GetTalentExByID(int nKey)
		{
			if(g_TalentEx.Count == 0) {
				InitTable_TalentEx();
			}
			if(g_TalentEx.ContainsKey(nKey))
			{
				return g_TalentEx[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalentEx GetTalentExByID(int nKey, int nIndex)
		{
			if(g_TalentEx.Count == 0) {
				InitTable_TalentEx();
			}
			if(g_TalentEx.ContainsKey(nKey))
			{
				List<Tab_TalentEx>  tabList = g_TalentEx[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalentEx>> GetTalentEx()
		{
			if(g_TalentEx.Count == 0) {
				InitTable_TalentEx();
			}
			return g_TalentEx;
		}
		
		#endregion
		#region Tab_TalentLevelUp
		/// <summary>
		/// Returns the TalentLevelUp rows under nKey; the list is shared with the cached
		/// dictionary.
		/// </summary>
		public static List<Tab_TalentLevelUp> GetTalentLevelUpByID(int nKey)
		{
			if(g_TalentLevelUp.Count == 0) {
				InitTable_TalentLevelUp();
			}
			if(g_TalentLevelUp.ContainsKey(nKey))
			{
				return g_TalentLevelUp[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalentLevelUp GetTalentLevelUpByID(int nKey, int nIndex)
		{
			if(g_TalentLevelUp.Count == 0) {
				InitTable_TalentLevelUp();
			}
			if(g_TalentLevelUp.ContainsKey(nKey))
			{
				List<Tab_TalentLevelUp>  tabList = g_TalentLevelUp[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalentLevelUp>> GetTalentLevelUp()
		{
			if(g_TalentLevelUp.Count == 0) {
				InitTable_TalentLevelUp();
			}
			return g_TalentLevelUp;
		}
		
		#endregion
		#region Tab_TalismanBloodAttrRefix
		/// <summary>
		/// Returns the TalismanBloodAttrRefix rows for nKey, or null, after loading the table if it
		/// is empty.
		/// </summary>
		public static List<Tab_TalismanBloodAttrRefix> GetTalismanBloodAttrRefixByID(int nKey)
		{
			if(g_TalismanBloodAttrRefix.Count == 0) {
				InitTable_TalismanBloodAttrRefix();
			}
			if(g_TalismanBloodAttrRefix.ContainsKey(nKey))
			{
				return g_TalismanBloodAttrRefix[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalismanBloodAttrRefix GetTalismanBloodAttrRefixByID(int nKey, int nIndex)
		{
			if(g_TalismanBloodAttrRefix.Count == 0) {
				InitTable_TalismanBloodAttrRefix();
			}
			if(g_TalismanBloodAttrRefix.ContainsKey(nKey))
			{
				List<Tab_TalismanBloodAttrRefix>  tabList = g_TalismanBloodAttrRefix[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalismanBloodAttrRefix>> GetTalismanBloodAttrRefix()
		{
			if(g_TalismanBloodAttrRefix.Count == 0) {
				InitTable_TalismanBloodAttrRefix();
			}
			return g_TalismanBloodAttrRefix;
		}
		
		#endregion
		#region Tab_TalismanBloodRefineLevelInfo
		/// <summary>
		/// Returns the TalismanBloodRefineLevelInfo rows for nKey, using the same lazy load and
		/// null return as the other tables.
		/// </summary>
		public static List<Tab_TalismanBloodRefineLevelInfo> GetTalismanBloodRefineLevelInfoByID(int nKey)
		{
			if(g_TalismanBloodRefineLevelInfo.Count == 0) {
				InitTable_TalismanBloodRefineLevelInfo();
			}
			if(g_TalismanBloodRefineLevelInfo.ContainsKey(nKey))
			{
				return g_TalismanBloodRefineLevelInfo[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalismanBloodRefineLevelInfo GetTalismanBloodRefineLevelInfoByID(int nKey, int nIndex)
		{
			if(g_TalismanBloodRefineLevelInfo.Count == 0) {
				InitTable_TalismanBloodRefineLevelInfo();
			}
			if(g_TalismanBloodRefineLevelInfo.ContainsKey(nKey))
			{
				List<Tab_TalismanBloodRefineLevelInfo>  tabList = g_TalismanBloodRefineLevelInfo[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalismanBloodRefineLevelInfo>> GetTalismanBloodRefineLevelInfo()
		{
			if(g_TalismanBloodRefineLevelInfo.Count == 0) {
				InitTable_TalismanBloodRefineLevelInfo();
			}
			return g_TalismanBloodRefineLevelInfo;
		}
		
		#endregion
		#region Tab_TalismanBloodRefineRand
		/// <summary>
		/// Returns the TalismanBloodRefineRand rows stored under nKey, or null when none are
		/// stored.
		/// </summary>
		public static List<Tab_TalismanBloodRefineRand> GetTalismanBloodRefineRandByID(int nKey)
		{
			if(g_TalismanBloodRefineRand.Count == 0) {
				InitTable_TalismanBloodRefineRand();
			}
			if(g_TalismanBloodRefineRand.ContainsKey(nKey))
			{
				return g_TalismanBloodRefineRand[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalismanBloodRefineRand GetTalismanBloodRefineRandByID(int nKey, int nIndex)
		{
			if(g_TalismanBloodRefineRand.Count == 0) {
				InitTable_TalismanBloodRefineRand();
			}
			if(g_TalismanBloodRefineRand.ContainsKey(nKey))
			{
				List<Tab_TalismanBloodRefineRand>  tabList = g_TalismanBloodRefineRand[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalismanBloodRefineRand>> GetTalismanBloodRefineRand()
		{
			if(g_TalismanBloodRefineRand.Count == 0) {
				InitTable_TalismanBloodRefineRand();
			}
			return g_TalismanBloodRefineRand;
		}
		
		#endregion
		#region Tab_TalismanCastAttrLevel
		/// <summary>
		/// Returns the TalismanCastAttrLevel rows for nKey after the emptiness check triggers
		/// loading if needed.
		/// </summary>
		public static List<Tab_TalismanCastAttrLevel> GetTalismanCastAttrLevelByID(int nKey)
		{
			if(g_TalismanCastAttrLevel.Count == 0) {
				InitTable_TalismanCastAttrLevel();
			}
			if(g_TalismanCastAttrLevel.ContainsKey(nKey))
			{
				return g_TalismanCastAttrLevel[nKey];
			}
			
			return null;
		}
		
		public static Tab_TalismanCastAttrLevel GetTalismanCastAttrLevelByID(int nKey, int nIndex)
		{
			if(g_TalismanCastAttrLevel.Count == 0) {
				InitTable_TalismanCastAttrLevel();
			}
			if(g_TalismanCastAttrLevel.ContainsKey(nKey))
			{
				List<Tab_TalismanCastAttrLevel>  tabList = g_TalismanCastAttrLevel[nKey];
				if( nIndex >= 0 && nIndex < tabList.Count)
				{
					return tabList[nIndex];
				}
			}
			
			return null;
		}
		
		public static Dictionary<int, List<Tab_TalismanCastAttrLevel>> GetTalismanCastAttrLevel()
		{
			if(g_TalismanCastAttrLevel.Count == 0) {
				InitTable_TalismanCastAttrLevel();
			}
			return g_TalismanCastAttrLevel;
		}
		
		#endregion
		#region Tab_TalismanCastLevelConfine
		/// <summary>
		/// Returns the TalismanCastLevelConfine rows under nKey, or null for an absent key. For
		/// this table, callers get only this whole-list lookup and pick rows from the list
		/// themselves.
		/// </summary>
		public static List<Tab_TalismanCastLevelConfine> GetTalismanCastLevelConfineByID(int nKey)
		{
			if(g_TalismanCastLevelConfine.Count == 0) {
				InitTable_TalismanCastLevelConfine();
			}
			if(g_TalismanCastLevelConfine.ContainsKey(nKey))
			{
				return g_TalismanCastLevelConfine[nKey];
			}
			
			return null;
		}
		#endregion
	}
}
