/*
 * Turns the rows of the MarriageCommonMissionBonus table file into read-only records with
 * experience, silver and five item id and count pairs. LoadTable passes the path and
 * SerializableTable to TableManager.ReaderPList. SerializableTable checks the column count, parses
 * every column as an integer, and appends the record to the list kept under the row's key. The
 * matching m_ItemID and m_ItemNum slots are read by index through separate getters.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MarriageCommonMissionBonus
	{
	    private const string TAB_FILE_DATA = "Table/MarriageCommonMissionBonus.txt";
	
		/// <summary>
		/// Column 1 is skipped. Item pair n uses columns 2n+2 for the id and 2n+3 for the count;
		/// for example, ITEMID3 is column 8 and ITEMNUM3 is column 9, and both go to slot 2.
		/// MAX_RECORD follows ID_ITEMNUM5 = 13, so a row needs 14 values.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_EXP = 2, // int
		    ID_SILVER = 3, // int
		    ID_ITEMID1 = 4, // int
		    ID_ITEMNUM1 = 5, // int
		    ID_ITEMID2 = 6, // int
		    ID_ITEMNUM2 = 7, // int
		    ID_ITEMID3 = 8, // int
		    ID_ITEMNUM3 = 9, // int
		    ID_ITEMID4 = 10, // int
		    ID_ITEMNUM4 = 11, // int
		    ID_ITEMID5 = 12, // int
		    ID_ITEMNUM5 = 13, // int
		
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
		    // The count check runs before any value is read, so a short row throws with both sizes
		    // instead of an index error.
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MarriageCommonMissionBonus rs = new Tab_MarriageCommonMissionBonus();
			rs.m_Exp = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EXP]);
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Slot i of m_ItemID and slot i of m_ItemNum come from the same pair of columns, so an
			// id and its count share the same index.
			rs.m_ItemID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID1]);
			rs.m_ItemID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID2]);
			rs.m_ItemID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID3]);
			rs.m_ItemID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID4]);
			rs.m_ItemID[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID5]);
			rs.m_ItemNum[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM1]);
			rs.m_ItemNum[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM2]);
			rs.m_ItemNum[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM3]);
			rs.m_ItemNum[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM4]);
			rs.m_ItemNum[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMNUM5]);
			rs.m_Silver = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVER]);
			// A later row with an existing key is appended to that key's list, not overwritten.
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

		
		public int Exp { get { return m_Exp; } }
		public int Id { get { return m_Id; } }
		public int getItemIDCount() { return 5; }
		/// <summary>
		/// An index outside 0 to 4 returns -1.
		/// </summary>
		public int GetItemIDbyIndex(int idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return m_ItemID[idx];
			}
			return -1;
		}
		public int getItemNumCount() { return 5; }
		/// <summary>
		/// This getter also returns -1 for an index outside 0 to 4, so that value looks the same as
		/// a stored count of -1.
		/// </summary>
		public int GetItemNumbyIndex(int idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return m_ItemNum[idx];
			}
			return -1;
		}
		public int Silver { get { return m_Silver; } }
		int m_Exp;
		int m_Id;
		/// <summary>
		/// Both arrays have 5 slots, which must match getItemIDCount, getItemNumCount and the
		/// getter bounds.
		/// </summary>
		int[] m_ItemID = new int[5];
		int[] m_ItemNum = new int[5];
		int m_Silver;

	}
}
