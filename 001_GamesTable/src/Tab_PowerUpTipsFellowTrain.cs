/*
 * Reads rows of Table/PowerUpTips_FellowTrain.txt into objects holding paired minimum and maximum
 * level, VIP and growth columns, a target growth and a display id. LoadTable hands three things to
 * TableManager.ReaderPList: the file path, the SerializableTable method wrapped in the delegate
 * type of the same name, and a dictionary the caller owns. SerializableTable checks a row's width,
 * converts its string cells into a new instance and appends that instance to the list stored under
 * the given key. Once loaded, the fields are reachable only through read-only properties.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_PowerUpTipsFellowTrain
	{
	    // 表格文件
	    const string TAB_FILE_DATA = "Table/PowerUpTips_FellowTrain.txt";
	    /// <summary>
	    /// Column indexes into a row. ID_MINLEVEL is pinned to 2, so column 1 is skipped and never
	    /// read. MAX_RECORD therefore lands on 10, the exact cell count every row must have.
	    /// </summary>
	    enum _ID
	    {
	        INVLAID_INDEX = -1,
	
	        ID_ID,                          // ID
	        ID_MINLEVEL = 2,                // 等级范围(最小)
	        ID_MAXLEVEL,                    // 等级范围(最大)
	        ID_MINVIP,                      // VIP等级范围(最小)
	        ID_MAXVIP,                      // VIP等级范围(最大)
	        ID_MINGROWTH,                   // 缘分值范围(最小)
	        ID_MAXGROWTH,                   // 缘分值范围(最大)
	        ID_TARGETGROWTH,                // 缘分值
	        ID_DISPLAYID,                   // 找回引导描述id

	        MAX_RECORD	// 数据个数
	    }
	
	    private int m_DisplayId; //找回引导描述id
	    private int m_Id; //ID
	    private float m_MaxGrowth; //缘分值范围(最大)
	    private int m_MaxLevel; //等级范围(最大)
	    private int m_MaxVip; //VIP等级范围(最大)
	    private float m_MinGrowth; //缘分值范围(最小)
	    private int m_MinLevel; //等级范围(最小)
	    private int m_MinVip; //VIP等级范围(最小)
	    private float m_TargetGrowth; //缘分值
	
	    public Tab_PowerUpTipsFellowTrain()
	    {
	    }
	
	
	    // 获得配置文件名
	    public static string GetInstanceFile()
	    {
	        return TAB_FILE_DATA;
	    }

	    public int DisplayId { get { return m_DisplayId; } } 

	    public int Id { get { return m_Id; } } 

	    public float MaxGrowth { get { return m_MaxGrowth; } } 

	    public int MaxLevel { get { return m_MaxLevel; } } 

	    public int MaxVip { get { return m_MaxVip; } } 

	    public float MinGrowth { get { return m_MinGrowth; } } 

	    public int MinLevel { get { return m_MinLevel; } } 

	    public int MinVip { get { return m_MinVip; } } 

	    public float TargetGrowth { get { return m_TargetGrowth; } } 

	    /// <summary>
	    /// A failed ReaderPList call becomes a thrown TableException, so a normal return is always
	    /// true.
	    /// </summary>
	    public static bool LoadTable(Dictionary<int, List<object>> _tab)
	    {
	        if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
	        {
	            throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
	        }
	        return true;
	    }
	
	    // 序列化表格
	    public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
	    {
	        // A row of 9 or 11 cells fails here, before any conversion runs. The error names the
	        // file, the expected 10 and the actual count.
	        if(valuesList.Length != (int)_ID.MAX_RECORD)
	        {
	            throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
	                                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
	        }
	
	        Tab_PowerUpTipsFellowTrain dat = new Tab_PowerUpTipsFellowTrain();
	
	
	        // Each assignment reads its own fixed column, so the alphabetical order of these lines
	        // has no effect. The three growth cells go through ConvertToSingle and the rest
	        // through ConvertToInt32.
	        dat.m_DisplayId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DISPLAYID]);
	        dat.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
	        dat.m_MaxGrowth = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_MAXGROWTH]);
	        dat.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
	        dat.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
	        dat.m_MinGrowth = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_MINGROWTH]);
	        dat.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
	        dat.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
	        dat.m_TargetGrowth = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_TARGETGROWTH]);

	
	        // The key comes from the caller, not from m_Id. The first row for a key creates its
	        // list, and later rows with the same key are appended in the order they arrive.
	        if( _hash.ContainsKey(skey) )
	        {
	            List<Object> rLogList = _hash[skey];
	            rLogList.Add(dat);
	        }
	        else
	        {
	            List<Object> rKLogList = new List<Object>();
	            rKLogList.Add(dat);
	            _hash.Add(skey, rKLogList);
	        }
	        
	    }
	}

}
