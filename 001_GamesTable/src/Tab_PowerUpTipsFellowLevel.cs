/*
 * Holds one row of the PowerUpTips_FellowLevel text table. The row has min/max pairs for level,
 * VIP, FellowLevel and MainPoint, target FellowLevel and MainPoint values, and a DisplayId.
 * LoadTable passes SerializableTable to TableManager.ReaderPList as the row callback. Each call
 * checks for 13 fields, parses all stored values as ints into a new instance and files it under
 * the row's key, so one key can hold several rows.
 */
using System.Collections.Generic;

// PowerUpTips_FellowLevel表的结构类
namespace Games.Table
{
	/// <summary>
	/// Read-only record; only SerializableTable writes its fields.
	/// </summary>
	[System.Serializable]
	public class Tab_PowerUpTipsFellowLevel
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
		/// 伙伴阶级max
		/// </summary>
		private int m_MaxFellowLevel;

		/// <summary>
		/// Level最大值
		/// </summary>
		private int m_MaxLevel;

		/// <summary>
		/// 武将天资点max
		/// </summary>
		private int m_MaxMainPoint;

		/// <summary>
		/// Vip最大值
		/// </summary>
		private int m_MaxVip;

		/// <summary>
		/// 伙伴阶级min
		/// </summary>
		private int m_MinFellowLevel;

		/// <summary>
		/// Level最小值
		/// </summary>
		private int m_MinLevel;

		/// <summary>
		/// 武将天资点min
		/// </summary>
		private int m_MinMainPoint;

		/// <summary>
		/// Vip最小值
		/// </summary>
		private int m_MinVip;

		/// <summary>
		/// 预期伙伴阶级
		/// </summary>
		private int m_TargetFellowLevel;

		/// <summary>
		/// 预期武将天资点
		/// </summary>
		private int m_TargetMainPoint;

		/// <summary>
		/// Path handed to the reader and quoted in load errors.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/PowerUpTips_FellowLevel.txt";

		/// <summary>
		/// Column 1 is absent from this map and never read. The twelve stored fields come from
		/// columns 0 and 2 to 12, and MAX_RECORD 13 counts every column.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MINLEVEL = 2,
			ID_MAXLEVEL = 3,
			ID_MINVIP = 4,
			ID_MAXVIP = 5,
			ID_MINFELLOWLEVEL = 6,
			ID_MAXFELLOWLEVEL = 7,
			ID_MINMAINPOINT = 8,
			ID_MAXMAINPOINT = 9,
			ID_TARGETFELLOWLEVEL = 10,
			ID_TARGETMAINPOINT = 11,
			ID_DISPLAYID = 12,

			MAX_RECORD = 13,
		}

		public Tab_PowerUpTipsFellowLevel()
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

		public int MaxFellowLevel
		{
			get{
				return m_MaxFellowLevel;
			}
		}

		public int MaxLevel
		{
			get{
				return m_MaxLevel;
			}
		}

		public int MaxMainPoint
		{
			get{
				return m_MaxMainPoint;
			}
		}

		public int MaxVip
		{
			get{
				return m_MaxVip;
			}
		}

		public int MinFellowLevel
		{
			get{
				return m_MinFellowLevel;
			}
		}

		public int MinLevel
		{
			get{
				return m_MinLevel;
			}
		}

		public int MinMainPoint
		{
			get{
				return m_MinMainPoint;
			}
		}

		public int MinVip
		{
			get{
				return m_MinVip;
			}
		}

		public int TargetFellowLevel
		{
			get{
				return m_TargetFellowLevel;
			}
		}

		public int TargetMainPoint
		{
			get{
				return m_TargetMainPoint;
			}
		}

		/// <summary>
		/// 加载表格
		/// </summary>
		/// <param name="_tab">反序表容器</param>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// Returns true, or throws when ReaderPList reports failure; callers never see false.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
					throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile ());
			}
			return true;
		}

		/// <summary>
		/// Row callback: valuesList is one row split into strings, and skey selects the list in
		/// _hash that receives the record.
		/// </summary>
		public static void SerializableTable (string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Rows whose field count differs from 13 are rejected before the instance is created.
			if ( valuesList.Length != (int)_ID.MAX_RECORD)
					throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);

			Tab_PowerUpTipsFellowLevel dataElement = new Tab_PowerUpTipsFellowLevel();

			// DisplayId is the last column (12) even though it is assigned first; each value is
			// located by its _ID entry, not by assignment order.
			dataElement.m_DisplayId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DISPLAYID]);
			dataElement.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID]);
			dataElement.m_MaxFellowLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXFELLOWLEVEL]);
			dataElement.m_MaxLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXLEVEL]);
			dataElement.m_MaxMainPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXMAINPOINT]);
			dataElement.m_MaxVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MAXVIP]);
			dataElement.m_MinFellowLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINFELLOWLEVEL]);
			dataElement.m_MinLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINLEVEL]);
			dataElement.m_MinMainPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINMAINPOINT]);
			dataElement.m_MinVip = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_MINVIP]);
			dataElement.m_TargetFellowLevel = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETFELLOWLEVEL]);
			dataElement.m_TargetMainPoint = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETMAINPOINT]);

			// Several rows can share a key; they are appended to the same list in read order.
			if (_hash.ContainsKey (skey)) {
				List<object> array = _hash[skey];
				array.Add (dataElement);
			} else {
				List<object> array = new List<object>();
				array.Add (dataElement);
				_hash.Add(skey, array);
			}
		}
		//!PowerUpTips_FellowLevel表
}//namespace Games.Table;
}
