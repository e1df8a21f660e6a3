/*
 * Loads the FellowAstrology table file into read-only Tab_FellowAstrology records, one per row,
 * grouped in a dictionary under an integer key. LoadTable passes SerializableTable, as a delegate,
 * to TableManager.ReaderPList with the caller's dictionary. SerializableTable checks that a row
 * has exactly MAX_RECORD fields, converts each column named in _ID to a string, int or float, and
 * appends the record to the list for its key. Most columns come in five repeated eight-column
 * groups: a default, a min, a low section, a high section, a max and three weights. The first
 * group's bounds are parsed as floats, everything else as ints.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Games.Table
{
	[Serializable]
	public class Tab_FellowAstrology
	{
		/// <summary>
		/// Relative path used for reading and repeated in both error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/FellowAstrology.txt";
		
		/// <summary>
		/// Maps each stored value to its column. Column 1 is skipped, so 49 of the 50 columns are
		/// read, but MAX_RECORD still requires all 50 fields.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_DESC = 3,
			ID_TYPE = 4,
			/// <summary>
			/// First group, columns 5 to 12: default, min, low section, high section, max, then
			/// low, mid and high weight. Each later group keeps this layout at an offset of 8, so
			/// group g (0-based) starts at column 5 + 8g; the Lingdong group, g = 4, starts at 5 +
			/// 32 = 37.
			/// </summary>
			ID_GROWTHDEFAULT = 5,
			ID_GROWTHMIN = 6,
			ID_GROWTHLOWSECTION = 7,
			ID_GROWTHHIGHSECTION = 8,
			ID_GROWTHMAX = 9,
			ID_LOWGROWTHWEIGHT = 10,
			ID_MIDGROWTHWEIGHT = 11,
			ID_HIGHGROWTHWEIGHT = 12,
			/// <summary>
			/// Douzhi group, columns 13 to 20, same layout as the Growth group but every value
			/// parsed as int.
			/// </summary>
			ID_DOUZHIZZDEFAULT = 13,
			ID_DOUZHIZZMIN = 14,
			ID_DOUZHIZZLOWSECTION = 15,
			ID_DOUZHIZZHIGHSECTION = 16,
			ID_DOUZHIZZMAX = 17,
			ID_LOWDOUZHIZZWEIGHT = 18,
			ID_MIDDOUZHIZZWEIGHT = 19,
			ID_HIGHDOUZHIZZWEIGHT = 20,
			ID_JIANTIZZDEFAULT = 21,
			ID_JIANTIZZMIN = 22,
			ID_JIANTIZZLOWSECTION = 23,
			ID_JIANTIZZHIGHSECTION = 24,
			ID_JIANTIZZMAX = 25,
			ID_LOWJIANTIZZWEIGHT = 26,
			ID_MIDJIANTIZZWEIGHT = 27,
			ID_HIGHJIANTIZZWEIGHT = 28,
			ID_ZHONGXINZZDEFAULT = 29,
			ID_ZHONGXINZZMIN = 30,
			ID_ZHONGXINZZLOWSECTION = 31,
			ID_ZHONGXINZZHIGHSECTION = 32,
			ID_ZHONGXINZZMAX = 33,
			ID_LOWZHONGXINZZWEIGHT = 34,
			ID_MIDZHONGXINZZWEIGHT = 35,
			ID_HIGHZHONGXINZZWEIGHT = 36,
			ID_LINGDONGZZDEFAULT = 37,
			ID_LINGDONGZZMIN = 38,
			ID_LINGDONGZZLOWSECTION = 39,
			ID_LINGDONGZZHIGHSECTION = 40,
			ID_LINGDONGZZMAX = 41,
			ID_LOWLINGDONGZZWEIGHT = 42,
			ID_MIDLINGDONGZZWEIGHT = 43,
			ID_HIGHLINGDONGZZWEIGHT = 44,
			/// <summary>
			/// Five single-value columns after the last group, 45 to 49, all parsed as int.
			/// </summary>
			ID_POINTRECOMMENDDICT = 45,
			ID_PLANAMAINPOINT = 46,
			ID_PLANAASSISTPOINT = 47,
			ID_PLANBMAINPOINT = 48,
			ID_PLANBASSISTPOINT = 49,
			/// <summary>
			/// Expected number of fields per row, one more than the highest index, 49.
			/// </summary>
			MAX_RECORD = 50,
		}
		
		/// <summary>
		/// Fields are listed alphabetically, not in column order. Adding a column means a new _ID
		/// entry, a raised MAX_RECORD, a field, a getter and an assignment in SerializableTable; if
		/// MAX_RECORD is left unchanged, every row of the new file fails the length check.
		/// </summary>
		private string m_Desc;
		private int m_DouzhiZZDefault;
		private int m_DouzhiZZHighSection;
		private int m_DouzhiZZLowSection;
		private int m_DouzhiZZMax;
		private int m_DouzhiZZMin;
		/// <summary>
		/// Only the Growth bounds are float; the Growth weights at columns 10 to 12 are int, like
		/// all other weights.
		/// </summary>
		private float m_GrowthDefault;
		private float m_GrowthHighSection;
		private float m_GrowthLowSection;
		private float m_GrowthMax;
		private float m_GrowthMin;
		private int m_HighDouzhiZZWeight;
		private int m_HighGrowthWeight;
		private int m_HighJiantiZZWeight;
		private int m_HighLingdongZZWeight;
		private int m_HighZhongxinZZWeight;
		private int m_Id;
		private int m_JiantiZZDefault;
		private int m_JiantiZZHighSection;
		private int m_JiantiZZLowSection;
		private int m_JiantiZZMax;
		private int m_JiantiZZMin;
		private int m_LingdongZZDefault;
		private int m_LingdongZZHighSection;
		private int m_LingdongZZLowSection;
		private int m_LingdongZZMax;
		private int m_LingdongZZMin;
		private int m_LowDouzhiZZWeight;
		private int m_LowGrowthWeight;
		private int m_LowJiantiZZWeight;
		private int m_LowLingdongZZWeight;
		private int m_LowZhongxinZZWeight;
		private int m_MidDouzhiZZWeight;
		private int m_MidGrowthWeight;
		private int m_MidJiantiZZWeight;
		private int m_MidLingdongZZWeight;
		private int m_MidZhongxinZZWeight;
		private string m_Name;
		private int m_PlanAAssistPoint;
		private int m_PlanAMainPoint;
		private int m_PlanBAssistPoint;
		private int m_PlanBMainPoint;
		private int m_PointRecommendDict;
		private int m_Type;
		private int m_ZhongxinZZDefault;
		private int m_ZhongxinZZHighSection;
		private int m_ZhongxinZZLowSection;
		private int m_ZhongxinZZMax;
		private int m_ZhongxinZZMin;
		
		/// <summary>
		/// Leaves strings null and numbers 0. Real values are written only by SerializableTable,
		/// which can reach the private fields because it is a member of this class.
		/// </summary>
		public Tab_FellowAstrology()
		{
		}
		
		#region Property
		
		/// <summary>
		/// Static so the loader can name the file before any instance exists.
		/// </summary>
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		
		public string Desc
		{
			get
			{
				return m_Desc;
			}
		}
		
		public int DouzhiZZDefault
		{
			get
			{
				return m_DouzhiZZDefault;
			}
		}
		
		public int DouzhiZZHighSection
		{
			get
			{
				return m_DouzhiZZHighSection;
			}
		}
		
		public int DouzhiZZLowSection
		{
			get
			{
				return m_DouzhiZZLowSection;
			}
		}
		
		public int DouzhiZZMax
		{
			get
			{
				return m_DouzhiZZMax;
			}
		}
		
		public int DouzhiZZMin
		{
			get
			{
				return m_DouzhiZZMin;
			}
		}
		
		/// <summary>
		/// Read from column 5 through ConvertToSingle, unlike the int defaults of the other groups.
		/// </summary>
		public float GrowthDefault
		{
			get
			{
				return m_GrowthDefault;
			}
		}
		
		public float GrowthHighSection
		{
			get
			{
				return m_GrowthHighSection;
			}
		}
		
		public float GrowthLowSection
		{
			get
			{
				return m_GrowthLowSection;
			}
		}
		
		public float GrowthMax
		{
			get
			{
				return m_GrowthMax;
			}
		}
		
		public float GrowthMin
		{
			get
			{
				return m_GrowthMin;
			}
		}
		
		public int HighDouzhiZZWeight
		{
			get
			{
				return m_HighDouzhiZZWeight;
			}
		}
		
		public int HighGrowthWeight
		{
			get
			{
				return m_HighGrowthWeight;
			}
		}
		
		public int HighJiantiZZWeight
		{
			get
			{
				return m_HighJiantiZZWeight;
			}
		}
		
		public int HighLingdongZZWeight
		{
			get
			{
				return m_HighLingdongZZWeight;
			}
		}
		
		public int HighZhongxinZZWeight
		{
			get
			{
				return m_HighZhongxinZZWeight;
			}
		}
		
		/// <summary>
		/// Comes from column 0 and is stored on the record only; SerializableTable files the record
		/// under skey, not under this value.
		/// </summary>
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		
		public int JiantiZZDefault
		{
			get
			{
				return m_JiantiZZDefault;
			}
		}
		
		public int JiantiZZHighSection
		{
			get
			{
				return m_JiantiZZHighSection;
			}
		}
		
		public int JiantiZZLowSection
		{
			get
			{
				return m_JiantiZZLowSection;
			}
		}
		
		public int JiantiZZMax
		{
			get
			{
				return m_JiantiZZMax;
			}
		}
		
		public int JiantiZZMin
		{
			get
			{
				return m_JiantiZZMin;
			}
		}
		
		public int LingdongZZDefault
		{
			get
			{
				return m_LingdongZZDefault;
			}
		}
		
		public int LingdongZZHighSection
		{
			get
			{
				return m_LingdongZZHighSection;
			}
		}
		
		public int LingdongZZLowSection
		{
			get
			{
				return m_LingdongZZLowSection;
			}
		}
		
		public int LingdongZZMax
		{
			get
			{
				return m_LingdongZZMax;
			}
		}
		
		public int LingdongZZMin
		{
			get
			{
				return m_LingdongZZMin;
			}
		}
		
		public int LowDouzhiZZWeight
		{
			get
			{
				return m_LowDouzhiZZWeight;
			}
		}
		
		public int LowGrowthWeight
		{
			get
			{
				return m_LowGrowthWeight;
			}
		}
		
		public int LowJiantiZZWeight
		{
			get
			{
				return m_LowJiantiZZWeight;
			}
		}
		
		public int LowLingdongZZWeight
		{
			get
			{
				return m_LowLingdongZZWeight;
			}
		}
		
		public int LowZhongxinZZWeight
		{
			get
			{
				return m_LowZhongxinZZWeight;
			}
		}
		
		public int MidDouzhiZZWeight
		{
			get
			{
				return m_MidDouzhiZZWeight;
			}
		}
		
		public int MidGrowthWeight
		{
			get
			{
				return m_MidGrowthWeight;
			}
		}
		
		public int MidJiantiZZWeight
		{
			get
			{
				return m_MidJiantiZZWeight;
			}
		}
		
		public int MidLingdongZZWeight
		{
			get
			{
				return m_MidLingdongZZWeight;
			}
		}
		
		public int MidZhongxinZZWeight
		{
			get
			{
				return m_MidZhongxinZZWeight;
			}
		}
		
		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		
		public int PlanAAssistPoint
		{
			get
			{
				return m_PlanAAssistPoint;
			}
		}
		
		public int PlanAMainPoint
		{
			get
			{
				return m_PlanAMainPoint;
			}
		}
		
		public int PlanBAssistPoint
		{
			get
			{
				return m_PlanBAssistPoint;
			}
		}
		
		public int PlanBMainPoint
		{
			get
			{
				return m_PlanBMainPoint;
			}
		}
		
		/// <summary>
		/// An int read from column 45 as it stands; nothing in this class looks it up.
		/// </summary>
		public int PointRecommendDict
		{
			get
			{
				return m_PointRecommendDict;
			}
		}
		
		/// <summary>
		/// Parsed from column 4 as an int; the class attaches no meaning to it.
		/// </summary>
		public int Type
		{
			get
			{
				return m_Type;
			}
		}
		
		public int ZhongxinZZDefault
		{
			get
			{
				return m_ZhongxinZZDefault;
			}
		}
		
		public int ZhongxinZZHighSection
		{
			get
			{
				return m_ZhongxinZZHighSection;
			}
		}
		
		public int ZhongxinZZLowSection
		{
			get
			{
				return m_ZhongxinZZLowSection;
			}
		}
		
		public int ZhongxinZZMax
		{
			get
			{
				return m_ZhongxinZZMax;
			}
		}
		
		public int ZhongxinZZMin
		{
			get
			{
				return m_ZhongxinZZMin;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns true or throws a TableException naming the file; a false result from ReaderPList
		/// never reaches the caller.
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}
		
		/// <summary>
		/// Builds one record from one row's string fields. valuesList must hold exactly MAX_RECORD
		/// entries, and _hash is modified in place.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Checked first so that a short row throws with both counts, for example CodeSize 50
			// against DataSize 48, instead of an index error part-way through filling the record.
			// A 51-field row is rejected too, although every index would still be in range.
			if (valuesList.Length != (int) _ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			
			Tab_FellowAstrology cell = new Tab_FellowAstrology();

			// Assignments follow field order, not column order; each line reads its column through
			// the _ID cast, so reordering them changes nothing.
			cell.m_Desc = valuesList[(int)_ID.ID_DESC];
			cell.m_DouzhiZZDefault = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DOUZHIZZDEFAULT]);
			cell.m_DouzhiZZHighSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DOUZHIZZHIGHSECTION]);
			cell.m_DouzhiZZLowSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DOUZHIZZLOWSECTION]);
			cell.m_DouzhiZZMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DOUZHIZZMAX]);
			cell.m_DouzhiZZMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DOUZHIZZMIN]);
			// The five Growth bounds go through ConvertToSingle; every other numeric column uses
			// ConvertToInt32.
			cell.m_GrowthDefault = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GROWTHDEFAULT]);
			cell.m_GrowthHighSection = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GROWTHHIGHSECTION]);
			cell.m_GrowthLowSection = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GROWTHLOWSECTION]);
			cell.m_GrowthMax = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GROWTHMAX]);
			cell.m_GrowthMin = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GROWTHMIN]);
			cell.m_HighDouzhiZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIGHDOUZHIZZWEIGHT]);
			cell.m_HighGrowthWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIGHGROWTHWEIGHT]);
			cell.m_HighJiantiZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIGHJIANTIZZWEIGHT]);
			cell.m_HighLingdongZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIGHLINGDONGZZWEIGHT]);
			cell.m_HighZhongxinZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_HIGHZHONGXINZZWEIGHT]);
			cell.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			cell.m_JiantiZZDefault = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JIANTIZZDEFAULT]);
			cell.m_JiantiZZHighSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JIANTIZZHIGHSECTION]);
			cell.m_JiantiZZLowSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JIANTIZZLOWSECTION]);
			cell.m_JiantiZZMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JIANTIZZMAX]);
			cell.m_JiantiZZMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JIANTIZZMIN]);
			cell.m_LingdongZZDefault = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LINGDONGZZDEFAULT]);
			cell.m_LingdongZZHighSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LINGDONGZZHIGHSECTION]);
			cell.m_LingdongZZLowSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LINGDONGZZLOWSECTION]);
			cell.m_LingdongZZMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LINGDONGZZMAX]);
			cell.m_LingdongZZMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LINGDONGZZMIN]);
			cell.m_LowDouzhiZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOWDOUZHIZZWEIGHT]);
			cell.m_LowGrowthWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOWGROWTHWEIGHT]);
			cell.m_LowJiantiZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOWJIANTIZZWEIGHT]);
			cell.m_LowLingdongZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOWLINGDONGZZWEIGHT]);
			cell.m_LowZhongxinZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LOWZHONGXINZZWEIGHT]);
			cell.m_MidDouzhiZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MIDDOUZHIZZWEIGHT]);
			cell.m_MidGrowthWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MIDGROWTHWEIGHT]);
			cell.m_MidJiantiZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MIDJIANTIZZWEIGHT]);
			cell.m_MidLingdongZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MIDLINGDONGZZWEIGHT]);
			cell.m_MidZhongxinZZWeight = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MIDZHONGXINZZWEIGHT]);
			// Name and Desc are the only string columns and are stored without conversion.
			cell.m_Name = valuesList[(int)_ID.ID_NAME];
			cell.m_PlanAAssistPoint = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PLANAASSISTPOINT]);
			cell.m_PlanAMainPoint = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PLANAMAINPOINT]);
			cell.m_PlanBAssistPoint = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PLANBASSISTPOINT]);
			cell.m_PlanBMainPoint = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PLANBMAINPOINT]);
			cell.m_PointRecommendDict = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_POINTRECOMMENDDICT]);
			cell.m_Type = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE]);
			cell.m_ZhongxinZZDefault = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHONGXINZZDEFAULT]);
			cell.m_ZhongxinZZHighSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHONGXINZZHIGHSECTION]);
			cell.m_ZhongxinZZLowSection = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHONGXINZZLOWSECTION]);
			cell.m_ZhongxinZZMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHONGXINZZMAX]);
			cell.m_ZhongxinZZMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ZHONGXINZZMIN]);

			// A key seen before gets the new record appended to its existing list. Otherwise a
			// one-element list is created and added, so a list created here always holds at least
			// this record.
			if (_hash.ContainsKey(skey))
			{
				var mydata = _hash[skey];
				mydata.Add(cell);
			}
			else
			{
				var mydata = new List<object>();
				mydata.Add(cell);
				_hash.Add(skey,mydata);
			}
		}
	}
}
