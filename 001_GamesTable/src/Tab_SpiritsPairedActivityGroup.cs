/*
 * Holds one row of the SpiritsPairedActivityGroup table, an id plus five integer slots, and builds
 * it from split text fields. LoadTable passes SerializableTable to TableManager.ReaderPList with
 * the caller's dictionary. SerializableTable checks for seven fields, parses them and appends the
 * instance to the list under its key. GetSpiritsIdbyIndex reads the slots and returns -1 for an
 * index outside 0..4.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsPairedActivityGroup {
        private const string TAB_FILE_DATA = "Table/SpiritsPairedActivityGroup.txt";
        
        private int m_Id;
        /// <summary>
        /// Five slots fixed at construction. The count method and the range check repeat the
        /// literal 5.
        /// </summary>
        private int[] m_SpiritsId = new int[5];
        
        /// <summary>
        /// Slots occupy columns 2..6 in order. Position 1 is unnamed and unread but included in the
        /// seven fields.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_SPIRITSID1 = 2,
            ID_SPIRITSID2 = 3,
            ID_SPIRITSID3 = 4,
            ID_SPIRITSID4 = 5,
            ID_SPIRITSID5 = 6,
            MAX_RECORD = 7
        }
        
        public Tab_SpiritsPairedActivityGroup() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }
        
        public int getSpiritsIdCount() {
            return 5;
        }
        
        /// <summary>
        /// Slot idx comes from column 2 + idx, so idx 4 reads column 6. A negative index or one of
        /// 5 or more returns -1, which looks the same as a stored -1.
        /// </summary>
        public int GetSpiritsIdbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 5)) 
                        == false)) {
                return -1;
            }
            return m_SpiritsId[idx];
        }
        
        /// <summary>
        /// Returns true or throws, never false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsPairedActivityGroup.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // Exactly seven fields are required. Otherwise the load throws before an instance is
            // created.
            if ((valuesList.Length != (int)Tab_SpiritsPairedActivityGroup._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsPairedActivityGroup._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsPairedActivityGroup Instance = new Tab_SpiritsPairedActivityGroup();
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            Instance.m_SpiritsId[0] = TableManager.ConvertToInt32(valuesList[2]);
            Instance.m_SpiritsId[1] = TableManager.ConvertToInt32(valuesList[3]);
            Instance.m_SpiritsId[2] = TableManager.ConvertToInt32(valuesList[4]);
            Instance.m_SpiritsId[3] = TableManager.ConvertToInt32(valuesList[5]);
            Instance.m_SpiritsId[4] = TableManager.ConvertToInt32(valuesList[6]);
            // A repeated key appends to the existing list, keeping rows in arrival order.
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
