/*
 * Loads the Rank table file into Tab_Rank records grouped by key in a caller-owned dictionary.
 * LoadTable passes the file path and SerializableTable, wrapped as a callback, to
 * TableManager.ReaderPList. SerializableTable checks each row's value count and converts AwardDic,
 * Id, IsShow and RankType to ints. It keeps Name and SubName as raw text, then appends the record
 * to the list under the key.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_Rank
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/Rank.txt";
        private int m_AwardDic;
        private int m_Id;
        /// <summary>
        /// Kept as an int, not a bool, so callers compare the number directly.
        /// </summary>
        private int m_IsShow;
        private string m_Name;
        private int m_RankType;
        private string m_SubName;
        #endregion
        #region Methods
        public Tab_Rank()
		{
		}
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int AwardDic
        {
            get { return m_AwardDic; }
        }
        public int Id
        {
            get { return m_Id; }
        }
        public int IsShow
        {
            get { return m_IsShow; }
        }
        public string Name
        {
            get { return m_Name; }
        }
        public int RankType
        {
            get { return m_RankType; }
        }
        public string SubName
        {
            get { return m_SubName; }
        }
        /// <summary>
        /// Returns true or throws a TableException naming the file; false never reaches the caller.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions: ID_ID 0, column 1 skipped, Name 2, RankType 3, SubName 4, AwardDic 5,
        /// IsShow 6; MAX_RECORD, 7, is the required value count.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_NAME = 2, 
            ID_RANKTYPE, 
            ID_SUBNAME, 
            ID_AWARDDIC, 
            ID_ISSHOW, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // A row without exactly seven values throws here, before any conversion.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_Rank table = new Tab_Rank();
            
            
            table.m_AwardDic = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDDIC]);
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_IsShow = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISSHOW]);
            // Name and SubName are copied from their columns with no conversion.
            table.m_Name = valuesList[(int)_ID.ID_NAME];
            table.m_RankType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RANKTYPE]);
            table.m_SubName = valuesList[(int)_ID.ID_SUBNAME];
            // Rows with a key already present are appended to that key's list instead of replacing
            // it.
            if(_hash.ContainsKey(skey)) {
			    List<object> _list = _hash[skey];
			    _list.Add(table);
            }
            else {
                List<object> _list = new List<object>();
			    _list.Add(table);
			    _hash.Add(skey , _list);
            }
        }
        #endregion
    }
}
