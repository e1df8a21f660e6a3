/*
 * Holds one row of the PowerUpTips_FellowKiss text table: min/max pairs for level, VIP and Kiss, a
 * target Kiss and a DisplayId. LoadTable registers SerializableTable with TableManager.ReaderPList
 * as the per-row callback. Each call checks for exactly 10 fields, converts every stored field
 * with ConvertToInt32 into a new instance and appends it to the list under the row's key.
 */
using System.Collections.Generic;

// PowerUpTips_FellowKiss表的结构类
namespace Games.Table
{
	/// <summary>
	/// Fields have only getters and are set inside SerializableTable, so a loaded row cannot be
	/// changed by callers.
	/// </summary>
	[System.Serializable]
	public class Tab_PowerUpTipsFellowKiss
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
		/// 好感度max
		/// </summary>
		private int m_MaxKiss;

		/// <summary>
		/// Level最大值
		/// </summary>
		private int m_MaxLevel;

		/// <summary>
		/// Vip最大值
		/// </summary>
		private int m_MaxVip;

		/// <summary>
		/// 好感度min
		/// </summary>
		private int m_MinKiss;

		/// <summary>
		/// Level最小值
		/// </summary>
		private int m_MinLevel;

		/// <summary>
		/// Vip最小值
		/// </summary>
		private int m_MinVip;

		/// <summary>
		/// 预期好感度
		/// </summary>
		private int m_TargetKiss;

		/// <summary>
		/// Path used for reading and quoted in load errors.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_FellowKiss.txt";

		/// <summary>
		/// Column 1 is skipped, so nine values come from a 10-field row. MAX_RECORD must equal the
		/// full column count of the data file, not the stored count.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MINLEVEL = 2,
			ID_MAXLEVEL = 3,
			ID_MINVIP = 4,
			ID_MAXVIP = 5,
			ID_MINKISS = 6,
			ID_MAXKISS = 7,
			ID_TARGETKISS = 8,
			ID_DISPLAYID = 9,

			MAX_RECORD = 10,
		}

		public Tab_PowerUpTipsFellowKiss()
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

		public int MaxKiss
		{
			get{
				return m_MaxKiss;
			}
		}

		public int MaxLevel
		{
			get{
				return m_MaxLevel;
			}
		}

		public int MaxVip
		{
			get{
				return m_MaxVip;
			}
		}

		public int MinKiss
		{
			get{
				return m_MinKiss;
			}
		}

		public int MinLevel
		{
			get{
				return m_MinLevel;
			}
		}

		public int MinVip
		{
			get{
				return m_MinVip;
			}
		}

		public int TargetKiss
		{
			get{
				return m_TargetKiss;
			}
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// A false result from ReaderPList is thrown as a TableException, so this method never
			// returns false.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		/// <summary>
		/// Row callback: builds one record from valuesList and files it in _hash under skey.
		/// </summary>
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// The field count must equal MAX_RECORD exactly; for example, a 9-field row throws
			// with 10 as the code size and 9 as the data size.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsFellowKiss dataElement = new Tab_PowerUpTipsFellowKiss();

			// The order of these assignments has no effect, because each field is taken from its
			// own column through the _ID map.
			dataElement.m_DisplayId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DISPLAYID]);
			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);
			dataElement.m_MaxKiss = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXKISS]);
			dataElement.m_MaxLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVEL]);
			dataElement.m_MaxVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXVIP]);
			dataElement.m_MinKiss = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINKISS]);
			dataElement.m_MinLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINLEVEL]);
			dataElement.m_MinVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINVIP]);
			dataElement.m_TargetKiss = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETKISS]);

			// The first row with a key creates its list; later rows with the same key are appended
			// after it.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_FellowKiss表
}//namespace Games.Table;
}
