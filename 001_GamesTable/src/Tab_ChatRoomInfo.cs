/*
 * Reads ChatRoomInfo.txt into Tab_ChatRoomInfo rows of an id and a two-entry gift count array.
 * LoadTable passes SerializableTable to TableManager.ReaderPList, which calls it once per row, and
 * each row is appended to the caller's dictionary list under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of ChatRoomInfo.txt: gift counts of one chat room type (host, second host).
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_ChatRoomInfo
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_GIFTCOUNT_1 = 2,
			ID_GIFTCOUNT_2 = 3,
			/// <summary>
			/// A row has 4 columns: the id, the skipped column 1, and gift counts in columns 2 and
			/// 3.
			/// </summary>
			MAX_RECORD = 4,
		}

		const string TAB_FILE_DATA = @"Table/ChatRoomInfo.txt";

		int m_Id;
		const int cst_GiftCountCount = 2;
		int[] m_GiftCount = new int[cst_GiftCountCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public int getGiftCountCount()
		{
			return cst_GiftCountCount;
		}

		public int GetGiftCountbyIndex(int idx)
		{
			// Only 0 and 1 are valid; any other idx returns -1.
			if (0 <= idx && idx < cst_GiftCountCount)
			{
				return m_GiftCount[idx];
			}
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				// A false result from the reader becomes this exception.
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
			Tab_ChatRoomInfo _Instance = new Tab_ChatRoomInfo();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Index 0 takes column 2 and index 1 takes column 3.
			_Instance.m_GiftCount[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GIFTCOUNT_1]);
			_Instance.m_GiftCount[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GIFTCOUNT_2]);
			List<object> rows;
			// Rows with the same key build up in one list.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
