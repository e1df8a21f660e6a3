/*
 * Loads the PushNotification table file into Tab_PushNotification records, one per row, grouped in
 * a caller-owned dictionary. LoadTable passes the file path and SerializableTable, wrapped as a
 * callback, to TableManager.ReaderPList. SerializableTable checks each row's value count, converts
 * the numeric columns and appends the record to the list under the given key. News stays as raw
 * text; the other four fields are converted to ints.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_PushNotification
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/PushNotification.txt";
        private int m_Date;
        private int m_Group;
        private int m_Id;
        /// <summary>
        /// Holds column 2 exactly as read, with no conversion or trimming here.
        /// </summary>
        private string m_News;
        private int m_Repeat;
        #endregion
        #region Methods
        public Tab_PushNotification()
		{
		}
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int Date
        {
            get { return m_Date; }
        }
        public int Group
        {
            get { return m_Group; }
        }
        public int Id
        {
            get { return m_Id; }
        }
        public string News
        {
            get { return m_News; }
        }
        public int Repeat
        {
            get { return m_Repeat; }
        }
        /// <summary>
        /// Returns true or throws a TableException naming the file; a false result from ReaderPList
        /// never reaches the caller.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions: ID_ID 0, column 1 skipped, then News 2, Date 3, Repeat 4, Group 5, so
        /// MAX_RECORD is 6.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_NEWS = 2, 
            ID_DATE, 
            ID_REPEAT, 
            ID_GROUP, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // A row must have exactly six values, or the load stops here before any column is
            // read.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_PushNotification table = new Tab_PushNotification();
            
            
            // Date is parsed as a plain int, like Repeat and Group; this class does not interpret
            // it further.
            table.m_Date = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DATE]);
            table.m_Group = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GROUP]);
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_News = valuesList[(int)_ID.ID_NEWS];
            table.m_Repeat = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REPEAT]);
            // A key that is already present gets the new record appended to its list, so duplicate
            // keys keep every row.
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
