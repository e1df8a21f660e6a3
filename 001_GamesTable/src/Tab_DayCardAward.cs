/*
 * Loads the day card award table. LoadTable passes this file's path and SerializableTable to
 * TableManager.ReaderPList, and throws if it fails. SerializableTable accepts only rows of exactly
 * eight values. It reads the id and, for each of three cards, an item id and a count. The
 * resulting object joins the list under the row's key in the shared dictionary.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of DayCardAward.txt: the items each day card gives.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_DayCardAward
	{
		/// <summary>
		/// Each card takes an id column followed by its count column: card 1 at 2 and 3, card 2 at
		/// 4 and 5, card 3 at 6 and 7.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_DAYCARD1ITEMID = 2,
			ID_DAYCARD1ITEMCOUNT = 3,
			ID_DAYCARD2ITEMID = 4,
			ID_DAYCARD2ITEMCOUNT = 5,
			ID_DAYCARD3ITEMID = 6,
			ID_DAYCARD3ITEMCOUNT = 7,
			MAX_RECORD = 8,
		}

		const string TAB_FILE_DATA = @"Table/DayCardAward.txt";

		int m_Id;
		int m_DayCard1ItemId;
		int m_DayCard1ItemCount;
		int m_DayCard2ItemId;
		int m_DayCard2ItemCount;
		int m_DayCard3ItemId;
		int m_DayCard3ItemCount;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int DayCard1ItemId
		{
			get { return m_DayCard1ItemId; }
		}

		public int DayCard1ItemCount
		{
			get { return m_DayCard1ItemCount; }
		}

		public int DayCard2ItemId
		{
			get { return m_DayCard2ItemId; }
		}

		public int DayCard2ItemCount
		{
			get { return m_DayCard2ItemCount; }
		}

		public int DayCard3ItemId
		{
			get { return m_DayCard3ItemId; }
		}

		public int DayCard3ItemCount
		{
			get { return m_DayCard3ItemCount; }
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
			// Reading stops here on any width other than eight, before the card columns at indexes
			// up to 7 are touched.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_DayCardAward _Instance = new Tab_DayCardAward();
			// For ["1","d","100","2","101","1","102","3"], card 1 gives item 100 with count 2,
			// card 2 item 101 with count 1, and card 3 item 102 with count 3.
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_DayCard1ItemId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAYCARD1ITEMID]);
			_Instance.m_DayCard1ItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAYCARD1ITEMCOUNT]);
			_Instance.m_DayCard2ItemId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAYCARD2ITEMID]);
			_Instance.m_DayCard2ItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAYCARD2ITEMCOUNT]);
			_Instance.m_DayCard3ItemId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAYCARD3ITEMID]);
			_Instance.m_DayCard3ItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DAYCARD3ITEMCOUNT]);
			List<object> rows;
			// Creates the key's list on first use; later rows under the same key are appended.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
