/*
 * Loads the daily draw prize table. LoadTable hands this file's path and SerializableTable to
 * TableManager.ReaderPList and turns a false result into a thrown reader error. SerializableTable
 * requires seven values per row and reads six integers from columns 0 and 2 to 6: level, money
 * type and count, item id and count. Each object is appended to the dictionary list for the row's
 * key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of DailyDrawBonus.txt: one daily draw prize.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_DailyDrawBonus
	{
		/// <summary>
		/// Column 1 has no entry here, so the level starts at 2 and the item count sits at 6, the
		/// last of MAX_RECORD's seven columns.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_LEVEL = 2,
			ID_MONEYTYPE = 3,
			ID_MONEYCOUNT = 4,
			ID_ITEMID = 5,
			ID_ITEMCOUNT = 6,
			MAX_RECORD = 7,
		}

		const string TAB_FILE_DATA = @"Table/DailyDrawBonus.txt";

		int m_Id;
		int m_Level;
		int m_MoneyType;
		int m_MoneyCount;
		int m_ItemID;
		int m_ItemCount;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int Level
		{
			get { return m_Level; }
		}

		public int MoneyType
		{
			get { return m_MoneyType; }
		}

		public int MoneyCount
		{
			get { return m_MoneyCount; }
		}

		public int ItemID
		{
			get { return m_ItemID; }
		}

		public int ItemCount
		{
			get { return m_ItemCount; }
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A seven-value check guards every index below; a six-value row throws with CodeSize 7
			// and DataSize 6.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_DailyDrawBonus _Instance = new Tab_DailyDrawBonus();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Level = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL]);
			_Instance.m_MoneyType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONEYTYPE]);
			_Instance.m_MoneyCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MONEYCOUNT]);
			_Instance.m_ItemID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID]);
			_Instance.m_ItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMCOUNT]);
			// Rows sharing skey accumulate in one list instead of overwriting each other.
			List<object> rows;
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
