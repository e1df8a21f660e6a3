/*
 * Turns rows of a per-level skill table file into Tab_SkillEx records, grouped by key in a
 * caller-supplied dictionary. LoadTable hands the path, the dictionary and SerializableTable to
 * TableManager.ReaderPList. SerializableTable checks the cell count, parses each cell into its
 * field and appends the record to the list for the given key. Most columns are single values
 * exposed as get-only properties. The rest form fixed-size groups: two pairs, one quad and three
 * parallel arrays of seven. Each group is read back through a count method and a getter that
 * returns -1 for out-of-range indexes.
 */
namespace Games.Table
{
	using System;
	using System.Collections.Generic;

	[Serializable()]
	public class Tab_SkillEx
	{
		/// <summary>
		/// Column positions for each field; column 1 is never mapped. Several groups interleave.
		/// DelType and DelNum alternate across columns 16 to 19, and GainsType and GainsNum across
		/// 20 to 23. Each of the seven impacts takes three adjacent columns (impact, send type,
		/// send rate) from 25 to 45. MAX_RECORD is the required cell count, 57.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_SKILLBASEID = 2,
			ID_SKILLDESC = 3,
			ID_SKILLLEV = 4,
			ID_COMBATVALUE = 5,
			ID_SKILLLOGIC = 6,
			ID_LOGICPARAM01 = 7,
			ID_LOGICPARAM02 = 8,
			ID_LOGICPARAM03 = 9,
			ID_LOGICPARAM04 = 10,
			ID_REFIXTHREAT = 11,
			ID_RADIUS = 12,
			ID_CDTIMEID = 13,
			ID_SKILLDELAYTIME = 14,
			ID_SKILLCONTINUETIME = 15,
			ID_DELTYPE_01 = 16,
			ID_DELNUM_01 = 17,
			ID_DELTYPE_02 = 18,
			ID_DELNUM_02 = 19,
			ID_GAINSTYPE_01 = 20,
			ID_GAINSNUM_01 = 21,
			ID_GAINSTYPE_02 = 22,
			ID_GAINSNUM_02 = 23,
			ID_AUTONEXTSKILLID = 24,
			ID_IMPACT_01 = 25,
			ID_IMPACTSENDTYPE_01 = 26,
			ID_IMPACTSENDRATE_01 = 27,
			ID_IMPACT_02 = 28,
			ID_IMPACTSENDTYPE_02 = 29,
			ID_IMPACTSENDRATE_02 = 30,
			ID_IMPACT_03 = 31,
			ID_IMPACTSENDTYPE_03 = 32,
			ID_IMPACTSENDRATE_03 = 33,
			ID_IMPACT_04 = 34,
			ID_IMPACTSENDTYPE_04 = 35,
			ID_IMPACTSENDRATE_04 = 36,
			ID_IMPACT_05 = 37,
			ID_IMPACTSENDTYPE_05 = 38,
			ID_IMPACTSENDRATE_05 = 39,
			ID_IMPACT_06 = 40,
			ID_IMPACTSENDTYPE_06 = 41,
			ID_IMPACTSENDRATE_06 = 42,
			ID_IMPACT_07 = 43,
			ID_IMPACTSENDTYPE_07 = 44,
			ID_IMPACTSENDRATE_07 = 45,
			ID_STARTMOTIONID1 = 46,
			ID_STARTMOTIONID2 = 47,
			ID_FEMALESTARTMOTIONID1 = 48,
			ID_FEMALESTARTMOTIONID2 = 49,
			ID_RANGEEFFECTTYPE = 50,
			ID_RANGEEFFECTTARGET = 51,
			ID_RANGEEFFECTPARA1 = 52,
			ID_RANGEEFFECTPARA2 = 53,
			ID_CLIENTHITINDEX = 54,
			ID_SPECIALHITEFFECTID = 55,
			ID_SPECIALHITSOUNDID = 56,
			MAX_RECORD = 57,
		}

		/// <summary>
		/// Relative path of the data file, used by LoadTable and in both error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/SkillEx.txt";

		private int m_AutoNextSkillId;
		private int m_CDTimeId;
		private int m_ClientHitIndex;
		private int m_CombatValue;
		private int m_Id;
		private float m_Radius;
		private int m_RangeEffectTarget;
		private int m_RangeEffectType;
		private float m_RefixThreat;
		private int m_SkillBaseId;
		private int m_SkillContinueTime;
		private int m_SkillDelayTime;
		private string m_SkillDesc;
		private int m_SkillLev;
		private int m_SkillLogic;
		private int m_SpecialHitEffectId;
		private int m_SpecialHitSoundId;
		/// <summary>
		/// Array lengths must match the literals in the matching count methods, range checks and
		/// slot writes. Changing one without the others causes out-of-range writes or unread slots.
		/// </summary>
		private int[] m_DelNum = new int[2];
		private int[] m_DelType = new int[2];
		private int[] m_FemaleStartMotionId = new int[2];
		private int[] m_GainsNum = new int[2];
		private int[] m_GainsType = new int[2];
		/// <summary>
		/// These three arrays are parallel. The same index in m_Impact, m_ImpactSendType and
		/// m_ImpactSendRate comes from one impact's three adjacent columns.
		/// </summary>
		private int[] m_ImpactSendRate = new int[7];
		private int[] m_ImpactSendType = new int[7];
		private int[] m_Impact = new int[7];
		private int[] m_LogicParam = new int[4];
		private int[] m_RangeEffectPara = new int[2];
		private int[] m_StartMotionId = new int[2];

		/// <summary>
		/// A record created here directly keeps default values, because only SerializableTable
		/// assigns the fields.
		/// </summary>
		public Tab_SkillEx() { }

		public static string GetInstanceFile() { return TAB_FILE_DATA;	}

		public int AutoNextSkillId { get { return m_AutoNextSkillId; } }
		public int CDTimeId { get { return m_CDTimeId; } }
		public int ClientHitIndex { get { return m_ClientHitIndex; } }
		public int CombatValue { get { return m_CombatValue; } }

		/// <summary>
		/// DelNum and DelType are parallel pairs. Slot k of each comes from the same numbered
		/// column pair; for example, slot 1 comes from DelType_02 at column 18 and DelNum_02 at
		/// column 19.
		/// </summary>
		public int getDelNumCount() { return 2; }
		/// <summary>
		/// An index outside 0..1 returns -1 instead of throwing, so a stored -1 and a bad index
		/// look alike unless the caller checks the range with getDelNumCount.
		/// </summary>
		public int GetDelNumbyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_DelNum[idx];
		}

		public int getDelTypeCount() { return 2; }
		public int GetDelTypebyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_DelType[idx];
		}

		/// <summary>
		/// Slots 0 and 1 come from columns 48 and 49. The matching StartMotionId slots come from
		/// columns 46 and 47.
		/// </summary>
		public int getFemaleStartMotionIdCount() { return 2; }
		public int GetFemaleStartMotionIdbyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_FemaleStartMotionId[idx];
		}

		/// <summary>
		/// GainsNum and GainsType pair up by slot like the Del arrays: slot 0 comes from columns 20
		/// and 21, and slot 1 from columns 22 and 23.
		/// </summary>
		public int getGainsNumCount() { return 2; }
		public int GetGainsNumbyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_GainsNum[idx];
		}

		public int getGainsTypeCount() { return 2; }
		public int GetGainsTypebyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_GainsType[idx];
		}

		public int Id { get { return m_Id; } }

		/// <summary>
		/// All three impact accessors accept indexes 0..6 and share one numbering.
		/// </summary>
		public int getImpactSendRateCount() { return 7; }
		public int GetImpactSendRatebyIndex(int idx)
		{
			if (idx < 0 || idx >= 7)
				return -1;
			return m_ImpactSendRate[idx];
		}

		public int getImpactSendTypeCount() { return 7; }
		public int GetImpactSendTypebyIndex(int idx)
		{
			if (idx < 0 || idx >= 7)
				return -1;
			return m_ImpactSendType[idx];
		}

		public int getImpactCount() { return 7; }
		/// <summary>
		/// GetImpactbyIndex(2) returns column 31, and the matching send type and send rate come
		/// from index 2 of the other two accessors, columns 32 and 33. Index 7 or higher, or any
		/// negative index, returns -1.
		/// </summary>
		public int GetImpactbyIndex(int idx)
		{
			if (idx < 0 || idx >= 7)
				return -1;
			return m_Impact[idx];
		}

		/// <summary>
		/// Slots 0 to 3 come from columns 7 to 10; any other index returns -1.
		/// </summary>
		public int getLogicParamCount() { return 4; }
		public int GetLogicParambyIndex(int idx)
		{
			if (idx < 0 || idx >= 4)
				return -1;
			return m_LogicParam[idx];
		}

		/// <summary>
		/// Parsed with TableManager.ConvertToSingle, as is RefixThreat. All other numeric fields
		/// use ConvertToInt32.
		/// </summary>
		public float Radius { get { return m_Radius; } }

		public int getRangeEffectParaCount() { return 2; }
		public int GetRangeEffectParabyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_RangeEffectPara[idx];
		}

		public int RangeEffectTarget { get { return m_RangeEffectTarget; } }
		public int RangeEffectType { get { return m_RangeEffectType; } }
		public float RefixThreat { get { return m_RefixThreat; } }
		public int SkillBaseId { get { return m_SkillBaseId; } }
		public int SkillContinueTime { get { return m_SkillContinueTime; } }
		public int SkillDelayTime { get { return m_SkillDelayTime; } }
		public string SkillDesc { get { return m_SkillDesc; } }
		public int SkillLev { get { return m_SkillLev; } }
		public int SkillLogic { get { return m_SkillLogic; } }
		public int SpecialHitEffectId { get { return m_SpecialHitEffectId; } }
		public int SpecialHitSoundId { get { return m_SpecialHitSoundId; } }

		public int getStartMotionIdCount() { return 2; }
		public int GetStartMotionIdbyIndex(int idx)
		{
			if (idx < 0 || idx >= 2)
				return -1;
			return m_StartMotionId[idx];
		}

		/// <summary>
		/// Loading goes through TableManager.ReaderPList with SerializableTable as the row builder.
		/// A false result is turned into a TableException naming the file, so the method throws or
		/// returns true.
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if ( false == TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab) )
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());
			return true;
		}

		/// <summary>
		/// Builds one record from a row and appends it to _hash under the caller's skey. Any row
		/// whose cell count is not 57 throws before a record is created. The key is not read from
		/// the row, and nothing here checks it against the Id column.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object> > _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			
			// The fields are filled in name order rather than column order. Each line reads its
			// own fixed column, so the order does not matter.
			Tab_SkillEx table = new Tab_SkillEx();
			table.m_AutoNextSkillId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_AUTONEXTSKILLID ]);
			table.m_CDTimeId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_CDTIMEID ]);
			table.m_ClientHitIndex = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_CLIENTHITINDEX ]);
			table.m_CombatValue = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_COMBATVALUE ]);
			// Slot index follows the column name's suffix, not the column position: DelNum_01 at
			// column 17 goes to slot 0 and DelNum_02 at column 19 to slot 1.
			table.m_DelNum[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DELNUM_01 ]);
			table.m_DelNum[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DELNUM_02 ]);
			table.m_DelType[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DELTYPE_01 ]);
			table.m_DelType[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_DELTYPE_02 ]);
			table.m_FemaleStartMotionId[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_FEMALESTARTMOTIONID1 ]);
			table.m_FemaleStartMotionId[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_FEMALESTARTMOTIONID2 ]);
			table.m_GainsNum[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_GAINSNUM_01 ]);
			table.m_GainsNum[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_GAINSNUM_02 ]);
			table.m_GainsType[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_GAINSTYPE_01 ]);
			table.m_GainsType[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_GAINSTYPE_02 ]);
			table.m_Id = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_ID ]);
			// For slot k, the send rate is read from column 27 + 3k. For example, slot 6 reads
			// column 45.
			table.m_ImpactSendRate[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_01 ]);
			table.m_ImpactSendRate[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_02 ]);
			table.m_ImpactSendRate[ 2 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_03 ]);
			table.m_ImpactSendRate[ 3 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_04 ]);
			table.m_ImpactSendRate[ 4 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_05 ]);
			table.m_ImpactSendRate[ 5 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_06 ]);
			table.m_ImpactSendRate[ 6 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDRATE_07 ]);
			// For slot k, the send type is read from column 26 + 3k, one column before the rate.
			// For example, slot 0 reads column 26.
			table.m_ImpactSendType[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_01 ]);
			table.m_ImpactSendType[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_02 ]);
			table.m_ImpactSendType[ 2 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_03 ]);
			table.m_ImpactSendType[ 3 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_04 ]);
			table.m_ImpactSendType[ 4 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_05 ]);
			table.m_ImpactSendType[ 5 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_06 ]);
			table.m_ImpactSendType[ 6 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACTSENDTYPE_07 ]);
			// For slot k, the impact is read from column 25 + 3k. For example, slot 6 reads column
			// 43, which starts the last triplet.
			table.m_Impact[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_01 ]);
			table.m_Impact[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_02 ]);
			table.m_Impact[ 2 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_03 ]);
			table.m_Impact[ 3 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_04 ]);
			table.m_Impact[ 4 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_05 ]);
			table.m_Impact[ 5 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_06 ]);
			table.m_Impact[ 6 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_IMPACT_07 ]);
			table.m_LogicParam[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LOGICPARAM01 ]);
			table.m_LogicParam[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LOGICPARAM02 ]);
			table.m_LogicParam[ 2 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LOGICPARAM03 ]);
			table.m_LogicParam[ 3 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_LOGICPARAM04 ]);
			table.m_Radius = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_RADIUS ]);
			table.m_RangeEffectPara[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_RANGEEFFECTPARA1 ]);
			table.m_RangeEffectPara[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_RANGEEFFECTPARA2 ]);
			table.m_RangeEffectTarget = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_RANGEEFFECTTARGET ]);
			table.m_RangeEffectType = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_RANGEEFFECTTYPE ]);
			table.m_RefixThreat = TableManager.ConvertToSingle(valuesList[ (int)_ID.ID_REFIXTHREAT ]);
			table.m_SkillBaseId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLBASEID ]);
			table.m_SkillContinueTime = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLCONTINUETIME ]);
			table.m_SkillDelayTime = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLDELAYTIME ]);
			// The description text is stored as the cell gave it, with no conversion.
			table.m_SkillDesc = valuesList[ (int)_ID.ID_SKILLDESC ];
			table.m_SkillLev = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLLEV ]);
			table.m_SkillLogic = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SKILLLOGIC ]);
			table.m_SpecialHitEffectId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SPECIALHITEFFECTID ]);
			table.m_SpecialHitSoundId = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_SPECIALHITSOUNDID ]);
			table.m_StartMotionId[ 0 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STARTMOTIONID1 ]);
			table.m_StartMotionId[ 1 ] = TableManager.ConvertToInt32(valuesList[ (int)_ID.ID_STARTMOTIONID2 ]);
			
			// Rows with a key already present are appended to that key's list in arrival order.
			// The first row for a key creates the list.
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
