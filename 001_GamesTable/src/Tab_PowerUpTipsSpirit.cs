/*
 * Loads the PowerUpTips_Spirit text table into records of an id and six integer values. LoadTable
 * passes the path, SerializableTable and the caller's dictionary to TableManager.ReaderPList and
 * throws if reading fails. SerializableTable requires eight columns per row, fills a new instance
 * and appends it to the list for its key. GetSpiritIdbyIndex returns one stored value per index.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升 附灵
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsSpirit
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_Spirit.txt" ;
        /// <summary>
        /// SPIRITID_1 to SPIRITID_6 are in columns 2 to 7, so MAX_RECORD is 8. Column 1 is not
        /// read.
        /// </summary>
        private enum _ID
		{
		    INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_SPIRITID_1 = 2,
			ID_SPIRITID_2 = 3,
			ID_SPIRITID_3 = 4,
			ID_SPIRITID_4 = 5,
			ID_SPIRITID_5 = 6,
			ID_SPIRITID_6 = 7,
			MAX_RECORD,
		};
        
        private int m_Id;                                     // ID
        /// <summary>
        /// Six entries, matching the six SPIRITID columns and the literal 6 used by
        /// getSpiritIdCount and GetSpiritIdbyIndex.
        /// </summary>
        private int[] m_SpiritId = new int[6];                // 精灵ID
        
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
        public int getSpiritIdCount()
        {
            return 6;
        }

        /// <summary>
        /// Returns -1 for an index below 0 or above 5. For example, idx 6 returns -1, while idx 5
        /// returns the value from column 7.
        /// </summary>
        public int GetSpiritIdbyIndex(int idx)
        {
            if (idx < 0 || idx >= 6)
                return -1;
            return m_SpiritId[idx];
        }
        
        /// <summary>
        /// Either succeeds and returns true, or throws a TableException.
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
        /// Parses one row into a record and appends it to the list under skey, so rows with equal
        /// keys are grouped rather than rejected.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // A row with other than 8 columns throws before parsing.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsSpirit newItem = new Tab_PowerUpTipsSpirit ();
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            // Entry n (0-based) is read from column n + 2.
            newItem.m_SpiritId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPIRITID_1]);
            newItem.m_SpiritId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPIRITID_2]);
            newItem.m_SpiritId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPIRITID_3]);
            newItem.m_SpiritId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPIRITID_4]);
            newItem.m_SpiritId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPIRITID_5]);
            newItem.m_SpiritId[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPIRITID_6]);
            // The first row for a key creates the list; later rows with that key are appended to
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
