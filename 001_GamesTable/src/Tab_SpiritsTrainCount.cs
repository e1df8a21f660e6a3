/*
 * Holds one row of the spirits-train count table, an id plus four weights, and fills a shared
 * dictionary from its text file. LoadTable passes the file path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable gets one row's split columns and a key, builds an
 * instance and appends it under that key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public  class Tab_SpiritsTrainCount
    {
        const string       TAB_FILE_DATA = "Table/SpiritsTrainCount.txt";
        int                m_Id;
        int[]              m_CountWeight = new int[ 4 ];

        #region  instance interface

        public  static string  GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int getCountWeightCount()
        {
            return 4;
        }

        public int GetCountWeightbyIndex( int idx)
        {
            // Out-of-range indices give -1, which a caller cannot tell apart from a stored weight
            // of -1.
            if( idx >= 0 && idx < 4)
            {
                return m_CountWeight[idx];
            }
            return -1;
        }

        public int Id
         {  get { return m_Id; } }
        #endregion
        
        /// <summary>
        /// Column positions within a row. Position 1 has no entry and is never read, and MAX_RECORD
        /// is the exact count a row must have.
        /// </summary>
        enum _ID
        {     
            INVLAID_INDEX = -1,          
            ID_ID = 0,
            ID_COUNTWEIGHT_1 = 2,
            ID_COUNTWEIGHT_2 = 3,
            ID_COUNTWEIGHT_3 = 4,
            ID_COUNTWEIGHT_4 = 5,

            MAX_RECORD = 6,
        }
        
        public static bool  LoadTable(Dictionary<int, List<object>> _tab)
        {
            if (!TableManager.ReaderPList(GetInstanceFile(),new SerializableTable(SerializableTable),_tab))
            {
                throw(TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile()));
            }
		
            return true;
        }
        
        
	    public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>>  _hash )
	    {
		    // For example, a 5-column row throws here, reporting CodeSize:6 and DataSize:5.
		    if( valuesList.Length != (int)_ID.MAX_RECORD)
		    {
			    throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length));
		    }
		
		    Tab_SpiritsTrainCount ins = new Tab_SpiritsTrainCount();
            ins.m_CountWeight[ 0 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COUNTWEIGHT_1]);
            ins.m_CountWeight[ 1 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COUNTWEIGHT_2]);
            ins.m_CountWeight[ 2 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COUNTWEIGHT_3]);
            ins.m_CountWeight[ 3 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COUNTWEIGHT_4]);
            ins.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);

		    // Rows sharing a key are appended to one list in arrival order rather than replacing
		    // each other.
		    if(_hash.ContainsKey(skey))
		    {
			    List<object>	_tmpObj=_hash[skey];
			    _tmpObj.Add(ins);
			    return;
		    }
		
		    List<object>	_subObj=new List<object>();
		    _subObj.Add(ins);
		    _hash.Add(skey,_subObj);
	    }
    }
}
