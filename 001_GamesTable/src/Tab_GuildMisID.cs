/*
 * Reads Table/GuildMisID.txt into Tab_GuildMisID records of six integers, including MiniLevel,
 * MaxLevel, Weight, RandType and MisID. LoadTable passes SerializableTable to
 * TableManager.ReaderPList. Each 7-value row is converted by column index and appended to the list
 * for its key, and any failure surfaces as a TableException.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GuildMisID
{


	private const string TAB_FILE_DATA = "Table/GuildMisID.txt";
    /// <summary>
    /// Columns 0 and 2 to 6 are read; column 1 is included in MAX_RECORD 7 but has no member.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_RANDTYPE  = 2,
         ID_MINILEVEL  = 3,
         ID_MAXLEVEL  = 4,
         ID_WEIGHT  = 5,
         ID_MISID  = 6,
         MAX_RECORD  = 7,
    }


    public Tab_GuildMisID()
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

    public int MaxLevel
    {
        get {
				return m_MaxLevel;
        }
    }

    public int MiniLevel
    {
        get {
				return m_MiniLevel;
        }
    }

    public int MisID
    {
        get {
				return m_MisID;
        }
    }

    public int RandType
    {
        get {
				return m_RandType;
        }
    }

    public int Weight
    {
        get {
				return m_Weight;
        }
    }
	
		
	/// <summary>
	/// Never returns false; the only outcomes are true or an exception.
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
        // A short row, such as one with 6 values, throws here before column 6 (MisID) would be
        // indexed.
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GuildMisID element = new Tab_GuildMisID();
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        // Each value is stored as parsed, with no range or ordering check between MiniLevel and
        // MaxLevel and none on Weight.
        element.m_MaxLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXLEVEL] );
        element.m_MiniLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MINILEVEL] );
        element.m_MisID = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MISID] );
        element.m_RandType = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_RANDTYPE] );
        element.m_Weight = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_WEIGHT] );
        // Rows with the same skey build up in one list in arrival order.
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
	private int m_MaxLevel;
	private int m_MiniLevel;
	private int m_MisID;
	private int m_RandType;
	private int m_Weight;
} //Tab_GuildMisID
}  // namespace Games.Table
