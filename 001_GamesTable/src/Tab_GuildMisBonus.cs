/*
 * Loads Table/GuildMisBonus.txt into Tab_GuildMisBonus records: two float factors, three integers,
 * and two parallel three-slot arrays of item IDs and item counts. LoadTable hands
 * SerializableTable to TableManager.ReaderPList, and each 12-value row is converted and appended
 * under its key. Slot i of the ID array and slot i of the count array come from neighbouring
 * columns, so GetItemIDbyIndex(i) and GetItemCountbyIndex(i) return the two halves of the same
 * column pair.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
[System.SerializableAttribute()]

public class Tab_GuildMisBonus
{


	private const string TAB_FILE_DATA = "Table/GuildMisBonus.txt";
    /// <summary>
    /// Item IDs and counts alternate: ID1 is column 5 with count1 in column 6, ID2 is column 7 with
    /// 8, and ID3 is column 9 with 10. Column 1 is unmapped.
    /// </summary>
    private enum _ID
    {
         INVLAID_INDEX = -1,
         ID_ID  = 0,
         ID_EXPFACTOR  = 2,
         ID_SILVERCOINFACTOR  = 3,
         ID_GUILDCONTRIBUTE  = 4,
         ID_ITEMID1  = 5,
         ID_ITEMCOUNT1  = 6,
         ID_ITEMID2  = 7,
         ID_ITEMCOUNT2  = 8,
         ID_ITEMID3  = 9,
         ID_ITEMCOUNT3  = 10,
         ID_DROPLISTID  = 11,
         MAX_RECORD  = 12,
    }


    public Tab_GuildMisBonus()
    {
	}
    public int getItemCountCount()
    {
        return 3;
    }

    /// <summary>
    /// Valid idx values are 0 to 2; idx 3 or any negative idx returns -1.
    /// </summary>
    public int GetItemCountbyIndex(int idx)
    {
        if(idx>=0 && idx<3)
        {
            return m_ItemCount[idx];
        }
        return -1;
    }

    public int getItemIDCount()
    {
        return 3;
    }

    /// <summary>
    /// idx 1 returns the ID parsed from column 7, which is the partner of the count that
    /// GetItemCountbyIndex(1) reads from column 8.
    /// </summary>
    public int GetItemIDbyIndex(int idx)
    {
        if(idx>=0 && idx<3)
        {
            return m_ItemID[idx];
        }
        return -1;
    }


    public static string GetInstanceFile()
    {
		return TAB_FILE_DATA;
    }   	
				    
    public int DroplistId
    {
        get {
				return m_DroplistId;
        }
    }

    public float ExpFactor
    {
        get {
				return m_ExpFactor;
        }
    }

    public int GuildContribute
    {
        get {
				return m_GuildContribute;
        }
    }

    public int Id
    {
        get {
				return m_Id;
        }
    }

    public float SilverCoinFactor
    {
        get {
				return m_SilverCoinFactor;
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
        if (valuesList.Length != (int)_ID.MAX_RECORD) 
        {             
           throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(),  _ID.MAX_RECORD,  valuesList.Length); 
        }
		Tab_GuildMisBonus element = new Tab_GuildMisBonus();
        element.m_DroplistId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DROPLISTID] );
        // ExpFactor and SilverCoinFactor are the only columns read with ConvertToSingle; the rest
        // are integers.
        element.m_ExpFactor = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_EXPFACTOR] );
        element.m_GuildContribute = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_GUILDCONTRIBUTE] );
        element.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
        element.m_ItemCount[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT1] );
        element.m_ItemCount[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT2] );
        element.m_ItemCount[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMCOUNT3] );
        element.m_ItemID[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID1] );
        element.m_ItemID[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID2] );
        element.m_ItemID[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID3] );
        element.m_SilverCoinFactor = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_SILVERCOINFACTOR] );
        // A repeated key extends the existing list rather than replacing it.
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
	private int m_DroplistId;
	private float m_ExpFactor;
	private int m_GuildContribute;
	private int m_Id;
	private float m_SilverCoinFactor;
	/// <summary>
	/// Both arrays are sized 3 here, matching the literal 3 in the count and index getters.
	/// </summary>
	private int[] m_ItemCount = new int[3]; 
	private int[] m_ItemID = new int[3]; 
} //Tab_GuildMisBonus
}  // namespace Games.Table
