/*
 * Holds one row of the SpiritsMatrixUnlockMulti table, an id and a cost, and builds it from split
 * text fields. LoadTable passes SerializableTable to TableManager.ReaderPList with the caller's
 * dictionary. For each row it receives, SerializableTable checks for three fields, parses two of
 * them and appends the instance under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsMatrixUnlockMulti {
        private const string TAB_FILE_DATA = "Table/SpiritsMatrixUnlockMulti.txt";
        
        private int m_Cost;
        private int m_Id;
        
        /// <summary>
        /// Only columns 0 and 2 are read. Position 1 has no name but still counts toward the three
        /// fields required.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_COST = 2,
            MAX_RECORD = 3
        }
        
        public Tab_SpiritsMatrixUnlockMulti() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        public int Cost {
            get {
                return m_Cost;
            }
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }
        
        /// <summary>
        /// Returns true or throws, never false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsMatrixUnlockMulti.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // Any row whose length is not 3 aborts the load with an exception, and nothing is
            // added for it.
            if ((valuesList.Length != (int)Tab_SpiritsMatrixUnlockMulti._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsMatrixUnlockMulti._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsMatrixUnlockMulti Instance = new Tab_SpiritsMatrixUnlockMulti();
            Instance.m_Cost = TableManager.ConvertToInt32(valuesList[2]);
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            // Several rows can share a key. Each is appended to that key's list in arrival order.
            if (_hash.ContainsKey(skey)) {
                List<object> _list = _hash[skey];
                _list.Add(Instance);
            }
            else {
                List<object> _list = new List<object>();
                _list.Add(Instance);
                _hash.Add(skey, _list);
            }
        }
    }
}
