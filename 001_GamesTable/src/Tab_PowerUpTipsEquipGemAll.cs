/*
 * Holds one row of the gem tips table: an id, the TargetDec string, min and max level and VIP
 * values, two combat-value limits, a target combat value and five gem type ids. LoadTable hands
 * the file path and the static SerializableTable method to TableManager.ReaderPList.
 * SerializableTable checks that a row has 15 columns, parses it into a new instance and appends
 * that instance to the list under its key. Callers read values through the properties and the gem
 * count and by-index methods.
 */
namespace Games.Table
{
    // Header
    using System;
    using System.Collections.Generic;

    [System.Serializable]
    public class Tab_PowerUpTipsEquipGemAll
    {
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID,
            /// <summary>
            /// ID_ID is column 0 and ID_TARGETDEC is pinned to 2, so column 1 is never read. The
            /// following members run from 3 to 14, with the five gem columns at 10–14.
            /// </summary>
            ID_TARGETDEC = 2,
            ID_MINLEVEL,
            ID_MAXLEVEL,
            ID_MINVIP,
            ID_MAXVIP,
            ID_TYPE_COMBATVALUE_MIN,
            ID_TYPE_COMBATVALUE_MAX,
            ID_TARGETCOMBATVALUE,
            ID_TYPE_GEMID_1,
            ID_TYPE_GEMID_2,
            ID_TYPE_GEMID_3,
            ID_TYPE_GEMID_4,
            ID_TYPE_GEMID_5,
            /// <summary>
            /// Pinned to 15, one past ID_TYPE_GEMID_5 (14). SerializableTable rejects rows of any
            /// other length.
            /// </summary>
            MAX_RECORD = 15,
        }

        private const string TAB_FILE_DATA = "Table/PowerUpTips_EquipGemAll.txt";
        private int        m_Id;		
        private int        m_MaxLevel;		
        private int        m_MaxVip;		
        private int        m_MinLevel;		
        private int        m_MinVip;		
        private int        m_TargetCombatValue;		
        private string     m_TargetDec;		
        private int        m_TypeCombatValueMax;		
        private int        m_TypeCombatValueMin;		
        /// <summary>
        /// Sized ID_TYPE_GEMID_5 − ID_TYPE_GEMID_1 + 1 = 5. Slot 0 takes column 10 and slot 4 takes
        /// column 14.
        /// </summary>
        private int[]      m_TypeGemId = new int[(int)(_ID.ID_TYPE_GEMID_5 - _ID.ID_TYPE_GEMID_1 + 1)];


        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int Id { get { return m_Id; } }

        public int MaxLevel { get { return m_MaxLevel; } }

        public int MaxVip { get { return m_MaxVip; } }

        public int MinLevel { get { return m_MinLevel; } }

        public int MinVip { get { return m_MinVip; } }

        public int TargetCombatValue { get { return m_TargetCombatValue; } }

        public string TargetDec { get { return m_TargetDec; } }

        public int TypeCombatValueMax { get { return m_TypeCombatValueMax; } }

        public int TypeCombatValueMin { get { return m_TypeCombatValueMin; } }

        /// <summary>
        /// Uses the same span as the array, so it returns 5 and matches the range
        /// GetTypeGemIdbyIndex accepts.
        /// </summary>
        public int getTypeGemIdCount()
        {
            return (int)(_ID.ID_TYPE_GEMID_5 - _ID.ID_TYPE_GEMID_1 + 1);
        }

        /// <summary>
        /// Returns -1 for any index outside 0..4 instead of throwing. For example, idx 4 gives the
        /// column-14 value and idx 5 gives -1; a stored -1 looks the same to callers.
        /// </summary>
        public int GetTypeGemIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_TYPE_GEMID_5 - _ID.ID_TYPE_GEMID_1 + 1))
               return m_TypeGemId[idx];
            return -1;
        }




        /// <summary>
        /// Returns true, or throws a TableException naming the file when ReaderPList reports false.
        /// </summary>
        public static bool LoadTable(Dictionary<int, List<object>> _tab )
        {

            // Loader 
            if(!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
                throw TableException.ErrorReader( "Load File{0} Fail!!!", GetInstanceFile() );


            return true;
        }

        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
        {
            // A row with the wrong column count throws, reporting the expected 15 and the actual
            // count, before any field is parsed or added to _hash.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length );

            Tab_PowerUpTipsEquipGemAll _p = new Tab_PowerUpTipsEquipGemAll();

            _p.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _p.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            _p.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            _p.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            _p.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            _p.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
            // TargetDec keeps the raw column string, while every other field goes through
            // ConvertToInt32.
            _p.m_TargetDec = valuesList[(int)_ID.ID_TARGETDEC];
            _p.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MAX]);
            _p.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MIN]);
            _p.m_TypeGemId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_GEMID_1]);
            _p.m_TypeGemId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_GEMID_2]);
            _p.m_TypeGemId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_GEMID_3]);
            _p.m_TypeGemId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_GEMID_4]);
            _p.m_TypeGemId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_GEMID_5]);


            // Rows sharing a skey are appended to one object list in arrival order, and the first
            // row for a key creates it. Readers must cast entries back to this type.
            if(_hash.ContainsKey( skey ))
            {
                List<object> itemList = _hash[skey];
                itemList.Add(_p);
            }
            else
            {
                List<object> itemList = new List<object>();
                itemList.Add(_p);
                _hash.Add( skey, itemList );
            }


        }

    }
}
