/*
 * Loads rows of Table/PowerUpTips_Gem.txt into objects that each hold four gem groups, named ring,
 * nakelace, amulet and jade. Each group is one set id plus four gem data ids. LoadTable passes the
 * file, the SerializableTable callback and a caller-owned dictionary to TableManager.ReaderPList,
 * and throws if that call fails. SerializableTable rejects rows of the wrong width, fills a new
 * instance from fixed column positions and appends it under the supplied key. Readers get set ids
 * through properties and gem ids through index getters paired with count methods.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_PowerUpTipsGem
	{
	    // 表格文件
	    const string TAB_FILE_DATA = "Table/PowerUpTips_Gem.txt";
	    /// <summary>
	    /// Column 0 is the id, and column 1 is skipped because ID_RINGID is set to 2. Each group
	    /// then takes five consecutive columns, the set id followed by gems 1 to 4: ring 2-6,
	    /// nakelace 7-11, amulet 12-16, jade 17-21. That gives MAX_RECORD 22.
	    /// </summary>
	    enum _ID
	    {
	        INVLAID_INDEX = -1,
	
	        ID_ID,                          // ID
	        ID_RINGID = 2,                  // 戒指宝石套装ID
	        ID_RINGGEMDATAID1,              // 戒指宝石1
	        ID_RINGGEMDATAID2,              // 戒指宝石2
	        ID_RINGGEMDATAID3,              // 戒指宝石3
	        ID_RINGGEMDATAID4,              // 戒指宝石4
	        ID_NAKELACEID,                  // 项链宝石套装ID
	        ID_NAKELACEGEMDATAID1,          // 项链宝石1
	        ID_NAKELACEGEMDATAID2,          // 项链宝石2
	        ID_NAKELACEGEMDATAID3,          // 项链宝石3
	        ID_NAKELACEGEMDATAID4,          // 项链宝石4
	        ID_AMULETID,                    // 护符宝石套装ID
	        ID_AMULETGEMDATAID1,            // 护符宝石1
	        ID_AMULETGEMDATAID2,            // 护符宝石2
	        ID_AMULETGEMDATAID3,            // 护符宝石3
	        ID_AMULETGEMDATAID4,            // 护符宝石4
	        ID_JADEID,                      // 玉佩宝石套装ID
	        ID_JADEGEMDATAID1,              // 玉佩宝石1
	        ID_JADEGEMDATAID2,              // 玉佩宝石2
	        ID_JADEGEMDATAID3,              // 玉佩宝石3
	        ID_JADEGEMDATAID4,              // 玉佩宝石4

	        MAX_RECORD	// 数据个数
	    }
	
	    /// <summary>
	    /// Each gem array has a fixed length of 4, one slot per GEMDATAID column in its group. The
	    /// count methods and index checks below hard-code the same 4, so all three must change
	    /// together.
	    /// </summary>
	    private int[] m_AmuletGemDataId = new int[4]; //护符宝石1      护符宝石2      护符宝石3      护符宝石4
	    private int m_AmuletId; //护符宝石套装ID
	    private int m_Id; //ID
	    private int[] m_JadeGemDataId = new int[4]; //玉佩宝石1      玉佩宝石2      玉佩宝石3      玉佩宝石4
	    private int m_JadeId; //玉佩宝石套装ID
	    private int[] m_NakelaceGemDataId = new int[4]; //项链宝石1      项链宝石2      项链宝石3      项链宝石4
	    private int m_NakelaceId; //项链宝石套装ID
	    private int[] m_RingGemDataId = new int[4]; //戒指宝石1      戒指宝石2      戒指宝石3      戒指宝石4
	    private int m_RingId; //戒指宝石套装ID
	
	    public Tab_PowerUpTipsGem()
	    {
	    }
	
	
	    // 获得配置文件名
	    public static string GetInstanceFile()
	    {
	        return TAB_FILE_DATA;
	    }
	
	    #region 获得数据方法
	    public int getAmuletGemDataIdCount()
	    {
	        return 4;
	    }
	
	    /// <summary>
	    /// An out-of-range index returns -1 rather than throwing; idx 4 and idx -1 both yield -1.
	    /// Indexes 0 to 3 return the values read from columns 13 to 16.
	    /// </summary>
	    public int GetAmuletGemDataIdbyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 4)
	        {
	            return -1;
	        }
	        return m_AmuletGemDataId[idx];
	    }
	
	    public int AmuletId { get { return m_AmuletId; } } 

	    public int Id { get { return m_Id; } } 

	    public int getJadeGemDataIdCount()
	    {
	        return 4;
	    }
	
	    /// <summary>
	    /// Same bounds rule as the amulet getter; idx 0 to 3 map to columns 18 to 21.
	    /// </summary>
	    public int GetJadeGemDataIdbyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 4)
	        {
	            return -1;
	        }
	        return m_JadeGemDataId[idx];
	    }
	
	    public int JadeId { get { return m_JadeId; } } 

	    public int getNakelaceGemDataIdCount()
	    {
	        return 4;
	    }
	
	    /// <summary>
	    /// idx 0 to 3 map to columns 8 to 11; any other index gives -1.
	    /// </summary>
	    public int GetNakelaceGemDataIdbyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 4)
	        {
	            return -1;
	        }
	        return m_NakelaceGemDataId[idx];
	    }
	
	    public int NakelaceId { get { return m_NakelaceId; } } 

	    public int getRingGemDataIdCount()
	    {
	        return 4;
	    }
	
	    /// <summary>
	    /// idx 0 to 3 map to columns 3 to 6; any other index gives -1.
	    /// </summary>
	    public int GetRingGemDataIdbyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 4)
	        {
	            return -1;
	        }
	        return m_RingGemDataId[idx];
	    }
	
	    public int RingId { get { return m_RingId; } } 
	    #endregion

	    /// <summary>
	    /// Never returns false: a failed ReaderPList call becomes a TableException thrown with the
	    /// file path.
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
	        // Only a row of exactly 22 cells passes. The message reports the file, the expected
	        // count and the actual count.
	        if(valuesList.Length != (int)_ID.MAX_RECORD)
	        {
	            throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
	                                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
	        }
	
	        Tab_PowerUpTipsGem dat = new Tab_PowerUpTipsGem();
	
	
	        // Gem slot n of a group is read from the group's set-id column plus n plus 1. For
	        // example, amulet slot 0 comes from column 13, one past AMULETID at 12.
	        dat.m_AmuletGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AMULETGEMDATAID1]);
	        dat.m_AmuletGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AMULETGEMDATAID2]);
	        dat.m_AmuletGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AMULETGEMDATAID3]);
	        dat.m_AmuletGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AMULETGEMDATAID4]);
	        dat.m_AmuletId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AMULETID]);
	        dat.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
	        dat.m_JadeGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JADEGEMDATAID1]);
	        dat.m_JadeGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JADEGEMDATAID2]);
	        dat.m_JadeGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JADEGEMDATAID3]);
	        dat.m_JadeGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JADEGEMDATAID4]);
	        dat.m_JadeId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JADEID]);
	        dat.m_NakelaceGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NAKELACEGEMDATAID1]);
	        dat.m_NakelaceGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NAKELACEGEMDATAID2]);
	        dat.m_NakelaceGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NAKELACEGEMDATAID3]);
	        dat.m_NakelaceGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NAKELACEGEMDATAID4]);
	        dat.m_NakelaceId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NAKELACEID]);
	        dat.m_RingGemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RINGGEMDATAID1]);
	        dat.m_RingGemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RINGGEMDATAID2]);
	        dat.m_RingGemDataId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RINGGEMDATAID3]);
	        dat.m_RingGemDataId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RINGGEMDATAID4]);
	        dat.m_RingId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_RINGID]);

	
	        // Entries are grouped by the caller's key, not by m_Id. A repeated key appends to the
	        // existing list instead of replacing it.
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
