/*
 * Loads the RealSound table file into Tab_RealSound records, each holding an Id and two sound
 * values, grouped by key in a caller-owned dictionary. LoadTable passes the file path and
 * SerializableTable, wrapped as a callback, to TableManager.ReaderPList. SerializableTable checks
 * each row's value count, converts columns 0, 2 and 3 to ints, and appends the record to the list
 * under the key. The two sound columns are exposed only through GetSoundbyIndex.
 */
using System.Collections.Generic ;
using System;

namespace Games.Table
{
    [System.Serializable]
    public class Tab_RealSound
    {
        #region Variables
        private const string TAB_FILE_DATA = @"Table/RealSound.txt";
        private int m_Id;
        /// <summary>
        /// Index 0 comes from column 2 and index 1 from column 3.
        /// </summary>
        private int[] m_Sound = new int[2];
        #endregion
        #region Methods
        public Tab_RealSound()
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
        public int getSoundCount() { return 2; }
        /// <summary>
        /// Returns -1 for any index other than 0 or 1, which looks the same as a stored value of
        /// -1.
        /// </summary>
        public int GetSoundbyIndex(int idx ) {
            if( idx >= 0 && idx < 2 ) {
                return m_Sound[idx] ;
            }
            return -1 ;
        }
        public static bool LoadTable(Dictionary<int,List<object>> _tab )
        {
            if( !TableManager.ReaderPList(GetInstanceFile() , new SerializableTable(SerializableTable) , _tab )) {
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }
            return true ;
        }
        /// <summary>
        /// Column positions: ID_ID 0, column 1 skipped, ID_SOUND_1 2, ID_SOUND_2 3; MAX_RECORD, 4,
        /// is the exact value count a row must have.
        /// </summary>
        private enum _ID {
			INVLAID_INDEX = -1,
            ID_ID, 
            ID_SOUND_1 = 2, 
            ID_SOUND_2, 
            MAX_RECORD ,
		}
        public static void SerializableTable(string[] valuesList, int skey, Dictionary<int,List<object>> _hash)
        {
            // A row with any count other than four throws here, so the fixed indexes below stay in
            // range.
            if (valuesList.Length != (int)_ID.MAX_RECORD) {
                throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
                     GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
            }
            
            Tab_RealSound table = new Tab_RealSound();
            
            
            table.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            table.m_Sound[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOUND_1]);
            table.m_Sound[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOUND_2]);
            // Records sharing a key are gathered in one list in arrival order, and the first one
            // creates the list.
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
