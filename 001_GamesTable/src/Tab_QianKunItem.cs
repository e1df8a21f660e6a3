/*
 * Loads the QianKunItem table file into small Tab_QianKunItem records, each holding three ints,
 * grouped by key in a caller-owned dictionary. LoadTable passes the file path and
 * SerializableTable, wrapped as a callback, to TableManager.ReaderPList. SerializableTable checks
 * each row's value count, converts columns 0, 2 and 3, and appends the record to the list under
 * the key.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_QianKunItem
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/QianKunItem.txt";
        private int m_ChangePrice;
        private int m_Id;
        private int m_ReqLevel;
        #endregion
        #region Methods
        public Tab_QianKunItem()
		{
		}
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int ChangePrice
        {
            get { return m_ChangePrice; }
        }
        public int Id
        {
            get { return m_Id; }
        }
        public int ReqLevel
        {
            get { return m_ReqLevel; }
        }
        /// <summary>
        /// Returns true or throws a TableException naming the file; a failed read never comes back
        /// as false.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions: ID_ID 0, column 1 skipped, ChangePrice 2, ReqLevel 3, so MAX_RECORD
        /// requires exactly 4 values per row.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_CHANGEPRICE = 2, 
            ID_REQLEVEL, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // Checked before any index is read, so a three-value row throws here rather than
            // failing on column 3.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_QianKunItem table = new Tab_QianKunItem();
            
            
            table.m_ChangePrice = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CHANGEPRICE]);
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_ReqLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REQLEVEL]);
            // Duplicate keys keep every row: each record is appended to that key's list, and a key
            // seen for the first time gets a new list.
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
