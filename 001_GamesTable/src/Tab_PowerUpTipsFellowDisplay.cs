/*
 * Holds one row of the PowerUpTips_FellowDisplay text table. The row has an ID, a DataId, level,
 * star, a float growth rate, Kiss, main points, four ZiZhi values and four skill IDs. LoadTable
 * gives SerializableTable to TableManager.ReaderPList as the row callback. Each call requires
 * exactly 16 fields and converts them with ConvertToInt32, or ConvertToSingle for the growth rate
 * only. It then appends the new instance to the list under the row's key.
 */
using System.Collections.Generic;

// PowerUpTips_FellowDisplay表的结构类
namespace Games.Table
{
	/// <summary>
	/// Read-only record: values are set only in SerializableTable and read through getters or
	/// GetSkillIdbyIndex.
	/// </summary>
	[System.Serializable]
	public class Tab_PowerUpTipsFellowDisplay
	{
		/// <summary>
		/// DataId
		/// </summary>
		private int m_DataId;

		/// <summary>
		/// 成长率比值
		/// </summary>
		private float m_GrowthRate;

		/// <summary>
		/// ID
		/// </summary>
		private int m_Id;

		/// <summary>
		/// 好感度
		/// </summary>
		private int m_Kiss;

		/// <summary>
		/// Level最大值
		/// </summary>
		private int m_Level;

		/// <summary>
		/// 天资点数
		/// </summary>
		private int m_MainPoint;

		/// <summary>
		/// 星级
		/// </summary>
		private int m_Star;

		/// <summary>
		/// 天资:斗志
		/// </summary>
		private int m_ZiZhiDouZhi;

		/// <summary>
		/// 天资:健体
		/// </summary>
		private int m_ZizhiJianti;

		/// <summary>
		/// 天资:灵动
		/// </summary>
		private int m_ZizhiLingdong;

		/// <summary>
		/// 天资:忠心
		/// </summary>
		private int m_ZizhiZhongxin;

		/// <summary>
		/// SkillId
		/// </summary>
		private int[] m_SkillId = new int[4];

		/// <summary>
		/// Path used for reading and in load error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_FellowDisplay.txt";

		/// <summary>
		/// Column 1 has no entry and is never read. MAX_RECORD 16 still counts it, so 15 values
		/// come from a 16-field row.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_DATAID = 2,
			ID_LEVEL = 3,
			ID_STAR = 4,
			ID_GROWTHRATE = 5,
			ID_KISS = 6,
			ID_MAINPOINT = 7,
			ID_ZIZHI_DOUZHI = 8,
			ID_ZIZHI_JIANTI = 9,
			ID_ZIZHI_LINGDONG = 10,
			ID_ZIZHI_ZHONGXIN = 11,
			ID_SKILLID1 = 12,
			ID_SKILLID2 = 13,
			ID_SKILLID3 = 14,
			ID_SKILLID4 = 15,

			MAX_RECORD = 16,
		}

		public Tab_PowerUpTipsFellowDisplay()
		{
		}
		public static string GetInstanceFile(){
			return TAB_FILE_DATA;
		}

		public int DataId
		{
			get{
				return m_DataId;
			}
		}

		public float GrowthRate
		{
			get{
				return m_GrowthRate;
			}
		}

		public int Id
		{
			get{
				return m_Id;
			}
		}

		public int Kiss
		{
			get{
				return m_Kiss;
			}
		}

		public int Level
		{
			get{
				return m_Level;
			}
		}

		public int MainPoint
		{
			get{
				return m_MainPoint;
			}
		}

		/// <summary>
		/// The literal 4 matches the array size, the index check below and skill columns 12 to 15.
		/// </summary>
		public int getSkillIdCount() {
			return 4;
		}
		/// <summary>
		/// Returns the skill ID at a zero-based slot, or -1 for any index outside 0..3.
		/// </summary>
		public int GetSkillIdbyIndex(int idx) {
			if ( idx >= 0 && idx < 4 )
				return m_SkillId[idx];
			else
				return -1;
		}

		public int Star
		{
			get{
				return m_Star;
			}
		}

		public int ZiZhiDouZhi
		{
			get{
				return m_ZiZhiDouZhi;
			}
		}

		public int ZizhiJianti
		{
			get{
				return m_ZizhiJianti;
			}
		}

		public int ZizhiLingdong
		{
			get{
				return m_ZizhiLingdong;
			}
		}

		public int ZizhiZhongxin
		{
			get{
				return m_ZizhiZhongxin;
			}
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Either returns true or throws; a false result from ReaderPList becomes a
			// TableException that names the file.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A row of any length other than 16 throws before anything is parsed, so no
			// half-filled record reaches the dictionary.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsFellowDisplay dataElement = new Tab_PowerUpTipsFellowDisplay();

			dataElement.m_DataId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DATAID]);
			// Growth rate is the only field parsed as a float; every other field is an int.
			dataElement.m_GrowthRate = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_GROWTHRATE]);
			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);
			dataElement.m_Kiss = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_KISS]);
			dataElement.m_Level = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LEVEL]);
			dataElement.m_MainPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAINPOINT]);
			// Skill slot n is read from column 12+n, so slot 0 comes from column 12 and slot 3
			// from column 15.
			dataElement.m_SkillId[0] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLID1]);
			dataElement.m_SkillId[1] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLID2]);
			dataElement.m_SkillId[2] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLID3]);
			dataElement.m_SkillId[3] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLID4]);
			dataElement.m_Star = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STAR]);
			dataElement.m_ZiZhiDouZhi = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ZIZHI_DOUZHI]);
			dataElement.m_ZizhiJianti = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ZIZHI_JIANTI]);
			dataElement.m_ZizhiLingdong = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ZIZHI_LINGDONG]);
			dataElement.m_ZizhiZhongxin = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ZIZHI_ZHONGXIN]);

			// Rows that share a key are kept together in one list, in the order they are read.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_FellowDisplay表
}//namespace Games.Table;
}
