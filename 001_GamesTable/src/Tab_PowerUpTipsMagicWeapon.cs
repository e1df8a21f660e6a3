/*
 * Reads rows of Table/PowerUpTips_MagicWeapon.txt into objects holding a data id, a JuQiLv value
 * and three pairs of blood attribute type and value. LoadTable passes the file, the
 * SerializableTable callback and a caller-owned dictionary to TableManager.ReaderPList, and throws
 * when that fails. SerializableTable checks the row width, converts every cell with ConvertToInt32
 * into a new instance and appends it under the key it receives. The attribute pairs are read back
 * by index from two parallel arrays.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_PowerUpTipsMagicWeapon
	{
	    // 表格文件
	    const string TAB_FILE_DATA = "Table/PowerUpTips_MagicWeapon.txt";
	    /// <summary>
	    /// Column 1 is skipped because ID_DATAID is 2. After DataId and JuQiLv, the type and value
	    /// columns alternate: type n sits at 2n+2 and value n at 2n+3. For example, type 3 is at 8
	    /// and value 3 is at 9, so MAX_RECORD is 10.
	    /// </summary>
	    enum _ID
	    {
	        INVLAID_INDEX = -1,
	
	        ID_ID,                          // ID
	        ID_DATAID = 2,                  // 神兵id
	        ID_JUQILV,                      // 神兵leveLDATA id
	        ID_BLOODATTRTYPE_1,             // 附灵属性1
	        ID_BLOODATTRVALUE_1,            // 附灵属性数值1
	        ID_BLOODATTRTYPE_2,             // 附灵属性2
	        ID_BLOODATTRVALUE_2,            // 附灵属性数值2
	        ID_BLOODATTRTYPE_3,             // 附灵属性3
	        ID_BLOODATTRVALUE_3,            // 附灵属性数值3

	        MAX_RECORD	// 数据个数
	    }
	
	    /// <summary>
	    /// Parallel arrays: slot i of m_BloodAttrType pairs with slot i of m_BloodAttrValue. Both
	    /// have a fixed length of 3, which the count methods and bound checks repeat.
	    /// </summary>
	    private int[] m_BloodAttrType = new int[3]; //附灵属性1                        附灵属性2                        附灵属性3
	    private int[] m_BloodAttrValue = new int[3]; //附灵属性数值1                    附灵属性数值2                    附灵属性数值3
	    private int m_DataId; //神兵id
	    private int m_Id; //ID
	    private int m_JuQiLv; //神兵leveLDATA id
	
	    public Tab_PowerUpTipsMagicWeapon()
	    {
	    }
	
	
	    // 获得配置文件名
	    public static string GetInstanceFile()
	    {
	        return TAB_FILE_DATA;
	    }
	
	    #region 获得数据方法
	    public int getBloodAttrTypeCount()
	    {
	        return 3;
	    }
	
	    /// <summary>
	    /// Indexes 0 to 2 return the types read from columns 4, 6 and 8. Anything else returns -1.
	    /// </summary>
	    public int GetBloodAttrTypebyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 3)
	        {
	            return -1;
	        }
	        return m_BloodAttrType[idx];
	    }
	
	    public int getBloodAttrValueCount()
	    {
	        return 3;
	    }
	
	    /// <summary>
	    /// Slot i here belongs to the type returned by GetBloodAttrTypebyIndex(i). An index outside
	    /// 0 to 2 gives -1 from both getters.
	    /// </summary>
	    public int GetBloodAttrValuebyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 3)
	        {
	            return -1;
	        }
	        return m_BloodAttrValue[idx];
	    } 

	    #endregion
	    public int DataId { get { return m_DataId; } } 

	    public int Id { get { return m_Id; } } 

	    public int JuQiLv { get { return m_JuQiLv; } } 

	    /// <summary>
	    /// Throws with the file path when ReaderPList fails, so the only value this returns is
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
	        // Exactly 10 cells are required per row. This check runs before any indexing up to
	        // column 9.
	        if(valuesList.Length != (int)_ID.MAX_RECORD)
	        {
	            throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
	                                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
	        }
	
	        Tab_PowerUpTipsMagicWeapon dat = new Tab_PowerUpTipsMagicWeapon();
	
	
	        dat.m_BloodAttrType[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BLOODATTRTYPE_1]);
	        dat.m_BloodAttrType[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BLOODATTRTYPE_2]);
	        dat.m_BloodAttrType[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BLOODATTRTYPE_3]);
	        dat.m_BloodAttrValue[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BLOODATTRVALUE_1]);
	        dat.m_BloodAttrValue[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BLOODATTRVALUE_2]);
	        dat.m_BloodAttrValue[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BLOODATTRVALUE_3]);
	        dat.m_DataId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_DATAID]);
	        dat.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
	        dat.m_JuQiLv = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_JUQILV]);

	
	        // Rows are grouped under the caller's key, which this code never compares with m_Id. A
	        // repeated key appends to the existing list.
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
