/*
 * Holds one row of the spirits-train love table: id, name, description, a target, an attribute
 * type with a minimum, three attribute values and three weights. LoadTable sends the file path and
 * SerializableTable to TableManager.ReaderPList and throws if that returns false, so true is its
 * only non-throwing result. SerializableTable receives one row's split columns plus a key,
 * converts them into a new instance and appends it to the list stored under that key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public  class Tab_SpiritsTrainLove
    {
        const string       TAB_FILE_DATA = "Table/SpiritsTrainLove.txt";
        int                m_AttrMinValue;
        int                m_AttrType;
        /// <summary>
        /// Three slots filled from columns 7 to 9; getAttrValueCount and GetAttrValuebyIndex
        /// hard-code the same size, so all must change together.
        /// </summary>
        int[]              m_AttrValue = new int[ 3 ];
        string             m_Desc;
        int                m_Id;
        string             m_Name;
        int                m_TargetSpirits;
        /// <summary>
        /// Three slots filled from columns 10 to 12, with the same hard-coded size in
        /// getWeightCount and GetWeightbyIndex.
        /// </summary>
        int[]              m_Weight = new int[ 3 ];

        #region  instance interface

        public  static string  GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }


        public int AttrMinValue
         {  get { return m_AttrMinValue; } }

        public int AttrType
         {  get { return m_AttrType; } }

        public int getAttrValueCount()
        {
            return 3;
        }

        public int GetAttrValuebyIndex( int idx)
        {
            if( idx >= 0 && idx < 3)
            {
                return m_AttrValue[idx];
            }
            return -1;
        }

        public string Desc
         {  get { return m_Desc; } }

        public int Id
         {  get { return m_Id; } }

        public string Name
         {  get { return m_Name; } }

        public int TargetSpirits
         {  get { return m_TargetSpirits; } }

        public int getWeightCount()
        {
            return 3;
        }

        /// <summary>
        /// Returns -1 for any index outside 0 to 2, the same value a row could store as a weight.
        /// </summary>
        public int GetWeightbyIndex( int idx)
        {
            if( idx >= 0 && idx < 3)
            {
                return m_Weight[idx];
            }
            return -1;
        }
        #endregion
        
        /// <summary>
        /// Row column positions. Nothing maps position 1, so that column is skipped, and a row must
        /// have exactly MAX_RECORD (13) columns.
        /// </summary>
        enum _ID
        {     
            INVLAID_INDEX = -1,          
            ID_ID = 0,
            ID_NAME = 2,
            ID_DESC = 3,
            ID_TARGETSPIRITS = 4,
            ID_ATTRTYPE = 5,
            ID_ATTRMINVALUE = 6,
            ID_ATTRVALUE_1 = 7,
            ID_ATTRVALUE_2 = 8,
            ID_ATTRVALUE_3 = 9,
            ID_WEIGHT_1 = 10,
            ID_WEIGHT_2 = 11,
            ID_WEIGHT_3 = 12,

            MAX_RECORD = 13,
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
		    // A 12- or 14-column row throws here before any field is set, naming the file and both
		    // counts.
		    if( valuesList.Length != (int)_ID.MAX_RECORD)
		    {
			    throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length));
		    }
		
		    Tab_SpiritsTrainLove ins = new Tab_SpiritsTrainLove();
            ins.m_AttrMinValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRMINVALUE]);
            ins.m_AttrType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRTYPE]);
            ins.m_AttrValue[ 0 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_1]);
            ins.m_AttrValue[ 1 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_2]);
            ins.m_AttrValue[ 2 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUE_3]);
            // Desc and Name keep the raw column text; every other field goes through
            // TableManager.ConvertToInt32.
            ins.m_Desc = valuesList[(int)_ID.ID_DESC];
            ins.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            ins.m_Name = valuesList[(int)_ID.ID_NAME];
            ins.m_TargetSpirits = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETSPIRITS]);
            ins.m_Weight[ 0 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEIGHT_1]);
            ins.m_Weight[ 1 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEIGHT_2]);
            ins.m_Weight[ 2 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_WEIGHT_3]);

		    // Several rows under the same key accumulate in one list in arrival order.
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
