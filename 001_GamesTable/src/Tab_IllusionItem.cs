/*
 * Holds one row of IllusionItem.txt: an id paired with an illusion id and level. SerializableTable
 * is called by TableManager.ReaderPList for each row; it parses the three used columns as integers
 * and appends the instance to the list under the row key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_IllusionItem 
    {
        private const string TAB_FILE_DATA = "Table/IllusionItem.txt";
        
        /// <summary>
        /// Column 1 is never read, yet MAX_RECORD counts it, so each row must have exactly four
        /// cells.
        /// </summary>
        private enum _ID
        {       
            INVLAID_INDEX = -1, 
            ID_ID = 0, 
            ID_ILLUSIONID = 2, 
            ID_ILLUSIONLEVEL = 3, 
            MAX_RECORD = 4, 
        }
    
        
        // 编号
        private int m_Id;
        
        // 幻化
        private int m_IllusionID;
        
        // 幻化
        private int m_IllusionLevel;
        
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }
        
        // 编号
        public int Id
        {
            get{ return m_Id; }
        }
        
        // 幻化
        public int IllusionID
        {
            get{ return m_IllusionID; }
        }
        
        // 幻化
        public int IllusionLevel
        {
            get{ return m_IllusionLevel; }
        }
        
        public Tab_IllusionItem()
        {
        }
        
        /// <summary>
        /// Returns true or throws. A false result from the reader is raised as a TableException.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
                throw (TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {       
            // Rows that are not four cells wide throw here, before any parsing.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                 throw (TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length));
                 
            Tab_IllusionItem _kInstance = new Tab_IllusionItem();
            
            _kInstance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _kInstance.m_IllusionID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ILLUSIONID]);
            _kInstance.m_IllusionLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ILLUSIONLEVEL]);
            
            // Rows that share a key are appended to one list in arrival order, not overwritten.
            if(_hash.ContainsKey(skey))
            {
            	List<object> _list = _hash[skey];
            	_list.Add(_kInstance);
            }
            else
            {
            	List<object> _list = new List<object>();
            	_list.Add(_kInstance);
            	_hash.Add(skey, _list);
            }       
        }        
    }
}
