/*
 * Holds one row of the stall view table: an id, a DicID, icon and atlas names, class, subclass and
 * other-class codes, profession, quality, a level range and six filter values. LoadTable passes
 * the file path and SerializableTable to TableManager.ReaderPList and throws when that reports
 * failure. SerializableTable checks one row's column count, converts every field except the two
 * icon strings to int, and appends the instance to the list under the given key.
 */
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
    public  class Tab_StallView
    {
        const string       TAB_FILE_DATA = "Table/StallView.txt";
        int                m_ClassID;
        int                m_DicID;
        /// <summary>
        /// Six slots filled from columns 12 to 17; getFilterCount and GetFilterbyIndex repeat the
        /// count 6, so all three must change together.
        /// </summary>
        int[]              m_Filter = new int[ 6 ];
        string             m_Icon;
        string             m_IconAtlas;
        int                m_Id;
        int                m_MaxLevel;
        int                m_MinLevel;
        int                m_OtherClass;
        int                m_Profession;
        int                m_Quality;
        int                m_SubClassID;

        #region  instance interface

        public  static string  GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        public int ClassID
         {  get { return m_ClassID; } }

        public int DicID
         {  get { return m_DicID; } }

        public int getFilterCount()
        {
            return 6;
        }

        /// <summary>
        /// Indices 0 to 5 read the stored filter; any other index, including negatives, returns -1.
        /// </summary>
        public int GetFilterbyIndex( int idx)
        {
            if( idx >= 0 && idx < 6)
            {
                return m_Filter[idx];
            }
            return -1;
        }

        public string Icon
         {  get { return m_Icon; } }

        public string IconAtlas
         {  get { return m_IconAtlas; } }

        public int Id
         {  get { return m_Id; } }

        public int MaxLevel
         {  get { return m_MaxLevel; } }

        public int MinLevel
         {  get { return m_MinLevel; } }

        public int OtherClass
         {  get { return m_OtherClass; } }

        public int Profession
         {  get { return m_Profession; } }

        public int Quality
         {  get { return m_Quality; } }

        public int SubClassID
         {  get { return m_SubClassID; } }
        #endregion
        
        /// <summary>
        /// Column positions in a row. Position 1 has no entry, so that column is never read, and
        /// MAX_RECORD requires exactly 18 columns.
        /// </summary>
        enum _ID
        {     
            INVLAID_INDEX = -1,          
            ID_ID = 0,
            ID_DICID = 2,
            ID_ICONATLAS = 3,
            ID_ICON = 4,
            ID_CLASSID = 5,
            ID_SUBCLASSID = 6,
            ID_OTHERCLASS = 7,
            ID_PROFESSION = 8,
            ID_QUALITY = 9,
            ID_MINLEVEL = 10,
            ID_MAXLEVEL = 11,
            ID_FILTER1 = 12,
            ID_FILTER2 = 13,
            ID_FILTER3 = 14,
            ID_FILTER4 = 15,
            ID_FILTER5 = 16,
            ID_FILTER6 = 17,

            MAX_RECORD = 18,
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
		    // A row with a different column count, say 17, throws with CodeSize:18 and DataSize:17
		    // before any field is parsed.
		    if( valuesList.Length != (int)_ID.MAX_RECORD)
		    {
			    throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length));
		    }
		
		    Tab_StallView ins = new Tab_StallView();
            // Fields are assigned in name order rather than column order; each one reads its own
            // enum position, so the order of these lines does not matter.
            ins.m_ClassID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSID]);
            ins.m_DicID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DICID]);
            ins.m_Filter[ 0 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FILTER1]);
            ins.m_Filter[ 1 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FILTER2]);
            ins.m_Filter[ 2 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FILTER3]);
            ins.m_Filter[ 3 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FILTER4]);
            ins.m_Filter[ 4 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FILTER5]);
            ins.m_Filter[ 5 ] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FILTER6]);
            // Icon and IconAtlas keep the raw column text from columns 4 and 3 without conversion.
            ins.m_Icon = valuesList[(int)_ID.ID_ICON];
            ins.m_IconAtlas = valuesList[(int)_ID.ID_ICONATLAS];
            ins.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
            ins.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
            ins.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
            ins.m_OtherClass = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_OTHERCLASS]);
            ins.m_Profession = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFESSION]);
            ins.m_Quality = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_QUALITY]);
            ins.m_SubClassID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SUBCLASSID]);

		    // Rows with an already-seen key are appended to that key's list, keeping arrival
		    // order; a new key gets a fresh one-element list.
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
