/*
 * Loads Table/GuildStuffFightGuildAward.txt into records that hold an Id, a NeedPointMin and
 * NeedPointMax pair, and five award slots, each made of an item ID and a limit count. LoadTable
 * gives SerializableTable to TableManager.ReaderPList. Every row must have 14 values, and its
 * alternating award columns are split into two parallel five-slot arrays. The index getters return
 * -1 outside 0 to 4, and the count getters report the same fixed 5.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GuildStuffFightGuildAward
{


	private const string TAB_FILE_DATA = "Table/GuildStuffFightGuildAward.txt";
    /// <summary>
    /// Award columns alternate starting at column 4, item ID first and then limit count, so pair 1
    /// is columns 4 and 5 and pair 5 is columns 12 and 13. Column 1 is unmapped.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_NEEDPOINTMIN  = 2,
         ID_NEEDPOINTMAX  = 3,
         ID_AWARDITEMID_1  = 4,
         ID_LIMITCOUNT_1  = 5,
         ID_AWARDITEMID_2  = 6,
         ID_LIMITCOUNT_2  = 7,
         ID_AWARDITEMID_3  = 8,
         ID_LIMITCOUNT_3  = 9,
         ID_AWARDITEMID_4  = 10,
         ID_LIMITCOUNT_4  = 11,
         ID_AWARDITEMID_5  = 12,
         ID_LIMITCOUNT_5  = 13,
         MAX_RECORD  = 14,
    }


    public Tab_GuildStuffFightGuildAward()
    {
	}
    public int getAwardItemIDCount()
    {
        return 5;
    }

    /// <summary>
    /// idx 2 reads the ID parsed from column 8 (ID_AWARDITEMID_3); an idx below 0 or above 4
    /// returns -1.
    /// </summary>
    public int GetAwardItemIDbyIndex(int idx)
    {
        if(idx>=0 && idx<5)
        {
            return m_AwardItemID[idx];
        }
        return -1;
    }


    public static string GetInstanceFile()
    {
		return TAB_FILE_DATA;
    }   	
				    
    public int Id
    {
        get {
				return m_Id;
        }
    }

    public int getLimitCountCount()
    {
        return 5;
    }

    /// <summary>
    /// Shares its index with GetAwardItemIDbyIndex: idx 2 here gives column 9, the limit for the
    /// item in column 8.
    /// </summary>
    public int GetLimitCountbyIndex(int idx)
    {
        if(idx>=0 && idx<5)
        {
            return m_LimitCount[idx];
        }
        return -1;
    }

    public int NeedPointMax
    {
        get {
				return m_NeedPointMax;
        }
    }

    public int NeedPointMin
    {
        get {
				return m_NeedPointMin;
        }
    }
	
		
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
        // A row of the wrong width throws before any array slot is written.
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GuildStuffFightGuildAward element = new Tab_GuildStuffFightGuildAward();
        element.m_AwardItemID[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AWARDITEMID_1] );
        element.m_AwardItemID[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AWARDITEMID_2] );
        element.m_AwardItemID[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AWARDITEMID_3] );
        element.m_AwardItemID[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AWARDITEMID_4] );
        element.m_AwardItemID[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_AWARDITEMID_5] );
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        element.m_LimitCount[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITCOUNT_1] );
        element.m_LimitCount[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITCOUNT_2] );
        element.m_LimitCount[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITCOUNT_3] );
        element.m_LimitCount[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITCOUNT_4] );
        element.m_LimitCount[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITCOUNT_5] );
        element.m_NeedPointMax = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_NEEDPOINTMAX] );
        // Min and max are stored as given, with no ordering or range check between them.
        element.m_NeedPointMin = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_NEEDPOINTMIN] );
        // Duplicate keys append to the existing list.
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
	private int m_Id;
	private int m_NeedPointMax;
	private int m_NeedPointMin;
	/// <summary>
	/// Both arrays are sized 5 by their initializers, matching the literal 5 used by the getters.
	/// </summary>
	private int[] m_AwardItemID = new int[5]; 
	private int[] m_LimitCount = new int[5]; 
} //Tab_GuildStuffFightGuildAward
}  // namespace Games.Table
