//this file is Generate by utility. do not modify it!

using System;
using System.Collections.Generic;

namespace Games.Table
{
/// <summary>
/// One parsed row of a small table that maps a row Id to an AttrType integer.
/// </summary>
[System.Serializable]
public class Tab_EquipPerfusionAttrId
{
	/// <summary>
	/// Three columns are required, but only columns 0 and 2 are read. Column 1 is skipped, as in
	/// the other tables here.
	/// </summary>
	private enum _ID
	{
		INVLAID_INDEX = -1,
		ID_ID,
		ID_ATTRTYPE = 2,
		MAX_RECORD = 3,
	}
	
	private const string TAB_FILE_DATA = "Table/EquipPerfusionAttrId.txt";	

	private int	m_AttrType;
	private int	m_Id;

	public Tab_EquipPerfusionAttrId ()
	{
		
	}
	
	#region func
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	public int AttrType
	{
		get
		{
			return m_AttrType;
		}
	}

	public int Id
	{
		get
		{
			return m_Id;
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
		// A row of any other length throws, naming the file and both counts. For example, a
		// two-column row reports CodeSize 3 against DataSize 2.
		if (valuesList.Length != (int)_ID.MAX_RECORD)
		{
			throw TableException.ErrorReader(
				"Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		}
		Tab_EquipPerfusionAttrId	temp	= new Tab_EquipPerfusionAttrId();
		temp.m_AttrType = TableManager.ConvertToInt32(valuesList[2]);
		temp.m_Id = TableManager.ConvertToInt32(valuesList[0]);

		// Each skey keeps a list, so repeated keys keep every row in arrival order.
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
