//this file is Generate by utility. do not modify it!

using System;
using System.Collections.Generic;

namespace Games.Table
{
/// <summary>
/// One parsed row of the elite NPC table: an Id, a scene id, an X/Z position, two text columns kept
/// as read, and fifteen item ids.
/// </summary>
[System.Serializable]
public class Tab_EliteNpcInfo
{
	/// <summary>
	/// Column positions. Column 1 has no member and is not read, and a row must have exactly 22
	/// columns.
	/// </summary>
	private enum _ID
	{
		INVLAID_INDEX = -1,
		ID_ID,
		ID_SCENEDEC = 2,
		ID_TIPSDEC = 3,
		ID_SCENEID = 4,
		ID_POSX = 5,
		ID_POSZ = 6,
		ID_ITEM_01 = 7,
		ID_ITEM_02 = 8,
		ID_ITEM_03 = 9,
		ID_ITEM_04 = 10,
		ID_ITEM_05 = 11,
		ID_ITEM_06 = 12,
		ID_ITEM_07 = 13,
		ID_ITEM_08 = 14,
		ID_ITEM_09 = 15,
		ID_ITEM_10 = 16,
		ID_ITEM_11 = 17,
		ID_ITEM_12 = 18,
		ID_ITEM_13 = 19,
		ID_ITEM_14 = 20,
		ID_ITEM_15 = 21,
		MAX_RECORD = 22,
	}
	
	private const string TAB_FILE_DATA = "Table/EliteNpcInfo.txt";	

	private int		m_Id;
	/// <summary>
	/// Item slot i is filled from column i + 7, so slot 0 comes from column 7 and slot 14 from
	/// column 21.
	/// </summary>
	private int[]	m_Item = new int[15];
	private float	m_PosX;
	private float	m_PosZ;
	/// <summary>
	/// Stored straight from the row with no conversion. An instance made with the constructor alone
	/// keeps null here.
	/// </summary>
	private string	m_SceneDec;
	private int	m_SceneId;
	private string	m_TipsDec;

	public Tab_EliteNpcInfo ()
	{
		
	}
	
	#region func
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	public int Id
	{
		get
		{
			return m_Id;
		}
	}

	public int getItemCount()
	{
		return 15;
	}
	
	public int GetItembyIndex(int idx)
	{
		// Valid indices are 0 to 14, and anything else returns -1. For example, GetItembyIndex(3)
		// returns the value parsed from column 10.
		if (idx < 0 || idx >= 15)
		{
			return -1;
		}
		return m_Item[idx];
	}

	public float PosX
	{
		get
		{
			return m_PosX;
		}
	}

	public float PosZ
	{
		get
		{
			return m_PosZ;
		}
	}

	public string SceneDec
	{
		get
		{
			return m_SceneDec;
		}
	}

	public int SceneId
	{
		get
		{
			return m_SceneId;
		}
	}

	public string TipsDec
	{
		get
		{
			return m_TipsDec;
		}
	}


	#endregion
	
	static public bool LoadTable(Dictionary<int, List<object> > _tab)
	{
		if (!TableManager.ReaderPList(GetInstanceFile(),
			new SerializableTable(SerializableTable),
			_tab))
		{			
			throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
		}		
			
		return true;
	}
	
	/// <summary>
	/// 每一行具体数据描述
	/// </summary>
	static public void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
	{
		// Guards the indexing below, whose highest column is 21. A 21-column row throws here, with
		// CodeSize 22 and DataSize 21 in the message.
		if (valuesList.Length != (int)_ID.MAX_RECORD)
		{
			throw TableException.ErrorReader(
				"Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		}
		Tab_EliteNpcInfo	temp	= new Tab_EliteNpcInfo();
		temp.m_Id = TableManager.ConvertToInt32(valuesList[0]);
		temp.m_Item[0] = TableManager.ConvertToInt32(valuesList[7]);
		temp.m_Item[1] = TableManager.ConvertToInt32(valuesList[8]);
		temp.m_Item[2] = TableManager.ConvertToInt32(valuesList[9]);
		temp.m_Item[3] = TableManager.ConvertToInt32(valuesList[10]);
		temp.m_Item[4] = TableManager.ConvertToInt32(valuesList[11]);
		temp.m_Item[5] = TableManager.ConvertToInt32(valuesList[12]);
		temp.m_Item[6] = TableManager.ConvertToInt32(valuesList[13]);
		temp.m_Item[7] = TableManager.ConvertToInt32(valuesList[14]);
		temp.m_Item[8] = TableManager.ConvertToInt32(valuesList[15]);
		temp.m_Item[9] = TableManager.ConvertToInt32(valuesList[16]);
		temp.m_Item[10] = TableManager.ConvertToInt32(valuesList[17]);
		temp.m_Item[11] = TableManager.ConvertToInt32(valuesList[18]);
		temp.m_Item[12] = TableManager.ConvertToInt32(valuesList[19]);
		temp.m_Item[13] = TableManager.ConvertToInt32(valuesList[20]);
		temp.m_Item[14] = TableManager.ConvertToInt32(valuesList[21]);
		// Positions go through ConvertToSingle, unlike the int columns. Only X and Z are stored.
		temp.m_PosX = TableManager.ConvertToSingle(valuesList[5]);
		temp.m_PosZ = TableManager.ConvertToSingle(valuesList[6]);
		// Columns 2 and 3 are copied as raw strings into SceneDec and TipsDec respectively.
		temp.m_SceneDec = valuesList[2];
		temp.m_SceneId = TableManager.ConvertToInt32(valuesList[4]);
		temp.m_TipsDec = valuesList[3];

		// Rows sharing an skey accumulate in one list in the order they arrive. A new key gets a
		// fresh list.
		if ( _hash.ContainsKey( skey ) )
		{
			List<object> lst = _hash[skey];
			lst.Add(temp);
		}
		else
		{
			List<object> lst = new List<object>();
			lst.Add(temp);
			_hash.Add(skey, lst);
		}
	}
}
}
