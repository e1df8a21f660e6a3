/*
 * Loads rows of Table/ProfessionConfig_Notice.txt into read-only records. Each record holds
 * per-profession icon names and numeric ids for skills, talents, voices and effigy animations.
 * LoadTable hands the file path and SerializableTable to TableManager.ReaderPList, which calls
 * SerializableTable once per split row. SerializableTable checks the row has exactly 51 columns,
 * copies each column into a new instance and appends it to the list stored under the row key.
 * Afterwards callers only read: single columns through get-only properties, and grouped columns
 * through a fixed count method paired with a bounds-checked by-index getter.
 */
namespace Games.Table
{
	[System.Serializable]
	public class Tab_ProfessionConfigNotice
	{
		/// <summary>
		/// Column positions in a row: each field reads the column equal to its member's value.
		/// Position 1 has no member and no field reads it. MAX_RECORD is the column count that
		/// SerializableTable demands.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_PRONAMEDICID = 2,
			ID_PROICONNAME = 3,
			ID_PROICONSELNAME = 4,
			ID_PROICONNAME_HEAD = 5,
			ID_PROICONNAME_MALE = 6,
			ID_PROICONNAME_FEMALE = 7,
			ID_PROICONNAME_SHEAD = 8,
			ID_SKILLUIICONNAME = 9,
			ID_SKILLBARBASESKILLICON = 10,
			ID_SKILLSERIESNAMEDICID1 = 11,
			ID_SKILLSERIESNAMEDICID2 = 12,
			ID_SKILLSERIESNAMEDICID3 = 13,
			ID_SKILLADDNOTICEDICID1 = 14,
			ID_SKILLADDNOTICEDICID2 = 15,
			ID_SKILLADDNOTICEDICID3 = 16,
			ID_SKILLADDNOTICEDICID4 = 17,
			ID_TALENTNAMEDICID = 18,
			ID_TALENTSERIESICON1 = 19,
			ID_TALENTSERIESICON2 = 20,
			ID_TALENTSERIESICON3 = 21,
			ID_TALENTSERIESNAMEDICID1 = 22,
			ID_TALENTSERIESNAMEDICID2 = 23,
			ID_TALENTSERIESNAMEDICID3 = 24,
			ID_TALENTSERIESFDECDICID1 = 25,
			ID_TALENTSERIESFDECDICID2 = 26,
			ID_TALENTSERIESFDECDICID3 = 27,
			ID_TALENTSERIESSDECDICID1 = 28,
			ID_TALENTSERIESSDECDICID2 = 29,
			ID_TALENTSERIESSDECDICID3 = 30,
			ID_TALENTADDNOTICEDICID1 = 31,
			ID_TALENTADDNOTICEDICID2 = 32,
			ID_TALENTADDNOTICEDICID3 = 33,
			ID_MALEXPVOICE1 = 34,
			ID_FEMALEXPVOICE1 = 35,
			ID_MALEEFFIGYANIMID1 = 36,
			ID_MALEEFFIGYANIMID2 = 37,
			ID_MALEEFFIGYANIMID3 = 38,
			ID_MALEEFFIGYANIMID4 = 39,
			ID_MALEEFFIGYANIMID5 = 40,
			ID_FEMALEEFFIGYANIMID1 = 41,
			ID_FEMALEEFFIGYANIMID2 = 42,
			ID_FEMALEEFFIGYANIMID3 = 43,
			ID_FEMALEEFFIGYANIMID4 = 44,
			ID_FEMALEEFFIGYANIMID5 = 45,
			ID_EQUIPPERFUSIONHELPTIPSDICID = 46,
			ID_GEMDECDICID = 47,
			ID_GUANMODICID = 48,
			ID_FIRSTCHARGEWEAPONFAKEID = 49,
			ID_PRODESCFORCHANGE = 50,
			MAX_RECORD = 51
		}

		/// <summary>
		/// Same path as GetInstanceFile returns, but loading goes through GetInstanceFile's own
		/// literal, so a path change has to be made in both places.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/ProfessionConfig_Notice.txt";

		/// <summary>
		/// Every field is private with no setter, so values are written only by SerializableTable.
		/// An instance made any other way keeps zero ints and null strings.
		/// </summary>
		private int m_EquipPerfusionHelpTipsDicId;

		/// <summary>
		/// Five entries filled from columns 41 to 45 in order. The length 5 is repeated as a
		/// literal in the count method, the index check and SerializableTable, so all of them must
		/// change together.
		/// </summary>
		private int[] m_FemaleEffigyAnimId = new int[5];

		private int m_FemaleXpVoice1;

		private int m_FirstChargeWeaponFakeId;

		private int m_GemDecDicId;

		private int m_GuanMoDicId;

		private int m_Id;

		/// <summary>
		/// Columns 36 to 40, the five entries just before the female group.
		/// </summary>
		private int[] m_MaleEffigyAnimId = new int[5];

		private int m_MaleXpVoice1;

		private int m_ProDescForChange;

		private string m_ProIconName;

		private string m_ProIconNameFemale;

		private string m_ProIconNameHead;

		private string m_ProIconNameMale;

		private string m_ProIconNameSHead;

		private string m_ProIconSelName;

		private int m_ProNameDicId;

		/// <summary>
		/// Four entries from columns 14 to 17, the only group of four in this record.
		/// </summary>
		private int[] m_SkillAddNoticeDicId = new int[4];

		private string m_SkillBarBaseSkillIcon;

		private int[] m_SkillSeriesNameDicId = new int[3];

		private string m_SkillUIIconName;

		private int[] m_TalentAddNoticeDicId = new int[3];

		private int m_TalentNameDicId;

		private int[] m_TalentSeriesFDecDicId = new int[3];

		/// <summary>
		/// Strings from columns 19 to 21; unlike the int groups, an out-of-range index yields
		/// string.Empty rather than -1.
		/// </summary>
		private string[] m_TalentSeriesIcon = new string[3];

		private int[] m_TalentSeriesNameDicId = new int[3];

		private int[] m_TalentSeriesSDecDicId = new int[3];

		public int EquipPerfusionHelpTipsDicId
		{
			get
			{
				return m_EquipPerfusionHelpTipsDicId;
			}
		}

		/// <summary>
		/// Returns the fixed array length, not a count of filled or non-zero entries, so a loop
		/// from 0 up to this value never leaves the range GetFemaleEffigyAnimIdbyIndex accepts.
		/// </summary>
		public int getFemaleEffigyAnimIdCount()
		{
			return 5;
		}

		/// <summary>
		/// Index 0 yields the value loaded from column 41 and index 4 the one from column 45. An
		/// index outside 0 to 4, such as 5 or -2, returns -1 instead of throwing.
		/// </summary>
		public int GetFemaleEffigyAnimIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return m_FemaleEffigyAnimId[idx];
			}
			return -1;
		}

		public int FemaleXpVoice1
		{
			get
			{
				return m_FemaleXpVoice1;
			}
		}

		public int FirstChargeWeaponFakeId
		{
			get
			{
				return m_FirstChargeWeaponFakeId;
			}
		}

		public int GemDecDicId
		{
			get
			{
				return m_GemDecDicId;
			}
		}

		public int GuanMoDicId
		{
			get
			{
				return m_GuanMoDicId;
			}
		}

		public int Id
		{
			get
			{
				return m_Id;
			}
		}

		public int getMaleEffigyAnimIdCount()
		{
			return 5;
		}

		public int GetMaleEffigyAnimIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 5)
			{
				return m_MaleEffigyAnimId[idx];
			}
			return -1;
		}

		public int MaleXpVoice1
		{
			get
			{
				return m_MaleXpVoice1;
			}
		}

		public int ProDescForChange
		{
			get
			{
				return m_ProDescForChange;
			}
		}

		public string ProIconName
		{
			get
			{
				return m_ProIconName;
			}
		}

		public string ProIconNameFemale
		{
			get
			{
				return m_ProIconNameFemale;
			}
		}

		public string ProIconNameHead
		{
			get
			{
				return m_ProIconNameHead;
			}
		}

		public string ProIconNameMale
		{
			get
			{
				return m_ProIconNameMale;
			}
		}

		public string ProIconNameSHead
		{
			get
			{
				return m_ProIconNameSHead;
			}
		}

		public string ProIconSelName
		{
			get
			{
				return m_ProIconSelName;
			}
		}

		public int ProNameDicId
		{
			get
			{
				return m_ProNameDicId;
			}
		}

		public int getSkillAddNoticeDicIdCount()
		{
			return 4;
		}

		/// <summary>
		/// Index 3 reads the value loaded from column 17, while index 4 returns -1; this group's
		/// bound is 4, not the 3 used by the other int groups.
		/// </summary>
		public int GetSkillAddNoticeDicIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 4)
			{
				return m_SkillAddNoticeDicId[idx];
			}
			return -1;
		}

		public string SkillBarBaseSkillIcon
		{
			get
			{
				return m_SkillBarBaseSkillIcon;
			}
		}

		public int getSkillSeriesNameDicIdCount()
		{
			return 3;
		}

		public int GetSkillSeriesNameDicIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_SkillSeriesNameDicId[idx];
			}
			return -1;
		}

		public string SkillUIIconName
		{
			get
			{
				return m_SkillUIIconName;
			}
		}

		public int getTalentAddNoticeDicIdCount()
		{
			return 3;
		}

		public int GetTalentAddNoticeDicIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_TalentAddNoticeDicId[idx];
			}
			return -1;
		}

		public int TalentNameDicId
		{
			get
			{
				return m_TalentNameDicId;
			}
		}

		public int getTalentSeriesFDecDicIdCount()
		{
			return 3;
		}

		public int GetTalentSeriesFDecDicIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_TalentSeriesFDecDicId[idx];
			}
			return -1;
		}

		public int getTalentSeriesIconCount()
		{
			return 3;
		}

		/// <summary>
		/// Example: index 2 returns the string from column 21, while index 3 returns string.Empty.
		/// </summary>
		public string GetTalentSeriesIconbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_TalentSeriesIcon[idx];
			}
			return string.Empty;
		}

		public int getTalentSeriesNameDicIdCount()
		{
			return 3;
		}

		public int GetTalentSeriesNameDicIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_TalentSeriesNameDicId[idx];
			}
			return -1;
		}

		public int getTalentSeriesSDecDicIdCount()
		{
			return 3;
		}

		public int GetTalentSeriesSDecDicIdbyIndex(int idx)
		{
			if (idx >= 0 && idx < 3)
			{
				return m_TalentSeriesSDecDicId[idx];
			}
			return -1;
		}

		public static string GetInstanceFile()
		{
			return "Table/ProfessionConfig_Notice.txt";
		}

		/// <summary>
		/// Returns true or throws: a false result from TableManager.ReaderPList becomes an
		/// exception, so the bool never reports failure. Rows are added into _tab, which belongs to
		/// the caller and may already hold entries.
		/// </summary>
		public static bool LoadTable(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _tab)

		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// Turns one split row into a record and files it under skey.
		/// </summary>
		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object>> _hash)

		{
			// Checks the literal 51, which matches MAX_RECORD. A row with 50 or 52 columns aborts
			// the load with an exception before any field is read, so the fixed indexes below stay
			// inside the array.
			if (valuesList.Length != 51)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			// Fields are filled in name order, not column order. Each reads its own column, so the
			// order of these lines has no effect.
			var tmpTable = new Tab_ProfessionConfigNotice();
			tmpTable.m_EquipPerfusionHelpTipsDicId = TableManager.ConvertToInt32(valuesList[46]);
			tmpTable.m_FemaleEffigyAnimId[0] = TableManager.ConvertToInt32(valuesList[41]);
			tmpTable.m_FemaleEffigyAnimId[1] = TableManager.ConvertToInt32(valuesList[42]);
			tmpTable.m_FemaleEffigyAnimId[2] = TableManager.ConvertToInt32(valuesList[43]);
			tmpTable.m_FemaleEffigyAnimId[3] = TableManager.ConvertToInt32(valuesList[44]);
			tmpTable.m_FemaleEffigyAnimId[4] = TableManager.ConvertToInt32(valuesList[45]);
			tmpTable.m_FemaleXpVoice1 = TableManager.ConvertToInt32(valuesList[35]);
			tmpTable.m_FirstChargeWeaponFakeId = TableManager.ConvertToInt32(valuesList[49]);
			tmpTable.m_GemDecDicId = TableManager.ConvertToInt32(valuesList[47]);
			tmpTable.m_GuanMoDicId = TableManager.ConvertToInt32(valuesList[48]);
			tmpTable.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			tmpTable.m_MaleEffigyAnimId[0] = TableManager.ConvertToInt32(valuesList[36]);
			tmpTable.m_MaleEffigyAnimId[1] = TableManager.ConvertToInt32(valuesList[37]);
			tmpTable.m_MaleEffigyAnimId[2] = TableManager.ConvertToInt32(valuesList[38]);
			tmpTable.m_MaleEffigyAnimId[3] = TableManager.ConvertToInt32(valuesList[39]);
			tmpTable.m_MaleEffigyAnimId[4] = TableManager.ConvertToInt32(valuesList[40]);
			tmpTable.m_MaleXpVoice1 = TableManager.ConvertToInt32(valuesList[34]);
			tmpTable.m_ProDescForChange = TableManager.ConvertToInt32(valuesList[50]);
			// String columns are stored as given, with no conversion or trimming.
			tmpTable.m_ProIconName = valuesList[3];
			tmpTable.m_ProIconNameFemale = valuesList[7];
			tmpTable.m_ProIconNameHead = valuesList[5];
			tmpTable.m_ProIconNameMale = valuesList[6];
			tmpTable.m_ProIconNameSHead = valuesList[8];
			tmpTable.m_ProIconSelName = valuesList[4];
			tmpTable.m_ProNameDicId = TableManager.ConvertToInt32(valuesList[2]);
			tmpTable.m_SkillAddNoticeDicId[0] = TableManager.ConvertToInt32(valuesList[14]);
			tmpTable.m_SkillAddNoticeDicId[1] = TableManager.ConvertToInt32(valuesList[15]);
			tmpTable.m_SkillAddNoticeDicId[2] = TableManager.ConvertToInt32(valuesList[16]);
			tmpTable.m_SkillAddNoticeDicId[3] = TableManager.ConvertToInt32(valuesList[17]);
			tmpTable.m_SkillBarBaseSkillIcon = valuesList[10];
			tmpTable.m_SkillSeriesNameDicId[0] = TableManager.ConvertToInt32(valuesList[11]);
			tmpTable.m_SkillSeriesNameDicId[1] = TableManager.ConvertToInt32(valuesList[12]);
			tmpTable.m_SkillSeriesNameDicId[2] = TableManager.ConvertToInt32(valuesList[13]);
			tmpTable.m_SkillUIIconName = valuesList[9];
			tmpTable.m_TalentAddNoticeDicId[0] = TableManager.ConvertToInt32(valuesList[31]);
			tmpTable.m_TalentAddNoticeDicId[1] = TableManager.ConvertToInt32(valuesList[32]);
			tmpTable.m_TalentAddNoticeDicId[2] = TableManager.ConvertToInt32(valuesList[33]);
			tmpTable.m_TalentNameDicId = TableManager.ConvertToInt32(valuesList[18]);
			tmpTable.m_TalentSeriesFDecDicId[0] = TableManager.ConvertToInt32(valuesList[25]);
			tmpTable.m_TalentSeriesFDecDicId[1] = TableManager.ConvertToInt32(valuesList[26]);
			tmpTable.m_TalentSeriesFDecDicId[2] = TableManager.ConvertToInt32(valuesList[27]);
			tmpTable.m_TalentSeriesIcon[0] = valuesList[19];
			tmpTable.m_TalentSeriesIcon[1] = valuesList[20];
			tmpTable.m_TalentSeriesIcon[2] = valuesList[21];
			tmpTable.m_TalentSeriesNameDicId[0] = TableManager.ConvertToInt32(valuesList[22]);
			tmpTable.m_TalentSeriesNameDicId[1] = TableManager.ConvertToInt32(valuesList[23]);
			tmpTable.m_TalentSeriesNameDicId[2] = TableManager.ConvertToInt32(valuesList[24]);
			tmpTable.m_TalentSeriesSDecDicId[0] = TableManager.ConvertToInt32(valuesList[28]);
			tmpTable.m_TalentSeriesSDecDicId[1] = TableManager.ConvertToInt32(valuesList[29]);
			tmpTable.m_TalentSeriesSDecDicId[2] = TableManager.ConvertToInt32(valuesList[30]);
			// Rows sharing a key are not replaced. A second row with the same skey is appended
			// after the first, so a key maps to every row read for it, in arrival order.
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
