/*
 * Converts each row of Table/PowerUpTips_MagicWeaponXLAll.txt into an object with a description,
 * min/max level, VIP and combat-value bounds, a target combat value and five magic weapon ids. It
 * uses the same 15-column layout as the JQAll table. LoadTable passes the file path, the
 * SerializableTable callback and a caller-owned dictionary to TableManager.ReaderPList, and throws
 * if it fails. SerializableTable validates the width, fills a fresh instance and files it under
 * the caller's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_PowerUpTipsMagicWeaponXLAll
	{
	    // 表格文件
	    const string TAB_FILE_DATA = "Table/PowerUpTips_MagicWeaponXLAll.txt";
	    /// <summary>
	    /// Index 0 is the id, and index 1 is skipped by pinning ID_TARGETDEC to 2. The enum then
	    /// runs through 14, so MAX_RECORD, the required cell count, is 15.
	    /// </summary>
	    enum _ID
	    {
	        INVLAID_INDEX = -1,
	
	        ID_ID,                          // ID
	        ID_TARGETDEC = 2,               // 提升描述
	        ID_MINLEVEL,                    // 等级范围(最小)
	        ID_MAXLEVEL,                    // 等级范围(最大)
	        ID_MINVIP,                      // VIP等级范围(最小)
	        ID_MAXVIP,                      // VIP等级范围(最大)
	        ID_TYPE_COMBATVALUE_MIN,        // 战力范围(最小)
	        ID_TYPE_COMBATVALUE_MAX,        // 战力范围(最大)
	        ID_TARGETCOMBATVALUE,           // 引导战力值
	        ID_TYPE_MAGICWEAPONID_1,        // 展示神兵的id1
	        ID_TYPE_MAGICWEAPONID_2,        // 展示神兵的id2
	        ID_TYPE_MAGICWEAPONID_3,        // 展示神兵的id3
	        ID_TYPE_MAGICWEAPONID_4,        // 展示神兵的id4
	        ID_TYPE_MAGICWEAPONID_5,        // 展示神兵的id5

	        MAX_RECORD	// 数据个数
	    }
	
	    private int m_Id; //ID
	    private int m_MaxLevel; //等级范围(最大)
	    private int m_MaxVip; //VIP等级范围(最大)
	    private int m_MinLevel; //等级范围(最小)
	    private int m_MinVip; //VIP等级范围(最小)
	    private int m_TargetCombatValue; //引导战力值
	    private string m_TargetDec; //提升描述
	    private int m_TypeCombatValueMax; //战力范围(最大)
	    private int m_TypeCombatValueMin; //战力范围(最小)
	    /// <summary>
	    /// Five slots, matched by the 5 in getTypeMagicWeaponIdCount and in the bound check of
	    /// GetTypeMagicWeaponIdbyIndex.
	    /// </summary>
	    private int[] m_TypeMagicWeaponId = new int[5]; //展示神兵的id1   展示神兵的id2   展示神兵的id3   展示神兵的id4   展示神兵的id5
	
	    /// <summary>
	    /// Only SerializableTable assigns the private fields, so an instance built directly here
	    /// keeps zeros and a null TargetDec.
	    /// </summary>
	    public Tab_PowerUpTipsMagicWeaponXLAll()
	    {
	    }
	
	
	    // 获得配置文件名
	    public static string GetInstanceFile()
	    {
	        return TAB_FILE_DATA;
	    }

	    public int Id { get { return m_Id; } } 

	    public int MaxLevel { get { return m_MaxLevel; } } 

	    public int MaxVip { get { return m_MaxVip; } } 

	    public int MinLevel { get { return m_MinLevel; } } 

	    public int MinVip { get { return m_MinVip; } } 

	    public int TargetCombatValue { get { return m_TargetCombatValue; } } 

	    public string TargetDec { get { return m_TargetDec; } } 

	    public int TypeCombatValueMax { get { return m_TypeCombatValueMax; } } 

	    public int TypeCombatValueMin { get { return m_TypeCombatValueMin; } } 

	    #region 获得数据方法
	    public int getTypeMagicWeaponIdCount()
	    {
	        return 5;
	    }
	
	    /// <summary>
	    /// Valid indexes are 0 to 4, read from columns 10 to 14. For example, idx 2 gives the value
	    /// from column 12, while idx -1 or 5 gives -1.
	    /// </summary>
	    public int GetTypeMagicWeaponIdbyIndex(int idx)
	    {
	        if (idx < 0 || idx >= 5)
	        {
	            return -1;
	        }
	        return m_TypeMagicWeaponId[idx];
	    } 
	    #endregion

	    /// <summary>
	    /// Returns true on success and otherwise throws, so a caller never sees false.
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
	        // The width is checked before any conversion, so a short row cannot reach the
	        // column-14 indexing below.
	        if(valuesList.Length != (int)_ID.MAX_RECORD)
	        {
	            throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
	                                    GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
	        }
	
	        Tab_PowerUpTipsMagicWeaponXLAll dat = new Tab_PowerUpTipsMagicWeaponXLAll();
	
	
	        dat.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
	        dat.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
	        dat.m_MaxVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXVIP]);
	        dat.m_MinLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINLEVEL]);
	        dat.m_MinVip = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MINVIP]);
	        dat.m_TargetCombatValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TARGETCOMBATVALUE]);
	        // TargetDec takes the cell text as is; every other field is converted with
	        // ConvertToInt32.
	        dat.m_TargetDec = (valuesList[(int)_ID.ID_TARGETDEC]);
	        dat.m_TypeCombatValueMax = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MAX]);
	        dat.m_TypeCombatValueMin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_COMBATVALUE_MIN]);
	        dat.m_TypeMagicWeaponId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_MAGICWEAPONID_1]);
	        dat.m_TypeMagicWeaponId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_MAGICWEAPONID_2]);
	        dat.m_TypeMagicWeaponId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_MAGICWEAPONID_3]);
	        dat.m_TypeMagicWeaponId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_MAGICWEAPONID_4]);
	        dat.m_TypeMagicWeaponId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TYPE_MAGICWEAPONID_5]);

	
	        // The first row carrying a key creates its list, and later rows with that key extend
	        // it. m_Id plays no part in the key.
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
