/*
 * Holds one row of the SpiritsMatrix table as read-only values and builds such rows from split
 * text fields. LoadTable hands SerializableTable to TableManager.ReaderPList together with the
 * caller's dictionary. SerializableTable checks the field count and parses each column into a new
 * instance. It then appends that instance to the list stored under its key. The two five-slot
 * array columns are read through index getters that return -1 instead of throwing when the index
 * is out of range.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [Serializable]
    public class Tab_SpiritsMatrix {
        /// <summary>
        /// Relative path that LoadTable passes to the reader and that both load error messages
        /// print.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SpiritsMatrix.txt";
        
        private int m_AttrID;
        /// <summary>
        /// Both arrays get five slots when the instance is created, and SerializableTable fills
        /// them. The count methods and range checks below repeat the literal 5, so resizing an
        /// array means changing all three places.
        /// </summary>
        private int[] m_AttrLevelUpID = new int[5];
        private int[] m_AttrType = new int[5];
        private int m_ExpandCost;
        private int m_Id;
        private string m_Name;
        private int m_OpenLevel;
        private int m_SpiritsCount;
        
        /// <summary>
        /// Column positions within a row. Only MAX_RECORD is read by code, while SerializableTable
        /// repeats these numbers as literals, so moving a column means editing both. No name maps
        /// to position 1 and that field is never read, but it still counts toward the 17.
        /// </summary>
        private enum _ID {
            INVLAID_INDEX = -1,
            ID_ID = 0,
            ID_NAME = 2,
            ID_SPIRITSCOUNT = 3,
            ID_OPENLEVEL = 4,
            ID_EXPANDCOST = 5,
            ID_ATTRID = 6,
            ID_ATTRTYPE_1 = 7,
            ID_ATTRTYPE_2 = 8,
            ID_ATTRTYPE_3 = 9,
            ID_ATTRTYPE_4 = 10,
            ID_ATTRTYPE_5 = 11,
            ID_ATTRLEVELUPID_1 = 12,
            ID_ATTRLEVELUPID_2 = 13,
            ID_ATTRLEVELUPID_3 = 14,
            ID_ATTRLEVELUPID_4 = 15,
            ID_ATTRLEVELUPID_5 = 16,
            MAX_RECORD = 17
        }
        
        public Tab_SpiritsMatrix() {
        }
        
        public static string GetInstanceFile() {
            return TAB_FILE_DATA;
        }
        
        public int AttrID {
            get {
                return m_AttrID;
            }
        }
        
        public int getAttrLevelUpIDCount() {
            return 5;
        }
        
        /// <summary>
        /// Index 0 returns what came from column 12, and index 4 what came from column 16. An index
        /// of -1, 5 or beyond yields -1, which looks the same as a stored -1.
        /// </summary>
        public int GetAttrLevelUpIDbyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 5)) 
                        == false)) {
                return -1;
            }
            return m_AttrLevelUpID[idx];
        }
        
        public int getAttrTypeCount() {
            return 5;
        }
        
        /// <summary>
        /// Index 0 maps to column 7 and index 4 to column 11. An out-of-range index yields -1 in
        /// the same way as the level-up getter.
        /// </summary>
        public int GetAttrTypebyIndex(int idx) {
            if ((((idx >= 0) 
                        && (idx < 5)) 
                        == false)) {
                return -1;
            }
            return m_AttrType[idx];
        }
        
        public int ExpandCost {
            get {
                return m_ExpandCost;
            }
        }
        
        public int Id {
            get {
                return m_Id;
            }
        }
        
        public string Name {
            get {
                return m_Name;
            }
        }
        
        public int OpenLevel {
            get {
                return m_OpenLevel;
            }
        }
        
        public int SpiritsCount {
            get {
                return m_SpiritsCount;
            }
        }
        
        /// <summary>
        /// Returns true or throws, never false. The rows reach _tab only through the
        /// SerializableTable callback passed here.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab) {
            if ((TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(Tab_SpiritsMatrix.SerializableTable), _tab) == false)) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) {
            // A row with any count other than 17 is rejected before an instance is built, so
            // nothing is added under its key. A null valuesList would throw NullReferenceException
            // at this check.
            if ((valuesList.Length != (int)Tab_SpiritsMatrix._ID.MAX_RECORD)) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_SpiritsMatrix._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_SpiritsMatrix Instance = new Tab_SpiritsMatrix();
            Instance.m_AttrID = TableManager.ConvertToInt32(valuesList[6]);
            Instance.m_AttrLevelUpID[0] = TableManager.ConvertToInt32(valuesList[12]);
            Instance.m_AttrLevelUpID[1] = TableManager.ConvertToInt32(valuesList[13]);
            Instance.m_AttrLevelUpID[2] = TableManager.ConvertToInt32(valuesList[14]);
            Instance.m_AttrLevelUpID[3] = TableManager.ConvertToInt32(valuesList[15]);
            Instance.m_AttrLevelUpID[4] = TableManager.ConvertToInt32(valuesList[16]);
            Instance.m_AttrType[0] = TableManager.ConvertToInt32(valuesList[7]);
            Instance.m_AttrType[1] = TableManager.ConvertToInt32(valuesList[8]);
            Instance.m_AttrType[2] = TableManager.ConvertToInt32(valuesList[9]);
            Instance.m_AttrType[3] = TableManager.ConvertToInt32(valuesList[10]);
            Instance.m_AttrType[4] = TableManager.ConvertToInt32(valuesList[11]);
            Instance.m_ExpandCost = TableManager.ConvertToInt32(valuesList[5]);
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[0]);
            Instance.m_Name = valuesList[2];
            Instance.m_OpenLevel = TableManager.ConvertToInt32(valuesList[4]);
            Instance.m_SpiritsCount = TableManager.ConvertToInt32(valuesList[3]);
            // Rows that share a key are appended to one list in the order they arrive, so a
            // duplicate never replaces an earlier row.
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
