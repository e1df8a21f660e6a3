/*
 * Turns rows of a skill table file into Tab_SkillBase records and groups them by key in a
 * dictionary the caller supplies. LoadTable passes the file path, the target dictionary and
 * SerializableTable to TableManager.ReaderPList. SerializableTable is the builder that turns one
 * row's cell strings and a key into a record. Each record's private fields are written only inside
 * this class, so outside code reads them through get-only properties. Three fixed-size groups of
 * numbered columns are read back through a count method and a by-index getter.
 */
namespace Games.Table
{
	using System;
	using System.Collections.Generic;

	[Serializable()]
	public class Tab_SkillBase
	{
		/// <summary>
		/// Maps each field to its column position in a row. No member has the value 1, so column 1
		/// is never read into a field. MAX_RECORD is not a column; it is the exact cell count a row
		/// must have.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_ISSHOWSKILLNAME = 3,
			ID_ISAUTOSELECTTAR = 4,
			ID_ICON = 5,
			ID_PROFESSIONID = 6,
			ID_SKILLLAYER = 7,
			ID_SKILLCLASS = 8,
			ID_SKILLSUBCLASS = 9,
			ID_CLASSFORTALENT = 10,
			ID_ISDISABLEMOVE = 11,
			ID_ISBREAKBYOTHERSKILL = 12,
			ID_ISBREAKBEATTACKED = 13,
			ID_ISBREAKBYMOVE = 14,
			ID_ISREMOVEIMPACTWHENBREAK = 15,
			ID_TARGETTYPE = 16,
			ID_ISCANLEVELUP = 17,
			ID_ISNEEDSTOPEFFECTID1 = 18,
			ID_ISNEEDSTOPEFFECTID2 = 19,
			ID_ISNEEDSTOPEFFECTID3 = 20,
			ID_NAMEBORADHEIGHTREFIX = 21,
			ID_NAMEBORADNORMALTIME = 22,
			ID_CAMERAANIMNAME = 23,
			ID_BULLETID1 = 24,
			ID_BULLETID2 = 25,
			ID_BULLETID3 = 26,
			ID_LIGHTNINGEFFECTID = 27,
			ID_DYNARANGEFFECTTYPE = 28,
			ID_DYNARANGEEFFECTPARA1 = 29,
			ID_DYNARANGEEFFECTPARA2 = 30,
			ID_DYNAEFFECTTIME = 31,
			ID_ISATTACKADDTIONSOUND = 32,
			ID_ISCLIENTPLAYFIRST = 33,
			ID_CANFLY = 34,
			ID_ISSELEFORAUTOFIGHT = 35,
			ID_PRIORITYFORAUTOFIGHT = 36,
			ID_ISPROFINALSKILL = 37,
			ID_ISDISABLEWHENDS = 38,
			ID_ISCANUSEWHENDISABLESKILL = 39,
			MAX_RECORD = 40,
		}

		/// <summary>
		/// Relative path of the data file, returned by GetInstanceFile. It is used both to load the
		/// file and in both error messages thrown here.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/SkillBase.txt";

		private string m_CameraAnimName;
		private int m_CanFly;
		private int m_ClassForTalent;
		private float m_DynaEffectTime;
		private int m_DynaRangEffectType;
		private string m_Icon;
		private int m_Id;
		private int m_IsAttackAddtionSound;
		private int m_IsAutoSelectTar;
		private int m_IsBreakBeAttacked;
		private int m_IsBreakByMove;
		private int m_IsBreakByOtherSkill;
		private int m_IsCanLevelUp;
		private int m_IsCanUseWhenDisableSkill;
		private int m_IsClientPlayFirst;
		private int m_IsDisableMove;
		private int m_IsDisableWhenDS;
		private int m_IsProFinalSkill;
		private int m_IsRemoveImpactWhenBreak;
		private int m_IsSeleForAutoFight;
		private int m_IsShowSkillName;
		private int m_LightningEffectId;
		private string m_Name;
		private float m_NameBoradHeightRefix;
		private int m_NameBoradNormalTime;
		private int m_PriorityForAutoFight;
		private int m_ProfessionId;
		private int m_SkillClass;
		private int m_SkillLayer;
		private int m_SkillSubClass;
		private int m_TargetType;
		/// <summary>
		/// Each array's length must match the literal used in its count method, in its by-index
		/// range check and in the slot writes in SerializableTable. Growing a group means changing
		/// all four places together.
		/// </summary>
		private int[] m_BulletID = new int[3];
		private int[] m_DynaRangeEffectPara = new int[2];
		private int[] m_IsNeedStopEffectId = new int[3];

		/// <summary>
		/// Outside code can call this, but the record then keeps default values (zeros, nulls and
		/// zero-filled arrays), because only SerializableTable assigns the fields.
		/// </summary>
		public Tab_SkillBase() { }

		/// <summary>
		/// Static, so the loader and error messages can name the file before any record exists.
		/// </summary>
		public static string GetInstanceFile() { return TAB_FILE_DATA;	}

		/// <summary>
		/// Returns the literal length of m_BulletID, so a loop from 0 to this count stays inside
		/// the range GetBulletIDbyIndex accepts.
		/// </summary>
		public int getBulletIDCount() { return 3; }
		/// <summary>
		/// An index outside 0..2 returns -1 instead of throwing. A cell that really holds -1
		/// returns the same value, so check the index against getBulletIDCount when the difference
		/// matters. For example, index 1 yields the value parsed from column 25.
		/// </summary>
		public int GetBulletIDbyIndex(int idx)
		{
			if (idx < 0 || idx >= 3)
				return -1;
			return m_BulletID[idx];
		}

		/// <summary>
		/// String fields such as this one hold the cell text exactly as the row supplied it.
		/// </summary>
		public string CameraAnimName { get { return m_CameraAnimName; } }
		public int CanFly { get { return m_CanFly; } }
		public int ClassForTalent { get { return m_ClassForTalent; } }
		/// <summary>
		/// One of two float fields, along with NameBoradHeightRefix. Both go through
		/// TableManager.ConvertToSingle; every other numeric field uses ConvertToInt32.
		/// </summary>
		public float DynaEffectTime { get { return m_DynaEffectTime; } }
		public int DynaRangEffectType { get { return m_DynaRangEffectType; } }

		public int getDynaRangeEffectParaCount() { return 2; }
		/// <summary>
		/// Same -1 rule, for indexes outside 0..1. Slot 0 holds column 29 and slot 1 holds column
		/// 30.
		/// </summary>
		public int GetDynaRangeEffectParabyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_DynaRangeEffectPara[idx];
		}

		public string Icon { get { return m_Icon; } }
		public int Id { get { return m_Id; } }
		public int IsAttackAddtionSound { get { return m_IsAttackAddtionSound; } }
		public int IsAutoSelectTar { get { return m_IsAutoSelectTar; } }
		public int IsBreakBeAttacked { get { return m_IsBreakBeAttacked; } }
		public int IsBreakByMove { get { return m_IsBreakByMove; } }
		public int IsBreakByOtherSkill { get { return m_IsBreakByOtherSkill; } }
		public int IsCanLevelUp { get { return m_IsCanLevelUp; } }
		public int IsCanUseWhenDisableSkill { get { return m_IsCanUseWhenDisableSkill; } }
		public int IsClientPlayFirst { get { return m_IsClientPlayFirst; } }
		public int IsDisableMove { get { return m_IsDisableMove; } }
		public int IsDisableWhenDS { get { return m_IsDisableWhenDS; } }

		public int getIsNeedStopEffectIdCount() { return 3; }
		/// <summary>
		/// Same -1 rule, for indexes outside 0..2. Slots 0, 1 and 2 hold columns 18, 19 and 20.
		/// </summary>
		public int GetIsNeedStopEffectIdbyIndex(int idx)
		{
			if (idx < 0 || idx >= 3)
				return -1;
			return m_IsNeedStopEffectId[idx];
		}

		public int IsProFinalSkill { get { return m_IsProFinalSkill; } }
		public int IsRemoveImpactWhenBreak { get { return m_IsRemoveImpactWhenBreak; } }
		public int IsSeleForAutoFight { get { return m_IsSeleForAutoFight; } }
		public int IsShowSkillName { get { return m_IsShowSkillName; } }
		public int LightningEffectId { get { return m_LightningEffectId; } }
		public string Name { get { return m_Name; } }
		public float NameBoradHeightRefix { get { return m_NameBoradHeightRefix; } }
		public int NameBoradNormalTime { get { return m_NameBoradNormalTime; } }
		public int PriorityForAutoFight { get { return m_PriorityForAutoFight; } }
		public int ProfessionId { get { return m_ProfessionId; } }
		public int SkillClass { get { return m_SkillClass; } }
		public int SkillLayer { get { return m_SkillLayer; } }
		public int SkillSubClass { get { return m_SkillSubClass; } }
		public int TargetType { get { return m_TargetType; } }

		/// <summary>
		/// Reading is delegated to TableManager.ReaderPList, with SerializableTable as the row
		/// builder filling _tab. A false result becomes a TableException naming the file, so this
		/// method either throws or returns true and never returns false.
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if ( false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab) )
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
			return true;
		}

		/// <summary>
		/// Builds one record from a row and adds it to _hash under skey. A row that does not have
		/// exactly 40 cells throws a TableException before anything is created or added. The key
		/// comes from the caller, not from the row, and nothing here compares it with the Id
		/// column.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			
			// The assignments run in field-name order, not column order. Each reads its own fixed
			// column, so reordering them changes nothing. Adding a column means adding an _ID
			// member, raising MAX_RECORD and adding an assignment here.
			Tab_SkillBase table = new Tab_SkillBase();
			// Numbered columns fill array slots from zero: BULLETID1 at column 24 goes to slot 0
			// and BULLETID3 at column 26 to slot 2.
			table.m_BulletID[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_BULLETID1 ]);
			table.m_BulletID[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_BULLETID2 ]);
			table.m_BulletID[ 2 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_BULLETID3 ]);
			// Text cells are stored without conversion.
			table.m_CameraAnimName = valuesList[ (int)_ID.ID_CAMERAANIMNAME ];
			table.m_CanFly = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_CANFLY ]);
			table.m_ClassForTalent = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_CLASSFORTALENT ]);
			table.m_DynaEffectTime = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_DYNAEFFECTTIME ]);
			table.m_DynaRangEffectType = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DYNARANGEFFECTTYPE ]);
			table.m_DynaRangeEffectPara[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DYNARANGEEFFECTPARA1 ]);
			table.m_DynaRangeEffectPara[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DYNARANGEEFFECTPARA2 ]);
			table.m_Icon = valuesList[ (int)_ID.ID_ICON ];
			table.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID ]);
			table.m_IsAttackAddtionSound = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISATTACKADDTIONSOUND ]);
			table.m_IsAutoSelectTar = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISAUTOSELECTTAR ]);
			table.m_IsBreakBeAttacked = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISBREAKBEATTACKED ]);
			table.m_IsBreakByMove = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISBREAKBYMOVE ]);
			table.m_IsBreakByOtherSkill = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISBREAKBYOTHERSKILL ]);
			table.m_IsCanLevelUp = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISCANLEVELUP ]);
			table.m_IsCanUseWhenDisableSkill = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISCANUSEWHENDISABLESKILL ]);
			table.m_IsClientPlayFirst = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISCLIENTPLAYFIRST ]);
			table.m_IsDisableMove = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISDISABLEMOVE ]);
			table.m_IsDisableWhenDS = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISDISABLEWHENDS ]);
			table.m_IsNeedStopEffectId[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISNEEDSTOPEFFECTID1 ]);
			table.m_IsNeedStopEffectId[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISNEEDSTOPEFFECTID2 ]);
			table.m_IsNeedStopEffectId[ 2 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISNEEDSTOPEFFECTID3 ]);
			table.m_IsProFinalSkill = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISPROFINALSKILL ]);
			table.m_IsRemoveImpactWhenBreak = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISREMOVEIMPACTWHENBREAK ]);
			table.m_IsSeleForAutoFight = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISSELEFORAUTOFIGHT ]);
			table.m_IsShowSkillName = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ISSHOWSKILLNAME ]);
			table.m_LightningEffectId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LIGHTNINGEFFECTID ]);
			table.m_Name = valuesList[ (int)_ID.ID_NAME ];
			table.m_NameBoradHeightRefix = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_NAMEBORADHEIGHTREFIX ]);
			table.m_NameBoradNormalTime = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_NAMEBORADNORMALTIME ]);
			table.m_PriorityForAutoFight = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_PRIORITYFORAUTOFIGHT ]);
			table.m_ProfessionId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_PROFESSIONID ]);
			table.m_SkillClass = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLCLASS ]);
			table.m_SkillLayer = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLLAYER ]);
			table.m_SkillSubClass = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLSUBCLASS ]);
			table.m_TargetType = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_TARGETTYPE ]);
			
			// Duplicate keys are accepted. A later row with the same skey is appended to the
			// existing list, so one key can hold several records in the order they arrive. The
			// first row for a key creates its list.
			if (_hash.ContainsKey(skey))
			{
				List<object> _table0 = _hash[skey];
				_table0.Add(table);
			}
			else
			{
				List<object> _table1 = new List<object>();
				_table1.Add(table);
				_hash.Add(skey, _table1);
			}
		}
	}
}
