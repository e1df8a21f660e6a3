/*
 * Holds one row of the PowerUpTips_FellowSkill text table: min/max pairs for level, VIP and
 * SkillCount, a target SkillCount and a DisplayId. LoadTable hands SerializableTable to
 * TableManager.ReaderPList as the row callback. Each call requires exactly 10 fields, parses the
 * nine stored ones as ints into a new instance and appends it to the list under the row's key.
 */
using System.Collections.Generic;

// PowerUpTips_FellowSkill表的结构类
namespace Games.Table
{
	/// <summary>
	/// Values are exposed only through getters and written only by SerializableTable.
	/// </summary>
	[System.Serializable]
	public class Tab_PowerUpTipsFellowSkill
	{
		/// <summary>
		/// DisplayId
		/// </summary>
		private int m_DisplayId;

		/// <summary>
		/// ID
		/// </summary>
		private int m_Id;

		/// <summary>
		/// Level最大值
		/// </summary>
		private int m_MaxLevel;

		/// <summary>
		/// 技能等级max
		/// </summary>
		private int m_MaxSkillCount;

		/// <summary>
		/// Vip最大值
		/// </summary>
		private int m_MaxVip;

		/// <summary>
		/// Level最小值
		/// </summary>
		private int m_MinLevel;

		/// <summary>
		/// 技能等级min
		/// </summary>
		private int m_MinSkillCount;

		/// <summary>
		/// Vip最小值
		/// </summary>
		private int m_MinVip;

		/// <summary>
		/// 预期技能等级
		/// </summary>
		private int m_TargetSkillCount;

		/// <summary>
		/// Path used for reading and in load error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_FellowSkill.txt";

		/// <summary>
		/// Column 1 has no entry and is never read. The skill count range and target sit in columns
		/// 6 to 8, and DisplayId is last at column 9.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MINLEVEL = 2,
			ID_MAXLEVEL = 3,
			ID_MINVIP = 4,
			ID_MAXVIP = 5,
			ID_MINSKILLCOUNT = 6,
			ID_MAXSKILLCOUNT = 7,
			ID_TARGETSKILLCOUNT = 8,
			ID_DISPLAYID = 9,

			/// <summary>
			/// Counts all columns, including the unread one; it must match the data file's field
			/// count exactly.
			/// </summary>
			MAX_RECORD = 10,
		}

		public Tab_PowerUpTipsFellowSkill()
		{
		}
		public static string GetInstanceFile(){
			return TAB_FILE_DATA;
		}

		public int DisplayId
		{
			get{
				return m_DisplayId;
			}
		}

		public int Id
		{
			get{
				return m_Id;
			}
		}

		public int MaxLevel
		{
			get{
				return m_MaxLevel;
			}
		}

		public int MaxSkillCount
		{
			get{
				return m_MaxSkillCount;
			}
		}

		public int MaxVip
		{
			get{
				return m_MaxVip;
			}
		}

		public int MinLevel
		{
			get{
				return m_MinLevel;
			}
		}

		public int MinSkillCount
		{
			get{
				return m_MinSkillCount;
			}
		}

		public int MinVip
		{
			get{
				return m_MinVip;
			}
		}

		public int TargetSkillCount
		{
			get{
				return m_TargetSkillCount;
			}
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Converts a failed read into a TableException; the only normal return value is true.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A row of the wrong length, for example 11 fields against MAX_RECORD 10, throws
			// before any parsing.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsFellowSkill dataElement = new Tab_PowerUpTipsFellowSkill();

			// Every stored field goes through ConvertToInt32, so all nine values are ints.
			dataElement.m_DisplayId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DISPLAYID]);
			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);
			dataElement.m_MaxLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVEL]);
			dataElement.m_MaxSkillCount = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXSKILLCOUNT]);
			dataElement.m_MaxVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXVIP]);
			dataElement.m_MinLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINLEVEL]);
			dataElement.m_MinSkillCount = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINSKILLCOUNT]);
			dataElement.m_MinVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINVIP]);
			dataElement.m_TargetSkillCount = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETSKILLCOUNT]);

			// The first row for a key creates its list; later rows with that key are appended in
			// read order.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_FellowSkill表
}//namespace Games.Table;
}
