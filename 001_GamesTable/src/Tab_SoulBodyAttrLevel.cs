/*
 * Turns each row of the table file named by TAB_FILE_DATA into one Tab_SoulBodyAttrLevel object
 * and files it in a dictionary the caller supplies. LoadTable hands the file name and
 * SerializableTable to TableManager.ReaderPList, which calls SerializableTable with a row's split
 * values and a key. SerializableTable checks the value count against MAX_RECORD, converts each
 * column at the index given by _ID, and appends the object to the list stored under that key. A
 * built object exposes only read-only properties, so its values are fixed by the row it came from.
 * Thirty-six columns are read as integers and five as floats.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// 	角色基础数值读取表
	///     Table/SoulBodyAttrLevel.txt
	/// </summary>
	[Serializable()]
	public class Tab_SoulBodyAttrLevel
	{
        /// <summary>
        /// Relative path of the source data. GetInstanceFile returns it, and both LoadTable and the
        /// column-count error message use it, so renaming the file means changing only this
        /// constant.
        /// </summary>
        private const string TAB_FILE_DATA = "Table/SoulBodyAttrLevel.txt";
		/// <summary>
		/// Maps each property to its zero-based column index in a row. SerializableTable reads
		/// valuesList at exactly these positions, so reordering columns in the file means changing
		/// these numbers to match.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX        = -1 ,
			ID_ID                =  0,
			/// <summary>
			/// Index 1 has no entry, so the second column of every row must exist (it counts toward
			/// MAX_RECORD) but is never read into a field. Example: a 42-value row passes the
			/// check, values[0] becomes Id and values[2] becomes LevelItemId.
			/// </summary>
			ID_LEVELITEMID       =  2,
			ID_LEVELITEMNUM      =  3,
			/// <summary>
			/// Columns 4 through 8 are the five floating-point values and go through
			/// ConvertToSingle rather than ConvertToInt32. Every other column that is read is an
			/// integer.
			/// </summary>
			ID_RANDOMATTRMIN     =  4,
			ID_RANDOMATTRLOWSECTION =  5,
			ID_RANDOMATTRHIGHSECTION =  6,
			ID_RANDOMATTRMOREHIGHSECTION =  7,
			ID_RANDOMATTRMAX     =  8,
			/// <summary>
			/// Columns 9 through 12 hold the four weights as integers. This class stores them and
			/// does no arithmetic on them.
			/// </summary>
			ID_LOWATTRWEIGHT     =  9,
			ID_MIDATTRWEIGHT     = 10,
			ID_HIGHMIDATTRWEIGHT = 11,
			ID_HIGHATTRWEIGHT    = 12,
			ID_MAXHP             = 13,
			ID_MAXMP             = 14,
			ID_MAXXP             = 15,
			ID_HPRECOVER         = 16,
			ID_MPRECOVER         = 17,
			ID_ATTACK            = 18,
			ID_DEFENSE           = 19,
			ID_HIT               = 20,
			ID_DODGE             = 21,
			ID_CRITICAL          = 22,
			ID_DECRITICAL        = 23,
			ID_CRITDAMAGEADD     = 24,
			ID_CRITDAMAGEDEC     = 25,
			ID_DAMAGEINCVALUE    = 26,
			ID_DAMAGEDECVALUE    = 27,
			ID_ATTACKSPEED       = 28,
			ID_MOVESPEED         = 29,
			ID_DIZZYATTACK       = 30,
			ID_CHARMATTACK       = 31,
			ID_LETHARGYATTACK    = 32,
			ID_HALTATTACK        = 33,
			ID_WEAKATTACK        = 34,
			ID_DIZZYDEF          = 35,
			ID_CHARMDEF          = 36,
			ID_LETHARGYDEF       = 37,
			ID_HALTDEF           = 38,
			ID_WEAKDEF           = 39,
			ID_ALLDEBUFFATTACK   = 40,
			ID_ALLDEBUFFDEF      = 41,
			/// <summary>
			/// This entry is not a column but the exact number of values a row must have.
			/// SerializableTable throws for any row whose valuesList.Length differs, so a row of 41
			/// or 43 values is rejected. Adding a column to the file means adding an enum entry and
			/// raising this count together.
			/// </summary>
			MAX_RECORD 			 = 42,
		}
		/// <summary>
		/// The backing fields are set only in SerializableTable and are exposed through getters
		/// with no setters, so a loaded row cannot be changed through this class.
		/// </summary>
		private int  m_AllDebuffAttack;
		private int  m_AllDebuffDef;
		private int  m_Attack;
		private int  m_AttackSpeed;
		private int  m_CharmAttack;
		private int  m_CharmDef;
		private int  m_CritDamageAdd;
		private int  m_CritDamageDec;
		private int  m_Critical;
		private int  m_DamageDecValue;
		private int  m_DamageIncValue;
		private int  m_DeCritical;
		private int  m_Defense;
		private int  m_DizzyAttack;
		private int  m_DizzyDef;
		private int  m_Dodge;
		private int  m_HaltAttack;
		private int  m_HaltDef;
		private int  m_HighAttrWeight;
		private int  m_HighMidAttrWeight;
		private int  m_Hit;
		private int  m_HpRecover;
		private int  m_Id;
		private int  m_LethargyAttack;
		private int  m_LethargyDef;
		private int  m_LevelItemId;
		private int  m_LevelItemNum;
		private int  m_LowAttrWeight;
		private int  m_MaxHp;
		private int  m_MaxMP;
		private int  m_MaxXP;
		private int  m_MidAttrWeight;
		private int  m_MoveSpeed;
		private int  m_MpRecover;
		private float  m_RandomAttrHighSection;
		private float  m_RandomAttrLowSection;
		private float  m_RandomAttrMax;
		private float  m_RandomAttrMin;
		private float  m_RandomAttrMoreHighSection;
		private int  m_WeakAttack;
		private int  m_WeakDef;

		/// <summary>
		/// 表格文件名
		/// </summary>
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		/// <summary>
		/// 追加减益BUFF持续时间
		/// </summary>
		public int AllDebuffAttack
		{
			get 
			{ 
				return m_AllDebuffAttack; 
			}
		}

		/// <summary>
		/// 减益BUFF持续时间减少
		/// </summary>
		public int AllDebuffDef
		{
			get 
			{ 
				return m_AllDebuffDef; 
			}
		}

		/// <summary>
		/// 物理攻击力
		/// </summary>
		public int Attack
		{
			get 
			{ 
				return m_Attack; 
			}
		}

		/// <summary>
		/// 攻击速度
		/// </summary>
		public int AttackSpeed
		{
			get 
			{ 
				return m_AttackSpeed; 
			}
		}

		/// <summary>
		/// 魅惑增加值
		/// </summary>
		public int CharmAttack
		{
			get 
			{ 
				return m_CharmAttack; 
			}
		}

		/// <summary>
		/// 魅惑减少值
		/// </summary>
		public int CharmDef
		{
			get 
			{ 
				return m_CharmDef; 
			}
		}

		/// <summary>
		/// 爆击伤害增加值
		/// </summary>
		public int CritDamageAdd
		{
			get 
			{ 
				return m_CritDamageAdd; 
			}
		}

		/// <summary>
		/// 爆击伤害减少值
		/// </summary>
		public int CritDamageDec
		{
			get 
			{ 
				return m_CritDamageDec; 
			}
		}

		/// <summary>
		/// 物理爆击等级
		/// </summary>
		public int Critical
		{
			get 
			{ 
				return m_Critical; 
			}
		}

		/// <summary>
		/// 伤害减少值
		/// </summary>
		public int DamageDecValue
		{
			get 
			{ 
				return m_DamageDecValue; 
			}
		}

		/// <summary>
		/// 伤害增加值
		/// </summary>
		public int DamageIncValue
		{
			get 
			{ 
				return m_DamageIncValue; 
			}
		}

		/// <summary>
		/// 物理抗爆等级
		/// </summary>
		public int DeCritical
		{
			get 
			{ 
				return m_DeCritical; 
			}
		}

		/// <summary>
		/// 物理防御力
		/// </summary>
		public int Defense
		{
			get 
			{ 
				return m_Defense; 
			}
		}

		/// <summary>
		/// 眩晕增加值
		/// </summary>
		public int DizzyAttack
		{
			get 
			{ 
				return m_DizzyAttack; 
			}
		}

		/// <summary>
		/// 眩晕减少值
		/// </summary>
		public int DizzyDef
		{
			get 
			{ 
				return m_DizzyDef; 
			}
		}

		/// <summary>
		/// 闪避等级
		/// </summary>
		public int Dodge
		{
			get 
			{ 
				return m_Dodge; 
			}
		}

		/// <summary>
		/// 定身增加值
		/// </summary>
		public int HaltAttack
		{
			get 
			{ 
				return m_HaltAttack; 
			}
		}

		/// <summary>
		/// 定身减少值
		/// </summary>
		public int HaltDef
		{
			get 
			{ 
				return m_HaltDef; 
			}
		}

		/// <summary>
		/// 高级属性权重
		/// </summary>
		public int HighAttrWeight
		{
			get 
			{ 
				return m_HighAttrWeight; 
			}
		}

		/// <summary>
		/// 高中级属性权重
		/// </summary>
		public int HighMidAttrWeight
		{
			get 
			{ 
				return m_HighMidAttrWeight; 
			}
		}

		/// <summary>
		/// 命中等级
		/// </summary>
		public int Hit
		{
			get 
			{ 
				return m_Hit; 
			}
		}

		/// <summary>
		/// 生命恢复率
		/// </summary>
		public int HpRecover
		{
			get 
			{ 
				return m_HpRecover; 
			}
		}
		
		/// <summary>
		/// Holds the value of column 0, parsed as an integer. The dictionary key comes separately
		/// from the skey argument, so this Id and the key a row is filed under need not match.
		/// </summary>
		public int Id
		{
			get 
			{ 
				return m_Id; 
			}
		}

		/// <summary>
		/// 昏睡增加值
		/// </summary>
		public int LethargyAttack
		{
			get 
			{ 
				return m_LethargyAttack; 
			}
		}

		/// <summary>
		/// 昏睡减少值
		/// </summary>
		public int LethargyDef
		{
			get 
			{ 
				return m_LethargyDef; 
			}
		}

		/// <summary>
		/// 升级消耗物品ID
		/// </summary>
		public int LevelItemId
		{
			get 
			{ 
				return m_LevelItemId; 
			}
		}

		/// <summary>
		/// 升级消耗物品数量
		/// </summary>
		public int LevelItemNum
		{
			get 
			{ 
				return m_LevelItemNum; 
			}
		}

		/// <summary>
		/// 低级属性权重
		/// </summary>
		public int LowAttrWeight
		{
			get 
			{ 
				return m_LowAttrWeight; 
			}
		}

		/// <summary>
		/// 最大生命上限
		/// </summary>
		public int MaxHp
		{
			get 
			{ 
				return m_MaxHp; 
			}
		}

		/// <summary>
		/// 最大法力上限
		/// </summary>
		public int MaxMP
		{
			get 
			{ 
				return m_MaxMP; 
			}
		}

		/// <summary>
		/// 最大怒气上限
		/// </summary>
		public int MaxXP
		{
			get 
			{ 
				return m_MaxXP; 
			}
		}

		/// <summary>
		/// 中级属性权重
		/// </summary>
		public int MidAttrWeight
		{
			get 
			{ 
				return m_MidAttrWeight; 
			}
		}

		/// <summary>
		/// 移动速度
		/// </summary>
		public int MoveSpeed
		{
			get 
			{ 
				return m_MoveSpeed; 
			}
		}

		/// <summary>
		/// 法力恢复力
		/// </summary>
		public int MpRecover
		{
			get 
			{ 
				return m_MpRecover; 
			}
		}

		/// <summary>
		/// 推荐属性强化高级区段加值比例
		/// </summary>
		public float RandomAttrHighSection
		{
			get 
			{ 
				return m_RandomAttrHighSection; 
			}
		}

		/// <summary>
		/// 推荐属性强化低级区段加值比例
		/// </summary>
		public float RandomAttrLowSection
		{
			get 
			{ 
				return m_RandomAttrLowSection; 
			}
		}

		/// <summary>
		/// 推荐属性加速最大值
		/// </summary>
		public float RandomAttrMax
		{
			get 
			{ 
				return m_RandomAttrMax; 
			}
		}

		/// <summary>
		/// 推荐属性加速最小值
		/// </summary>
		public float RandomAttrMin
		{
			get 
			{ 
				return m_RandomAttrMin; 
			}
		}

		/// <summary>
		/// 推荐属性强化过高级区段加值比例
		/// </summary>
		public float RandomAttrMoreHighSection
		{
			get 
			{ 
				return m_RandomAttrMoreHighSection; 
			}
		}

		/// <summary>
		/// 虚弱增加值
		/// </summary>
		public int WeakAttack
		{
			get 
			{ 
				return m_WeakAttack; 
			}
		}

		/// <summary>
		/// 虚弱减少值
		/// </summary>
		public int WeakDef
		{
			get 
			{ 
				return m_WeakDef; 
			}
		}

		 /// <summary>
		 /// 加载表的回调
		 /// </summary>
		 public static bool LoadTable(Dictionary<int, List<object>> _tab)
		 {
            // ReaderPList is given SerializableTable as the per-row callback along with the
            // dictionary to fill. Rows reach _tab through that callback, not through any return
            // value here.
            if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
            {
                // A false result from the reader is turned into an exception, so this method never
                // returns false. Callers either get true or see a thrown TableException.
                throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
            }

			// over
			return true;
		}

		/// <summary>
		/// 枚举所有数据
		/// </summary> 
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			// 数量不对，数据错误
			if (valuesList.Length != (int)(_ID.MAX_RECORD))
			{
				// 字段数量不对
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
					GetInstanceFile(), 
					_ID.MAX_RECORD, 
					valuesList.Length);				
			}
			
			// 创建数据对象
			Tab_SoulBodyAttrLevel tab = new Tab_SoulBodyAttrLevel();
			
			// 获取数据
			tab.m_AllDebuffAttack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ALLDEBUFFATTACK)]);
			// The assignments run in field-name order, not column order. Each one reads a fixed
			// index from _ID, so their order does not matter. The length check above keeps every
			// index up to 41 in range.
			tab.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ALLDEBUFFDEF)]);
			tab.m_Attack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ATTACK)]);
			tab.m_AttackSpeed = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ATTACKSPEED)]);
			tab.m_CharmAttack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_CHARMATTACK)]);
			tab.m_CharmDef = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_CHARMDEF)]);
			tab.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_CRITDAMAGEADD)]);
			tab.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_CRITDAMAGEDEC)]);
			tab.m_Critical = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_CRITICAL)]);
			tab.m_DamageDecValue = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DAMAGEDECVALUE)]);
			tab.m_DamageIncValue = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DAMAGEINCVALUE)]);
			tab.m_DeCritical = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DECRITICAL)]);
			tab.m_Defense = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DEFENSE)]);
			tab.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DIZZYATTACK)]);
			tab.m_DizzyDef = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DIZZYDEF)]);
			tab.m_Dodge = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_DODGE)]);
			tab.m_HaltAttack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_HALTATTACK)]);
			tab.m_HaltDef = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_HALTDEF)]);
			tab.m_HighAttrWeight = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_HIGHATTRWEIGHT)]);
			tab.m_HighMidAttrWeight = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_HIGHMIDATTRWEIGHT)]);
			tab.m_Hit = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_HIT)]);
			tab.m_HpRecover = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_HPRECOVER)]);
			// Id is read from the first column. No uniqueness check is made here, so two rows with
			// the same Id are both stored.
			tab.m_Id = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_ID)]);
			tab.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LETHARGYATTACK)]);
			tab.m_LethargyDef = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LETHARGYDEF)]);
			tab.m_LevelItemId = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LEVELITEMID)]);
			tab.m_LevelItemNum = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LEVELITEMNUM)]);
			tab.m_LowAttrWeight = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_LOWATTRWEIGHT)]);
			tab.m_MaxHp = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_MAXHP)]);
			tab.m_MaxMP = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_MAXMP)]);
			tab.m_MaxXP = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_MAXXP)]);
			tab.m_MidAttrWeight = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_MIDATTRWEIGHT)]);
			tab.m_MoveSpeed = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_MOVESPEED)]);
			tab.m_MpRecover = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_MPRECOVER)]);
			// The five RandomAttr values use ConvertToSingle, so these columns can hold fractional
			// numbers such as 0.5. The integer columns go through ConvertToInt32 instead.
			tab.m_RandomAttrHighSection = TableManager.ConvertToSingle(valuesList[(int)(_ID.ID_RANDOMATTRHIGHSECTION)]);
			tab.m_RandomAttrLowSection = TableManager.ConvertToSingle(valuesList[(int)(_ID.ID_RANDOMATTRLOWSECTION)]);
			tab.m_RandomAttrMax = TableManager.ConvertToSingle(valuesList[(int)(_ID.ID_RANDOMATTRMAX)]);
			tab.m_RandomAttrMin = TableManager.ConvertToSingle(valuesList[(int)(_ID.ID_RANDOMATTRMIN)]);
			tab.m_RandomAttrMoreHighSection = TableManager.ConvertToSingle(valuesList[(int)(_ID.ID_RANDOMATTRMOREHIGHSECTION)]);
			tab.m_WeakAttack = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_WEAKATTACK)]);
			tab.m_WeakDef = TableManager.ConvertToInt32(valuesList[(int)(_ID.ID_WEAKDEF)]);

			// 追加数据
			if (_hash.ContainsKey(skey))
			{
				// A key seen before already has a list, so the new row is appended after the
				// earlier ones. Rows that share a key keep the order in which the reader delivered
				// them.
				List<object> element = _hash[skey];	
				element.Add(tab);
			}
			else
			{
				// This is the first row for this key, so a new list is created and registered. As
				// a result, every key in _hash maps to a list with at least one entry.
				List<object> element = new List<object>();		
				element.Add(tab);
				// Add would throw on an existing key; the ContainsKey test above rules that case
				// out.
				_hash.Add(skey, element);
			}
		}
	}
}
