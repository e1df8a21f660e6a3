/*
 * Loads the RandomNames table file into Tab_RandomNames records, each holding an int Id and a raw
 * Name string, grouped by key in a caller-owned dictionary. LoadTable passes the file path and
 * SerializableTable, wrapped as a callback, to TableManager.ReaderPList. SerializableTable checks
 * each row's value count and appends the record under the key.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_RandomNames
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/RandomNames.txt";
        private int m_Id;
        private string m_Name;
        #endregion
        #region Methods
        public Tab_RandomNames()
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
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions: ID_ID 0, column 1 skipped, Name 2, so every row must have exactly 3
        /// values.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_NAME = 2, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // Rejects a row with any count other than three before either column is read.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_RandomNames table = new Tab_RandomNames();
            
            
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_Name = valuesList[(int)_ID.ID_NAME];
            // Rows sharing a key are kept together in one list in arrival order.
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
