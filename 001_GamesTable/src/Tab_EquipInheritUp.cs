//this file is Generate by utility. do not modify it!

using System;
using System.Collections.Generic;

namespace Games.Table
{
/// <summary>
/// One parsed row of the equipment inherit-up table: the row Id, a tool id and count, a money
/// amount and an EquipUpId.
/// </summary>
[System.Serializable]
public class Tab_EquipInheritUp
{
	/// <summary>
	/// A row needs exactly six columns. Column 1 is unnamed and unread.
	/// </summary>
	private enum _ID
	{
		INVLAID_INDEX = -1,
		ID_ID,
		ID_TOOLID = 2,
		ID_TOOLCOUNT = 3,
		ID_NEEDMONEY = 4,
		ID_EQUIPUPID = 5,
		MAX_RECORD = 6,
	}
	
	private const string TAB_FILE_DATA = "Table/EquipInheritUp.txt";	

	private int	m_EquipUpId;
	private int	m_Id;
	private int	m_NeedMoney;
	private int	m_ToolCount;
	private int	m_ToolId;

	public Tab_EquipInheritUp ()
	{
		
	}
	
	#region func
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	public int EquipUpId
	{
		get
		{
			return m_EquipUpId;
		}
	}

	public int Id
	{
		get
		{
			return m_Id;
		}
	}

	public int NeedMoney
	{
		get
		{
			return m_NeedMoney;
		}
	}

	public int ToolCount
	{
		get
		{
			return m_ToolCount;
		}
	}

	public int ToolId
	{
		get
		{
			return m_ToolId;
		}
	}


	#endregion
	
	/// <summary>
	/// ReaderPList calls SerializableTable once per row, and a false result throws instead of
	/// returning.
	/// </summary>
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
		if (valuesList.Length != (int)_ID.MAX_RECORD)
		{
			throw TableException.ErrorReader(
				"Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		}
		Tab_EquipInheritUp	temp	= new Tab_EquipInheritUp();
		// Column 5 is read first only because assignments follow field-name order. The tool id is
		// column 2, the count column 3 and the money column 4.
		temp.m_EquipUpId = TableManager.ConvertToInt32(valuesList[5]);
		temp.m_Id = TableManager.ConvertToInt32(valuesList[0]);
		temp.m_NeedMoney = TableManager.ConvertToInt32(valuesList[4]);
		temp.m_ToolCount = TableManager.ConvertToInt32(valuesList[3]);
		temp.m_ToolId = TableManager.ConvertToInt32(valuesList[2]);

		// Rows with a repeated skey are appended to the same list in arrival order.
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
