/*
 * Defines five row types, each filled from one line of a text table file under Table/. For each
 * class, LoadTable passes the file path, a delegate wrapping the class's static SerializableTable
 * method and a caller-supplied dictionary to TableManager.ReaderPList. SerializableTable takes one
 * row as a string array plus an int key. It checks the row length against the private _ID enum,
 * converts the columns it uses into a new instance's private fields, and appends that instance to
 * the dictionary list under the key. Callers then read values only through getters and
 * bounds-checked indexed accessors, and nothing here changes an instance once it is built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Games.Table
{
	/// <summary>
	/// One row of TalismanSkillLevelUp.txt: an Id plus ten integer experience values kept in a
	/// fixed array of length 10.
	/// </summary>
	[System.Serializable]
	public class Tab_TalismanSkillLevelUp
	{
		/// <summary>
		/// Column positions within a row. MAX_RECORD takes the value after the last entry, so here
		/// it is 12 and every row must have exactly 12 columns; INVLAID_INDEX is -1 and does not
		/// shift that count.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX	        = -1,
			ID_ID           		= 0,
			/// <summary>
			/// Column 1 has no entry in this or any other _ID enum below, so it counts toward
			/// MAX_RECORD but is never converted; the first experience value sits in column 2.
			/// </summary>
			ID_LEVELNEEDEXP_1	= 2,
			ID_LEVELNEEDEXP_2	= 3,
			ID_LEVELNEEDEXP_3	= 4,
			ID_LEVELNEEDEXP_4	= 5,
			ID_LEVELNEEDEXP_5	= 6,
			ID_LEVELNEEDEXP_6	= 7,
			ID_LEVELNEEDEXP_7	= 8,
			ID_LEVELNEEDEXP_8	= 9,
			ID_LEVELNEEDEXP_9	= 10,
			ID_LEVELNEEDEXP_10	= 11,
			MAX_RECORD,
		};

		int m_Id = 0;
		/// <summary>
		/// Bounds the indexed getter. The constant, the array length of 10, the _ID entries and the
		/// assignments in SerializableTable have to change together.
		/// </summary>
		const int cst_LevelNeedExpCount = 10;
		int[] m_LevelNeedExp = new int[10];

#region defined in file
		/// <summary>
		/// Relative path handed to TableManager.ReaderPList and repeated in both error messages.
		/// </summary>
		const string TAB_FILE_DATA = @"Table/TalismanSkillLevelUp.txt";
#endregion defined in file

		/// <summary>
		/// Leaves every field at its initializer; the fields are private with no setters, so only
		/// SerializableTable produces a filled row.
		/// </summary>
		public Tab_TalismanSkillLevelUp() {}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id {
			get {
				return m_Id;
			}
		}

		/// <summary>
		/// Always 10, whatever the row holds; callers loop from 0 to this value minus one with
		/// GetLevelNeedExpbyIndex.
		/// </summary>
		public int getLevelNeedExpCount()
		{
			return 	cst_LevelNeedExpCount;	
		}

		/// <summary>
		/// Returns the value read from column idx + 2, so idx 0 gives column 2 and idx 9 gives
		/// column 11. Any idx outside 0..9 returns -1 instead of throwing, so a stored -1 and an
		/// out-of-range request look the same to the caller.
		/// </summary>
		public int GetLevelNeedExpbyIndex(int idx)
		{
			if( 0<=idx && idx<cst_LevelNeedExpCount)
			{
				return m_LevelNeedExp[idx];
			}
			return -1;
		}

		/// <summary>
		/// A false result from ReaderPList is turned into a thrown TableException, so the method
		/// either returns true or throws. _tab is filled in place, and SerializableTable only adds
		/// to it, never removing entries.
		/// </summary>
		public static bool LoadTable(  Dictionary<int, List<object>> _tab  )
		{
			if ( !TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))	
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			} 
			return true;
		}


		/// <summary>
		/// Builds one instance from one row. The length check runs first, so a row with a missing
		/// or extra column throws before any field is converted, reporting the file, the expected
		/// 12 and the actual length.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey,  Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}		

			Tab_TalismanSkillLevelUp _Instance = new Tab_TalismanSkillLevelUp();
			// Each column is read by its _ID value, not by its place in this list, so the order of
			// these assignments has no effect.
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
       			// Array slot i is read from column i + 2: slot 0 from column 2 through slot 9 from
       			// column 11.
       			_Instance.m_LevelNeedExp[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_1]);
       			_Instance.m_LevelNeedExp[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_2]);
       			_Instance.m_LevelNeedExp[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_3]);
       			_Instance.m_LevelNeedExp[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_4]);
       			_Instance.m_LevelNeedExp[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_5]);
       			_Instance.m_LevelNeedExp[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_6]);
       			_Instance.m_LevelNeedExp[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_7]);
       			_Instance.m_LevelNeedExp[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_8]);
       			_Instance.m_LevelNeedExp[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_9]);
       			_Instance.m_LevelNeedExp[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELNEEDEXP_10]);


			// Rows are grouped by skey, the key passed in by the reader, not by m_Id. The first
			// row for a key creates a one-element list; later rows with the same key are appended
			// after it, so duplicates are kept in arrival order instead of replacing earlier rows
			// or throwing.
			if (_hash.ContainsKey(skey))
			{
				List<object> value =_hash[skey];
				value.Add(_Instance);
			}
			else
			{
				List<object> value = new List<object>();       		
				value.Add(_Instance);
				_hash.Add(skey, value);
			}
		}
	}
}

namespace Games.Table
{
	/// <summary>
	/// One row of TalismanWuXing.txt: three groups of five integers, one float factor and a maximum
	/// level.
	/// </summary>
	[System.Serializable]
	public class Tab_TalismanWuXing
	{
		/// <summary>
		/// MAX_RECORD is 19 here. Sun indices occupy columns 2 to 6 and moon indices 7 to 11,
		/// followed by the factor at 12, the level at 13 and the five sun-or-moon values at 14 to
		/// 18.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX	        = -1,
			ID_ID           		= 0,
			ID_WUXINGSUNATTRINDEX_1	= 2,
			ID_WUXINGSUNATTRINDEX_2	= 3,
			ID_WUXINGSUNATTRINDEX_3	= 4,
			ID_WUXINGSUNATTRINDEX_4	= 5,
			ID_WUXINGSUNATTRINDEX_5	= 6,
			ID_WUXINGMOONATTRINDEX_1	= 7,
			ID_WUXINGMOONATTRINDEX_2	= 8,
			ID_WUXINGMOONATTRINDEX_3	= 9,
			ID_WUXINGMOONATTRINDEX_4	= 10,
			ID_WUXINGMOONATTRINDEX_5	= 11,
			ID_CONVERTFACTOR		= 12,
			ID_MAXWUXINGLEVEL		= 13,
			ID_WUXINGSUNORMOONINDEX_1	= 14,
			ID_WUXINGSUNORMOONINDEX_2	= 15,
			ID_WUXINGSUNORMOONINDEX_3	= 16,
			ID_WUXINGSUNORMOONINDEX_4	= 17,
			ID_WUXINGSUNORMOONINDEX_5	= 18,
			MAX_RECORD,
		};

		/// <summary>
		/// The only float column in this table; SerializableTable parses it with
		/// TableManager.ConvertToSingle instead of ConvertToInt32.
		/// </summary>
		float m_ConvertFactor = 0F;
		int m_Id = 0;
		int m_MaxWuXingLevel = 0;
		/// <summary>
		/// Each group has its own count constant equal to its array length of 5, and each constant
		/// bounds the matching indexed getter.
		/// </summary>
		const int cst_WuxingMoonAttrIndexCount = 5;
		int[] m_WuxingMoonAttrIndex = new int[5];
		const int cst_WuxingSunAttrIndexCount = 5;
		int[] m_WuxingSunAttrIndex = new int[5];
		const int cst_WuxingSunOrMoonIndexCount = 5;
		int[] m_WuxingSunOrMoonIndex = new int[5];

#region defined in file
		const string TAB_FILE_DATA = @"Table/TalismanWuXing.txt";
#endregion defined in file

		public Tab_TalismanWuXing() {}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public float ConvertFactor {
			get {
				return m_ConvertFactor;
			}
		}

		public int Id {
			get {
				return m_Id;
			}
		}

		public int MaxWuXingLevel {
			get {
				return m_MaxWuXingLevel;
			}
		}

		public int getWuxingMoonAttrIndexCount()
		{
			return 	cst_WuxingMoonAttrIndexCount;	
		}

		/// <summary>
		/// Slot idx comes from column idx + 7, so idx 2 reads column 9; outside 0..4 the result is
		/// -1.
		/// </summary>
		public int GetWuxingMoonAttrIndexbyIndex(int idx)
		{
			if( 0<=idx && idx<cst_WuxingMoonAttrIndexCount)
			{
				return m_WuxingMoonAttrIndex[idx];
			}
			return -1;
		}

		public int getWuxingSunAttrIndexCount()
		{
			return 	cst_WuxingSunAttrIndexCount;	
		}

		/// <summary>
		/// Slot idx comes from column idx + 2, so idx 4 reads column 6. The fields list the moon
		/// array first, but in the row the sun values come before the moon values.
		/// </summary>
		public int GetWuxingSunAttrIndexbyIndex(int idx)
		{
			if( 0<=idx && idx<cst_WuxingSunAttrIndexCount)
			{
				return m_WuxingSunAttrIndex[idx];
			}
			return -1;
		}

		public int getWuxingSunOrMoonIndexCount()
		{
			return 	cst_WuxingSunOrMoonIndexCount;	
		}

		/// <summary>
		/// Slot idx comes from column idx + 14, so idx 0 reads column 14 and idx 4 reads column 18;
		/// outside 0..4 returns -1.
		/// </summary>
		public int GetWuxingSunOrMoonIndexbyIndex(int idx)
		{
			if( 0<=idx && idx<cst_WuxingSunOrMoonIndexCount)
			{
				return m_WuxingSunOrMoonIndex[idx];
			}
			return -1;
		}

		/// <summary>
		/// A false result from ReaderPList becomes a thrown TableException naming
		/// TalismanWuXing.txt.
		/// </summary>
		public static bool LoadTable(  Dictionary<int, List<object>> _tab  )
		{
			if ( !TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))	
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			} 
			return true;
		}


		/// <summary>
		/// Rejects any row whose length is not 19 before creating the instance, so a short row
		/// never reaches the indexed reads below.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey,  Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}		

			Tab_TalismanWuXing _Instance = new Tab_TalismanWuXing();
			_Instance.m_ConvertFactor = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CONVERTFACTOR]);
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_MaxWuXingLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXWUXINGLEVEL]);
       			_Instance.m_WuxingMoonAttrIndex[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGMOONATTRINDEX_1]);
       			_Instance.m_WuxingMoonAttrIndex[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGMOONATTRINDEX_2]);
       			_Instance.m_WuxingMoonAttrIndex[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGMOONATTRINDEX_3]);
       			_Instance.m_WuxingMoonAttrIndex[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGMOONATTRINDEX_4]);
       			_Instance.m_WuxingMoonAttrIndex[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGMOONATTRINDEX_5]);
       			_Instance.m_WuxingSunAttrIndex[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNATTRINDEX_1]);
       			_Instance.m_WuxingSunAttrIndex[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNATTRINDEX_2]);
       			_Instance.m_WuxingSunAttrIndex[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNATTRINDEX_3]);
       			_Instance.m_WuxingSunAttrIndex[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNATTRINDEX_4]);
       			_Instance.m_WuxingSunAttrIndex[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNATTRINDEX_5]);
       			_Instance.m_WuxingSunOrMoonIndex[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNORMOONINDEX_1]);
       			_Instance.m_WuxingSunOrMoonIndex[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNORMOONINDEX_2]);
       			_Instance.m_WuxingSunOrMoonIndex[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNORMOONINDEX_3]);
       			_Instance.m_WuxingSunOrMoonIndex[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNORMOONINDEX_4]);
       			_Instance.m_WuxingSunOrMoonIndex[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WUXINGSUNORMOONINDEX_5]);


			// Appends to the existing list for skey or starts a new one, keeping rows that share a
			// key in arrival order.
			if (_hash.ContainsKey(skey))
			{
				List<object> value =_hash[skey];
				value.Add(_Instance);
			}
			else
			{
				List<object> value = new List<object>();       		
				value.Add(_Instance);
				_hash.Add(skey, value);
			}
		}
	}
}

namespace Games.Table
{
	/// <summary>
	/// One row of TalismanWuXingCumulation.txt: a moon count, a sun count and four groups of three
	/// integers.
	/// </summary>
	[System.Serializable]
	public class Tab_TalismanWuXingCumulation
	{
		/// <summary>
		/// MAX_RECORD is 16. After the counts in columns 2 and 3, the row holds all three moon
		/// types (4 to 6), then the sun types (7 to 9), the moon values (10 to 12) and the sun
		/// values (13 to 15). A moon type and the moon value with the same index therefore lie six
		/// columns apart.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX	        = -1,
			ID_ID           		= 0,
			ID_CUMCOUNTMOON		= 2,
			ID_CUMCOUNTSUN		= 3,
			ID_MOONATTRTYPE1		= 4,
			ID_MOONATTRTYPE2		= 5,
			ID_MOONATTRTYPE3		= 6,
			ID_SUNATTRTYPE1		= 7,
			ID_SUNATTRTYPE2		= 8,
			ID_SUNATTRTYPE3		= 9,
			ID_MOONATTRVALUE1		= 10,
			ID_MOONATTRVALUE2		= 11,
			ID_MOONATTRVALUE3		= 12,
			ID_SUNATTRVALUE1		= 13,
			ID_SUNATTRVALUE2		= 14,
			ID_SUNATTRVALUE3		= 15,
			MAX_RECORD,
		};

		int m_CumCountMoon = 0;
		int m_CumCountSun = 0;
		int m_Id = 0;
		/// <summary>
		/// All four groups have length 3; each constant bounds its getter, so the valid indices are
		/// 0, 1 and 2.
		/// </summary>
		const int cst_MoonAttrTypeCount = 3;
		int[] m_MoonAttrType = new int[3];
		const int cst_MoonAttrValueCount = 3;
		int[] m_MoonAttrValue = new int[3];
		const int cst_SunAttrTypeCount = 3;
		int[] m_SunAttrType = new int[3];
		const int cst_SunAttrValueCount = 3;
		int[] m_SunAttrValue = new int[3];

#region defined in file
		const string TAB_FILE_DATA = @"Table/TalismanWuXingCumulation.txt";
#endregion defined in file

		public Tab_TalismanWuXingCumulation() {}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int CumCountMoon {
			get {
				return m_CumCountMoon;
			}
		}

		public int CumCountSun {
			get {
				return m_CumCountSun;
			}
		}

		public int Id {
			get {
				return m_Id;
			}
		}

		public int getMoonAttrTypeCount()
		{
			return 	cst_MoonAttrTypeCount;	
		}

		/// <summary>
		/// Index idx maps to column idx + 4; outside 0..2 returns -1.
		/// </summary>
		public int GetMoonAttrTypebyIndex(int idx)
		{
			if( 0<=idx && idx<cst_MoonAttrTypeCount)
			{
				return m_MoonAttrType[idx];
			}
			return -1;
		}

		public int getMoonAttrValueCount()
		{
			return 	cst_MoonAttrValueCount;	
		}

		/// <summary>
		/// Index idx maps to column idx + 10, so idx 1 reads column 11.
		/// </summary>
		public int GetMoonAttrValuebyIndex(int idx)
		{
			if( 0<=idx && idx<cst_MoonAttrValueCount)
			{
				return m_MoonAttrValue[idx];
			}
			return -1;
		}

		public int getSunAttrTypeCount()
		{
			return 	cst_SunAttrTypeCount;	
		}

		/// <summary>
		/// Index idx maps to column idx + 7; outside 0..2 returns -1.
		/// </summary>
		public int GetSunAttrTypebyIndex(int idx)
		{
			if( 0<=idx && idx<cst_SunAttrTypeCount)
			{
				return m_SunAttrType[idx];
			}
			return -1;
		}

		public int getSunAttrValueCount()
		{
			return 	cst_SunAttrValueCount;	
		}

		/// <summary>
		/// Index idx maps to column idx + 13, so idx 2 reads column 15, the last column of the row.
		/// </summary>
		public int GetSunAttrValuebyIndex(int idx)
		{
			if( 0<=idx && idx<cst_SunAttrValueCount)
			{
				return m_SunAttrValue[idx];
			}
			return -1;
		}

		/// <summary>
		/// A false result from ReaderPList becomes a thrown TableException naming
		/// TalismanWuXingCumulation.txt.
		/// </summary>
		public static bool LoadTable(  Dictionary<int, List<object>> _tab  )
		{
			if ( !TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))	
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			} 
			return true;
		}


		/// <summary>
		/// Requires exactly 16 columns; otherwise it throws with the file name, the expected 16 and
		/// the actual length.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey,  Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}		

			Tab_TalismanWuXingCumulation _Instance = new Tab_TalismanWuXingCumulation();
			_Instance.m_CumCountMoon = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CUMCOUNTMOON]);
			_Instance.m_CumCountSun = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CUMCOUNTSUN]);
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
       			// Moon types go from columns 4 to 6 into slots 0 to 2; the blocks below use the
       			// same slot-to-column offsets as the getters above.
       			_Instance.m_MoonAttrType[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOONATTRTYPE1]);
       			_Instance.m_MoonAttrType[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOONATTRTYPE2]);
       			_Instance.m_MoonAttrType[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOONATTRTYPE3]);
       			_Instance.m_MoonAttrValue[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOONATTRVALUE1]);
       			_Instance.m_MoonAttrValue[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOONATTRVALUE2]);
       			_Instance.m_MoonAttrValue[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOONATTRVALUE3]);
       			_Instance.m_SunAttrType[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUNATTRTYPE1]);
       			_Instance.m_SunAttrType[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUNATTRTYPE2]);
       			_Instance.m_SunAttrType[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUNATTRTYPE3]);
       			_Instance.m_SunAttrValue[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUNATTRVALUE1]);
       			_Instance.m_SunAttrValue[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUNATTRVALUE2]);
       			_Instance.m_SunAttrValue[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUNATTRVALUE3]);


			// Rows sharing skey end up in one list, in the order they are passed in.
			if (_hash.ContainsKey(skey))
			{
				List<object> value =_hash[skey];
				value.Add(_Instance);
			}
			else
			{
				List<object> value = new List<object>();       		
				value.Add(_Instance);
				_hash.Add(skey, value);
			}
		}
	}
}

namespace Games.Table
{
	/// <summary>
	/// One row of TalismanWuXingLevel.txt: thirty plain integers, each exposed through its own
	/// property, with no arrays.
	/// </summary>
	[System.Serializable]
	public class Tab_TalismanWuXingLevel
	{
		/// <summary>
		/// MAX_RECORD is 32: column 0 holds the Id, column 1 is skipped, and 30 integer columns run
		/// from 2 (ID_MAXHP) to 31 (ID_LEVELUPCOSTITEMCOUNT).
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX	        = -1,
			ID_ID           		= 0,
			ID_MAXHP		= 2,
			ID_MAXMP		= 3,
			ID_MAXXP		= 4,
			ID_HPRECOVER		= 5,
			ID_MPRECOVER		= 6,
			ID_ATTACK		= 7,
			ID_DEFENSE		= 8,
			ID_HIT		= 9,
			ID_DODGE		= 10,
			ID_CRITICAL		= 11,
			ID_DECRITICAL		= 12,
			ID_CRITDAMAGEADD		= 13,
			ID_CRITDAMAGEDEC		= 14,
			ID_DAMAGEINCVALUE		= 15,
			ID_DAMAGEDECVALUE		= 16,
			ID_ATTACKSPEED		= 17,
			ID_MOVESPEED		= 18,
			ID_DIZZYATTACK		= 19,
			ID_CHARMATTACK		= 20,
			ID_LETHARGYATTACK		= 21,
			ID_HALTATTACK		= 22,
			ID_WEAKATTACK		= 23,
			ID_DIZZYDEF		= 24,
			ID_CHARMDEF		= 25,
			ID_LETHARGYDEF		= 26,
			ID_HALTDEF		= 27,
			ID_WEAKDEF		= 28,
			ID_ALLDEBUFFATTACK		= 29,
			ID_ALLDEBUFFDEF		= 30,
			ID_LEVELUPCOSTITEMCOUNT		= 31,
			MAX_RECORD,
		};

		/// <summary>
		/// Fields are declared in name order while the columns follow the _ID enum; the two orders
		/// are linked only through the enum values used in SerializableTable.
		/// </summary>
		int m_AllDebuffAttack = 0;
		int m_AllDebuffDef = 0;
		int m_Attack = 0;
		int m_AttackSpeed = 0;
		int m_CharmAttack = 0;
		int m_CharmDef = 0;
		int m_CritDamageAdd = 0;
		int m_CritDamageDec = 0;
		int m_Critical = 0;
		int m_DamageDecValue = 0;
		int m_DamageIncValue = 0;
		int m_DeCritical = 0;
		int m_Defense = 0;
		int m_DizzyAttack = 0;
		int m_DizzyDef = 0;
		int m_Dodge = 0;
		int m_HaltAttack = 0;
		int m_HaltDef = 0;
		int m_Hit = 0;
		int m_HpRecover = 0;
		int m_Id = 0;
		int m_LethargyAttack = 0;
		int m_LethargyDef = 0;
		int m_LevelUpCostItemCount = 0;
		int m_MaxHp = 0;
		int m_MaxMP = 0;
		int m_MaxXP = 0;
		int m_MoveSpeed = 0;
		int m_MpRecover = 0;
		int m_WeakAttack = 0;
		int m_WeakDef = 0;

#region defined in file
		const string TAB_FILE_DATA = @"Table/TalismanWuXingLevel.txt";
#endregion defined in file

		public Tab_TalismanWuXingLevel() {}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int AllDebuffAttack {
			get {
				return m_AllDebuffAttack;
			}
		}

		public int AllDebuffDef {
			get {
				return m_AllDebuffDef;
			}
		}

		public int Attack {
			get {
				return m_Attack;
			}
		}

		public int AttackSpeed {
			get {
				return m_AttackSpeed;
			}
		}

		public int CharmAttack {
			get {
				return m_CharmAttack;
			}
		}

		public int CharmDef {
			get {
				return m_CharmDef;
			}
		}

		public int CritDamageAdd {
			get {
				return m_CritDamageAdd;
			}
		}

		public int CritDamageDec {
			get {
				return m_CritDamageDec;
			}
		}

		public int Critical {
			get {
				return m_Critical;
			}
		}

		public int DamageDecValue {
			get {
				return m_DamageDecValue;
			}
		}

		public int DamageIncValue {
			get {
				return m_DamageIncValue;
			}
		}

		public int DeCritical {
			get {
				return m_DeCritical;
			}
		}

		public int Defense {
			get {
				return m_Defense;
			}
		}

		public int DizzyAttack {
			get {
				return m_DizzyAttack;
			}
		}

		public int DizzyDef {
			get {
				return m_DizzyDef;
			}
		}

		public int Dodge {
			get {
				return m_Dodge;
			}
		}

		public int HaltAttack {
			get {
				return m_HaltAttack;
			}
		}

		public int HaltDef {
			get {
				return m_HaltDef;
			}
		}

		public int Hit {
			get {
				return m_Hit;
			}
		}

		public int HpRecover {
			get {
				return m_HpRecover;
			}
		}

		public int Id {
			get {
				return m_Id;
			}
		}

		public int LethargyAttack {
			get {
				return m_LethargyAttack;
			}
		}

		public int LethargyDef {
			get {
				return m_LethargyDef;
			}
		}

		public int LevelUpCostItemCount {
			get {
				return m_LevelUpCostItemCount;
			}
		}

		public int MaxHp {
			get {
				return m_MaxHp;
			}
		}

		public int MaxMP {
			get {
				return m_MaxMP;
			}
		}

		public int MaxXP {
			get {
				return m_MaxXP;
			}
		}

		public int MoveSpeed {
			get {
				return m_MoveSpeed;
			}
		}

		public int MpRecover {
			get {
				return m_MpRecover;
			}
		}

		public int WeakAttack {
			get {
				return m_WeakAttack;
			}
		}

		public int WeakDef {
			get {
				return m_WeakDef;
			}
		}

		/// <summary>
		/// A false result from ReaderPList becomes a thrown TableException naming
		/// TalismanWuXingLevel.txt.
		/// </summary>
		public static bool LoadTable(  Dictionary<int, List<object>> _tab  )
		{
			if ( !TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))	
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			} 
			return true;
		}


		/// <summary>
		/// Only the column count is checked against 32; which column feeds which stat comes solely
		/// from the _ID values used below.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey,  Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}		

			Tab_TalismanWuXingLevel _Instance = new Tab_TalismanWuXingLevel();
			// Every column here goes through ConvertToInt32, and the assignments follow field name
			// order rather than column order.
			_Instance.m_AllDebuffAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ALLDEBUFFATTACK]);
			_Instance.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ALLDEBUFFDEF]);
			_Instance.m_Attack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTACK]);
			_Instance.m_AttackSpeed = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTACKSPEED]);
			_Instance.m_CharmAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHARMATTACK]);
			_Instance.m_CharmDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHARMDEF]);
			_Instance.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITDAMAGEADD]);
			_Instance.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITDAMAGEDEC]);
			_Instance.m_Critical = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CRITICAL]);
			_Instance.m_DamageDecValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAMAGEDECVALUE]);
			_Instance.m_DamageIncValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAMAGEINCVALUE]);
			_Instance.m_DeCritical = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DECRITICAL]);
			_Instance.m_Defense = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DEFENSE]);
			_Instance.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DIZZYATTACK]);
			_Instance.m_DizzyDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DIZZYDEF]);
			_Instance.m_Dodge = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DODGE]);
			_Instance.m_HaltAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALTATTACK]);
			_Instance.m_HaltDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HALTDEF]);
			_Instance.m_Hit = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIT]);
			_Instance.m_HpRecover = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HPRECOVER]);
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LETHARGYATTACK]);
			_Instance.m_LethargyDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LETHARGYDEF]);
			_Instance.m_LevelUpCostItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVELUPCOSTITEMCOUNT]);
			_Instance.m_MaxHp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXHP]);
			_Instance.m_MaxMP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXMP]);
			_Instance.m_MaxXP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXXP]);
			_Instance.m_MoveSpeed = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOVESPEED]);
			_Instance.m_MpRecover = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MPRECOVER]);
			_Instance.m_WeakAttack = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAKATTACK]);
			_Instance.m_WeakDef = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEAKDEF]);


			// Rows with the same skey collect in one list rather than replacing each other.
			if (_hash.ContainsKey(skey))
			{
				List<object> value =_hash[skey];
				value.Add(_Instance);
			}
			else
			{
				List<object> value = new List<object>();       		
				value.Add(_Instance);
				_hash.Add(skey, value);
			}
		}
	}
}

namespace Games.Table
{
	/// <summary>
	/// One row of TeamPlatform.txt, mixing text and integer columns and including a block of five
	/// ProfPri values.
	/// </summary>
	[System.Serializable]
	public class Tab_TeamPlatform
	{
		/// <summary>
		/// MAX_RECORD is 22. Columns 2, 4, 5 and 6 are kept as text, columns 14 to 18 fill the
		/// ProfPri array, and every other used column is an integer.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX	        = -1,
			ID_ID           		= 0,
			ID_ACTIVITY		= 2,
			ID_SUBACTIVITY		= 3,
			ID_SUBACTNAME		= 4,
			ID_ACTTIME		= 5,
			ID_ACTLIMIT		= 6,
			ID_ACTTIMES		= 7,
			ID_SCENEID		= 8,
			ID_GRADE		= 9,
			ID_MINLEVEL		= 10,
			ID_CANMERCENARY		= 11,
			ID_ISALL		= 12,
			ID_ISLEVEL		= 13,
			ID_PROFPRI0		= 14,
			ID_PROFPRI1		= 15,
			ID_PROFPRI2		= 16,
			ID_PROFPRI3		= 17,
			ID_PROFPRI4		= 18,
			ID_ISGUILDACT		= 19,
			ID_SHOWENTERSCENE		= 20,
			ID_COMBATINDEX		= 21,
			MAX_RECORD,
		};

		/// <summary>
		/// String fields start as null and are replaced with the raw column text, with no parsing
		/// or trimming in this class.
		/// </summary>
		string m_Activity = null;
		int m_CanMercenary = 0;
		int m_CombatIndex = 0;
		int m_Id = 0;
		int m_IsAll = 0;
		int m_IsGuildAct = 0;
		int m_IsLevel = 0;
		/// <summary>
		/// Five values taken from columns 14 to 18, bounded by this constant in GetProfPribyIndex.
		/// </summary>
		const int cst_ProfPriCount = 5;
		int[] m_ProfPri = new int[5];
		int m_ShowEnterScene = 0;
		string m_ActLimit = null;
		string m_ActTime = null;
		int m_ActTimes = 0;
		int m_Grade = 0;
		int m_MinLevel = 0;
		int m_SceneID = 0;
		string m_SubActName = null;
		int m_SubActivity = 0;

#region defined in file
		const string TAB_FILE_DATA = @"Table/TeamPlatform.txt";
#endregion defined in file

		public Tab_TeamPlatform() {}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public string Activity {
			get {
				return m_Activity;
			}
		}

		public int CanMercenary {
			get {
				return m_CanMercenary;
			}
		}

		public int CombatIndex {
			get {
				return m_CombatIndex;
			}
		}

		public int Id {
			get {
				return m_Id;
			}
		}

		public int IsAll {
			get {
				return m_IsAll;
			}
		}

		public int IsGuildAct {
			get {
				return m_IsGuildAct;
			}
		}

		public int IsLevel {
			get {
				return m_IsLevel;
			}
		}

		public int getProfPriCount()
		{
			return 	cst_ProfPriCount;	
		}

		/// <summary>
		/// Slot idx comes from column idx + 14, so idx 3 reads column 17; any index outside 0..4
		/// yields -1.
		/// </summary>
		public int GetProfPribyIndex(int idx)
		{
			if( 0<=idx && idx<cst_ProfPriCount)
			{
				return m_ProfPri[idx];
			}
			return -1;
		}

		public int ShowEnterScene {
			get {
				return m_ShowEnterScene;
			}
		}

		/// <summary>
		/// Returned as the unparsed text of column 6; its format is interpreted by callers, not
		/// here.
		/// </summary>
		public string ActLimit {
			get {
				return m_ActLimit;
			}
		}

		/// <summary>
		/// Returned as the unparsed text of column 5.
		/// </summary>
		public string ActTime {
			get {
				return m_ActTime;
			}
		}

		public int ActTimes {
			get {
				return m_ActTimes;
			}
		}

		public int Grade {
			get {
				return m_Grade;
			}
		}

		public int MinLevel {
			get {
				return m_MinLevel;
			}
		}

		public int SceneID {
			get {
				return m_SceneID;
			}
		}

		public string SubActName {
			get {
				return m_SubActName;
			}
		}

		public int SubActivity {
			get {
				return m_SubActivity;
			}
		}

		/// <summary>
		/// A false result from ReaderPList becomes a thrown TableException naming TeamPlatform.txt.
		/// </summary>
		public static bool LoadTable(  Dictionary<int, List<object>> _tab  )
		{
			if ( !TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))	
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			} 
			return true;
		}


		/// <summary>
		/// Requires 22 columns. String columns are copied straight from valuesList, while the
		/// others go through ConvertToInt32.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey,  Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}		

			Tab_TeamPlatform _Instance = new Tab_TeamPlatform();
			// Stored as given, with no conversion, like the other three text columns.
			_Instance.m_Activity = valuesList[(int)_ID.ID_ACTIVITY];
			_Instance.m_CanMercenary = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CANMERCENARY]);
			_Instance.m_CombatIndex = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COMBATINDEX]);
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_IsAll = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISALL]);
			_Instance.m_IsGuildAct = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISGUILDACT]);
			_Instance.m_IsLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISLEVEL]);
       			// Slot i of ProfPri is read from column 14 + i, so slot 4 comes from column 18.
       			_Instance.m_ProfPri[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFPRI0]);
       			_Instance.m_ProfPri[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFPRI1]);
       			_Instance.m_ProfPri[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFPRI2]);
       			_Instance.m_ProfPri[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFPRI3]);
       			_Instance.m_ProfPri[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFPRI4]);
			_Instance.m_ShowEnterScene = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWENTERSCENE]);
			_Instance.m_ActLimit = valuesList[(int)_ID.ID_ACTLIMIT];
			_Instance.m_ActTime = valuesList[(int)_ID.ID_ACTTIME];
			_Instance.m_ActTimes = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ACTTIMES]);
			_Instance.m_Grade = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GRADE]);
			_Instance.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
			_Instance.m_SceneID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCENEID]);
			_Instance.m_SubActName = valuesList[(int)_ID.ID_SUBACTNAME];
			_Instance.m_SubActivity = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUBACTIVITY]);


			// Rows sharing skey are appended to the same list in the order they are passed in.
			if (_hash.ContainsKey(skey))
			{
				List<object> value =_hash[skey];
				value.Add(_Instance);
			}
			else
			{
				List<object> value = new List<object>();       		
				value.Add(_Instance);
				_hash.Add(skey, value);
			}
		}
	}
}
