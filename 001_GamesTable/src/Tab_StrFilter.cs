/*
 * Turns each row of a data file into an object with an id and a word, and files it in the caller's
 * dictionary under the row's key. LoadTable passes SerializableTable, which builds one object per
 * row, to TableManager.ReaderPList.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of StrFilter.txt: one filtered word.
	/// Column 0 is the id, column 1 the word (ChatFilter hides it in what players write).
	/// </summary>
	[Serializable]
	public class Tab_StrFilter
	{
		/// <summary>
		/// Here column 1 is read, so a row has exactly the two cells id and word, and MAX_RECORD is
		/// 2.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_STR = 1,
			MAX_RECORD = 2,
		}

		const string TAB_FILE_DATA = @"Table/StrFilter.txt";

		int m_Id;
		string m_Str;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public string Str
		{
			get { return m_Str; }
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
			// A row with a third cell, or with only one, throws and stops the load.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_StrFilter _Instance = new Tab_StrFilter();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// The word is kept exactly as it appears in the cell.
			_Instance.m_Str = valuesList[(int)_ID.ID_STR];
			List<object> rows;
			// Duplicate keys add to one list rather than replacing earlier rows.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
