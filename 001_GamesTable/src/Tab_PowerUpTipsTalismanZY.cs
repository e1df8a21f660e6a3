/*
 * Holds one row of the talisman power-up tip table read from Table/PowerUpTips_TalismanZY.txt. The
 * row has a tip text, player level and VIP bounds, ten talisman IDs, a ZY level, combat value
 * bounds and a target combat value. LoadTable hands the file path, the SerializableTable method
 * and the caller's dictionary to TableManager.ReaderPList. SerializableTable checks one row's
 * field count, converts each field from its _ID column into a new instance, and appends that
 * instance to the list stored under the row's key. Only SerializableTable assigns the private
 * fields, so after loading a row is read-only through its getters.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    /// <summary>
    /// The class has getters but no setters, so every field value comes from SerializableTable
    /// while a row is parsed.
    /// </summary>
    [Serializable]
    public class Tab_PowerUpTipsTalismanZY
    {
        
#region Rigion FLAT_TAB_FORMAT
        const string TAB_FILE_DATA = "Table/PowerUpTips_TalismanZY.txt";
        
        /// <summary>
        /// Gives each field its zero-based column in a row. Column 1 has no entry and is never
        /// read, yet MAX_RECORD (21) still counts it: it is the last used column (20) plus one, and
        /// SerializableTable rejects any row whose length differs from it. Adding a column means
        /// adding an entry here, raising MAX_RECORD and reading the new column in
        /// SerializableTable.
        /// </summary>
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID = 0, /** 策划中心益-ID */
            ID_TARGETDEC = 2, /** 提示 */
            ID_MINLEVEL = 3, /** 玩家等级下限 */
            ID_MAXLEVEL = 4, /** 玩家等级上限 */
            ID_MINVIP = 5, /** VIP下限 */
            ID_MAXVIP = 6, /** VIP上限 */
            ID_TALISMANID_1 = 7, /** 护符ID1 */
            ID_TALISMANID_2 = 8, /** 护符ID2 */
            ID_TALISMANID_3 = 9, /** 护符ID3 */
            ID_TALISMANID_4 = 10, /** 护符ID4 */
            ID_TALISMANID_5 = 11, /** #护符ID5 */
            ID_TALISMANID_6 = 12, /** #护符ID6 */
            ID_TALISMANID_7 = 13, /** #护符ID7 */
            ID_TALISMANID_8 = 14, /** 护符ID8 */
            ID_TALISMANID_9 = 15, /** 护符ID9 */
            ID_TALISMANID_10 = 16, /** 护符ID10 */
            ID_ZYLEVEL = 17, /** 中心益等级 */
            ID_TYPE_COMBATVALUE_MIN = 18, /** 战力下限 */
            ID_TYPE_COMBATVALUE_MAX = 19, /** 战力上限 */
            ID_TARGETCOMBATVALUE = 20, /** 目标战力 */
            MAX_RECORD = 21,
        };
        
        /// <summary>
        /// Returns the relative table path that LoadTable reads and that both load error messages
        /// report.
        /// </summary>
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        
        private int m_Id;
        private int m_MaxLevel;
        private int m_MaxVip;
        private int m_MinLevel;
        private int m_MinVip;
        /// <summary>
        /// Holds the ten talisman IDs in column order: element 0 comes from column 7 and element 9
        /// from column 16. Its length must stay equal to the constant in getTalismanIdCount and the
        /// bound in GetTalismanIdbyIndex.
        /// </summary>
        private int[] m_TalismanId = new int[10];
        private int m_TargetCombatValue;
        private string m_TargetDec;
        private int m_TypeCombatValueMax;
        private int m_TypeCombatValueMin;
        private int m_ZYLevel;
        
        
        /** 策划中心益-ID */
        public int Id
        {
            get
            {
                return m_Id;
            }
        }
        
        /** 玩家等级上限 */
        public int MaxLevel
        {
            get
            {
                return m_MaxLevel;
            }
        }
        
        /** VIP上限 */
        public int MaxVip
        {
            get
            {
                return m_MaxVip;
            }
        }
        
        /** 玩家等级下限 */
        public int MinLevel
        {
            get
            {
                return m_MinLevel;
            }
        }
        
        /** VIP下限 */
        public int MinVip
        {
            get
            {
                return m_MinVip;
            }
        }
        
        /// <summary>
        /// Returns the fixed length of m_TalismanId rather than counting filled slots, so a caller
        /// looping over it sees every slot whatever ID that slot holds.
        /// </summary>
        public int getTalismanIdCount()
        {
            return 10;
        }
        /** 护符ID10 */
        public int GetTalismanIdbyIndex(int idx)
        {
            // Keeps the index inside the array. For example, idx 3 returns the value read from
            // column 10, while idx 10 or -1 returns -1 instead of throwing.
            if(idx>=0 && idx < 10) {
                return m_TalismanId[idx];
            }
            return -1;
        }
        
        /** 目标战力 */
        public int TargetCombatValue
        {
            get
            {
                return m_TargetCombatValue;
            }
        }
        
        /** 提示 */
        public string TargetDec
        {
            get
            {
                return m_TargetDec;
            }
        }
        
        /** 战力上限 */
        public int TypeCombatValueMax
        {
            get
            {
                return m_TypeCombatValueMax;
            }
        }
        
        /** 战力下限 */
        public int TypeCombatValueMin
        {
            get
            {
                return m_TypeCombatValueMin;
            }
        }
        
        /** 中心益等级 */
        public int ZYLevel
        {
            get
            {
                return m_ZYLevel;
            }
        }
#endregion
        /// <summary>
        /// Returns true or throws the exception built by TableException.ErrorReader; it never
        /// returns false. The lists keyed by each row's key end up in the _tab dictionary passed
        /// in.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab)
        {
            if(!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab)) {
                                       throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        /// <summary>
        /// PList结构描述
        /// </summary>
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row must have exactly MAX_RECORD (21) fields. A row of 20 or 22 fields stops the
            // load with an exception before any column is read at a fixed index.
            if(valuesList.Length != (int)Tab_PowerUpTipsTalismanZY._ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_PowerUpTipsTalismanZY._ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsTalismanZY Instance = new Tab_PowerUpTipsTalismanZY();
            // The instance's Id comes from column 0, while the dictionary key is the separate skey
            // argument; this method does not compare the two.
            Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_ID]);
            Instance.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_MAXLEVEL]);
            Instance.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_MAXVIP]);
            Instance.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_MINLEVEL]);
            Instance.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_MINVIP]);
            Instance.m_TalismanId[0] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_1]);
            Instance.m_TalismanId[1] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_2]);
            Instance.m_TalismanId[2] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_3]);
            Instance.m_TalismanId[3] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_4]);
            Instance.m_TalismanId[4] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_5]);
            Instance.m_TalismanId[5] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_6]);
            Instance.m_TalismanId[6] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_7]);
            Instance.m_TalismanId[7] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_8]);
            Instance.m_TalismanId[8] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_9]);
            Instance.m_TalismanId[9] = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TALISMANID_10]);
            Instance.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TARGETCOMBATVALUE]);
            // The tip text is stored as the raw cell string with no conversion, unlike the integer
            // columns, which go through TableManager.ConvertToInt32.
            Instance.m_TargetDec = (System.String)valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TARGETDEC];
            Instance.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TYPE_COMBATVALUE_MAX]);
            Instance.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_TYPE_COMBATVALUE_MIN]);
            Instance.m_ZYLevel = TableManager.ConvertToInt32(valuesList[(int)Tab_PowerUpTipsTalismanZY._ID.ID_ZYLEVEL]);
            // Groups rows by skey. The first row for a key creates a one-element list, and each
            // later row with that key is appended in call order, so repeated keys keep every row
            // instead of overwriting.
            if(_hash.ContainsKey(skey)) {
                List<object> _array = _hash[skey];
                _array.Add(Instance);
            }else {
                List<object> _array = new List<object>();
                _array.Add(Instance);
                _hash.Add(skey, _array);
            }
        }
    }
}
