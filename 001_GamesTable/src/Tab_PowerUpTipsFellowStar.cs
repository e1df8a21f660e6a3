/*
 * Holds one row of the PowerUpTips_FellowStar text table: min/max pairs for level, VIP and Star, a
 * target Star and a DisplayId. LoadTable gives SerializableTable to TableManager.ReaderPList as
 * the per-row callback. Each call checks that the row has exactly 10 fields, converts the nine
 * stored fields to ints and appends the new instance to the list kept under the row's key.
 */
using System.Collections.Generic;

// PowerUpTips_FellowStar表的结构类
namespace Games.Table
{
	/// <summary>
	/// Callers can only read these fields; SerializableTable is the only place that sets them.
	/// </summary>
	[System.Serializable]
	public class Tab_PowerUpTipsFellowStar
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
		/// 武将星级max
		/// </summary>
		private int m_MaxStar;

		/// <summary>
		/// Vip最大值
		/// </summary>
		private int m_MaxVip;

		/// <summary>
		/// Level最小值
		/// </summary>
		private int m_MinLevel;

		/// <summary>
		/// 武将星级min
		/// </summary>
		private int m_MinStar;

		/// <summary>
		/// Vip最小值
		/// </summary>
		private int m_MinVip;

		/// <summary>
		/// 预期武将星级
		/// </summary>
		private int m_TargetStar;

		/// <summary>
		/// Path handed to the reader and named in load errors.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_FellowStar.txt";

		/// <summary>
		/// Column 1 is skipped, so the star range and target come from columns 6 to 8 and DisplayId
		/// from column 9.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MINLEVEL = 2,
			ID_MAXLEVEL = 3,
			ID_MINVIP = 4,
			ID_MAXVIP = 5,
			ID_MINSTAR = 6,
			ID_MAXSTAR = 7,
			ID_TARGETSTAR = 8,
			ID_DISPLAYID = 9,

			/// <summary>
			/// Must equal the full column count of the data file, including the unread column 1.
			/// </summary>
			MAX_RECORD = 10,
		}

		public Tab_PowerUpTipsFellowStar()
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

		public int MaxStar
		{
			get{
				return m_MaxStar;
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

		public int MinStar
		{
			get{
				return m_MinStar;
			}
		}

		public int MinVip
		{
			get{
				return m_MinVip;
			}
		}

		public int TargetStar
		{
			get{
				return m_TargetStar;
			}
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Either returns true or throws a TableException naming the file; false is never
			// returned.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Rejects any row whose length is not 10 before building the record, so no partial
			// record is stored.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsFellowStar dataElement = new Tab_PowerUpTipsFellowStar();

			// Each value is picked by its _ID index, so the order of these assignments does not
			// affect the result.
			dataElement.m_DisplayId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DISPLAYID]);
			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);
			dataElement.m_MaxLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVEL]);
			dataElement.m_MaxStar = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXSTAR]);
			dataElement.m_MaxVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXVIP]);
			dataElement.m_MinLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINLEVEL]);
			dataElement.m_MinStar = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINSTAR]);
			dataElement.m_MinVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINVIP]);
			dataElement.m_TargetStar = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETSTAR]);

			// Rows with the same key end up in one list in the order they are read.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_FellowStar表
}//namespace Games.Table;
}
