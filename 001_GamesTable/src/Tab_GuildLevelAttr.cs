/*
 * Maps each row of Table/GuildLevelAttr.txt to a Tab_GuildLevelAttr record of five integers: Id,
 * MaxMemberCount, MaxPractice, LevelUpNeedVitality and LevelUpNeedContribute. LoadTable registers
 * SerializableTable with TableManager.ReaderPList, which fills the supplied dictionary. A row of
 * the wrong width, or a failed read, ends loading with a TableException.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GuildLevelAttr
{


	private const string TAB_FILE_DATA = "Table/GuildLevelAttr.txt";
    /// <summary>
    /// Six columns are expected, numbered 0 to 5; column 1 is counted but never read.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_MAXMEMBERCOUNT  = 2,
         ID_MAXPRACTICE  = 3,
         ID_LEVELUPNEEDVITALITY  = 4,
         ID_LEVELUPNEEDCONTRIBUTE  = 5,
         MAX_RECORD  = 6,
    }


    public Tab_GuildLevelAttr()
    {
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

    public int LevelUpNeedContribute
    {
        get {
				return m_LevelUpNeedContribute;
        }
    }

    public int LevelUpNeedVitality
    {
        get {
				return m_LevelUpNeedVitality;
        }
    }

    public int MaxMemberCount
    {
        get {
				return m_MaxMemberCount;
        }
    }

    public int MaxPractice
    {
        get {
				return m_MaxPractice;
        }
    }
	
		
	/// <summary>
	/// Returns only true; a reader failure throws instead of returning false.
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
        // The width is checked first so the indexing below cannot run past the array. A row of 5
        // values throws here rather than failing with an IndexOutOfRangeException when column 5 is
        // read.
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GuildLevelAttr element = new Tab_GuildLevelAttr();
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        element.m_LevelUpNeedContribute = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVELUPNEEDCONTRIBUTE] );
        element.m_LevelUpNeedVitality = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVELUPNEEDVITALITY] );
        element.m_MaxMemberCount = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXMEMBERCOUNT] );
        element.m_MaxPractice = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXPRACTICE] );
        // A second row with the same skey joins the existing list instead of failing on
        // Dictionary.Add.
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
	private int m_LevelUpNeedContribute;
	private int m_LevelUpNeedVitality;
	private int m_MaxMemberCount;
	private int m_MaxPractice;
} //Tab_GuildLevelAttr
}  // namespace Games.Table
