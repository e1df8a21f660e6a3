/*
 * Loads the PowerUpTips_PeiYuan text table into records that each hold level, VIP and combat-value
 * bounds, a target count and a target combat value. LoadTable passes the file path,
 * SerializableTable as a callback and the caller's dictionary to TableManager.ReaderPList.
 * SerializableTable turns one array of column strings into a new instance and appends it to that
 * dictionary under the key it is given. Values are read back only through get-only properties.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升 培育
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsPeiYuan
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_PeiYuan.txt" ;
        /// <summary>
        /// Maps each field to its column position in a row. Column 1 has no entry, so it counts
        /// toward MAX_RECORD but is never read. A member with no explicit value follows the one
        /// before it, so ID_TARGETCOMBATVALUE is 9 and MAX_RECORD is 10, the exact column count
        /// every row must have.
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
			ID_TARGETCOUNT = 8,
			ID_TARGETCOMBATVALUE,
			MAX_RECORD,
		};
        
        /// <summary>
        /// These nine fields are written only inside SerializableTable, on an instance it has just
        /// created. The class has no setters, so nothing in it changes a record after loading.
        /// </summary>
        private int m_Id;                                     // ID
        private int m_MaxCombatValue;                         // 最大战力值
        private int m_MaxLevel;                               // 最大等级
        private int m_MaxVip;                                 // 最大VIP
        private int m_MinCombatValue;                         // 最小战力值
        private int m_MinLevel;                               // 最小等级
        private int m_MinVip;                                 // 最小VIP
        private int m_TargetCombatValue;                      // 战力目标
        private int m_TargetCount;                            // 目标数量
        
        /// <summary>
        /// return instance file's string
        /// </summary>	
	    public static string GetInstanceFile()
        {
            // The same relative path is used for reading and in both error messages.
            return TAB_FILE_DATA;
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
        public int TargetCount
        {
            get 
            {
                return m_TargetCount;
            }
        }
        
        /// <summary>
        /// Returns true or throws. When ReaderPList reports failure, a TableException carrying the
        /// file path is thrown, so a caller never receives false.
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
        /// Builds one record from one row's column strings and files it under skey. Rows that share
        /// an skey end up in one list in the order they are handled, rather than overwriting each
        /// other or raising a duplicate-key error.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // Rejects a row whose column count differs from MAX_RECORD before any parsing. For
            // example, a 9-column row fails here with CodeSize 10 and DataSize 9, so a missing or
            // extra column cannot shift values into the wrong fields.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsPeiYuan newItem = new Tab_PowerUpTipsPeiYuan ();
            // The order of these assignments does not matter, because each field reads its own
            // fixed column. The minimum fields come from columns 2, 4 and 6, the maximum fields
            // from 3, 5 and 7, and the target count from column 8.
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            newItem.m_MaxCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXCOMBATVALUE]);
            newItem.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            newItem.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            newItem.m_MinCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINCOMBATVALUE]);
            newItem.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            newItem.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            newItem.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
            newItem.m_TargetCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOUNT]);
            // The first row for a key creates its list; later rows with the same key are appended
            // to that list.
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
