/*
 * Loads the PowerUpTips_Psychic text table into records holding level, VIP and combat-value
 * bounds, a target combat value and five display integers. LoadTable gives
 * TableManager.ReaderPList the file path, SerializableTable as the callback and the caller's
 * dictionary, and throws if reading fails. SerializableTable checks that a row has exactly
 * fourteen columns, parses each column into a fresh instance and appends it to the list for its
 * key. Callers read the scalar values through properties and the display values through
 * getDisplayCount and GetDisplaybyIndex.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升 超度
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsPsychic
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_Psychic.txt" ;
        /// <summary>
        /// ID_DISPLAY1 is pinned at 9 and the next four follow it, so DISPLAY2 to DISPLAY5 sit in
        /// columns 10 to 13 and MAX_RECORD is 14. Column 1 has no entry and is never read.
        /// </summary>
        private enum _ID
		{
		    INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MINLEVEL = 2,
			ID_MAXLEVEL = 3,
			ID_MINVIP = 4,
			ID_MAXVIP = 5,
			ID_MINCOMBATVALUE = 6,
			ID_MAXCOMBATVALUE = 7,
			ID_TARGETCOMBATVALUE = 8,
			ID_DISPLAY1 = 9,
			ID_DISPLAY2,
			ID_DISPLAY3,
			ID_DISPLAY4,
			ID_DISPLAY5,
			MAX_RECORD,
		};
        
        private int m_Id;                                     // ID
        private int m_MaxCombatValue;                         // 最大战力值
        private int m_MaxLevel;                               // 最大等级
        private int m_MaxVip;                                 // 最大VIP
        private int m_MinCombatValue;                         // 最小战力值
        private int m_MinLevel;                               // 最小等级
        private int m_MinVip;                                 // 最小VIP
        private int m_TargetCombatValue;                      // 战力目标
        /// <summary>
        /// Sized to match the five DISPLAY columns. getDisplayCount, GetDisplaybyIndex and
        /// SerializableTable hard-code the same 5 slots, so adding a column means changing all of
        /// them together.
        /// </summary>
        private int[] m_Display = new int[5];                 // 展示格子
        
        /// <summary>
        /// return instance file's string
        /// </summary>	
	    public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// Returns the fixed slot count, so a caller can loop GetDisplaybyIndex over indexes 0 to
        /// 4.
        /// </summary>
        public int getDisplayCount()
        {
            return 5;
        }

        /// <summary>
        /// An out-of-range index returns -1 instead of throwing. For example, idx 5 or -1 gives -1,
        /// while idx 4 returns the value parsed from column 13.
        /// </summary>
        public int GetDisplaybyIndex(int idx)
        {
            if (idx < 0 || idx >= 5)
                return -1;
            return m_Display[idx];
        }

        public int Id
        {
            get 
            {
                return m_Id;
            }
        }
        public int MaxCombatValue
        {
            get 
            {
                return m_MaxCombatValue;
            }
        }
        public int MaxLevel
        {
            get 
            {
                return m_MaxLevel;
            }
        }
        public int MaxVip
        {
            get 
            {
                return m_MaxVip;
            }
        }
        public int MinCombatValue
        {
            get 
            {
                return m_MinCombatValue;
            }
        }
        public int MinLevel
        {
            get 
            {
                return m_MinLevel;
            }
        }
        public int MinVip
        {
            get 
            {
                return m_MinVip;
            }
        }
        public int TargetCombatValue
        {
            get 
            {
                return m_TargetCombatValue;
            }
        }
        
        /// <summary>
        /// Either returns true or throws a TableException naming the file, so a false result from
        /// ReaderPList never reaches the caller.
        /// </summary>
        public static bool LoadTable (Dictionary<int,List<object>> _tab)
        {
            if (!TableManager.ReaderPList (GetInstanceFile(), SerializableTable, _tab))
            {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true;
        }
        
        /// <summary>
        /// Turns one row's column strings into a new record and groups it by skey. Several rows
        /// with the same key share one list instead of replacing each other.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // The column count must be exactly 14. Any other length throws before a field is
            // parsed, reporting both the expected count and the actual count.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsPsychic newItem = new Tab_PowerUpTipsPsychic ();
            // Display slot n (0-based) is read from column 9 + n, for example m_Display[2] from
            // column 11.
            newItem.m_Display[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DISPLAY1]);
            newItem.m_Display[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DISPLAY2]);
            newItem.m_Display[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DISPLAY3]);
            newItem.m_Display[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DISPLAY4]);
            newItem.m_Display[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DISPLAY5]);
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            newItem.m_MaxCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXCOMBATVALUE]);
            newItem.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            newItem.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            newItem.m_MinCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINCOMBATVALUE]);
            newItem.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            newItem.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            newItem.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
            // The first row for a key creates the list; later rows with that key are appended in
            // arrival order.
            if (_hash.ContainsKey(skey))
            {
                List<object> _list = _hash[skey];
                _list.Add(newItem);
            }
            else
            {
                List<object> _list = new List<object>();
                _list.Add(newItem);
                _hash.Add(skey, _list);
            }
        }
    }
    
    #endregion
}
