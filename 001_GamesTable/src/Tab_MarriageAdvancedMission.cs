/*
 * Turns the rows of the MarriageAdvancedMission table file into read-only records. LoadTable
 * passes the path and SerializableTable to TableManager.ReaderPList. SerializableTable checks a
 * row's column count, parses the values into a record, and appends the record to the list stored
 * under the row's key. Three mission ids are kept in an array that is read by index.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MarriageAdvancedMission
	{
	    private const string TAB_FILE_DATA = "Table/MarriageAdvancedMission.txt";
	
		/// <summary>
		/// Column 1 has no member and is skipped. MAX_RECORD follows ID_BONUSITEM = 9, so every row
		/// must hold exactly 10 values.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_MINFP = 2, // int
		    ID_MINDAY = 3, // int
		    ID_MAILCONTENT = 4, // string
		    ID_MISSIONID1 = 5, // int
		    ID_MISSIONID2 = 6, // int
		    ID_MISSIONID3 = 7, // int
		    ID_BONUSTITLE = 8, // int
		    ID_BONUSITEM = 9, // int
		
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
		        // This method throws rather than returning false, so a successful call always
		        // returns true.
		        throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
		    }
		
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MarriageAdvancedMission rs = new Tab_MarriageAdvancedMission();
			rs.m_BonusItem = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSITEM]);
			rs.m_BonusTitle = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSTITLE]);
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Mail content is the only string column, and it is stored without conversion.
			rs.m_MailContent = valuesList[(int)_ID.ID_MAILCONTENT];
			rs.m_MinDay = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINDAY]);
			rs.m_MinFP = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINFP]);
			// Columns 5, 6 and 7 fill m_MissionID slots 0, 1 and 2.
			rs.m_MissionID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MISSIONID1]);
			rs.m_MissionID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MISSIONID2]);
			rs.m_MissionID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MISSIONID3]);
			// Several rows with the same key build up one list in read order; a later row never
			// replaces an earlier one.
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

		
		public int BonusItem { get { return m_BonusItem; } }
		public int BonusTitle { get { return m_BonusTitle; } }
		public int Id { get { return m_Id; } }
		public string MailContent { get { return m_MailContent; } }
		public int MinDay { get { return m_MinDay; } }
		public int MinFP { get { return m_MinFP; } }
		/// 任务ID
		public int getMissionIDCount() { return 3; }
		/// 任务ID
		public int GetMissionIDbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_MissionID[idx];
			}
			return -1;
		}
		int m_BonusItem;
		int m_BonusTitle;
		int m_Id;
		string m_MailContent;
		int m_MinDay;
		int m_MinFP;
		/// <summary>
		/// The length 3 must stay in step with getMissionIDCount and the getter bound.
		/// </summary>
		int[] m_MissionID = new int[3];

	}
}
