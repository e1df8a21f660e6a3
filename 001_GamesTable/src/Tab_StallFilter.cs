/*
 * Holds one row of the stall filter table, with an id, a name, intro text, two integer parameters
 * and a value type. LoadTable hands the file path and SerializableTable to
 * TableManager.ReaderPList and turns a false result into a thrown TableException error.
 * SerializableTable turns one row's split columns into an instance and appends it under the
 * supplied key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public  class Tab_StallFilter
    {
        const string       TAB_FILE_DATA = "Table/StallFilter.txt";
        int                m_Id;
        string             m_Intro;
        string             m_Name;
        int[]              m_Param = new int[ 2 ];
        int                m_ValueType;

        #region  instance interface

        public  static string  GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int Id
         {  get { return m_Id; } }

        public string Intro
         {  get { return m_Intro; } }

        public string Name
         {  get { return m_Name; } }

        public int getParamCount()
        {
            return 2;
        }

        /// <summary>
        /// Only indices 0 and 1 are valid; anything else returns -1, which cannot be told apart
        /// from a stored -1.
        /// </summary>
        public int GetParambyIndex( int idx)
        {
            if( idx >= 0 && idx < 2)
            {
                return m_Param[idx];
            }
            return -1;
        }

        public int ValueType
         {  get { return m_ValueType; } }
        #endregion
        
        /// <summary>
        /// Column positions. Position 1 is not mapped, so a 7-column row uses columns 0 and 2 to 6.
        /// </summary>
        enum _ID
        {     
            INVLAID_INDEX = -1,          
            ID_ID = 0,
            ID_NAME = 2,
            ID_INTRO = 3,
            ID_PARAM1 = 4,
            ID_PARAM2 = 5,
            ID_VALUETYPE = 6,

            MAX_RECORD = 7,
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
		    // Rejects any row whose column count differs from 7, before building the instance.
		    if( valuesList.Length != (int)_ID.MAX_RECORD)
		    {
			    throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length));
		    }
		
		    Tab_StallFilter ins = new Tab_StallFilter();
            ins.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            ins.m_Intro = valuesList[(int)_ID.ID_INTRO];
            ins.m_Name = valuesList[(int)_ID.ID_NAME];
            ins.m_Param[ 0 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PARAM1]);
            ins.m_Param[ 1 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PARAM2]);
            ins.m_ValueType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VALUETYPE]);

		    // A repeated key adds to the existing list instead of replacing it, so lookups by key
		    // may see several rows.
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
