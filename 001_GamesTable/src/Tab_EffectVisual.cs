//this file is Generate by utility. do not modify it!

using System;
using System.Collections.Generic;

namespace Games.Table
{
/// <summary>
/// Each instance holds one parsed row of the effect-visual table: an Id plus seven pairs of ints.
/// SerializableTable fills the private fields, and the getters below read them back. The class has
/// no setters.
/// </summary>
[System.Serializable]
public class Tab_EffectVisual
{
	/// <summary>
	/// Column positions in one row of the file. ID_ID follows -1, so it is 0. No member names
	/// column 1, and SerializableTable never reads it. MAX_RECORD is the exact column count a row
	/// must have, 16 here.
	/// </summary>
	private enum _ID
	{
		INVLAID_INDEX = -1,
		ID_ID,
		ID_QINGYUN1 = 2,
		ID_QINGYUN2 = 3,
		ID_TIANYIN1 = 4,
		ID_TIANYIN2 = 5,
		ID_GUIWANG1 = 6,
		ID_GUIWANG2 = 7,
		ID_HEHUANL1 = 8,
		ID_HEHUANR1 = 9,
		ID_HEHUANL2 = 10,
		ID_HEHUANR2 = 11,
		ID_FENXIANGL1 = 12,
		ID_FENXIANGL2 = 13,
		ID_FENXIANGR1 = 14,
		ID_FENXIANGR2 = 15,
		MAX_RECORD = 16,
	}
	
	private const string TAB_FILE_DATA = "Table/EffectVisual.txt";	

	private int		m_Id;
	/// <summary>
	/// Each pair array is allocated per instance, so rows never share storage. Indices 0 and 1 come
	/// from the columns that _ID names ...1 and ...2.
	/// </summary>
	private int[]	m_FenXiangL = new int[2];
	private int[]	m_FenXiangR = new int[2];
	private int[]	m_GuiWang = new int[2];
	private int[]	m_HeHuanL = new int[2];
	private int[]	m_HeHuanR = new int[2];
	private int[]	m_QingYun = new int[2];
	private int[]	m_TianYin = new int[2];

	public Tab_EffectVisual ()
	{
		
	}
	
	#region func
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	public int getFenXiangLCount()
	{
		return 2;
	}
	
	public int GetFenXiangLbyIndex(int idx)
	{
		// Only 0 and 1 are valid. Any other index returns -1 instead of throwing, the same as
		// every other pair getter in this class.
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_FenXiangL[idx];
	}

	public int getFenXiangRCount()
	{
		return 2;
	}
	
	public int GetFenXiangRbyIndex(int idx)
	{
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_FenXiangR[idx];
	}

	public int getGuiWangCount()
	{
		return 2;
	}
	
	public int GetGuiWangbyIndex(int idx)
	{
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_GuiWang[idx];
	}

	public int getHeHuanLCount()
	{
		return 2;
	}
	
	public int GetHeHuanLbyIndex(int idx)
	{
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_HeHuanL[idx];
	}

	public int getHeHuanRCount()
	{
		return 2;
	}
	
	public int GetHeHuanRbyIndex(int idx)
	{
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_HeHuanR[idx];
	}

	public int Id
	{
		get
		{
			return m_Id;
		}
	}

	public int getQingYunCount()
	{
		return 2;
	}
	
	public int GetQingYunbyIndex(int idx)
	{
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_QingYun[idx];
	}

	public int getTianYinCount()
	{
		return 2;
	}
	
	public int GetTianYinbyIndex(int idx)
	{
		if (idx < 0 || idx >= 2)
		{
			return -1;
		}
		return m_TianYin[idx];
	}


	#endregion
	
	/// <summary>
	/// Hands SerializableTable to TableManager.ReaderPList as the per-row callback for this file,
	/// with _tab as the dictionary it fills. A false result becomes a TableException, so the method
	/// only ever returns true.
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
		// Checked first, so every fixed index below, up to 15, is in range. A row with 15 or 17
		// columns throws, and the message carries both counts.
		if (valuesList.Length != (int)_ID.MAX_RECORD)
		{
			throw TableException.ErrorReader(
				"Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		}
		Tab_EffectVisual	temp	= new Tab_EffectVisual();
		temp.m_FenXiangL[0] = TableManager.ConvertToInt32(valuesList[12]);
		temp.m_FenXiangL[1] = TableManager.ConvertToInt32(valuesList[13]);
		temp.m_FenXiangR[0] = TableManager.ConvertToInt32(valuesList[14]);
		temp.m_FenXiangR[1] = TableManager.ConvertToInt32(valuesList[15]);
		temp.m_GuiWang[0] = TableManager.ConvertToInt32(valuesList[6]);
		temp.m_GuiWang[1] = TableManager.ConvertToInt32(valuesList[7]);
		// The HeHuan columns alternate left and right (8 L1, 9 R1, 10 L2, 11 R2), so the left pair
		// takes columns 8 and 10 and the right pair takes 9 and 11. FenXiang instead lists both
		// left columns and then both right ones (12, 13, 14, 15).
		temp.m_HeHuanL[0] = TableManager.ConvertToInt32(valuesList[8]);
		temp.m_HeHuanL[1] = TableManager.ConvertToInt32(valuesList[10]);
		temp.m_HeHuanR[0] = TableManager.ConvertToInt32(valuesList[9]);
		temp.m_HeHuanR[1] = TableManager.ConvertToInt32(valuesList[11]);
		temp.m_Id = TableManager.ConvertToInt32(valuesList[0]);
		temp.m_QingYun[0] = TableManager.ConvertToInt32(valuesList[2]);
		temp.m_QingYun[1] = TableManager.ConvertToInt32(valuesList[3]);
		temp.m_TianYin[0] = TableManager.ConvertToInt32(valuesList[4]);
		temp.m_TianYin[1] = TableManager.ConvertToInt32(valuesList[5]);

		// Rows are grouped by the caller-supplied skey. The first row for a key creates its list,
		// and later rows with the same key are appended in the order they arrive, so duplicates
		// are kept rather than replaced.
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
