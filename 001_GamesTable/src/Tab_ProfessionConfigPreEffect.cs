/*
 * Loads Table/ProfessionConfig_PreEffect.txt into read-only records, each holding an id and 25
 * effect names. LoadTable passes SerializableTable to TableManager.ReaderPList, which feeds it one
 * row at a time. Each 27-column row becomes one instance appended to the list under its key, and
 * callers then read the names by index.
 */
namespace Games.Table
{
	[System.Serializable]
	public class Tab_ProfessionConfigPreEffect
	{
		/// <summary>
		/// Effect name n sits in column n + 1, so name 1 is column 2 and name 25 is column 26.
		/// Column 1 has no member and is not read.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_EFFECTNAME1 = 2,
			ID_EFFECTNAME2 = 3,
			ID_EFFECTNAME3 = 4,
			ID_EFFECTNAME4 = 5,
			ID_EFFECTNAME5 = 6,
			ID_EFFECTNAME6 = 7,
			ID_EFFECTNAME7 = 8,
			ID_EFFECTNAME8 = 9,
			ID_EFFECTNAME9 = 10,
			ID_EFFECTNAME10 = 11,
			ID_EFFECTNAME11 = 12,
			ID_EFFECTNAME12 = 13,
			ID_EFFECTNAME13 = 14,
			ID_EFFECTNAME14 = 15,
			ID_EFFECTNAME15 = 16,
			ID_EFFECTNAME16 = 17,
			ID_EFFECTNAME17 = 18,
			ID_EFFECTNAME18 = 19,
			ID_EFFECTNAME19 = 20,
			ID_EFFECTNAME20 = 21,
			ID_EFFECTNAME21 = 22,
			ID_EFFECTNAME22 = 23,
			ID_EFFECTNAME23 = 24,
			ID_EFFECTNAME24 = 25,
			ID_EFFECTNAME25 = 26,
			MAX_RECORD = 27
		}

		private const string TAB_FILE_DATA = "Table/ProfessionConfig_PreEffect.txt";

		/// <summary>
		/// Index i holds column i + 2: index 0 is column 2, and index 24 is column 26.
		/// </summary>
		private string[] m_EffectName = new string[25];

		private int m_Id;

		public int getEffectNameCount()
		{
			return 25;
		}

		/// <summary>
		/// Any index outside 0 to 24 returns string.Empty rather than throwing.
		/// </summary>
		public string GetEffectNamebyIndex(int idx)
		{
			if (idx >= 0 && idx < 25)
			{
				return m_EffectName[idx];
			}
			return string.Empty;
		}

		public int Id
		{
			get
			{
				return m_Id;
			}
		}

		public static string GetInstanceFile()
		{
			return "Table/ProfessionConfig_PreEffect.txt";
		}

		/// <summary>
		/// Returns true or throws, so a failed read never surfaces as false. Rows go into the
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
			// 27 counts the id column, the unread column 1 and the 25 names. Any other length
			// throws before anything is indexed.
			if (valuesList.Length != 27)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			var tmpTable = new Tab_ProfessionConfigPreEffect();
			tmpTable.m_EffectName[0] = valuesList[2];
			tmpTable.m_EffectName[1] = valuesList[3];
			tmpTable.m_EffectName[2] = valuesList[4];
			tmpTable.m_EffectName[3] = valuesList[5];
			tmpTable.m_EffectName[4] = valuesList[6];
			tmpTable.m_EffectName[5] = valuesList[7];
			tmpTable.m_EffectName[6] = valuesList[8];
			tmpTable.m_EffectName[7] = valuesList[9];
			tmpTable.m_EffectName[8] = valuesList[10];
			tmpTable.m_EffectName[9] = valuesList[11];
			tmpTable.m_EffectName[10] = valuesList[12];
			tmpTable.m_EffectName[11] = valuesList[13];
			tmpTable.m_EffectName[12] = valuesList[14];
			tmpTable.m_EffectName[13] = valuesList[15];
			tmpTable.m_EffectName[14] = valuesList[16];
			tmpTable.m_EffectName[15] = valuesList[17];
			tmpTable.m_EffectName[16] = valuesList[18];
			tmpTable.m_EffectName[17] = valuesList[19];
			tmpTable.m_EffectName[18] = valuesList[20];
			tmpTable.m_EffectName[19] = valuesList[21];
			tmpTable.m_EffectName[20] = valuesList[22];
			tmpTable.m_EffectName[21] = valuesList[23];
			tmpTable.m_EffectName[22] = valuesList[24];
			tmpTable.m_EffectName[23] = valuesList[25];
			tmpTable.m_EffectName[24] = valuesList[26];
			tmpTable.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			// A duplicate key appends to the existing list instead of replacing it, keeping rows
			// in read order.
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
