/*
 * Turns the rows of Table/GemAttr.txt into Tab_GemAttr records and groups them by key in a
 * dictionary the caller supplies. LoadTable hands the file path, the SerializableTable method and
 * that dictionary to TableManager.ReaderPList, and throws if ReaderPList reports failure.
 * SerializableTable takes one row of 54 string values and rejects any other count. It converts
 * each column, chosen by fixed position, into a private field, then appends the new record to the
 * list stored under skey. The public properties and index getters only read those fields back, so
 * no code outside SerializableTable can change a record's values.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// Marked serializable so a whole record, including its two arrays, can go through .NET
	/// serialization.
	/// </summary>
	[Serializable]
	public class Tab_GemAttr
	{
		/// <summary>
		/// These are the column positions within a row, and each constant matches the literal index
		/// SerializableTable reads: for example, ID_ATTACK is 17 and m_Attack comes from
		/// valuesList[17]. Index 1 has no constant and is never read. Only MAX_RECORD is used in
		/// code, and only in the length error message.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_LEVEL = 3,
			ID_LITTLEICON = 4,
			ID_BASECLASS = 5,
			ID_ATTRCLASS = 6,
			ID_PRIORITY1 = 7,
			ID_PRIORITY2 = 8,
			ID_PRIORITY3 = 9,
			ID_PRIORITY4 = 10,
			ID_PRIORITY5 = 11,
			ID_MAXHP = 12,
			ID_MAXMP = 13,
			ID_MAXXP = 14,
			ID_HPRECOVER = 15,
			ID_MPRECOVER = 16,
			ID_ATTACK = 17,
			ID_DEFENSE = 18,
			ID_HIT = 19,
			ID_DODGE = 20,
			ID_CRITICAL = 21,
			ID_DECRITICAL = 22,
			ID_CRITDAMAGEADD = 23,
			ID_CRITDAMAGEDEC = 24,
			ID_DAMAGEINCVALUE = 25,
			ID_DAMAGEDECVALUE = 26,
			ID_ATTACKSPEED = 27,
			ID_MOVESPEED = 28,
			ID_DIZZYATTACK = 29,
			ID_CHARMATTACK = 30,
			ID_LETHARGYATTACK = 31,
			ID_HALTATTACK = 32,
			ID_WEAKATTACK = 33,
			ID_DIZZYDEF = 34,
			ID_CHARMDEF = 35,
			ID_LETHARGYDEF = 36,
			ID_HALTDEF = 37,
			ID_WEAKDEF = 38,
			ID_ALLDEBUFFATTACK = 39,
			ID_ALLDEBUFFDEF = 40,
			ID_EFFECTID = 41,
			ID_SPLITNUM = 42,
			ID_SLOTLEVEL1 = 43,
			ID_SLOTLEVEL2 = 44,
			ID_SLOTLEVEL3 = 45,
			ID_SLOTLEVEL4 = 46,
			ID_SLOTLEVEL5 = 47,
			ID_SLOTLEVEL6 = 48,
			ID_SLOTLEVEL7 = 49,
			ID_SLOTLEVEL8 = 50,
			ID_SLOTLEVEL9 = 51,
			ID_SLOTLEVEL10 = 52,
			ID_SLOTLEVEL11 = 53,
			/// <summary>
			/// This equals the row length SerializableTable demands, but that check uses the
			/// literal 54, so adding a column here also needs that literal changed.
			/// </summary>
			MAX_RECORD = 54,
		}

		/// <summary>
		/// The relative path handed to TableManager.ReaderPList and shown in both error messages;
		/// turning it into an actual file is left to TableManager.
		/// </summary>
		private const String TAB_FILE_DATA = "Table/GemAttr.txt";
		private Int32 m_AllDebuffAttack;
		private Int32 m_AllDebuffDef;
		private Int32 m_Attack;
		private Int32 m_AttackSpeed;
		private Int32 m_AttrClass;
		private Int32 m_BaseClass;
		private Int32 m_CharmAttack;
		private Int32 m_CharmDef;
		private Int32 m_CritDamageAdd;
		private Int32 m_CritDamageDec;
		private Int32 m_Critical;
		private Int32 m_DamageDecValue;
		private Int32 m_DamageIncValue;
		private Int32 m_DeCritical;
		private Int32 m_Defense;
		private Int32 m_DizzyAttack;
		private Int32 m_DizzyDef;
		private Int32 m_Dodge;
		private Int32 m_EffectID;
		private Int32 m_HaltAttack;
		private Int32 m_HaltDef;
		private Int32 m_Hit;
		private Int32 m_HpRecover;
		private Int32 m_Id;
		private Int32 m_LethargyAttack;
		private Int32 m_LethargyDef;
		private Int32 m_Level;
		private String m_LittleIcon;
		private Int32 m_MaxHp;
		private Int32 m_MaxMP;
		private Int32 m_MaxXP;
		private Int32 m_MoveSpeed;
		private Int32 m_MpRecover;
		private String m_Name;
		/// <summary>
		/// Holds the five priority values from columns 7 to 11. The field initializer gives each
		/// instance its own array before SerializableTable writes into it, so no two records share
		/// one.
		/// </summary>
		private Int32[] m_Priority = new Int32[5];
		private Int32 m_SplitNum;
		/// <summary>
		/// Holds the eleven slot levels from columns 43 to 53 in order: index 0 comes from column
		/// 43 and index 10 from column 53.
		/// </summary>
		private Int32[] m_SlotLevel = new Int32[11];
		private Int32 m_WeakAttack;
		private Int32 m_WeakDef;
		/// <summary>
		/// Public, so any code can create a record, but a record made this way keeps default values
		/// (zeros, null strings, zero-filled arrays) because only SerializableTable writes the
		/// fields.
		/// </summary>
		public Tab_GemAttr()
		{
		}

		/// <summary>
		/// Static, so LoadTable and both error messages can name the file without needing an
		/// instance.
		/// </summary>
		public static String GetInstanceFile()
		{
			return Tab_GemAttr.TAB_FILE_DATA;
		}

		public Int32 AllDebuffAttack
		{
			get
			{
				return this.m_AllDebuffAttack;
			}
		}

		public Int32 AllDebuffDef
		{
			get
			{
				return this.m_AllDebuffDef;
			}
		}

		public Int32 Attack
		{
			get
			{
				return this.m_Attack;
			}
		}

		public Int32 AttackSpeed
		{
			get
			{
				return this.m_AttackSpeed;
			}
		}

		public Int32 AttrClass
		{
			get
			{
				return this.m_AttrClass;
			}
		}

		public Int32 BaseClass
		{
			get
			{
				return this.m_BaseClass;
			}
		}

		public Int32 CharmAttack
		{
			get
			{
				return this.m_CharmAttack;
			}
		}

		public Int32 CharmDef
		{
			get
			{
				return this.m_CharmDef;
			}
		}

		public Int32 CritDamageAdd
		{
			get
			{
				return this.m_CritDamageAdd;
			}
		}

		public Int32 CritDamageDec
		{
			get
			{
				return this.m_CritDamageDec;
			}
		}

		public Int32 Critical
		{
			get
			{
				return this.m_Critical;
			}
		}

		public Int32 DamageDecValue
		{
			get
			{
				return this.m_DamageDecValue;
			}
		}

		public Int32 DamageIncValue
		{
			get
			{
				return this.m_DamageIncValue;
			}
		}

		public Int32 DeCritical
		{
			get
			{
				return this.m_DeCritical;
			}
		}

		public Int32 Defense
		{
			get
			{
				return this.m_Defense;
			}
		}

		public Int32 DizzyAttack
		{
			get
			{
				return this.m_DizzyAttack;
			}
		}

		public Int32 DizzyDef
		{
			get
			{
				return this.m_DizzyDef;
			}
		}

		public Int32 Dodge
		{
			get
			{
				return this.m_Dodge;
			}
		}

		public Int32 EffectID
		{
			get
			{
				return this.m_EffectID;
			}
		}

		public Int32 HaltAttack
		{
			get
			{
				return this.m_HaltAttack;
			}
		}

		public Int32 HaltDef
		{
			get
			{
				return this.m_HaltDef;
			}
		}

		public Int32 Hit
		{
			get
			{
				return this.m_Hit;
			}
		}

		public Int32 HpRecover
		{
			get
			{
				return this.m_HpRecover;
			}
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public Int32 LethargyAttack
		{
			get
			{
				return this.m_LethargyAttack;
			}
		}

		public Int32 LethargyDef
		{
			get
			{
				return this.m_LethargyDef;
			}
		}

		public Int32 Level
		{
			get
			{
				return this.m_Level;
			}
		}

		/// <summary>
		/// Column 4 is stored exactly as the row gives it, with no conversion.
		/// </summary>
		public String LittleIcon
		{
			get
			{
				return this.m_LittleIcon;
			}
		}

		public Int32 MaxHp
		{
			get
			{
				return this.m_MaxHp;
			}
		}

		public Int32 MaxMP
		{
			get
			{
				return this.m_MaxMP;
			}
		}

		public Int32 MaxXP
		{
			get
			{
				return this.m_MaxXP;
			}
		}

		public Int32 MoveSpeed
		{
			get
			{
				return this.m_MoveSpeed;
			}
		}

		public Int32 MpRecover
		{
			get
			{
				return this.m_MpRecover;
			}
		}

		/// <summary>
		/// Column 2 is stored exactly as the row gives it, with no conversion.
		/// </summary>
		public String Name
		{
			get
			{
				return this.m_Name;
			}
		}

		/// <summary>
		/// Fixed at 5 to match the length of m_Priority; valid indexes for GetPrioritybyIndex run
		/// from 0 up to this count minus one.
		/// </summary>
		public Int32 getPriorityCount()
		{
			return 5;
		}

		/// <summary>
		/// Returns the stored value for idx 0 to 4 and -1 for any other idx; for example, idx 5 or
		/// idx -1 both give -1, so no index can throw.
		/// </summary>
		public Int32 GetPrioritybyIndex(Int32 idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return this.m_Priority[idx];
			}
			return -1;
		}

		/// <summary>
		/// Fixed at 11 to match the length of m_SlotLevel, which is the bound GetSlotLevelbyIndex
		/// checks against.
		/// </summary>
		public Int32 getSlotLevelCount()
		{
			return 11;
		}

		/// <summary>
		/// Returns the stored value for idx 0 to 10; idx 11, or any negative idx, gives -1 instead
		/// of throwing.
		/// </summary>
		public Int32 GetSlotLevelbyIndex(Int32 idx)
		{
			if (idx >= 0 && idx < 11)
			{
				return this.m_SlotLevel[idx];
			}
			return -1;
		}

		public Int32 SplitNum
		{
			get
			{
				return this.m_SplitNum;
			}
		}

		public Int32 WeakAttack
		{
			get
			{
				return this.m_WeakAttack;
			}
		}

		public Int32 WeakDef
		{
			get
			{
				return this.m_WeakDef;
			}
		}

		/// <summary>
		/// Never returns false. A false result from ReaderPList becomes the exception built by
		/// TableException.ErrorReader, whose message carries the file path, so whenever this method
		/// returns, the result is true.
		/// </summary>
		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemAttr.GetInstanceFile(), Tab_GemAttr.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemAttr.GetInstanceFile()
				});
			}
			return true;
		}

		/// <summary>
		/// Builds one record from one row. valuesList must hold exactly 54 entries; a shorter or
		/// longer row throws before any record is made, so nothing is added to _hash for it.
		/// </summary>
		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			if (valuesList.Length != 54)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemAttr.GetInstanceFile(),
					Tab_GemAttr._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			// Fields are filled in name order, not column order. Because each assignment chooses
			// its column by a literal index, reordering these lines changes nothing.
			Tab_GemAttr tab_GemAttr = new Tab_GemAttr();
			tab_GemAttr.m_AllDebuffAttack = TableManager.ConvertToInt32(valuesList[39]);
			tab_GemAttr.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[40]);
			tab_GemAttr.m_Attack = TableManager.ConvertToInt32(valuesList[17]);
			tab_GemAttr.m_AttackSpeed = TableManager.ConvertToInt32(valuesList[27]);
			tab_GemAttr.m_AttrClass = TableManager.ConvertToInt32(valuesList[6]);
			tab_GemAttr.m_BaseClass = TableManager.ConvertToInt32(valuesList[5]);
			tab_GemAttr.m_CharmAttack = TableManager.ConvertToInt32(valuesList[30]);
			tab_GemAttr.m_CharmDef = TableManager.ConvertToInt32(valuesList[35]);
			tab_GemAttr.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[23]);
			tab_GemAttr.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[24]);
			tab_GemAttr.m_Critical = TableManager.ConvertToInt32(valuesList[21]);
			tab_GemAttr.m_DamageDecValue = TableManager.ConvertToInt32(valuesList[26]);
			tab_GemAttr.m_DamageIncValue = TableManager.ConvertToInt32(valuesList[25]);
			tab_GemAttr.m_DeCritical = TableManager.ConvertToInt32(valuesList[22]);
			tab_GemAttr.m_Defense = TableManager.ConvertToInt32(valuesList[18]);
			tab_GemAttr.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[29]);
			tab_GemAttr.m_DizzyDef = TableManager.ConvertToInt32(valuesList[34]);
			tab_GemAttr.m_Dodge = TableManager.ConvertToInt32(valuesList[20]);
			tab_GemAttr.m_EffectID = TableManager.ConvertToInt32(valuesList[41]);
			tab_GemAttr.m_HaltAttack = TableManager.ConvertToInt32(valuesList[32]);
			tab_GemAttr.m_HaltDef = TableManager.ConvertToInt32(valuesList[37]);
			tab_GemAttr.m_Hit = TableManager.ConvertToInt32(valuesList[19]);
			tab_GemAttr.m_HpRecover = TableManager.ConvertToInt32(valuesList[15]);
			tab_GemAttr.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tab_GemAttr.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[31]);
			tab_GemAttr.m_LethargyDef = TableManager.ConvertToInt32(valuesList[36]);
			tab_GemAttr.m_Level = TableManager.ConvertToInt32(valuesList[3]);
			// Columns 4 and 2 are the only string columns; every other column read here goes
			// through TableManager.ConvertToInt32.
			tab_GemAttr.m_LittleIcon = valuesList[4];
			tab_GemAttr.m_MaxHp = TableManager.ConvertToInt32(valuesList[12]);
			tab_GemAttr.m_MaxMP = TableManager.ConvertToInt32(valuesList[13]);
			tab_GemAttr.m_MaxXP = TableManager.ConvertToInt32(valuesList[14]);
			tab_GemAttr.m_MoveSpeed = TableManager.ConvertToInt32(valuesList[28]);
			tab_GemAttr.m_MpRecover = TableManager.ConvertToInt32(valuesList[16]);
			tab_GemAttr.m_Name = valuesList[2];
			// Columns 7 to 11 fill m_Priority[0] to m_Priority[4] in order.
			tab_GemAttr.m_Priority[0] = TableManager.ConvertToInt32(valuesList[7]);
			tab_GemAttr.m_Priority[1] = TableManager.ConvertToInt32(valuesList[8]);
			tab_GemAttr.m_Priority[2] = TableManager.ConvertToInt32(valuesList[9]);
			tab_GemAttr.m_Priority[3] = TableManager.ConvertToInt32(valuesList[10]);
			tab_GemAttr.m_Priority[4] = TableManager.ConvertToInt32(valuesList[11]);
			// Columns 43 to 53 fill m_SlotLevel[0] to m_SlotLevel[10]. Column 42, read just below
			// for m_SplitNum, sits between these and EffectID at column 41.
			tab_GemAttr.m_SlotLevel[0] = TableManager.ConvertToInt32(valuesList[43]);
			tab_GemAttr.m_SlotLevel[1] = TableManager.ConvertToInt32(valuesList[44]);
			tab_GemAttr.m_SlotLevel[2] = TableManager.ConvertToInt32(valuesList[45]);
			tab_GemAttr.m_SlotLevel[3] = TableManager.ConvertToInt32(valuesList[46]);
			tab_GemAttr.m_SlotLevel[4] = TableManager.ConvertToInt32(valuesList[47]);
			tab_GemAttr.m_SlotLevel[5] = TableManager.ConvertToInt32(valuesList[48]);
			tab_GemAttr.m_SlotLevel[6] = TableManager.ConvertToInt32(valuesList[49]);
			tab_GemAttr.m_SlotLevel[7] = TableManager.ConvertToInt32(valuesList[50]);
			tab_GemAttr.m_SlotLevel[8] = TableManager.ConvertToInt32(valuesList[51]);
			tab_GemAttr.m_SlotLevel[9] = TableManager.ConvertToInt32(valuesList[52]);
			tab_GemAttr.m_SlotLevel[10] = TableManager.ConvertToInt32(valuesList[53]);
			tab_GemAttr.m_SplitNum = TableManager.ConvertToInt32(valuesList[42]);
			tab_GemAttr.m_WeakAttack = TableManager.ConvertToInt32(valuesList[33]);
			tab_GemAttr.m_WeakDef = TableManager.ConvertToInt32(valuesList[38]);
			// Rows that share a key are kept, not overwritten. The first row for an skey creates a
			// one-element list, and later rows are appended in the order SerializableTable is
			// called. skey comes from the caller, and nothing here compares it with m_Id from
			// column 0.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemAttr);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemAttr);
				_hash.Add(skey, list2);
			}
		}
	}
}
