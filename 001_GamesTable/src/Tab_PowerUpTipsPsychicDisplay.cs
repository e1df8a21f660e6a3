/*
 * Loads the PowerUpTips_PsychicDisplay text table into records of one id and nine slot values.
 * LoadTable hands the path, SerializableTable and the caller's dictionary to
 * TableManager.ReaderPList and throws if reading fails. SerializableTable requires exactly eleven
 * columns per row, fills a new instance and appends it to the dictionary list for the row's key.
 * Slots are read back by index through GetSlotDataIdbyIndex.
 */
using System;
using System.IO;
using System.Collections.Generic;
 
namespace Games.Table
{
    #region "Table implement"

    /************************************************************************/
    /* Desc     : 战力提升爆灵珠展示
    /* Parent   : 战力提升
    /************************************************************************/
    [System.Serializable]
    public class Tab_PowerUpTipsPsychicDisplay
    {
        private const string TAB_FILE_DATA = "Table/PowerUpTips_PsychicDisplay.txt" ;
        /// <summary>
        /// SLOTDATAID1 to SLOTDATAID9 occupy columns 2 to 10, which makes MAX_RECORD 11. Column 1
        /// is skipped and never read.
        /// </summary>
        private enum _ID
		{
		    INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_SLOTDATAID1 = 2,
			ID_SLOTDATAID2 = 3,
			ID_SLOTDATAID3 = 4,
			ID_SLOTDATAID4 = 5,
			ID_SLOTDATAID5 = 6,
			ID_SLOTDATAID6 = 7,
			ID_SLOTDATAID7 = 8,
			ID_SLOTDATAID8 = 9,
			ID_SLOTDATAID9 = 10,
			MAX_RECORD,
		};
        
        private int m_Id;                                     // ID
        /// <summary>
        /// Fixed at nine entries to match the nine slot columns. getSlotDataIdCount and
        /// GetSlotDataIdbyIndex repeat the literal 9.
        /// </summary>
        private int[] m_SlotDataId = new int[9];              // 展示格子
        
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
        public int getSlotDataIdCount()
        {
            return 9;
        }

        /// <summary>
        /// Any index outside 0 to 8 yields -1 rather than an exception. For example, idx 9 returns
        /// -1 and idx 8 returns the value from column 10.
        /// </summary>
        public int GetSlotDataIdbyIndex(int idx)
        {
            if (idx < 0 || idx >= 9)
                return -1;
            return m_SlotDataId[idx];
        }
        
        /// <summary>
        /// Either returns true or throws a TableException, so callers never see false.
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
        /// Builds one record per column array and appends it under skey, keeping rows that share a
        /// key together in one list.
        /// </summary>
        public static void SerializableTable(
            string[] valuesList,
            int skey,
            Dictionary<int,List<object>> _hash
            )
        {
            // A row must have exactly 11 columns. A shorter or longer row throws before any field
            // is filled.
            if (valuesList.Length != (int)_ID.MAX_RECORD)
            {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
            }
            Tab_PowerUpTipsPsychicDisplay newItem = new Tab_PowerUpTipsPsychicDisplay ();
            newItem.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            // Slot n (0-based) comes from column n + 2, so m_SlotDataId[0] reads column 2 and
            // m_SlotDataId[8] reads column 10.
            newItem.m_SlotDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID1]);
            newItem.m_SlotDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID2]);
            newItem.m_SlotDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID3]);
            newItem.m_SlotDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID4]);
            newItem.m_SlotDataId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID5]);
            newItem.m_SlotDataId[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID6]);
            newItem.m_SlotDataId[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID7]);
            newItem.m_SlotDataId[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID8]);
            newItem.m_SlotDataId[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTDATAID9]);
            // A new list is created for the first row with a given key; later rows with that key
            // are appended to it.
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
