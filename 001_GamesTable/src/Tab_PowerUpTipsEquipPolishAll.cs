/*
 * Holds one row of the equipment polish tips table: an id, the TargetDec string, min and max level
 * and VIP values, two combat-value limits, a target combat value and five equipment type ids.
 * LoadTable gives TableManager.ReaderPList the file path and the static SerializableTable method.
 * SerializableTable requires 15 columns, builds a new instance from them and appends it to the
 * list kept under its key. Callers read values through the properties and the equipment-id count
 * and by-index methods.
 */
namespace Games.Table
{
    // Header
    using System;
    using System.Collections.Generic;

    [System.Serializable]
    public class Tab_PowerUpTipsEquipPolishAll
    {
        private enum _ID
        {
            INVLAID_INDEX = -1,
            ID_ID,
            /// <summary>
            /// ID_ID is column 0 and ID_TARGETDEC is pinned to 2, so column 1 is skipped. The rest
            /// run from 3 to 14, with the equipment ids in columns 10–14.
            /// </summary>
            ID_TARGETDEC = 2,
            ID_MINLEVEL,
            ID_MAXLEVEL,
            ID_MINVIP,
            ID_MAXVIP,
            ID_TYPE_COMBATVALUE_MIN,
            ID_TYPE_COMBATVALUE_MAX,
            ID_TARGETCOMBATVALUE,
            ID_TYPE_EQUIPID_1,
            ID_TYPE_EQUIPID_2,
            ID_TYPE_EQUIPID_3,
            ID_TYPE_EQUIPID_4,
            ID_TYPE_EQUIPID_5,
            /// <summary>
            /// Pinned to 15, one past ID_TYPE_EQUIPID_5 (14). SerializableTable throws on rows of
            /// any other length.
            /// </summary>
            MAX_RECORD = 15,
        }

        private const string TAB_FILE_DATA = "Table/PowerUpTips_EquipPolishAll.txt";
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
        /// Five slots from ID_TYPE_EQUIPID_5 − ID_TYPE_EQUIPID_1 + 1. Slot i holds column 10 + i.
        /// </summary>
        private int[]      m_TypeEquipId = new int[(int)(_ID.ID_TYPE_EQUIPID_5 - _ID.ID_TYPE_EQUIPID_1 + 1)];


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
        /// Uses the same span as the array size, so it returns 5 and stays in step with
        /// GetTypeEquipIdbyIndex.
        /// </summary>
        public int getTypeEquipIdCount()
        {
            return (int)(_ID.ID_TYPE_EQUIPID_5 - _ID.ID_TYPE_EQUIPID_1 + 1);
        }

        /// <summary>
        /// Out-of-range indexes give -1 instead of an exception. For example, idx 3 reads column 13
        /// and idx 7 gives -1; a stored -1 is indistinguishable.
        /// </summary>
        public int GetTypeEquipIdbyIndex(int idx)
        {
            if(idx >= 0 && idx < (int)(_ID.ID_TYPE_EQUIPID_5 - _ID.ID_TYPE_EQUIPID_1 + 1))
               return m_TypeEquipId[idx];
            return -1;
        }




        /// <summary>
        /// Returns true, or throws a TableException with the file name when ReaderPList reports
        /// failure.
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
            // Runs before parsing, so a row of the wrong length throws with the expected and
            // actual counts and leaves _hash untouched.
            if(valuesList.Length != (int)_ID.MAX_RECORD)
                throw TableException.ErrorReader( "Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length );

            Tab_PowerUpTipsEquipPolishAll _p = new Tab_PowerUpTipsEquipPolishAll();

            _p.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            _p.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            _p.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            _p.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            _p.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            _p.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
            // TargetDec is copied as the raw string; every other field is converted with
            // ConvertToInt32.
            _p.m_TargetDec = valuesList[(int)_ID.ID_TARGETDEC];
            _p.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MAX]);
            _p.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MIN]);
            _p.m_TypeEquipId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_1]);
            _p.m_TypeEquipId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_2]);
            _p.m_TypeEquipId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_3]);
            _p.m_TypeEquipId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_4]);
            _p.m_TypeEquipId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_EQUIPID_5]);


            // Multiple rows under one skey are kept together in one list in arrival order, and the
            // first row creates the list. Entries are object-typed and need a cast.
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
