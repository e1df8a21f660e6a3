/*
 * Loads Table/FamilyFuli.txt into records holding an id, a float ReduceFactor and two CreatDay
 * integers kept in a fixed array. LoadTable gives TableManager.ReaderPList the path and
 * SerializableTable. SerializableTable turns each row into a record filed under the row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_FamilyFuli
	{
		private const string TAB_FILE_DATA = "Table/FamilyFuli.txt";
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_CREATDAY1 = 2,
		    ID_CREATDAY2 = 3,
		    ID_REDUCEFACTOR = 4,
		    MAX_RECORD = 5,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private int m_Id;
		private float m_ReduceFactor;
		/// <summary>
		/// Columns 2 and 3 land in slots 0 and 1; getCreatDayCount returns the matching length of
		/// 2.
		/// </summary>
		private int[] m_CreatDay = new int[2];

		public int getCreatDayCount()
		{
			return 2;
		}
		/// <summary>
		/// Out-of-range indexes such as -1 or 2 return -1 instead of throwing; since a stored day
		/// may also be -1, check the index against getCreatDayCount rather than testing the result.
		/// </summary>
		public int GetCreatDaybyIndex(int idx )
		{
			if (idx >= 0 && idx < 2)
		    {
			    return m_CreatDay[idx];
		    }
		    return -1;
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public float ReduceFactor
		{
			get
			{
				return m_ReduceFactor;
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
		/// Throws on any row width other than five, then fills both CreatDay slots before the key
		/// lookup.
		/// </summary>
		public static void SerializableTable(string[] valuesList,int skey, Dictionary<int,List<object>> _hash)
		{
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_FamilyFuli _record = new Tab_FamilyFuli();
					_record.m_CreatDay[0] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CREATDAY1]);
					_record.m_CreatDay[1] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CREATDAY2]);
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_ReduceFactor = (float)TableManager.ConvertToSingle(valuesList[(int)_ID.ID_REDUCEFACTOR]);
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
