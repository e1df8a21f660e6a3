/*
 * Builds Tab_PsychicStage records from the rows of the PsychicStage table file and groups them in
 * a dictionary the caller owns. LoadTable passes the file path and SerializableTable, wrapped as a
 * callback, to TableManager.ReaderPList. SerializableTable takes one row's values, a key and that
 * dictionary. It checks the column count, converts the columns and appends the new record to the
 * list for that key. Fields are written only inside SerializableTable, so a record does not change
 * after it is built.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_PsychicStage
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/PsychicStage.txt";
        private int m_Id;
        private int m_NeedSlotLevel;
        private string m_StageIcon;
        /// <summary>
        /// Holds the five slot-class columns in file order: index 0 comes from column 3 and index 4
        /// from column 7.
        /// </summary>
        private int[] m_SlotClass = new int[5];
        #endregion
        #region Methods
        public Tab_PsychicStage()
		{
		}
		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}
		// Member
		public int Id
        {
            get { return m_Id; }
        }
        public int NeedSlotLevel
        {
            get { return m_NeedSlotLevel; }
        }
        public int getSlotClassCount() { return 5; }
        /// <summary>
        /// Returns -1 for any index outside 0 to 4 instead of throwing, so a stored slot class of
        /// -1 looks the same as a bad index.
        /// </summary>
        public int GetSlotClassbyIndex(int idx ) {
            if( idx >= 0 && idx < 5 ) {
                return m_SlotClass[idx] ;
            }
            return -1 ;
        }
        public string StageIcon
        {
            get { return m_StageIcon; }
        }
        /// <summary>
        /// Either returns true or throws: a false result from ReaderPList becomes a TableException
        /// naming the file, so callers never see false.
        /// </summary>
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions within a row. ID_ID is 0, and column 1 is skipped because ID_STAGEICON
        /// is forced to 2. The slot classes follow at 3 to 7 and ID_NEEDSLOTLEVEL at 8, so
        /// MAX_RECORD is 9, the exact value count a row must have.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_STAGEICON = 2, 
            ID_SLOTCLASS1, 
            ID_SLOTCLASS2, 
            ID_SLOTCLASS3, 
            ID_SLOTCLASS4, 
            ID_SLOTCLASS5, 
            ID_NEEDSLOTLEVEL, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // Rejects a row whose value count differs from MAX_RECORD before any index is read, so
            // a short row cannot cause an out-of-range read below.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_PsychicStage table = new Tab_PsychicStage();
            
            
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_NeedSlotLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDSLOTLEVEL]);
            table.m_SlotClass[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTCLASS1]);
            table.m_SlotClass[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTCLASS2]);
            table.m_SlotClass[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTCLASS3]);
            table.m_SlotClass[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTCLASS4]);
            table.m_SlotClass[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SLOTCLASS5]);
            table.m_StageIcon = valuesList[(int)_ID.ID_STAGEICON];
            // Rows that share a key are appended to one list in arrival order rather than
            // replacing each other.
            if(_hash.ContainsKey(skey)) {
			    List<object> _list = _hash[skey];
			    _list.Add(table);
            }
            else {
                List<object> _list = new List<object>();
			    _list.Add(table);
			    _hash.Add(skey , _list);
            }
        }
        #endregion
    }
}
