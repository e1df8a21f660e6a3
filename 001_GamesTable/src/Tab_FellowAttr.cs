/*
 * Loads the FellowAttr table file into read-only Tab_FellowAttr records and groups them in a
 * dictionary by an integer key. LoadTable gives SerializableTable, wrapped in a delegate, to
 * TableManager.ReaderPList with the caller's dictionary. SerializableTable checks the row's field
 * count, parses each column listed in _ID as a string, int or float, and appends the record to its
 * key's list. Repeated columns are gathered into fixed-size arrays that callers read through a
 * count method and a by-index getter. That getter returns a fallback value rather than throwing
 * for an index out of range.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Games.Table
{
	[Serializable]
	public class Tab_FellowAttr
	{
		/// <summary>
		/// Relative path read by the loader and quoted in both error messages.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/FellowAttr.txt";
		
		/// <summary>
		/// Column 1 has no entry and is never read, but MAX_RECORD still demands all 35 fields, so
		/// 34 are stored.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_ATLAS = 3,
			ID_ICON = 4,
			ID_FAKEOBJID = 5,
			ID_NEWMODLEID = 6,
			ID_NEWFAKEOBJID = 7,
			ID_CLASSID = 8,
			ID_QUALITY = 9,
			ID_CALLLEVEL = 10,
			ID_CATCHDESC = 11,
			ID_CATCHRATE = 12,
			/// <summary>
			/// Astrology ids and weights alternate: pair n (1-based) sits at columns 11 + 2n and 12
			/// + 2n, so pair 2 is columns 15 and 16.
			/// </summary>
			ID_ASTROLOGY1 = 13,
			ID_ASTROLOGYWEIGHT1 = 14,
			ID_ASTROLOGY2 = 15,
			ID_ASTROLOGYWEIGHT2 = 16,
			ID_ASTROLOGY3 = 17,
			ID_ASTROLOGYWEIGHT3 = 18,
			/// <summary>
			/// Four contiguous special-skill columns, 19 to 22, unlike the interleaved pairs around
			/// them.
			/// </summary>
			ID_SPECIALSKILL1 = 19,
			ID_SPECIALSKILL2 = 20,
			ID_SPECIALSKILL3 = 21,
			ID_SPECIALSKILL4 = 22,
			/// <summary>
			/// Born skill id and rate also alternate: pair n at 21 + 2n and 22 + 2n, so pair 1 is
			/// columns 23 and 24.
			/// </summary>
			ID_BORNSKILLID1 = 23,
			ID_BORNSKILLRATE1 = 24,
			ID_BORNSKILLID2 = 25,
			ID_BORNSKILLRATE2 = 26,
			ID_PAOPAOTYPE = 27,
			ID_SOUNDID = 28,
			ID_STALLFELLOWID = 29,
			ID_MAINZZHIGHVALUE = 30,
			ID_GROWTHRATEHIGHVALUE = 31,
			ID_ISSHOW = 32,
			ID_ISILLUSION = 33,
			ID_ISILLUSIONED = 34,
			MAX_RECORD = 35,
		}
		
		/// <summary>
		/// Each array length matches the column count for its group and the constant returned by
		/// the matching count method; changing one without the others breaks either the loader or
		/// the range guard.
		/// </summary>
		private int[] m_Astrology = new int[3];
		private int[] m_AstrologyWeight = new int[3];
		private string m_Atlas;
		private int[] m_BornSkillId = new int[2];
		/// <summary>
		/// Float array, so its by-index getter returns 0 rather than -1 when out of range.
		/// </summary>
		private float[] m_BornSkillRate = new float[2];
		private int m_CallLevel;
		private string m_CatchDesc;
		private float m_CatchRate;
		private int m_ClassId;
		private int m_FakeObjId;
		private float m_GrowthRateHighValue;
		private string m_Icon;
		private int m_Id;
		private int m_IsIllusion;
		private int m_IsIllusioned;
		private int m_IsShow;
		private int m_MainZzHighValue;
		private string m_Name;
		private int m_NewFakeObjId;
		private int m_NewModleId;
		private int m_PaoPaoType;
		private int m_Quality;
		private int m_SoundId;
		private int[] m_SpecialSkill = new int[4];
		private int m_StallFellowID;
		
		/// <summary>
		/// Leaves arrays zero-filled and strings null until SerializableTable assigns them.
		/// </summary>
		public Tab_FellowAttr()
		{
		}
		
		#region Property
		
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		
		public int getAstrologyCount()
		{
			return 3;
		}

		public int GetAstrologybyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 3))
			{
				return -1;
			}
			else
			{
				return this.m_Astrology[idx];
			}
		}
		
		public int getAstrologyWeightCount()
		{
			return 3;
		}

		/// <summary>
		/// Shares its index range with GetAstrologybyIndex, so the same idx yields an id and the
		/// weight read from the column right after it; idx 0 gives columns 13 and 14.
		/// </summary>
		public int GetAstrologyWeightbyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 3))
			{
				return -1;
			}
			else
			{
				return this.m_AstrologyWeight[idx];
			}
		}
		
		public string Atlas
		{
			get
			{
				return m_Atlas;
			}
		}
		
		public int getBornSkillIdCount()
		{
			return 2;
		}

		public int GetBornSkillIdbyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 2))
			{
				return -1;
			}
			else
			{
				return this.m_BornSkillId[idx];
			}
		}
		
		public int getBornSkillRateCount()
		{
			return 2;
		}

		/// <summary>
		/// Out-of-range idx returns 0, not the -1 the int getters use; idx 1 returns the rate from
		/// column 24.
		/// </summary>
		public float GetBornSkillRatebyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 2))
			{
				return 0;
			}
			else
			{
				return this.m_BornSkillRate[idx];
			}
		}
		
		public int CallLevel
		{
			get
			{
				return m_CallLevel;
			}
		}
		
		public string CatchDesc
		{
			get
			{
				return m_CatchDesc;
			}
		}
		
		public float CatchRate
		{
			get
			{
				return m_CatchRate;
			}
		}
		
		public int ClassId
		{
			get
			{
				return m_ClassId;
			}
		}
		
		public int FakeObjId
		{
			get
			{
				return m_FakeObjId;
			}
		}
		
		public float GrowthRateHighValue
		{
			get
			{
				return m_GrowthRateHighValue;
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
		
		public int IsIllusion
		{
			get
			{
				return m_IsIllusion;
			}
		}
		
		public int IsIllusioned
		{
			get
			{
				return m_IsIllusioned;
			}
		}
		
		public int IsShow
		{
			get
			{
				return m_IsShow;
			}
		}
		
		public int MainZzHighValue
		{
			get
			{
				return m_MainZzHighValue;
			}
		}
		
		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		
		public int NewFakeObjId
		{
			get
			{
				return m_NewFakeObjId;
			}
		}
		
		public int NewModleId
		{
			get
			{
				return m_NewModleId;
			}
		}
		
		public int PaoPaoType
		{
			get
			{
				return m_PaoPaoType;
			}
		}
		
		public int Quality
		{
			get
			{
				return m_Quality;
			}
		}
		
		public int SoundId
		{
			get
			{
				return m_SoundId;
			}
		}
		
		public int getSpecialSkillCount()
		{
			return 4;
		}

		/// <summary>
		/// Valid idx is 0..3, mapping to columns 19 to 22; anything else returns -1.
		/// </summary>
		public int GetSpecialSkillbyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 4))
			{
				return -1;
			}
			else
			{
				return this.m_SpecialSkill[idx];
			}
		}
		
		public int StallFellowID
		{
			get
			{
				return m_StallFellowID;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns true or throws a TableException naming the file; it never returns false.
		/// </summary>
		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (false == TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			// Rejects any row whose length is not exactly 35 before reading, so a 34-field row
			// throws with both counts instead of failing on an index midway.
			if (valuesList.Length != (int) _ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			
			Tab_FellowAttr cell = new Tab_FellowAttr();

			// Array slot i takes the _ID entry whose name ends in i + 1, so slot 0 comes from
			// ID_ASTROLOGY1 at column 13.
			cell.m_Astrology[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ASTROLOGY1]);
			cell.m_Astrology[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ASTROLOGY2]);
			cell.m_Astrology[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ASTROLOGY3]);
			cell.m_AstrologyWeight[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ASTROLOGYWEIGHT1]);
			cell.m_AstrologyWeight[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ASTROLOGYWEIGHT2]);
			cell.m_AstrologyWeight[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ASTROLOGYWEIGHT3]);
			cell.m_Atlas = valuesList[(int)_ID.ID_ATLAS];
			cell.m_BornSkillId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BORNSKILLID1]);
			cell.m_BornSkillId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BORNSKILLID2]);
			cell.m_BornSkillRate[0] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_BORNSKILLRATE1]);
			cell.m_BornSkillRate[1] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_BORNSKILLRATE2]);
			cell.m_CallLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CALLLEVEL]);
			cell.m_CatchDesc = valuesList[(int)_ID.ID_CATCHDESC];
			cell.m_CatchRate = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_CATCHRATE]);
			cell.m_ClassId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CLASSID]);
			cell.m_FakeObjId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FAKEOBJID]);
			cell.m_GrowthRateHighValue = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_GROWTHRATEHIGHVALUE]);
			cell.m_Icon = valuesList[(int)_ID.ID_ICON];
			cell.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			cell.m_IsIllusion = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISILLUSION]);
			cell.m_IsIllusioned = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISILLUSIONED]);
			cell.m_IsShow = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISSHOW]);
			cell.m_MainZzHighValue = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAINZZHIGHVALUE]);
			cell.m_Name = valuesList[(int)_ID.ID_NAME];
			cell.m_NewFakeObjId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEWFAKEOBJID]);
			cell.m_NewModleId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEWMODLEID]);
			cell.m_PaoPaoType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PAOPAOTYPE]);
			cell.m_Quality = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_QUALITY]);
			cell.m_SoundId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SOUNDID]);
			cell.m_SpecialSkill[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALSKILL1]);
			cell.m_SpecialSkill[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALSKILL2]);
			cell.m_SpecialSkill[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALSKILL3]);
			cell.m_SpecialSkill[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SPECIALSKILL4]);
			cell.m_StallFellowID = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_STALLFELLOWID]);

			// Rows with a repeated key are appended in call order rather than overwriting; the
			// first row for a key creates its list.
			if (_hash.ContainsKey(skey))
			{
				var mydata = _hash[skey];
				mydata.Add(cell);
			}
			else
			{
				var mydata = new List<object>();
				mydata.Add(cell);
				_hash.Add(skey,mydata);
			}
		}
	}
}
