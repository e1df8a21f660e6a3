/*
 * Holds one row of the SpiritsTrainAttr table, an id, a type, a minimum and three value/weight
 * slots, and builds it from split text fields. LoadTable passes SerializableTable to
 * TableManager.ReaderPList with the caller's dictionary. SerializableTable checks for ten fields,
 * parses each into a new instance and appends it under its key. The index getters return -1 for
 * any index outside 0..2.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsTrainAttr {
        private const string TAB_FILE_DATA = "Table/SpiritsTrainAttr.txt";
        
        private int m_AttrMinValue;
        private int m_AttrType;
        /// <summary>
        /// m_AttrValue and m_Weight are parallel, three slots each. Slot k of both comes from the
        /// same row, with values in columns 4..6 and weights in 7..9.
        /// </summary>
        private int[] m_AttrValue = new int[3];
        private int m_Id;
        private int[] m_Weight = new int[3];
        
        /// <summary>
        /// Position 1 is unnamed and unread, yet counted in the ten required fields.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_ATTRTYPE = 2,
            ID_ATTRMINVALUE = 3,
            ID_ATTRVALUE_1 = 4,
            ID_ATTRVALUE_2 = 5,
            ID_ATTRVALUE_3 = 6,
            ID_WEIGHT_1 = 7,
            ID_WEIGHT_2 = 8,
            ID_WEIGHT_3 = 9,
            MAX_RECORD = 10
        }
        
        public Tab_SpiritsTrainAttr() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        public int AttrMinValue {
            get {
                return m_AttrMinValue;
            }
        }
        
        public int AttrType {
            get {
                return m_AttrType;
            }
        }
        
        public int getAttrValueCount() {
            return 3;
        }
        
        /// <summary>
        /// Slot idx comes from column 4 + idx, so idx 2 reads column 6. An out-of-range index
        /// returns -1.
        /// </summary>
        public int GetAttrValuebyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 3)) 
                        == false)) {
                return -1;
            }
            return m_AttrValue[idx];
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }
        
        public int getWeightCount() {
            return 3;
        }
        
        /// <summary>
        /// Slot idx comes from column 7 + idx, so idx 0 reads column 7. An out-of-range index
        /// returns -1, which looks the same as a stored -1.
        /// </summary>
        public int GetWeightbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 3)) 
                        == false)) {
                return -1;
            }
            return m_Weight[idx];
        }
        
        /// <summary>
        /// Returns true or throws, never false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsTrainAttr.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // Exactly ten fields are required. Otherwise the load throws before any instance is
            // made.
            if ((valuesList.Length != (int)Tab_SpiritsTrainAttr._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsTrainAttr._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsTrainAttr Instance = new Tab_SpiritsTrainAttr();
            // Assignment order differs from column order. The minimum comes from column 3 and the
            // type from column 2, so the literal indices, not the order of these lines, define the
            // mapping.
            Instance.m_AttrMinValue = TableManager.ConvertToInt32(valuesList[3]);
            Instance.m_AttrType = TableManager.ConvertToInt32(valuesList[2]);
            Instance.m_AttrValue[0] = TableManager.ConvertToInt32(valuesList[4]);
            Instance.m_AttrValue[1] = TableManager.ConvertToInt32(valuesList[5]);
            Instance.m_AttrValue[2] = TableManager.ConvertToInt32(valuesList[6]);
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            Instance.m_Weight[0] = TableManager.ConvertToInt32(valuesList[7]);
            Instance.m_Weight[1] = TableManager.ConvertToInt32(valuesList[8]);
            Instance.m_Weight[2] = TableManager.ConvertToInt32(valuesList[9]);
            // A repeated key appends this row to the existing list in arrival order rather than
            // replacing earlier rows.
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
