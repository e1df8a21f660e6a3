/*
 * Holds one row of the SpiritsPairedActivityRecord table and builds it from split text fields.
 * LoadTable gives SerializableTable to TableManager.ReaderPList with the caller's dictionary.
 * SerializableTable checks for 25 fields. It then splits the five interleaved id/level/star
 * triples and three interleaved bonus/count pairs into parallel arrays, and appends the instance
 * under its key. Per-slot getters read the arrays and return -1 when the index is out of range.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsPairedActivityRecord {
        private const string TAB_FILE_DATA = "Table/SpiritsPairedActivityRecord.txt";
        
        /// <summary>
        /// Parallel arrays: slot k of m_Bonus and slot k of m_BonusNum come from adjacent columns
        /// of the same pair.
        /// </summary>
        private int[] m_Bonus = new int[3];
        private int[] m_BonusNum = new int[3];
        private string m_DetailedInfo;
        private int m_GroupId;
        private int m_Id;
        /// <summary>
        /// Three parallel five-slot arrays. Index k of each comes from the same triple of columns,
        /// so slot k of the level and star arrays belongs with slot k of m_SpiritsId.
        /// </summary>
        private int[] m_Level = new int[5];
        private int[] m_SpiritsId = new int[5];
        private int[] m_Star = new int[5];
        
        /// <summary>
        /// Layout after the id and the unread position 1: text at 2, group at 3, then five triples
        /// (id, level, star) at 4..18, then three pairs (bonus, count) at 19..24, for 25 fields in
        /// all.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_DETAILEDINFO = 2,
            ID_GROUPID = 3,
            ID_SPIRITSID1 = 4,
            ID_LEVEL1 = 5,
            ID_STAR1 = 6,
            ID_SPIRITSID2 = 7,
            ID_LEVEL2 = 8,
            ID_STAR2 = 9,
            ID_SPIRITSID3 = 10,
            ID_LEVEL3 = 11,
            ID_STAR3 = 12,
            ID_SPIRITSID4 = 13,
            ID_LEVEL4 = 14,
            ID_STAR4 = 15,
            ID_SPIRITSID5 = 16,
            ID_LEVEL5 = 17,
            ID_STAR5 = 18,
            ID_BONUS1 = 19,
            ID_BONUSNUM1 = 20,
            ID_BONUS2 = 21,
            ID_BONUSNUM2 = 22,
            ID_BONUS3 = 23,
            ID_BONUSNUM3 = 24,
            MAX_RECORD = 25
        }
        
        public Tab_SpiritsPairedActivityRecord() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        public int getBonusCount() {
            return 3;
        }
        
        /// <summary>
        /// Slot idx comes from column 19 + 2·idx, so idx 2 reads column 23. An index outside 0..2
        /// returns -1.
        /// </summary>
        public int GetBonusbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 3)) 
                        == false)) {
                return -1;
            }
            return m_Bonus[idx];
        }
        
        public int getBonusNumCount() {
            return 3;
        }
        
        /// <summary>
        /// Slot idx comes from column 20 + 2·idx, so idx 2 reads column 24. An index outside 0..2
        /// returns -1.
        /// </summary>
        public int GetBonusNumbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 3)) 
                        == false)) {
                return -1;
            }
            return m_BonusNum[idx];
        }
        
        public string DetailedInfo {
            get {
                return m_DetailedInfo;
            }
        }
        
        public int GroupId {
            get {
                return m_GroupId;
            }
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }
        
        public int getLevelCount() {
            return 5;
        }
        
        /// <summary>
        /// Slot idx comes from column 5 + 3·idx, so idx 4 reads column 17. An index outside 0..4
        /// returns -1.
        /// </summary>
        public int GetLevelbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 5)) 
                        == false)) {
                return -1;
            }
            return m_Level[idx];
        }
        
        public int getSpiritsIdCount() {
            return 5;
        }
        
        /// <summary>
        /// Slot idx comes from column 4 + 3·idx, so idx 1 reads column 7. An index outside 0..4
        /// returns -1, which looks the same as a stored -1.
        /// </summary>
        public int GetSpiritsIdbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 5)) 
                        == false)) {
                return -1;
            }
            return m_SpiritsId[idx];
        }
        
        public int getStarCount() {
            return 5;
        }
        
        /// <summary>
        /// Slot idx comes from column 6 + 3·idx, so idx 4 reads column 18. An index outside 0..4
        /// returns -1.
        /// </summary>
        public int GetStarbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 5)) 
                        == false)) {
                return -1;
            }
            return m_Star[idx];
        }
        
        /// <summary>
        /// Returns true or throws, never false. Rows reach _tab through the callback.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsPairedActivityRecord.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // A row with any count but 25 throws before an instance is made, so nothing is added
            // for it.
            if ((valuesList.Length != (int)Tab_SpiritsPairedActivityRecord._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsPairedActivityRecord._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsPairedActivityRecord Instance = new Tab_SpiritsPairedActivityRecord();
            // Pairs start at column 19 and step by 2: bonus at 19/21/23 and count at 20/22/24.
            Instance.m_Bonus[0] = TableManager.ConvertToInt32(valuesList[19]);
            Instance.m_Bonus[1] = TableManager.ConvertToInt32(valuesList[21]);
            Instance.m_Bonus[2] = TableManager.ConvertToInt32(valuesList[23]);
            Instance.m_BonusNum[0] = TableManager.ConvertToInt32(valuesList[20]);
            Instance.m_BonusNum[1] = TableManager.ConvertToInt32(valuesList[22]);
            Instance.m_BonusNum[2] = TableManager.ConvertToInt32(valuesList[24]);
            Instance.m_DetailedInfo = valuesList[2];
            Instance.m_GroupId = TableManager.ConvertToInt32(valuesList[3]);
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            // Triples start at column 4 and step by 3, with level one column after the id and star
            // two after. For slot 3 that gives id at 13, level at 14 and star at 15.
            Instance.m_Level[0] = TableManager.ConvertToInt32(valuesList[5]);
            Instance.m_Level[1] = TableManager.ConvertToInt32(valuesList[8]);
            Instance.m_Level[2] = TableManager.ConvertToInt32(valuesList[11]);
            Instance.m_Level[3] = TableManager.ConvertToInt32(valuesList[14]);
            Instance.m_Level[4] = TableManager.ConvertToInt32(valuesList[17]);
            Instance.m_SpiritsId[0] = TableManager.ConvertToInt32(valuesList[4]);
            Instance.m_SpiritsId[1] = TableManager.ConvertToInt32(valuesList[7]);
            Instance.m_SpiritsId[2] = TableManager.ConvertToInt32(valuesList[10]);
            Instance.m_SpiritsId[3] = TableManager.ConvertToInt32(valuesList[13]);
            Instance.m_SpiritsId[4] = TableManager.ConvertToInt32(valuesList[16]);
            Instance.m_Star[0] = TableManager.ConvertToInt32(valuesList[6]);
            Instance.m_Star[1] = TableManager.ConvertToInt32(valuesList[9]);
            Instance.m_Star[2] = TableManager.ConvertToInt32(valuesList[12]);
            Instance.m_Star[3] = TableManager.ConvertToInt32(valuesList[15]);
            Instance.m_Star[4] = TableManager.ConvertToInt32(valuesList[18]);
            // Rows sharing a key are appended to one list in load order.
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
