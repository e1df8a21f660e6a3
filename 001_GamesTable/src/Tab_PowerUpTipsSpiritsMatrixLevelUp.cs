/*
 * Loads the PowerUpTips_SpiritsMatrixLevelUp text table into records holding a target description
 * string, level and VIP bounds, a min/max combat-value pair, a target combat value and five
 * integer values from the TYPE_LEVEL columns. LoadTable hands the path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList and throws when reading fails. SerializableTable
 * requires fifteen columns, fills a new instance and appends it to the dictionary list under the
 * row's key. Values are read back through get-only properties and GetTypeLevelbyIndex.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升 精灵进阶
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsSpiritsMatrixLevelUp
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_SpiritsMatrixLevelUp.txt" ;
        /// <summary>
        /// The layout has TARGETDEC in column 2, the level and VIP bounds in 3 to 6, the
        /// combat-value min and max in 7 and 8, and the target combat value in 9. TYPE_LEVEL_1 to
        /// TYPE_LEVEL_5 take columns 10 to 14, with the last one implicit, so MAX_RECORD is 15.
        /// Column 1 is never read.
        /// </summary>
        private enum _ID
		{
		    INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_TARGETDEC = 2,
			ID_MINLEVEL = 3,
			ID_MAXLEVEL = 4,
			ID_MINVIP = 5,
			ID_MAXVIP = 6,
			ID_TYPE_COMBATVALUE_MIN = 7,
			ID_TYPE_COMBATVALUE_MAX = 8,
			ID_TARGETCOMBATVALUE = 9,
			ID_TYPE_LEVEL_1 = 10,
			ID_TYPE_LEVEL_2 = 11,
			ID_TYPE_LEVEL_3 = 12,
			ID_TYPE_LEVEL_4 = 13,
			ID_TYPE_LEVEL_5,
			MAX_RECORD,
		};
        
        private int m_Id;                                     // id
        private int m_MaxLevel;                               // 最大等级
        private int m_MaxVip;                                 // 最大VIP
        private int m_MinLevel;                               // 最小等级
        private int m_MinVip;                                 // 最小VIP
        private int m_TargetCombatValue;                      // 战力目标数值
        private string m_TargetDec;                           // 战力目标描述
        /// <summary>
        /// The maximum is parsed from column 8 and the minimum from column 7.
        /// </summary>
        private int m_TypeCombatValueMax;                     // 精灵类型战力最大值
        private int m_TypeCombatValueMin;                     // 精灵类型战力最小值
        /// <summary>
        /// Holds the five TYPE_LEVEL column values, which are not the spirit-type columns the
        /// trailing note names. Its size must match the literal 5 in getTypeLevelCount and
        /// GetTypeLevelbyIndex.
        /// </summary>
        private int[] m_TypeLevel = new int[5];               // 精灵类型
        
        /// <summary>
        /// return instance file's string
        /// </summary>	
	    public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int Id
        {
            get 
            {
                return m_Id;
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
        public string TargetDec
        {
            get 
            {
                return m_TargetDec;
            }
        }
        public int TypeCombatValueMax
        {
            get 
            {
                return m_TypeCombatValueMax;
            }
        }
        public int TypeCombatValueMin
        {
            get 
            {
                return m_TypeCombatValueMin;
            }
        }

        public int getTypeLevelCount()
        {
            return 5;
        }

        /// <summary>
        /// Any index below 0 or above 4 returns -1 rather than throwing. For example, idx 3 returns
        /// the value from column 13.
        /// </summary>
        public int GetTypeLevelbyIndex(int idx)
        {
            if (idx < 0 || idx >= 5)
                return -1;
            return m_TypeLevel[idx];
        }
        
        /// <summary>
        /// Returns true on success; a failed read throws a TableException instead of returning
        /// false.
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
        /// Builds one record from a row's column strings and appends it under skey, so rows with
        /// the same key accumulate in one list.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // Anything other than exactly 15 columns throws here. For example, a 14-column row
            // reports CodeSize 15 and DataSize 14.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsSpiritsMatrixLevelUp newItem = new Tab_PowerUpTipsSpiritsMatrixLevelUp ();
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            newItem.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            newItem.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            newItem.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            newItem.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            newItem.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
            // The description string is stored as-is from column 2.
            newItem.m_TargetDec = (valuesList[(int)_ID.ID_TARGETDEC]);
            // Each assignment reads its own enum index, so Max (column 8) and Min (column 7) are
            // correct whatever the order of these lines.
            newItem.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MAX]);
            newItem.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MIN]);
            // Entry n (0-based) is read from column 10 + n, so m_TypeLevel[4] comes from column
            // 14.
            newItem.m_TypeLevel[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_LEVEL_1]);
            newItem.m_TypeLevel[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_LEVEL_2]);
            newItem.m_TypeLevel[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_LEVEL_3]);
            newItem.m_TypeLevel[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_LEVEL_4]);
            newItem.m_TypeLevel[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_LEVEL_5]);
            // The first row for a key creates its list; later rows with that key are added to it
            // in arrival order.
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
