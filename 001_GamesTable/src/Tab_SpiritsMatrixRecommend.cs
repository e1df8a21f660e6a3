/*
 * Holds one row of the SpiritsMatrixRecommend table: an id, a tip text, six integer entries and
 * six text entries. It builds such rows from split text fields. LoadTable gives SerializableTable
 * to TableManager.ReaderPList along with the caller's dictionary. SerializableTable checks for 15
 * fields, copies the text columns unparsed and converts the integer ones. It then appends the
 * instance under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsMatrixRecommend {
        private const string TAB_FILE_DATA = "Table/SpiritsMatrixRecommend.txt";
        
        /// <summary>
        /// Six text slots copied straight from the row with no conversion, so whatever the source
        /// field holds, including an empty string, is what the getter returns.
        /// </summary>
        private string[] m_GetWay = new string[6];
        private int m_Id;
        private string m_ShowTip;
        private int[] m_Sprits = new int[6];
        
        /// <summary>
        /// Six integer columns fill 3..8 and six text columns fill 9..14. Position 1 has no name
        /// and is not read but is included in the 15.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_SHOWTIP = 2,
            ID_SPRITS_1 = 3,
            ID_SPRITS_2 = 4,
            ID_SPRITS_3 = 5,
            ID_SPRITS_4 = 6,
            ID_SPRITS_5 = 7,
            ID_SPRITS_6 = 8,
            ID_GETWAY_1 = 9,
            ID_GETWAY_2 = 10,
            ID_GETWAY_3 = 11,
            ID_GETWAY_4 = 12,
            ID_GETWAY_5 = 13,
            ID_GETWAY_6 = 14,
            MAX_RECORD = 15
        }
        
        public Tab_SpiritsMatrixRecommend() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        public int getGetWayCount() {
            return 6;
        }
        
        /// <summary>
        /// An index outside 0..5 returns string.Empty rather than throwing. A slot whose column was
        /// empty returns the same value, so callers cannot tell the two apart.
        /// </summary>
        public string GetGetWaybyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 6)) 
                        == false)) {
                return string.Empty;
            }
            return m_GetWay[idx];
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }
        
        public string ShowTip {
            get {
                return m_ShowTip;
            }
        }
        
        public int getSpritsCount() {
            return 6;
        }
        
        /// <summary>
        /// Slot idx comes from column 3 + idx, so idx 5 reads column 8. Anything outside 0..5
        /// returns -1.
        /// </summary>
        public int GetSpritsbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 6)) 
                        == false)) {
                return -1;
            }
            return m_Sprits[idx];
        }
        
        /// <summary>
        /// Returns true or throws, never false. The rows are added to _tab through the callback.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsMatrixRecommend.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // A row must have exactly 15 fields. Otherwise the load throws and no instance is made
            // for it.
            if ((valuesList.Length != (int)Tab_SpiritsMatrixRecommend._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsMatrixRecommend._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsMatrixRecommend Instance = new Tab_SpiritsMatrixRecommend();
            // Text slots map to columns 9 + k. They are assigned by reference without parsing.
            Instance.m_GetWay[0] = valuesList[9];
            Instance.m_GetWay[1] = valuesList[10];
            Instance.m_GetWay[2] = valuesList[11];
            Instance.m_GetWay[3] = valuesList[12];
            Instance.m_GetWay[4] = valuesList[13];
            Instance.m_GetWay[5] = valuesList[14];
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            Instance.m_ShowTip = valuesList[2];
            Instance.m_Sprits[0] = TableManager.ConvertToInt32(valuesList[3]);
            Instance.m_Sprits[1] = TableManager.ConvertToInt32(valuesList[4]);
            Instance.m_Sprits[2] = TableManager.ConvertToInt32(valuesList[5]);
            Instance.m_Sprits[3] = TableManager.ConvertToInt32(valuesList[6]);
            Instance.m_Sprits[4] = TableManager.ConvertToInt32(valuesList[7]);
            Instance.m_Sprits[5] = TableManager.ConvertToInt32(valuesList[8]);
            // Rows with an existing key join that key's list in arrival order instead of replacing
            // it.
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
