/*
 * Turns each tab-split row of the title-type table into a Tab_TitleType and files it under that
 * row's key. LoadTable hands SerializableTable to TableManager.ReaderPList, which calls it once
 * per data row. Every row must have exactly MAX_RECORD cells.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of TitleType.txt: one title type.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_TitleType
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_TYPENAME = 2,
			ID_TYPEDESC = 3,
			ID_SHOWSORT = 4,
			MAX_RECORD = 5,
		}

		const string TAB_FILE_DATA = @"Table/TitleType.txt";

		int m_Id;
		string m_TypeName;
		string m_TypeDesc;
		int m_ShowSort;

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public string TypeName
		{
			get { return m_TypeName; }
		}

		public string TypeDesc
		{
			get { return m_TypeDesc; }
		}

		public int ShowSort
		{
			get { return m_ShowSort; }
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			// A missing file makes ReaderPList return false, and that becomes a TableException
			// here, so LoadTable either throws or returns true.
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// A row with 4 or 6 cells throws instead of loading shifted fields. A trailing tab,
			// for example, adds an empty sixth cell.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_TitleType _Instance = new Tab_TitleType();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_TypeName = valuesList[(int)_ID.ID_TYPENAME];
			_Instance.m_TypeDesc = valuesList[(int)_ID.ID_TYPEDESC];
			_Instance.m_ShowSort = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWSORT]);
			List<object> rows;
			// Rows whose key repeats are appended to the same list, in file order.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
