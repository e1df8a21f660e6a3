/*
 * Turns the rows of the MasterAndPupilLable table file into read-only records that hold an id and
 * a name string. LoadTable passes the path and SerializableTable to TableManager.ReaderPList.
 * SerializableTable checks each row's size and appends the new record to the list under the row's
 * key.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MasterAndPupilLable
	{
	    private const string TAB_FILE_DATA = "Table/MasterAndPupilLable.txt";
	
		/// <summary>
		/// Only columns 0 and 2 are read. MAX_RECORD is 3, so a row must still carry three values
		/// even though the middle one is ignored.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_LBITEMNAME = 2, // string
		
		    MAX_RECORD,
		};
		
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		
		public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)
		{
		    if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
		    {
		        throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
		    }
		
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
		    // A row of two or four values is refused here, even if columns 0 and 2 are present.
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MasterAndPupilLable rs = new Tab_MasterAndPupilLable();
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// The name is stored without conversion.
			rs.m_LbItemName = valuesList[(int)_ID.ID_LBITEMNAME];
			// Duplicate keys add to the existing list instead of replacing it.
			if (_hash.ContainsKey(skey))
			{
		        List<object> ls = _hash[skey];
		        ls.Add(rs);
			}
			else
			{
		        List<object> ls = new List<object>();
		        ls.Add(rs);
				_hash.Add(skey, ls);
			}
		}

		
		public int Id { get { return m_Id; } }
		public string LbItemName { get { return m_LbItemName; } }
		int m_Id;
		string m_LbItemName;

	}
}
