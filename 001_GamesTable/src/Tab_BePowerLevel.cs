/*
 * Reads BePowerLevel.txt into Tab_BePowerLevel rows, each holding an id, a DicId and two parallel
 * five-entry arrays of values and levels. LoadTable passes SerializableTable to
 * TableManager.ReaderPList, which calls it once per row. Each row is checked for 13 columns,
 * converted, and appended to the dictionary list under its key. Outside code reads the two arrays
 * only through the count and by-index getters.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of BePowerLevel.txt: combat thresholds and the star level each reaches, for one power type.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_BePowerLevel
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_DICID = 2,
			ID_VALUE_1 = 3,
			ID_VALUE_2 = 4,
			ID_VALUE_3 = 5,
			ID_VALUE_4 = 6,
			ID_VALUE_5 = 7,
			ID_LEVEL_1 = 8,
			ID_LEVEL_2 = 9,
			ID_LEVEL_3 = 10,
			ID_LEVEL_4 = 11,
			ID_LEVEL_5 = 12,
			/// <summary>
			/// 13 is column 0, the skipped column 1, DicId, five values and five levels; a row with
			/// any other count throws.
			/// </summary>
			MAX_RECORD = 13,
		}

		const string TAB_FILE_DATA = @"Table/BePowerLevel.txt";

		int m_Id;
		int m_DicId;
		const int cst_ValueCount = 5;
		/// <summary>
		/// Value i and Level i come from columns 3+i and 8+i, so index 2 reads columns 5 and 10.
		/// </summary>
		int[] m_Value = new int[cst_ValueCount];
		const int cst_LevelCount = 5;
		int[] m_Level = new int[cst_LevelCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int DicId
		{
			get { return m_DicId; }
		}

		public int getValueCount()
		{
			return cst_ValueCount;
		}

		public int GetValuebyIndex(int idx)
		{
			// Any idx outside 0..4, such as 5 or -1, returns -1, which reads the same as a stored
			// -1.
			if (0 <= idx && idx < cst_ValueCount)
			{
				return m_Value[idx];
			}
			return -1;
		}

		public int getLevelCount()
		{
			return cst_LevelCount;
		}

		public int GetLevelbyIndex(int idx)
		{
			if (0 <= idx && idx < cst_LevelCount)
			{
				return m_Level[idx];
			}
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				// Failure throws rather than returning false, so callers see either true or an
				// exception.
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_BePowerLevel _Instance = new Tab_BePowerLevel();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_DicId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DICID]);
			_Instance.m_Value[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUE_1]);
			_Instance.m_Value[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUE_2]);
			_Instance.m_Value[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUE_3]);
			_Instance.m_Value[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUE_4]);
			_Instance.m_Value[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUE_5]);
			_Instance.m_Level[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_1]);
			_Instance.m_Level[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_2]);
			_Instance.m_Level[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_3]);
			_Instance.m_Level[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_4]);
			_Instance.m_Level[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_5]);
			List<object> rows;
			// A second row with the same key joins the existing list instead of replacing the
			// first.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
