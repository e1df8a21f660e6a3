/*
 * Parses rows of Table/PowerUpTips_Gene.txt into objects carrying min/max level, VIP and
 * combat-value columns, a target combat value and a gene count, all stored as integers. LoadTable
 * delegates reading to TableManager.ReaderPList, passing the SerializableTable callback and a
 * caller-owned dictionary. SerializableTable checks each row's width, converts its cells and
 * appends the result to the list under the supplied key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_PowerUpTipsGene
	{
	    // 表格文件
	    const string TAB_FILE_DATA = "Table/PowerUpTips_Gene.txt";
	    /// <summary>
	    /// ID_MINLEVEL is fixed at 2, which leaves column 1 unread. The remaining columns run from
	    /// 2 to 9, so MAX_RECORD is 10.
	    /// </summary>
	    enum _ID
	    {
	        INVLAID_INDEX = -1,
	
	        ID_ID,                          // ID
	        ID_MINLEVEL = 2,                // 等级范围(最小)
	        ID_MAXLEVEL,                    // 等级范围(最大)
	        ID_MINVIP,                      // VIP等级范围(最小)
	        ID_MAXVIP,                      // VIP等级范围(最大)
	        ID_MINCOMBATVALUE,              // 战力范围(最小)
	        ID_MAXCOMBATVALUE,              // 战力范围(最大)
	        ID_TARGETCOMBATVALUE,           // 战力值
	        ID_GENECOUNT,                   // 基因点数

	        MAX_RECORD	// 数据个数
	    }
	
	    private int m_GeneCount; //基因点数
	    private int m_Id; //ID
	    private int m_MaxCombatValue; //战力范围(最大)
	    private int m_MaxLevel; //等级范围(最大)
	    private int m_MaxVip; //VIP等级范围(最大)
	    private int m_MinCombatValue; //战力范围(最小)
	    private int m_MinLevel; //等级范围(最小)
	    private int m_MinVip; //VIP等级范围(最小)
	    private int m_TargetCombatValue; //战力值
	
	    /// <summary>
	    /// Only SerializableTable assigns the private fields. An instance created directly through
	    /// this constructor keeps every value at zero.
	    /// </summary>
	    public Tab_PowerUpTipsGene()
	    {
	    }
	
	
	    // 获得配置文件名
	    public static string GetInstanceFile()
	    {
	        return TAB_FILE_DATA;
	    }

	    public int GeneCount { get { return m_GeneCount; } } 

	    public int Id { get { return m_Id; } } 

	    public int MaxCombatValue { get { return m_MaxCombatValue; } } 

	    public int MaxLevel { get { return m_MaxLevel; } } 

	    public int MaxVip { get { return m_MaxVip; } } 

	    public int MinCombatValue { get { return m_MinCombatValue; } } 

	    public int MinLevel { get { return m_MinLevel; } } 

	    public int MinVip { get { return m_MinVip; } } 

	    public int TargetCombatValue { get { return m_TargetCombatValue; } } 

	    /// <summary>
	    /// A false result from ReaderPList is turned into a thrown TableException, so callers only
	    /// ever see true.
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
	        // Any row that is not exactly 10 cells long aborts the load, with the file name and
	        // both counts in the message.
	        if(valuesList.Length != (int)_ID.MAX_RECORD)
	        {
	            throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
	                                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
	        }
	
	        Tab_PowerUpTipsGene dat = new Tab_PowerUpTipsGene();
	
	
	        // These assignments run in alphabetical order, not column order. Each line indexes its
	        // own column, so reordering them changes nothing.
	        dat.m_GeneCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GENECOUNT]);
	        dat.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
	        dat.m_MaxCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXCOMBATVALUE]);
	        dat.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
	        dat.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
	        dat.m_MinCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINCOMBATVALUE]);
	        dat.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
	        dat.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
	        dat.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);

	
	        // Grouping uses the caller's key rather than m_Id. The first row for a key creates its
	        // list, and later rows append to it.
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
