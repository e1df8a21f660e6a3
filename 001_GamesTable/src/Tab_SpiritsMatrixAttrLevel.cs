/*
 * Holds one row of the SpiritsMatrixAttrLevel table: an id plus twenty value/cost pairs. It builds
 * such rows from split text fields. LoadTable passes SerializableTable to TableManager.ReaderPList
 * with the caller's dictionary. SerializableTable checks that a row has 42 fields, de-interleaves
 * the pairs into two parallel arrays and appends the instance under its key. The index getters
 * expose the arrays and return -1 for any index outside 0..19.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsMatrixAttrLevel {
        private const string TAB_FILE_DATA = "Table/SpiritsMatrixAttrLevel.txt";
        
        /// <summary>
        /// The two arrays are parallel: slot k of m_AttrValue and slot k of m_CoinCost come from
        /// adjacent columns of the same row. The literal 20 is repeated in the count methods, the
        /// range checks and the parse steps.
        /// </summary>
        private int[] m_AttrValue = new int[20];
        private int[] m_CoinCost = new int[20];
        private int m_Id;
        
        /// <summary>
        /// After the id and an unnamed, unread position 1, the columns alternate value then cost.
        /// Pair number n (1-based) sits at 2n and 2n+1, so pair 20 ends at column 41, and
        /// MAX_RECORD is 42.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_ATTRVALUE_1 = 2,
            ID_COINCOST_1 = 3,
            ID_ATTRVALUE_2 = 4,
            ID_COINCOST_2 = 5,
            ID_ATTRVALUE_3 = 6,
            ID_COINCOST_3 = 7,
            ID_ATTRVALUE_4 = 8,
            ID_COINCOST_4 = 9,
            ID_ATTRVALUE_5 = 10,
            ID_COINCOST_5 = 11,
            ID_ATTRVALUE_6 = 12,
            ID_COINCOST_6 = 13,
            ID_ATTRVALUE_7 = 14,
            ID_COINCOST_7 = 15,
            ID_ATTRVALUE_8 = 16,
            ID_COINCOST_8 = 17,
            ID_ATTRVALUE_9 = 18,
            ID_COINCOST_9 = 19,
            ID_ATTRVALUE_10 = 20,
            ID_COINCOST_10 = 21,
            ID_ATTRVALUE_11 = 22,
            ID_COINCOST_11 = 23,
            ID_ATTRVALUE_12 = 24,
            ID_COINCOST_12 = 25,
            ID_ATTRVALUE_13 = 26,
            ID_COINCOST_13 = 27,
            ID_ATTRVALUE_14 = 28,
            ID_COINCOST_14 = 29,
            ID_ATTRVALUE_15 = 30,
            ID_COINCOST_15 = 31,
            ID_ATTRVALUE_16 = 32,
            ID_COINCOST_16 = 33,
            ID_ATTRVALUE_17 = 34,
            ID_COINCOST_17 = 35,
            ID_ATTRVALUE_18 = 36,
            ID_COINCOST_18 = 37,
            ID_ATTRVALUE_19 = 38,
            ID_COINCOST_19 = 39,
            ID_ATTRVALUE_20 = 40,
            ID_COINCOST_20 = 41,
            MAX_RECORD = 42
        }
        
        public Tab_SpiritsMatrixAttrLevel() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        /// <summary>
        /// Always 20, matching the array length fixed at construction; callers loop from 0 to this
        /// bound.
        /// </summary>
        public int getAttrValueCount() {
            return 20;
        }
        
        /// <summary>
        /// Slot idx holds column 2 + 2·idx, so idx 0 reads column 2 and idx 19 reads column 40. An
        /// idx of 20 or a negative one returns -1, which looks the same as a stored -1.
        /// </summary>
        public int GetAttrValuebyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 20)) 
                        == false)) {
                return -1;
            }
            return m_AttrValue[idx];
        }
        
        public int getCoinCostCount() {
            return 20;
        }
        
        /// <summary>
        /// Slot idx holds column 3 + 2·idx, for example idx 9 → column 21. Out-of-range input gives
        /// -1, as in the value getter.
        /// </summary>
        public int GetCoinCostbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 20)) 
                        == false)) {
                return -1;
            }
            return m_CoinCost[idx];
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }

        /// <summary>
        /// Returns true or throws, never false. _tab is filled only through the callback handed to
        /// the reader.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsMatrixAttrLevel.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // Forty-two fields are one id, the unread position 1 and forty pair columns. Any other
            // count throws before an instance exists, so a short row adds nothing.
            if ((valuesList.Length != (int)Tab_SpiritsMatrixAttrLevel._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsMatrixAttrLevel._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsMatrixAttrLevel Instance = new Tab_SpiritsMatrixAttrLevel();
            // Values take the even columns 2..40. For slot k the source is 2 + 2k, so slot 5 reads
            // column 12.
            Instance.m_AttrValue[0] = TableManager.ConvertToInt32(valuesList[2]);
            Instance.m_AttrValue[1] = TableManager.ConvertToInt32(valuesList[4]);
            Instance.m_AttrValue[2] = TableManager.ConvertToInt32(valuesList[6]);
            Instance.m_AttrValue[3] = TableManager.ConvertToInt32(valuesList[8]);
            Instance.m_AttrValue[4] = TableManager.ConvertToInt32(valuesList[10]);
            Instance.m_AttrValue[5] = TableManager.ConvertToInt32(valuesList[12]);
            Instance.m_AttrValue[6] = TableManager.ConvertToInt32(valuesList[14]);
            Instance.m_AttrValue[7] = TableManager.ConvertToInt32(valuesList[16]);
            Instance.m_AttrValue[8] = TableManager.ConvertToInt32(valuesList[18]);
            Instance.m_AttrValue[9] = TableManager.ConvertToInt32(valuesList[20]);
            Instance.m_AttrValue[10] = TableManager.ConvertToInt32(valuesList[22]);
            Instance.m_AttrValue[11] = TableManager.ConvertToInt32(valuesList[24]);
            Instance.m_AttrValue[12] = TableManager.ConvertToInt32(valuesList[26]);
            Instance.m_AttrValue[13] = TableManager.ConvertToInt32(valuesList[28]);
            Instance.m_AttrValue[14] = TableManager.ConvertToInt32(valuesList[30]);
            Instance.m_AttrValue[15] = TableManager.ConvertToInt32(valuesList[32]);
            Instance.m_AttrValue[16] = TableManager.ConvertToInt32(valuesList[34]);
            Instance.m_AttrValue[17] = TableManager.ConvertToInt32(valuesList[36]);
            Instance.m_AttrValue[18] = TableManager.ConvertToInt32(valuesList[38]);
            Instance.m_AttrValue[19] = TableManager.ConvertToInt32(valuesList[40]);
            // Costs take the odd columns 3..41. For slot k the source is 3 + 2k, so slot 9 reads
            // column 21.
            Instance.m_CoinCost[0] = TableManager.ConvertToInt32(valuesList[3]);
            Instance.m_CoinCost[1] = TableManager.ConvertToInt32(valuesList[5]);
            Instance.m_CoinCost[2] = TableManager.ConvertToInt32(valuesList[7]);
            Instance.m_CoinCost[3] = TableManager.ConvertToInt32(valuesList[9]);
            Instance.m_CoinCost[4] = TableManager.ConvertToInt32(valuesList[11]);
            Instance.m_CoinCost[5] = TableManager.ConvertToInt32(valuesList[13]);
            Instance.m_CoinCost[6] = TableManager.ConvertToInt32(valuesList[15]);
            Instance.m_CoinCost[7] = TableManager.ConvertToInt32(valuesList[17]);
            Instance.m_CoinCost[8] = TableManager.ConvertToInt32(valuesList[19]);
            Instance.m_CoinCost[9] = TableManager.ConvertToInt32(valuesList[21]);
            Instance.m_CoinCost[10] = TableManager.ConvertToInt32(valuesList[23]);
            Instance.m_CoinCost[11] = TableManager.ConvertToInt32(valuesList[25]);
            Instance.m_CoinCost[12] = TableManager.ConvertToInt32(valuesList[27]);
            Instance.m_CoinCost[13] = TableManager.ConvertToInt32(valuesList[29]);
            Instance.m_CoinCost[14] = TableManager.ConvertToInt32(valuesList[31]);
            Instance.m_CoinCost[15] = TableManager.ConvertToInt32(valuesList[33]);
            Instance.m_CoinCost[16] = TableManager.ConvertToInt32(valuesList[35]);
            Instance.m_CoinCost[17] = TableManager.ConvertToInt32(valuesList[37]);
            Instance.m_CoinCost[18] = TableManager.ConvertToInt32(valuesList[39]);
            Instance.m_CoinCost[19] = TableManager.ConvertToInt32(valuesList[41]);
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            // A key seen before gets this row appended to its existing list, so duplicates
            // accumulate in load order rather than overwrite.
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
