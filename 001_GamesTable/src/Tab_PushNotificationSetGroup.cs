/*
 * Loads the PushNotificationSetGroup table file into Tab_PushNotificationSetGroup records grouped
 * by key in a caller-owned dictionary. LoadTable passes the file path and SerializableTable,
 * wrapped as a callback, to TableManager.ReaderPList. SerializableTable checks each row's value
 * count and builds a record. Only Id is converted to an int; the other five columns are kept as
 * raw strings, so any parsing of them is left to the code that reads the record.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_PushNotificationSetGroup
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/PushNotificationSetGroup.txt";
        private int m_Id;
        /// <summary>
        /// Name, PersonCount, Reward, Time and Week are all stored unparsed, even where the name
        /// suggests a number.
        /// </summary>
        private string m_Name;
        private string m_PersonCount;
        private string m_Reward;
        private string m_Time;
        private string m_Week;
        #endregion
        #region Methods
        public Tab_PushNotificationSetGroup()
		{
		}
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int Id
        {
            get { return m_Id; }
        }
        public string Name
        {
            get { return m_Name; }
        }
        public string PersonCount
        {
            get { return m_PersonCount; }
        }
        public string Reward
        {
            get { return m_Reward; }
        }
        public string Time
        {
            get { return m_Time; }
        }
        public string Week
        {
            get { return m_Week; }
        }
        /// <summary>
        /// Returns true or throws a TableException naming the file, so the result is never false.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions: ID_ID 0, column 1 skipped, Name 2, Week 3, Time 4, PersonCount 5,
        /// Reward 6; MAX_RECORD, 7, is the required value count.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_NAME = 2, 
            ID_WEEK, 
            ID_TIME, 
            ID_PERSONCOUNT, 
            ID_REWARD, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // A row without exactly seven values stops the load here before any column is read.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_PushNotificationSetGroup table = new Tab_PushNotificationSetGroup();
            
            
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_Name = valuesList[(int)_ID.ID_NAME];
            // The string fields are filled in alphabetical order, not column order; each reads its
            // own _ID index, so the order is harmless.
            table.m_PersonCount = valuesList[(int)_ID.ID_PERSONCOUNT];
            table.m_Reward = valuesList[(int)_ID.ID_REWARD];
            table.m_Time = valuesList[(int)_ID.ID_TIME];
            table.m_Week = valuesList[(int)_ID.ID_WEEK];
            // Records sharing a key are collected in one list in arrival order, and the first one
            // creates the list.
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
