/*
 * Turns each row of Table/GenePoint.txt into a read-only Tab_GenePoint record of 21 values: 20
 * integer stat and cost columns plus one Name string. LoadTable hands the file path and the static
 * SerializableTable callback to TableManager.ReaderPList, which fills the caller's dictionary.
 * SerializableTable checks a row's column count, converts each column by its _ID index and appends
 * the record to the list stored under the row key. Fields are written only inside
 * SerializableTable, so an instance made through the public constructor keeps zeros and a null
 * Name.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GenePoint
{


	private const string TAB_FILE_DATA = "Table/GenePoint.txt";
    /// <summary>
    /// Column positions within a row. No member has the value 1, so the second column is counted in
    /// MAX_RECORD but never read. MAX_RECORD is 22 because columns run from 0 through 21.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_NAME  = 2,
         ID_STAGE  = 3,
         ID_ISBRANCHPATH  = 4,
         ID_NEXTPOINT  = 5,
         ID_BRANCH  = 6,
         ID_NEEDEXP  = 7,
         ID_COSTSILVER  = 8,
         ID_COSTITEM  = 9,
         ID_MAXHP  = 10,
         ID_MAXMP  = 11,
         ID_ATTACK  = 12,
         ID_DEFENSE  = 13,
         ID_HIT  = 14,
         ID_DODGE  = 15,
         ID_CRITICAL  = 16,
         ID_DECRITICAL  = 17,
         ID_CRIDAMAGEADD  = 18,
         ID_CRIDAMAGEDEC  = 19,
         ID_ALLDEBUFFATT  = 20,
         ID_ALLDEBUFFDEF  = 21,
         MAX_RECORD  = 22,
    }


    public Tab_GenePoint()
    {
	}


    public static string GetInstanceFile()
    {
		return TAB_FILE_DATA;
    }   	
				    
    public int AllDebuffAtt
    {
        get {
				return m_AllDebuffAtt;
        }
    }

    public int AllDebuffDef
    {
        get {
				return m_AllDebuffDef;
        }
    }

    public int Attack
    {
        get {
				return m_Attack;
        }
    }

    public int Branch
    {
        get {
				return m_Branch;
        }
    }

    public int CostItem
    {
        get {
				return m_CostItem;
        }
    }

    public int CostSilver
    {
        get {
				return m_CostSilver;
        }
    }

    public int CriDamageAdd
    {
        get {
				return m_CriDamageAdd;
        }
    }

    public int CriDamageDec
    {
        get {
				return m_CriDamageDec;
        }
    }

    public int Critical
    {
        get {
				return m_Critical;
        }
    }

    public int Decritical
    {
        get {
				return m_Decritical;
        }
    }

    public int Defense
    {
        get {
				return m_Defense;
        }
    }

    public int Dodge
    {
        get {
				return m_Dodge;
        }
    }

    public int Hit
    {
        get {
				return m_Hit;
        }
    }

    public int Id
    {
        get {
				return m_Id;
        }
    }

    public int IsBranchPath
    {
        get {
				return m_IsBranchPath;
        }
    }

    public int MaxHP
    {
        get {
				return m_MaxHP;
        }
    }

    public int MaxMP
    {
        get {
				return m_MaxMP;
        }
    }

    public string Name
    {
        get {
				return m_Name;
        }
    }

    public int NeedExp
    {
        get {
				return m_NeedExp;
        }
    }

    public int NextPoint
    {
        get {
				return m_NextPoint;
        }
    }

    public int Stage
    {
        get {
				return m_Stage;
        }
    }
	
		
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{		
		// A false result from the reader is turned into an exception, so this method never returns
		// false; callers get either true or a throw.
		if(!TableManager.ReaderPList (GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
		{	
       		throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
		}
		return true;
	}
    /// <summary>
    /// Receives one row already split into strings. skey is the key the reader chose for that row,
    /// and the record is filed under it rather than under the parsed Id.
    /// </summary>
    public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash) 
    {        
        // A row with more or fewer than 22 values throws before anything is built or added, so a
        // malformed row leaves _hash unchanged.
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GenePoint element = new Tab_GenePoint();
        element.m_AllDebuffAtt = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ALLDEBUFFATT] );
        element.m_AllDebuffDef = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ALLDEBUFFDEF] );
        element.m_Attack = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ATTACK] );
        element.m_Branch = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_BRANCH] );
        element.m_CostItem = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_COSTITEM] );
        element.m_CostSilver = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_COSTSILVER] );
        element.m_CriDamageAdd = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_CRIDAMAGEADD] );
        element.m_CriDamageDec = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_CRIDAMAGEDEC] );
        element.m_Critical = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_CRITICAL] );
        element.m_Decritical = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DECRITICAL] );
        element.m_Defense = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DEFENSE] );
        element.m_Dodge = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DODGE] );
        element.m_Hit = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_HIT] );
        // Id is parsed from column 0 like the other integers; nothing here compares it with skey
        // or checks that it is unique.
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        element.m_IsBranchPath = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISBRANCHPATH] );
        element.m_MaxHP = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXHP] );
        element.m_MaxMP = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXMP] );
        // Name is the only column kept as raw text, with no conversion.
        element.m_Name = valuesList[(int)_ID.ID_NAME];
        element.m_NeedExp = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_NEEDEXP] );
        element.m_NextPoint = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_NEXTPOINT] );
        element.m_Stage = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_STAGE] );
        // Rows sharing a key build up in one list in the order they arrive. For example, two rows
        // with key 5 give a list of two records under 5, where Dictionary.Add alone would throw on
        // the second row.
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
	/// <summary>
	/// Backing fields set once per record by SerializableTable and exposed only through the getters
	/// above.
	/// </summary>
	private int m_AllDebuffAtt;
	private int m_AllDebuffDef;
	private int m_Attack;
	private int m_Branch;
	private int m_CostItem;
	private int m_CostSilver;
	private int m_CriDamageAdd;
	private int m_CriDamageDec;
	private int m_Critical;
	private int m_Decritical;
	private int m_Defense;
	private int m_Dodge;
	private int m_Hit;
	private int m_Id;
	private int m_IsBranchPath;
	private int m_MaxHP;
	private int m_MaxMP;
	private string m_Name;
	private int m_NeedExp;
	private int m_NextPoint;
	private int m_Stage;
} //Tab_GenePoint
}  // namespace Games.Table
