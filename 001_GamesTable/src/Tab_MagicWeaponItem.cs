/*
 * Turns the rows of the MagicWeaponItem table file into read-only records. LoadTable passes the
 * file path and SerializableTable to TableManager.ReaderPList, and SerializableTable is the
 * routine that converts one row's string values. For each row it checks the column count against
 * the _ID layout, parses the columns into a new record, and appends that record to the list kept
 * under the row's key in the shared dictionary. Callers then read records only through getters,
 * and the ten initiative skill ids are read by index.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Games.Table
{

	[System.Serializable]
	public class Tab_MagicWeaponItem
	{
	    /// <summary>
	    /// The path is returned by GetInstanceFile, which supplies it both to the reader and to
	    /// every error message in this class.
	    /// </summary>
	    private const string TAB_FILE_DATA = "Table/MagicWeaponItem.txt";
	
		/// <summary>
		/// These are the column positions in a row. Index 1 has no member, so that column is never
		/// read. MAX_RECORD follows ID_ACHIEVEMENTID = 25, so it equals 26, the exact number of
		/// values a row must have. A new column needs a member before MAX_RECORD with the next
		/// index, or the count check will reject every row.
		/// </summary>
		enum _ID
		{
		    INVLAID_INDEX = -1,
		
		    ID_ID = 0, // int
		    ID_ITEMDATAID = 2, // int
		    ID_ISCANSYNTHESIS = 3, // int
		    ID_ISCANBESYNTHESISD = 4, // int
		    ID_SISNEEDITEMONE = 5, // int
		    ID_SISNEEDITEMTWO = 6, // int
		    ID_FAKEOBJID = 7, // int
		    ID_SORTID = 8, // int
		    ID_MOUNTID = 9, // int
		    ID_COLLECTID = 10, // int
		    ID_TALISMANSKILLNAME = 11, // string
		    ID_TALISMANSKILLDESCRIBE = 12, // string
		    ID_TALISMANCOLLECTFROM = 13, // string
		    /// <summary>
		    /// Columns 14 to 23 fill m_InitiativeSkillBaseId slots 0 to 9 in order, so
		    /// ID_INITIATIVESKILLBASEID_4 (17) lands in slot 3.
		    /// </summary>
		    ID_INITIATIVESKILLBASEID_1 = 14, // Array
		    ID_INITIATIVESKILLBASEID_2 = 15, // Array
		    ID_INITIATIVESKILLBASEID_3 = 16, // Array
		    ID_INITIATIVESKILLBASEID_4 = 17, // Array
		    ID_INITIATIVESKILLBASEID_5 = 18, // Array
		    ID_INITIATIVESKILLBASEID_6 = 19, // Array
		    ID_INITIATIVESKILLBASEID_7 = 20, // Array
		    ID_INITIATIVESKILLBASEID_8 = 21, // Array
		    ID_INITIATIVESKILLBASEID_9 = 22, // Array
		    ID_INITIATIVESKILLBASEID_10 = 23, // Array
		    ID_ISTALISMANCANBETRAINED = 24, // int
		    ID_ACHIEVEMENTID = 25, // int
		
		    MAX_RECORD,
		};
		
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		
		/// <summary>
		/// This method returns true or throws a TableException when ReaderPList reports failure; it
		/// never returns false.
		/// </summary>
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
		    // The count is checked before any column is read. A short row therefore fails with
		    // both counts in the message instead of an index error, and a row with extra columns
		    // is refused as well.
		    if (valuesList.Length != (int)_ID.MAX_RECORD)
		    {
		        throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		    }

			Tab_MagicWeaponItem rs = new Tab_MagicWeaponItem();
			// Fields are filled in name order, not column order. The order does not matter,
			// because each value is picked by its own _ID index.
			rs.m_AchievementID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ACHIEVEMENTID]);
			rs.m_CollectId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLLECTID]);
			rs.m_FakeObjId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FAKEOBJID]);
			rs.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			rs.m_InitiativeSkillBaseId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_1]);
			rs.m_InitiativeSkillBaseId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_2]);
			rs.m_InitiativeSkillBaseId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_3]);
			rs.m_InitiativeSkillBaseId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_4]);
			rs.m_InitiativeSkillBaseId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_5]);
			rs.m_InitiativeSkillBaseId[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_6]);
			rs.m_InitiativeSkillBaseId[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_7]);
			rs.m_InitiativeSkillBaseId[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_8]);
			rs.m_InitiativeSkillBaseId[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_9]);
			rs.m_InitiativeSkillBaseId[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_INITIATIVESKILLBASEID_10]);
			rs.m_IsCanBeSynthesisd = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISCANBESYNTHESISD]);
			rs.m_IsCanSynthesis = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISCANSYNTHESIS]);
			rs.m_IsTalismanCanBeTrained = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISTALISMANCANBETRAINED]);
			rs.m_ItemDataID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMDATAID]);
			rs.m_MountId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MOUNTID]);
			rs.m_SisNeedItemOne = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SISNEEDITEMONE]);
			rs.m_SisNeedItemTwo = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SISNEEDITEMTWO]);
			rs.m_SortId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SORTID]);
			// The three string columns are stored exactly as read, with no conversion.
			rs.m_TalismanCollectFrom = valuesList[(int)_ID.ID_TALISMANCOLLECTFROM];
			rs.m_TalismanSkillDescribe = valuesList[(int)_ID.ID_TALISMANSKILLDESCRIBE];
			rs.m_TalismanSkillName = valuesList[(int)_ID.ID_TALISMANSKILLNAME];
			// Rows that share a key are all kept. The first row for a key creates the list and
			// later ones are appended in the order they arrive, so two rows with skey 7 leave a
			// two-record list at _hash[7].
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

		
		public int AchievementID { get { return m_AchievementID; } }
		public int CollectId { get { return m_CollectId; } }
		public int FakeObjId { get { return m_FakeObjId; } }
		public int Id { get { return m_Id; } }
		/// <summary>
		/// The value 10 must stay equal to the array length and to the bound in
		/// GetInstanceSkillBaseIdbyIndex.
		/// </summary>
		public int getInitiativeSkillBaseIdCount() { return 10; }
		/// <summary>
		/// An index outside 0 to 9 returns -1 instead of throwing, so that result looks the same as
		/// a stored value of -1.
		/// </summary>
		public int GetInitiativeSkillBaseIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 10)
			{
				return m_InitiativeSkillBaseId[idx];
			}
			return -1;
		}
		public int IsCanBeSynthesisd { get { return m_IsCanBeSynthesisd; } }
		public int IsCanSynthesis { get { return m_IsCanSynthesis; } }
		/// （0：不可以）（1：可以）
		public int IsTalismanCanBeTrained { get { return m_IsTalismanCanBeTrained; } }
		public int ItemDataID { get { return m_ItemDataID; } }
		public int MountId { get { return m_MountId; } }
		public int SisNeedItemOne { get { return m_SisNeedItemOne; } }
		public int SisNeedItemTwo { get { return m_SisNeedItemTwo; } }
		public int SortId { get { return m_SortId; } }
		public string TalismanCollectFrom { get { return m_TalismanCollectFrom; } }
		public string TalismanSkillDescribe { get { return m_TalismanSkillDescribe; } }
		public string TalismanSkillName { get { return m_TalismanSkillName; } }
		int m_AchievementID;
		int m_CollectId;
		int m_FakeObjId;
		int m_Id;
		/// <summary>
		/// Each instance allocates the array, which lets SerializableTable write slots 0 to 9
		/// directly.
		/// </summary>
		int[] m_InitiativeSkillBaseId = new int[10];
		int m_IsCanBeSynthesisd;
		int m_IsCanSynthesis;
		int m_IsTalismanCanBeTrained;
		int m_ItemDataID;
		int m_MountId;
		int m_SisNeedItemOne;
		int m_SisNeedItemTwo;
		int m_SortId;
		string m_TalismanCollectFrom;
		string m_TalismanSkillDescribe;
		string m_TalismanSkillName;

	}
}
