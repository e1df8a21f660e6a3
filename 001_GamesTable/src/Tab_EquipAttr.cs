//this file is Generate by utility. do not modify it!

using System;
using System.Collections.Generic;

namespace Games.Table
{
/// <summary>
/// One parsed row of the equipment attribute table: forty int columns, each exposed through a
/// read-only property of the same name.
/// </summary>
[System.Serializable]
public class Tab_EquipAttr
{
	/// <summary>
	/// Column positions. Columns 23-27 and 28-32 list the same five effects in the same order
	/// (Dizzy, Charm, Lethargy, Halt, Weak), first as attack values and then as defence values.
	/// Column 1 has no member and isn't read, and a row needs exactly 42 columns.
	/// </summary>
	private enum _ID
	{
		INVLAID_INDEX = -1,
		ID_ID,
		ID_VISUALID = 2,
		ID_EFFECTID = 3,
		ID_COMPONENT = 4,
		ID_SETID = 5,
		ID_MAXHP = 6,
		ID_MAXMP = 7,
		ID_MAXXP = 8,
		ID_HPRECOVER = 9,
		ID_MPRECOVER = 10,
		ID_ATTACK = 11,
		ID_DEFENSE = 12,
		ID_HIT = 13,
		ID_DODGE = 14,
		ID_CRITICAL = 15,
		ID_DECRITICAL = 16,
		ID_CRITDAMAGEADD = 17,
		ID_CRITDAMAGEDEC = 18,
		ID_DAMAGEINCVALUE = 19,
		ID_DAMAGEDECVALUE = 20,
		ID_ATTACKSPEED = 21,
		ID_MOVESPEED = 22,
		ID_DIZZYATTACK = 23,
		ID_CHARMATTACK = 24,
		ID_LETHARGYATTACK = 25,
		ID_HALTATTACK = 26,
		ID_WEAKATTACK = 27,
		ID_DIZZYDEF = 28,
		ID_CHARMDEF = 29,
		ID_LETHARGYDEF = 30,
		ID_HALTDEF = 31,
		ID_WEAKDEF = 32,
		ID_ALLDEBUFFATTACK = 33,
		ID_ALLDEBUFFDEF = 34,
		ID_REFINEID = 35,
		ID_REFINELOSEID = 36,
		ID_REFINESCOREID = 37,
		ID_ISOPENEQUIP = 38,
		ID_REFINELUCKYID = 39,
		ID_POLISHID = 40,
		ID_POLISHLOSEID = 41,
		MAX_RECORD = 42,
	}
	
	private const string TAB_FILE_DATA = "Table/EquipAttr.txt";	

	/// <summary>
	/// Every field is an int parsed with ConvertToInt32. Fields are declared and assigned in
	/// alphabetical order rather than column order, so use the _ID enum to find a field's column.
	/// </summary>
	private int	m_AllDebuffAttack;
	private int	m_AllDebuffDef;
	private int	m_Attack;
	private int	m_AttackSpeed;
	private int	m_CharmAttack;
	private int	m_CharmDef;
	private int	m_Component;
	private int	m_CritDamageAdd;
	private int	m_CritDamageDec;
	private int	m_Critical;
	private int	m_DamageDecValue;
	private int	m_DamageIncValue;
	private int	m_DeCritical;
	private int	m_Defense;
	private int	m_DizzyAttack;
	private int	m_DizzyDef;
	private int	m_Dodge;
	private int	m_EffectId;
	private int	m_HaltAttack;
	private int	m_HaltDef;
	private int	m_Hit;
	private int	m_HpRecover;
	private int	m_Id;
	private int	m_IsOpenEquip;
	private int	m_LethargyAttack;
	private int	m_LethargyDef;
	private int	m_MaxHp;
	private int	m_MaxMP;
	private int	m_MaxXP;
	private int	m_MoveSpeed;
	private int	m_MpRecover;
	private int	m_PolishId;
	private int	m_PolishLoseId;
	private int	m_RefineId;
	private int	m_RefineLoseId;
	private int	m_RefineLuckyId;
	private int	m_RefineScoreId;
	private int	m_SetId;
	private int	m_VisualId;
	private int	m_WeakAttack;
	private int	m_WeakDef;

	public Tab_EquipAttr ()
	{
		
	}
	
	#region func
	public static string GetInstanceFile()
	{
		return TAB_FILE_DATA;
	}

	/// <summary>
	/// Read from column 33. It is paired with AllDebuffDef at column 34.
	/// </summary>
	public int AllDebuffAttack
	{
		get
		{
			return m_AllDebuffAttack;
		}
	}

	public int AllDebuffDef
	{
		get
		{
			return m_AllDebuffDef;
		}
	}

	/// <summary>
	/// Read from column 11. Defense follows at 12, then Hit at 13 and Dodge at 14.
	/// </summary>
	public int Attack
	{
		get
		{
			return m_Attack;
		}
	}

	public int AttackSpeed
	{
		get
		{
			return m_AttackSpeed;
		}
	}

	public int CharmAttack
	{
		get
		{
			return m_CharmAttack;
		}
	}

	public int CharmDef
	{
		get
		{
			return m_CharmDef;
		}
	}

	/// <summary>
	/// Read from column 4, between EffectId (3) and SetId (5).
	/// </summary>
	public int Component
	{
		get
		{
			return m_Component;
		}
	}

	/// <summary>
	/// Columns 17 and 18 hold CritDamageAdd and CritDamageDec. Critical and DeCritical sit just
	/// before them, at 15 and 16.
	/// </summary>
	public int CritDamageAdd
	{
		get
		{
			return m_CritDamageAdd;
		}
	}

	public int CritDamageDec
	{
		get
		{
			return m_CritDamageDec;
		}
	}

	public int Critical
	{
		get
		{
			return m_Critical;
		}
	}

	/// <summary>
	/// DamageDecValue is column 20 and DamageIncValue is column 19, the reverse of their
	/// declaration order here.
	/// </summary>
	public int DamageDecValue
	{
		get
		{
			return m_DamageDecValue;
		}
	}

	public int DamageIncValue
	{
		get
		{
			return m_DamageIncValue;
		}
	}

	public int DeCritical
	{
		get
		{
			return m_DeCritical;
		}
	}

	public int Defense
	{
		get
		{
			return m_Defense;
		}
	}

	public int DizzyAttack
	{
		get
		{
			return m_DizzyAttack;
		}
	}

	public int DizzyDef
	{
		get
		{
			return m_DizzyDef;
		}
	}

	public int Dodge
	{
		get
		{
			return m_Dodge;
		}
	}

	public int EffectId
	{
		get
		{
			return m_EffectId;
		}
	}

	public int HaltAttack
	{
		get
		{
			return m_HaltAttack;
		}
	}

	public int HaltDef
	{
		get
		{
			return m_HaltDef;
		}
	}

	public int Hit
	{
		get
		{
			return m_Hit;
		}
	}

	public int HpRecover
	{
		get
		{
			return m_HpRecover;
		}
	}

	public int Id
	{
		get
		{
			return m_Id;
		}
	}

	/// <summary>
	/// Read from column 38, which sits between RefineScoreId (37) and RefineLuckyId (39), so the
	/// refine columns are not contiguous.
	/// </summary>
	public int IsOpenEquip
	{
		get
		{
			return m_IsOpenEquip;
		}
	}

	public int LethargyAttack
	{
		get
		{
			return m_LethargyAttack;
		}
	}

	public int LethargyDef
	{
		get
		{
			return m_LethargyDef;
		}
	}

	/// <summary>
	/// Columns 6, 7 and 8 supply MaxHp, MaxMP and MaxXP. HpRecover and MpRecover follow at 9 and
	/// 10.
	/// </summary>
	public int MaxHp
	{
		get
		{
			return m_MaxHp;
		}
	}

	public int MaxMP
	{
		get
		{
			return m_MaxMP;
		}
	}

	public int MaxXP
	{
		get
		{
			return m_MaxXP;
		}
	}

	public int MoveSpeed
	{
		get
		{
			return m_MoveSpeed;
		}
	}

	public int MpRecover
	{
		get
		{
			return m_MpRecover;
		}
	}

	/// <summary>
	/// PolishId and PolishLoseId come from columns 40 and 41, the last two of the row.
	/// </summary>
	public int PolishId
	{
		get
		{
			return m_PolishId;
		}
	}

	public int PolishLoseId
	{
		get
		{
			return m_PolishLoseId;
		}
	}

	public int RefineId
	{
		get
		{
			return m_RefineId;
		}
	}

	public int RefineLoseId
	{
		get
		{
			return m_RefineLoseId;
		}
	}

	public int RefineLuckyId
	{
		get
		{
			return m_RefineLuckyId;
		}
	}

	public int RefineScoreId
	{
		get
		{
			return m_RefineScoreId;
		}
	}

	public int SetId
	{
		get
		{
			return m_SetId;
		}
	}

	/// <summary>
	/// Read from column 2, the first column read after the Id.
	/// </summary>
	public int VisualId
	{
		get
		{
			return m_VisualId;
		}
	}

	public int WeakAttack
	{
		get
		{
			return m_WeakAttack;
		}
	}

	public int WeakDef
	{
		get
		{
			return m_WeakDef;
		}
	}


	#endregion
	
	/// <summary>
	/// Registers SerializableTable as the row callback for this file. A false from ReaderPList is
	/// turned into a TableException, so a true return means the read reported success.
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
		// Must come before the reads, because the highest index used is 41. A short row is
		// rejected here with both counts in the message, before any field is set.
		if (valuesList.Length != (int)_ID.MAX_RECORD)
		{
			throw TableException.ErrorReader(
				"Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				GetInstanceFile(), (int)_ID.MAX_RECORD, valuesList.Length);
		}
		Tab_EquipAttr	temp	= new Tab_EquipAttr();
		// Every assignment reads a fixed index from the same array, so their order doesn't matter.
		// MAX_RECORD, the _ID members and these indices have to agree for a row to load.
		temp.m_AllDebuffAttack = TableManager.ConvertToInt32(valuesList[33]);
		temp.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[34]);
		temp.m_Attack = TableManager.ConvertToInt32(valuesList[11]);
		temp.m_AttackSpeed = TableManager.ConvertToInt32(valuesList[21]);
		temp.m_CharmAttack = TableManager.ConvertToInt32(valuesList[24]);
		temp.m_CharmDef = TableManager.ConvertToInt32(valuesList[29]);
		temp.m_Component = TableManager.ConvertToInt32(valuesList[4]);
		temp.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[17]);
		temp.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[18]);
		temp.m_Critical = TableManager.ConvertToInt32(valuesList[15]);
		temp.m_DamageDecValue = TableManager.ConvertToInt32(valuesList[20]);
		temp.m_DamageIncValue = TableManager.ConvertToInt32(valuesList[19]);
		temp.m_DeCritical = TableManager.ConvertToInt32(valuesList[16]);
		temp.m_Defense = TableManager.ConvertToInt32(valuesList[12]);
		temp.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[23]);
		temp.m_DizzyDef = TableManager.ConvertToInt32(valuesList[28]);
		temp.m_Dodge = TableManager.ConvertToInt32(valuesList[14]);
		temp.m_EffectId = TableManager.ConvertToInt32(valuesList[3]);
		temp.m_HaltAttack = TableManager.ConvertToInt32(valuesList[26]);
		temp.m_HaltDef = TableManager.ConvertToInt32(valuesList[31]);
		temp.m_Hit = TableManager.ConvertToInt32(valuesList[13]);
		temp.m_HpRecover = TableManager.ConvertToInt32(valuesList[9]);
		temp.m_Id = TableManager.ConvertToInt32(valuesList[0]);
		temp.m_IsOpenEquip = TableManager.ConvertToInt32(valuesList[38]);
		temp.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[25]);
		temp.m_LethargyDef = TableManager.ConvertToInt32(valuesList[30]);
		temp.m_MaxHp = TableManager.ConvertToInt32(valuesList[6]);
		temp.m_MaxMP = TableManager.ConvertToInt32(valuesList[7]);
		temp.m_MaxXP = TableManager.ConvertToInt32(valuesList[8]);
		temp.m_MoveSpeed = TableManager.ConvertToInt32(valuesList[22]);
		temp.m_MpRecover = TableManager.ConvertToInt32(valuesList[10]);
		temp.m_PolishId = TableManager.ConvertToInt32(valuesList[40]);
		temp.m_PolishLoseId = TableManager.ConvertToInt32(valuesList[41]);
		temp.m_RefineId = TableManager.ConvertToInt32(valuesList[35]);
		temp.m_RefineLoseId = TableManager.ConvertToInt32(valuesList[36]);
		temp.m_RefineLuckyId = TableManager.ConvertToInt32(valuesList[39]);
		temp.m_RefineScoreId = TableManager.ConvertToInt32(valuesList[37]);
		temp.m_SetId = TableManager.ConvertToInt32(valuesList[5]);
		temp.m_VisualId = TableManager.ConvertToInt32(valuesList[2]);
		temp.m_WeakAttack = TableManager.ConvertToInt32(valuesList[27]);
		temp.m_WeakDef = TableManager.ConvertToInt32(valuesList[32]);

		// Rows are stored under the caller's skey. A repeated skey appends another instance to the
		// existing list, so one key can map to several rows.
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
