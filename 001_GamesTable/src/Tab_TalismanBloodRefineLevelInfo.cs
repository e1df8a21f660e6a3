/*
 * Reads each row of a data file into an object with only its integer id, and appends it to the
 * caller's dictionary under the row's key. LoadTable starts this by handing SerializableTable, the
 * per-row builder, to TableManager.ReaderPList.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of TalismanBloodRefineLevelInfo.txt: one talisman blood refine level.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_TalismanBloodRefineLevelInfo
	{
		/// <summary>
		/// The id in column 0 is the only value read, and a row must have exactly MAX_RECORD, that
		/// is 2, cells.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			MAX_RECORD = 2,
		}

		const string TAB_FILE_DATA = @"Table/TalismanBloodRefineLevelInfo.txt";

		int m_Id;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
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
			// A row with 1 or 3 cells throws and stops the whole load.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_TalismanBloodRefineLevelInfo _Instance = new Tab_TalismanBloodRefineLevelInfo();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			List<object> rows;
			// The first row for a key creates its list, and later duplicates join it in order.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
