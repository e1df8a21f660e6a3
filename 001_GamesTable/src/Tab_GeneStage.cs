/*
 * Reads Table/GeneStage.txt into Tab_GeneStage records that hold an Id, a Name, an OpenLevel and a
 * ResName. LoadTable passes SerializableTable to TableManager.ReaderPList, and each row is
 * checked, converted and appended to the list for its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GeneStage
{


	private const string TAB_FILE_DATA = "Table/GeneStage.txt";
    /// <summary>
    /// MAX_RECORD 5 covers columns 0 to 4; column 1 has no member and is skipped.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_NAME  = 2,
         ID_OPENLEVEL  = 3,
         ID_RESNAME  = 4,
         MAX_RECORD  = 5,
    }


    public Tab_GeneStage()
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

    public string Name
    {
        get {
				return m_Name;
        }
    }

    public int OpenLevel
    {
        get {
				return m_OpenLevel;
        }
    }

    public string ResName
    {
        get {
				return m_ResName;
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
        // Any row whose length is not exactly 5 throws before an element is created.
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GeneStage element = new Tab_GeneStage();
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        element.m_Name = valuesList[(int)_ID.ID_NAME];
        element.m_OpenLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_OPENLEVEL] );
        // Name and ResName are stored as raw strings; only Id and OpenLevel go through
        // ConvertToInt32.
        element.m_ResName = valuesList[(int)_ID.ID_RESNAME];
        // A duplicate key appends to the existing list instead of replacing it.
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
	private string m_Name;
	private int m_OpenLevel;
	private string m_ResName;
} //Tab_GeneStage
}  // namespace Games.Table
