/*
 * Loads Table/GuildAttrAddition.txt into Tab_GuildAttrAddition records, each with five scalar
 * integers and two ten-slot arrays filled from numbered per-guild-level columns. LoadTable gives
 * TableManager.ReaderPList the SerializableTable callback. Each row must have exactly 26 values;
 * it is converted column by column and appended to the list kept under its key. The arrays are
 * read through index getters that check bounds against a fixed 10 and return -1 outside them,
 * while the count getters report that same 10.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GuildAttrAddition
{


	private const string TAB_FILE_DATA = "Table/GuildAttrAddition.txt";
    /// <summary>
    /// Column map for a row of 26 values, with column 1 left unmapped. The two level series sit in
    /// columns 6 to 15 and 16 to 25, ten columns each.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_INCWEIGHT  = 2,
         ID_DECWEIGHT  = 3,
         ID_MAXVALUE  = 4,
         ID_GROUP  = 5,
         ID_ADDITIONMAXBYGUILDLEVEL1  = 6,
         ID_ADDITIONMAXBYGUILDLEVEL2  = 7,
         ID_ADDITIONMAXBYGUILDLEVEL3  = 8,
         ID_ADDITIONMAXBYGUILDLEVEL4  = 9,
         ID_ADDITIONMAXBYGUILDLEVEL5  = 10,
         ID_ADDITIONMAXBYGUILDLEVEL6  = 11,
         ID_ADDITIONMAXBYGUILDLEVEL7  = 12,
         ID_ADDITIONMAXBYGUILDLEVEL8  = 13,
         ID_ADDITIONMAXBYGUILDLEVEL9  = 14,
         ID_ADDITIONMAXBYGUILDLEVEL10  = 15,
         ID_BASEADDITIONGUILDLEVEL1  = 16,
         ID_BASEADDITIONGUILDLEVEL2  = 17,
         ID_BASEADDITIONGUILDLEVEL3  = 18,
         ID_BASEADDITIONGUILDLEVEL4  = 19,
         ID_BASEADDITIONGUILDLEVEL5  = 20,
         ID_BASEADDITIONGUILDLEVEL6  = 21,
         ID_BASEADDITIONGUILDLEVEL7  = 22,
         ID_BASEADDITIONGUILDLEVEL8  = 23,
         ID_BASEADDITIONGUILDLEVEL9  = 24,
         ID_BASEADDITIONGUILDLEVEL10  = 25,
         MAX_RECORD  = 26,
    }


    public Tab_GuildAttrAddition()
    {
	}
    /// <summary>
    /// Returns the constant 10, which matches the size of m_AdditionMaxByGuildLevel, so a loop from
    /// 0 up to this value minus one stays in range.
    /// </summary>
    public int getAdditionMaxByGuildLevelCount()
    {
        return 10;
    }

    /// <summary>
    /// The index is zero-based: idx 0 gives the value from column ID_ADDITIONMAXBYGUILDLEVEL1 (6)
    /// and idx 9 the value from column 15. Any idx below 0, or at 10 and above, returns -1 rather
    /// than throwing.
    /// </summary>
    public int GetAdditionMaxByGuildLevelbyIndex(int idx)
    {
        if(idx>=0 && idx<10)
        {
            return m_AdditionMaxByGuildLevel[idx];
        }
        return -1;
    }

    public int getBaseAdditionGuildLevelCount()
    {
        return 10;
    }

    /// <summary>
    /// Uses the same bounds as the other series: idx 3 reads the value parsed from column 19
    /// (ID_BASEADDITIONGUILDLEVEL4), and an out-of-range idx gives -1.
    /// </summary>
    public int GetBaseAdditionGuildLevelbyIndex(int idx)
    {
        if(idx>=0 && idx<10)
        {
            return m_BaseAdditionGuildLevel[idx];
        }
        return -1;
    }


    public static string GetInstanceFile()
    {
		return TAB_FILE_DATA;
    }   	
				    
    public int DecWeight
    {
        get {
				return m_DecWeight;
        }
    }

    public int Group
    {
        get {
				return m_Group;
        }
    }

    public int Id
    {
        get {
				return m_Id;
        }
    }

    public int IncWeight
    {
        get {
				return m_IncWeight;
        }
    }

    public int MaxValue
    {
        get {
				return m_MaxValue;
        }
    }
	
		
	/// <summary>
	/// Returns true on success; a false result from the reader becomes a thrown TableException.
	/// </summary>
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{		
		if(!TableManager.ReaderPList (GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
		{	
       		throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
		}
		return true;
	}
    public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) 
    {        
        // A row that is not exactly 26 values long throws, so no partly filled record is stored.
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GuildAttrAddition element = new Tab_GuildAttrAddition();
        // The LEVELn column of each series goes to array slot n-1. These writes go into the arrays
        // created by the field initializers.
        element.m_AdditionMaxByGuildLevel[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL1] );
        element.m_AdditionMaxByGuildLevel[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL2] );
        element.m_AdditionMaxByGuildLevel[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL3] );
        element.m_AdditionMaxByGuildLevel[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL4] );
        element.m_AdditionMaxByGuildLevel[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL5] );
        element.m_AdditionMaxByGuildLevel[5] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL6] );
        element.m_AdditionMaxByGuildLevel[6] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL7] );
        element.m_AdditionMaxByGuildLevel[7] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL8] );
        element.m_AdditionMaxByGuildLevel[8] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL9] );
        element.m_AdditionMaxByGuildLevel[9] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDITIONMAXBYGUILDLEVEL10] );
        element.m_BaseAdditionGuildLevel[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL1] );
        element.m_BaseAdditionGuildLevel[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL2] );
        element.m_BaseAdditionGuildLevel[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL3] );
        element.m_BaseAdditionGuildLevel[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL4] );
        element.m_BaseAdditionGuildLevel[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL5] );
        element.m_BaseAdditionGuildLevel[5] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL6] );
        element.m_BaseAdditionGuildLevel[6] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL7] );
        element.m_BaseAdditionGuildLevel[7] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL8] );
        element.m_BaseAdditionGuildLevel[8] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL9] );
        element.m_BaseAdditionGuildLevel[9] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BASEADDITIONGUILDLEVEL10] );
        element.m_DecWeight = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DECWEIGHT] );
        element.m_Group = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_GROUP] );
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        element.m_IncWeight = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_INCWEIGHT] );
        element.m_MaxValue = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXVALUE] );
        // Records sharing a key are appended to one list in reading order.
        if( _hash.ContainsKey(skey) )
        {
             List<object> element_list = _hash[skey]; element_list.Add(element);
        }
        else
        {
            List<object> element_list = new List<object>(); element_list.Add(element);
            _hash.Add(skey, element_list);
        }
    }
	private int m_DecWeight;
	private int m_Group;
	private int m_Id;
	private int m_IncWeight;
	private int m_MaxValue;
	/// <summary>
	/// Allocated per instance by the initializer, so SerializableTable can write slots 0 to 9
	/// directly. Its length must stay in step with the literal 10 used by the getters.
	/// </summary>
	private int[] m_AdditionMaxByGuildLevel = new int[10]; 
	private int[] m_BaseAdditionGuildLevel = new int[10]; 
} //Tab_GuildAttrAddition
}  // namespace Games.Table
