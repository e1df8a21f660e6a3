/*
 * Loads the PowerUpTips_RecommendCombat text table into records that pair a level range and a VIP
 * range with a single combat value. LoadTable passes the file path, SerializableTable and the
 * caller's dictionary to TableManager.ReaderPList and throws on failure. SerializableTable demands
 * exactly seven columns, parses them into a new instance and appends it to the dictionary list for
 * the given key. The values are exposed through get-only properties.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升推荐战力段
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsRecommendCombat
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_RecommendCombat.txt" ;
        /// <summary>
        /// The fields occupy columns 0 and 2 to 6. Column 1 has no member and is not read, and
        /// MAX_RECORD, following ID_COMBATVALUE, is 7.
        /// </summary>
        private enum _ID
		{
		    INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MINLEVEL = 2,
			ID_MAXLEVEL = 3,
			ID_MINVIP = 4,
			ID_MAXVIP = 5,
			ID_COMBATVALUE = 6,
			MAX_RECORD,
		};
        
        /// <summary>
        /// All six fields are set only by SerializableTable on a newly created instance, and no
        /// setter exists afterwards.
        /// </summary>
        private int m_CombatValue;                            // 建议战力
        private int m_Id;                                     // id
        private int m_MaxLevel;                               // 最大等级
        private int m_MaxVip;                                 // 最大VIP
        private int m_MinLevel;                               // 最小等级
        private int m_MinVip;                                 // 最小VIP
        
        /// <summary>
        /// return instance file's string
        /// </summary>	
	    public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int CombatValue
        {
            get 
            {
                return m_CombatValue;
            }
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
        
        /// <summary>
        /// Returns true or throws a TableException naming the file; there is no false path.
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
        /// Converts one row's columns into a record and files it under skey. Repeated keys
        /// accumulate in one list in arrival order rather than raising a duplicate-key error.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // Any row that does not have exactly 7 columns throws here, before parsing begins.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsRecommendCombat newItem = new Tab_PowerUpTipsRecommendCombat ();
            // Each field reads its own fixed column, so the order of these assignments does not
            // matter: combat value comes from column 6, and the min and max level and VIP values
            // from columns 2 to 5.
            newItem.m_CombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COMBATVALUE]);
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            newItem.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            newItem.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            newItem.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            newItem.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            // The first row with a key creates its list; later rows with the same key are added to
            // that list.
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
