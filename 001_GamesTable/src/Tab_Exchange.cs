/*
 * Maps each row of Table/Exchange.txt to a read-only Tab_Exchange record holding an id, name,
 * atlas and icon. LoadTable hands the file path and SerializableTable to TableManager.ReaderPList.
 * The reader calls SerializableTable for each row with that row's split values and a key. The new
 * record is appended to the list stored under that key in the caller's dictionary.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_Exchange
	{
		private const string TAB_FILE_DATA = "Table/Exchange.txt";
		/// <summary>
		/// Column positions within a row; index 1 is never read but still counts toward MAX_RECORD,
		/// which is the exact number of values a row must have (5 here).
		/// </summary>
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_NAME = 2,
		    ID_ATLAS = 3,
		    ID_ICON = 4,
		    MAX_RECORD = 5,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private string m_Atlas;
		private string m_Icon;
		private int m_Id;
		private string m_Name;

		public string Atlas
		{
			get
			{
				return m_Atlas;
			}
		}
		public string Icon
		{
			get
			{
				return m_Icon;
			}
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public string Name
		{
			get
			{
				return m_Name;
			}
		}

		/// <summary>
		/// Returns true or throws: a false result from ReaderPList becomes a thrown TableException,
		/// so callers never see false.
		/// </summary>
		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(),(SerializableTable)SerializableTable,_tab))
			{
				throw TableException.ErrorReader(@"Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(string[] valuesList,int skey, Dictionary<int,List<object>> _hash)
		{
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_Exchange _record = new Tab_Exchange();
					_record.m_Atlas = valuesList[(int)_ID.ID_ATLAS];
					_record.m_Icon = valuesList[(int)_ID.ID_ICON];
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_Name = valuesList[(int)_ID.ID_NAME];
		    if (_hash.ContainsKey(skey))
		    {
		        List<object> _list = _hash[skey];
		        _list.Add(_record);
		    }
		    else
		    {
		        List<object> _list = new List<object>();
		        _list.Add(_record);
		        _hash.Add(skey, _list);
		    }
		}
	}
}
