/*
 * Loads the PowerUpTips_SpiritLNAll text table into records holding a target description string,
 * level and VIP bounds, a target number and five integer values. LoadTable hands the path,
 * SerializableTable and the caller's dictionary to TableManager.ReaderPList and throws on failure.
 * SerializableTable checks for thirteen columns, parses each row into a new instance and appends
 * it to the dictionary list for its key. The scalars are read through properties and the five
 * values through GetTypeSpiritbyIndex.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升 精灵天赋
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsSpiritLNAll
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_SpiritLNAll.txt" ;
        /// <summary>
        /// TARGETDEC takes column 2, which pushes the level and VIP columns to 3 to 6 and the
        /// target number to 7. TYPE_SPIRIT_5 follows TYPE_SPIRIT_4 as 12, so MAX_RECORD is 13.
        /// Column 1 is not read.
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
			ID_TARGETNUM = 7,
			ID_TYPE_SPIRIT_1 = 8,
			ID_TYPE_SPIRIT_2 = 9,
			ID_TYPE_SPIRIT_3 = 10,
			ID_TYPE_SPIRIT_4 = 11,
			ID_TYPE_SPIRIT_5,
			MAX_RECORD,
		};
        
        private int m_Id;                                     // id
        private int m_MaxLevel;                               // 最大等级
        private int m_MaxVip;                                 // 最大VIP
        private int m_MinLevel;                               // 最小等级
        private int m_MinVip;                                 // 最小VIP
        /// <summary>
        /// This is the only field kept as text. It is copied from column 2 without any conversion.
        /// </summary>
        private string m_TargetDec;                           // 战力目标描述
        private int m_TargetNum;                              // 战力目标数值
        /// <summary>
        /// Five entries, matching the five TYPE_SPIRIT columns and the literal 5 in
        /// getTypeSpiritCount and GetTypeSpiritbyIndex.
        /// </summary>
        private int[] m_TypeSpirit = new int[5];              // 精灵类型
        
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
        public string TargetDec
        {
            get 
            {
                return m_TargetDec;
            }
        }
        public int TargetNum
        {
            get 
            {
                return m_TargetNum;
            }
        }
        public int getTypeSpiritCount()
        {
            return 5;
        }

        /// <summary>
        /// An index outside 0 to 4 returns -1 instead of throwing. For example, idx 4 returns the
        /// value from column 12.
        /// </summary>
        public int GetTypeSpiritbyIndex(int idx)
        {
            if (idx < 0 || idx >= 5)
                return -1;
            return m_TypeSpirit[idx];
        }
        
        /// <summary>
        /// Returns true when reading succeeds; otherwise it throws a TableException naming the
        /// file.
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
        /// Creates one record from a row's columns and appends it under skey, so several rows can
        /// share one key.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // Exactly 13 columns are required. For example, a row lacking the fifth type column
            // has 12 and throws here.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsSpiritLNAll newItem = new Tab_PowerUpTipsSpiritLNAll ();
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            newItem.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            newItem.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
            newItem.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            newItem.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
            // The string is stored exactly as it appears in the column.
            newItem.m_TargetDec = (valuesList[(int)_ID.ID_TARGETDEC]);
            newItem.m_TargetNum = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETNUM]);
            // Entry n (0-based) is read from column 8 + n, so m_TypeSpirit[4] comes from column
            // 12.
            newItem.m_TypeSpirit[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_SPIRIT_1]);
            newItem.m_TypeSpirit[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_SPIRIT_2]);
            newItem.m_TypeSpirit[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_SPIRIT_3]);
            newItem.m_TypeSpirit[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_SPIRIT_4]);
            newItem.m_TypeSpirit[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_SPIRIT_5]);
            // The first row for a key creates its list; later rows with that key are appended to
            // it.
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
