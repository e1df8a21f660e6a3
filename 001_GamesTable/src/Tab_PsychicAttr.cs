/*
 * Loads Table/PsychicAttr.txt into read-only records, one per row. Each record holds a name, three
 * icon strings, and numeric columns for class, level, experience, next entry and combat stats.
 * TableManager.ReaderPList drives loading: LoadTable gives it the path and SerializableTable,
 * which is called per row. SerializableTable requires exactly 33 columns, copies each into a new
 * instance and appends that instance to the list kept under the row key. Values are then exposed
 * through get-only properties with no derived logic.
 */
namespace Games.Table
{
	[System.Serializable]
	public class Tab_PsychicAttr
	{
		/// <summary>
		/// Each member's value is the column its field reads. Column 1 has no member and is never
		/// read. MAX_RECORD, 33, is the required row length.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_ATLAS = 3,
			ID_ICON = 4,
			ID_EQUIPICON = 5,
			ID_CLASSID = 6,
			ID_SUBCLASSID = 7,
			ID_COLOR = 8,
			ID_LEVEL = 9,
			ID_NEEDEXP = 10,
			ID_NEXTPSYCHIC = 11,
			ID_BASEEXP = 12,
			ID_MAXHP = 13,
			ID_MAXMP = 14,
			ID_ATTACK = 15,
			ID_DEFENSE = 16,
			ID_HIT = 17,
			ID_DODGE = 18,
			ID_CRITICAL = 19,
			ID_DECRITICAL = 20,
			ID_CRITDAMAGEADD = 21,
			ID_CRITDAMAGEDEC = 22,
			ID_DIZZYATTACK = 23,
			ID_CHARMATTACK = 24,
			ID_LETHARGYATTACK = 25,
			ID_HALTATTACK = 26,
			ID_DIZZYDEF = 27,
			ID_CHARMDEF = 28,
			ID_LETHARGYDEF = 29,
			ID_HALTDEF = 30,
			ID_ALLDEBUFFATT = 31,
			ID_ALLDEBUFFDEF = 32,
			MAX_RECORD = 33
		}

		private const string TAB_FILE_DATA = "Table/PsychicAttr.txt";

		/// <summary>
		/// All fields are private and written only by SerializableTable; an instance created
		/// elsewhere keeps zeros and null strings.
		/// </summary>
		private int m_AllDebuffAtt;

		private int m_AllDebuffDef;

		private string m_Atlas;

		private int m_Attack;

		private int m_BaseExp;

		private int m_CharmAttack;

		private int m_CharmDef;

		private int m_ClassID;

		private int m_Color;

		private int m_CritDamageAdd;

		private int m_CritDamageDec;

		private int m_Critical;

		private int m_Decritical;

		private int m_Defense;

		private int m_DizzyAttack;

		private int m_DizzyDef;

		private int m_Dodge;

		private string m_EquipIcon;

		private int m_HaltAttack;

		private int m_HaltDef;

		private int m_Hit;

		private string m_Icon;

		private int m_Id;

		private int m_LethargyAttack;

		private int m_LethargyDef;

		private int m_Level;

		private int m_MaxHP;

		private int m_MaxMP;

		private string m_Name;

		private int m_NeedExp;

		/// <summary>
		/// Stored as a plain int from column 11; nothing here resolves it to another record.
		/// </summary>
		private int m_NextPsychic;

		private int m_SubClassID;

		/// <summary>
		/// Every property returns its stored value unchanged; none clamps, scales or validates.
		/// </summary>
		public int AllDebuffAtt
		{
			get
			{
				return m_AllDebuffAtt;
			}
		}

		public int AllDebuffDef
		{
			get
			{
				return m_AllDebuffDef;
			}
		}

		public string Atlas
		{
			get
			{
				return m_Atlas;
			}
		}

		public int Attack
		{
			get
			{
				return m_Attack;
			}
		}

		public int BaseExp
		{
			get
			{
				return m_BaseExp;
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

		public int ClassID
		{
			get
			{
				return m_ClassID;
			}
		}

		public int Color
		{
			get
			{
				return m_Color;
			}
		}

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

		public int Decritical
		{
			get
			{
				return m_Decritical;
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

		public string EquipIcon
		{
			get
			{
				return m_EquipIcon;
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

		public string Icon
		{
			get
			{
				return m_Icon;
			}
		}

		public int Id
		{
			get
			{
				return m_Id;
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

		public int Level
		{
			get
			{
				return m_Level;
			}
		}

		public int MaxHP
		{
			get
			{
				return m_MaxHP;
			}
		}

		public int MaxMP
		{
			get
			{
				return m_MaxMP;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}

		public int NeedExp
		{
			get
			{
				return m_NeedExp;
			}
		}

		public int NextPsychic
		{
			get
			{
				return m_NextPsychic;
			}
		}

		public int SubClassID
		{
			get
			{
				return m_SubClassID;
			}
		}

		public static string GetInstanceFile()
		{
			return "Table/PsychicAttr.txt";
		}

		/// <summary>
		/// Either returns true or throws, so callers never see false. Rows are added into the
		/// caller's dictionary _tab.
		/// </summary>
		public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)

		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)

		{
			// A row with any length other than 33 throws with the file name and both sizes before
			// any column is indexed. This keeps the fixed indexes below in range.
			if (valuesList.Length != 33)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			var tmpTable = new Tab_PsychicAttr();
			// Assignments run in field-name order, not column order; for example, Attack reads
			// column 15 while BaseExp reads column 12. Each line reads its own column, so
			// reordering lines changes nothing, but editing a column number moves data between
			// fields.
			tmpTable.m_AllDebuffAtt = TableManager.ConvertToInt32(valuesList[31]);
			tmpTable.m_AllDebuffDef = TableManager.ConvertToInt32(valuesList[32]);
			// String columns such as Atlas, Icon, EquipIcon and Name are kept as read, without
			// conversion.
			tmpTable.m_Atlas = valuesList[3];
			tmpTable.m_Attack = TableManager.ConvertToInt32(valuesList[15]);
			tmpTable.m_BaseExp = TableManager.ConvertToInt32(valuesList[12]);
			tmpTable.m_CharmAttack = TableManager.ConvertToInt32(valuesList[24]);
			tmpTable.m_CharmDef = TableManager.ConvertToInt32(valuesList[28]);
			tmpTable.m_ClassID = TableManager.ConvertToInt32(valuesList[6]);
			tmpTable.m_Color = TableManager.ConvertToInt32(valuesList[8]);
			tmpTable.m_CritDamageAdd = TableManager.ConvertToInt32(valuesList[21]);
			tmpTable.m_CritDamageDec = TableManager.ConvertToInt32(valuesList[22]);
			tmpTable.m_Critical = TableManager.ConvertToInt32(valuesList[19]);
			tmpTable.m_Decritical = TableManager.ConvertToInt32(valuesList[20]);
			tmpTable.m_Defense = TableManager.ConvertToInt32(valuesList[16]);
			tmpTable.m_DizzyAttack = TableManager.ConvertToInt32(valuesList[23]);
			tmpTable.m_DizzyDef = TableManager.ConvertToInt32(valuesList[27]);
			tmpTable.m_Dodge = TableManager.ConvertToInt32(valuesList[18]);
			tmpTable.m_EquipIcon = valuesList[5];
			tmpTable.m_HaltAttack = TableManager.ConvertToInt32(valuesList[26]);
			tmpTable.m_HaltDef = TableManager.ConvertToInt32(valuesList[30]);
			tmpTable.m_Hit = TableManager.ConvertToInt32(valuesList[17]);
			tmpTable.m_Icon = valuesList[4];
			// Id comes from column 0 and is separate from skey, which only chooses the list the
			// record lands in. This code does not require the two to match.
			tmpTable.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tmpTable.m_LethargyAttack = TableManager.ConvertToInt32(valuesList[25]);
			tmpTable.m_LethargyDef = TableManager.ConvertToInt32(valuesList[29]);
			// Level, NeedExp and NextPsychic come from the adjacent columns 9, 10 and 11.
			tmpTable.m_Level = TableManager.ConvertToInt32(valuesList[9]);
			tmpTable.m_MaxHP = TableManager.ConvertToInt32(valuesList[13]);
			tmpTable.m_MaxMP = TableManager.ConvertToInt32(valuesList[14]);
			tmpTable.m_Name = valuesList[2];
			tmpTable.m_NeedExp = TableManager.ConvertToInt32(valuesList[10]);
			tmpTable.m_NextPsychic = TableManager.ConvertToInt32(valuesList[11]);
			tmpTable.m_SubClassID = TableManager.ConvertToInt32(valuesList[7]);
			// A second row with the same skey is appended after the first in the same list;
			// nothing is overwritten.
			if (_hash.ContainsKey(skey))
			{
				var val = _hash[skey];
				val.Add(tmpTable);
			}
			else
			{
				var val = new System.Collections.Generic.List<object>();
				val.Add(tmpTable);
				_hash.Add(skey, val);
			}
		}
	}
}
