/*
 * Reads Table/FamilyFriendPointFactor.txt into records that each give an integer range, MinValue
 * to MaxValue, and a float Factor. LoadTable passes the path and SerializableTable to
 * TableManager.ReaderPList. The reader calls SerializableTable for each row, which builds a record
 * and adds it to the list under that row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_FamilyFriendPointFactor
	{
		private const string TAB_FILE_DATA = "Table/FamilyFriendPointFactor.txt";
		/// <summary>
		/// Row layout: id at 0, nothing read from 1, then min, max and factor at 2, 3 and 4.
		/// </summary>
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_MINVALUE = 2,
		    ID_MAXVALUE = 3,
		    ID_FACTOR = 4,
		    MAX_RECORD = 5,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private float m_Factor;
		private int m_Id;
		private int m_MaxValue;
		private int m_MinValue;

		public float Factor
		{
			get
			{
				return m_Factor;
			}
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public int MaxValue
		{
			get
			{
				return m_MaxValue;
			}
		}
		public int MinValue
		{
			get
			{
				return m_MinValue;
			}
		}

		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(),(SerializableTable)SerializableTable,_tab))
			{
				throw TableException.ErrorReader(@"Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		/// <summary>
		/// The range bounds are stored as given; nothing here compares MinValue with MaxValue or
		/// checks that the ranges of different rows do not overlap.
		/// </summary>
		public static void SerializableTable(string[] valuesList,int skey, Dictionary<int,List<object>> _hash)
		{
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_FamilyFriendPointFactor _record = new Tab_FamilyFriendPointFactor();
					_record.m_Factor = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_FACTOR]);
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_MaxValue = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVALUE]);
					_record.m_MinValue = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVALUE]);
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
