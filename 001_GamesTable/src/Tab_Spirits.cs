/*
 * Loads Spirits.txt into Tab_Spirits objects, each holding a spirit's scalar settings and four
 * parallel four-slot arrays. LoadTable gives TableManager.ReaderPList the file path and a delegate
 * over SerializableTable. That method demands exactly 28 columns, parses integer columns with
 * ConvertToInt32, copies string columns unchanged and fills the arrays by fixed slot. Slot i of
 * the attribute-type, attribute-value-id, affection-description and affection-condition arrays
 * comes from columns 12+i, 16+i, 20+i and 24+i, so the same index picks the i-th entry of each
 * block. Each object is appended to the list kept under its row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	/// <summary>
	/// One row of Spirits.txt: one spirit.
	/// Column 0 is the id, column 1 a description the client does not read.
	/// </summary>
	[Serializable]
	public class Tab_Spirits
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NAME = 2,
			ID_QUALITY = 3,
			ID_SHOWINDEX = 4,
			ID_GETWAY = 5,
			ID_ICONTEXNAME = 6,
			ID_BIGTEXNAME = 7,
			ID_MASKTEXNAME = 8,
			ID_CARDDESC = 9,
			ID_CARDDIVTOSTUFFCOUNT = 10,
			ID_FRAGMENTDIVTOSTUFFCOUNT = 11,
			/// <summary>
			/// From column 12 on, the columns come in blocks of four, one block per array, in the
			/// order the arrays are declared.
			/// </summary>
			ID_ATTRTYPE_1 = 12,
			ID_ATTRTYPE_2 = 13,
			ID_ATTRTYPE_3 = 14,
			ID_ATTRTYPE_4 = 15,
			ID_ATTRVALUEID_1 = 16,
			ID_ATTRVALUEID_2 = 17,
			ID_ATTRVALUEID_3 = 18,
			ID_ATTRVALUEID_4 = 19,
			ID_AFFECTIONDESC_1 = 20,
			ID_AFFECTIONDESC_2 = 21,
			ID_AFFECTIONDESC_3 = 22,
			ID_AFFECTIONDESC_4 = 23,
			ID_AFFECTIONCONDITONVALUE_1 = 24,
			ID_AFFECTIONCONDITONVALUE_2 = 25,
			ID_AFFECTIONCONDITONVALUE_3 = 26,
			ID_AFFECTIONCONDITONVALUE_4 = 27,
			/// <summary>
			/// 28 = id, the unread column 1, ten scalar columns (2..11) and four blocks of four
			/// (12..27); a row of 27 or 29 values is rejected.
			/// </summary>
			MAX_RECORD = 28,
		}

		const string TAB_FILE_DATA = @"Table/Spirits.txt";

		int m_Id;
		string m_Name;
		int m_Quality;
		int m_ShowIndex;
		int m_GetWay;
		string m_IconTexName;
		string m_BigTexName;
		string m_MaskTexName;
		string m_CardDesc;
		int m_CardDivToStuffCount;
		int m_FragmentDivToStuffCount;
		const int cst_AttrTypeCount = 4;
		/// <summary>
		/// Each array is allocated at its const length when the instance is created, so
		/// SerializableTable can write slots 0..3 directly; growing a const also needs new enum
		/// entries, new assignments and a larger MAX_RECORD.
		/// </summary>
		int[] m_AttrType = new int[cst_AttrTypeCount];
		const int cst_AttrValueIDCount = 4;
		int[] m_AttrValueID = new int[cst_AttrValueIDCount];
		const int cst_AffectionDescCount = 4;
		string[] m_AffectionDesc = new string[cst_AffectionDescCount];
		const int cst_AffectionConditonValueCount = 4;
		int[] m_AffectionConditonValue = new int[cst_AffectionConditonValueCount];

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id
		{
			get { return m_Id; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public int Quality
		{
			get { return m_Quality; }
		}

		public int ShowIndex
		{
			get { return m_ShowIndex; }
		}

		public int GetWay
		{
			get { return m_GetWay; }
		}

		public string IconTexName
		{
			get { return m_IconTexName; }
		}

		public string BigTexName
		{
			get { return m_BigTexName; }
		}

		public string MaskTexName
		{
			get { return m_MaskTexName; }
		}

		public string CardDesc
		{
			get { return m_CardDesc; }
		}

		public int CardDivToStuffCount
		{
			get { return m_CardDivToStuffCount; }
		}

		public int FragmentDivToStuffCount
		{
			get { return m_FragmentDivToStuffCount; }
		}

		public int getAttrTypeCount()
		{
			// Counts are the const lengths, 4 each, and do not depend on which slots hold data.
			return cst_AttrTypeCount;
		}

		public int GetAttrTypebyIndex(int idx)
		{
			if (0 <= idx && idx < cst_AttrTypeCount)
			{
				return m_AttrType[idx];
			}
			// Integer getters return -1 for an index outside 0..3, e.g. GetAttrTypebyIndex(4) is
			// -1, which a caller cannot tell from a stored -1.
			return -1;
		}

		public int getAttrValueIDCount()
		{
			return cst_AttrValueIDCount;
		}

		public int GetAttrValueIDbyIndex(int idx)
		{
			if (0 <= idx && idx < cst_AttrValueIDCount)
			{
				return m_AttrValueID[idx];
			}
			return -1;
		}

		public int getAffectionDescCount()
		{
			return cst_AffectionDescCount;
		}

		public string GetAffectionDescbyIndex(int idx)
		{
			if (0 <= idx && idx < cst_AffectionDescCount)
			{
				return m_AffectionDesc[idx];
			}
			// This string getter returns null instead of -1 for an out-of-range index, so callers
			// test for null here.
			return null;
		}

		public int getAffectionConditonValueCount()
		{
			return cst_AffectionConditonValueCount;
		}

		public int GetAffectionConditonValuebyIndex(int idx)
		{
			if (0 <= idx && idx < cst_AffectionConditonValueCount)
			{
				return m_AffectionConditonValue[idx];
			}
			return -1;
		}

		public static bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), new SerializableTable(SerializableTable), _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			Tab_Spirits _Instance = new Tab_Spirits();
			_Instance.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			_Instance.m_Name = valuesList[(int)_ID.ID_NAME];
			_Instance.m_Quality = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_QUALITY]);
			_Instance.m_ShowIndex = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWINDEX]);
			_Instance.m_GetWay = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GETWAY]);
			// The three texture-name columns 6 to 8 are copied as strings without any check.
			_Instance.m_IconTexName = valuesList[(int)_ID.ID_ICONTEXNAME];
			_Instance.m_BigTexName = valuesList[(int)_ID.ID_BIGTEXNAME];
			_Instance.m_MaskTexName = valuesList[(int)_ID.ID_MASKTEXNAME];
			_Instance.m_CardDesc = valuesList[(int)_ID.ID_CARDDESC];
			_Instance.m_CardDivToStuffCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CARDDIVTOSTUFFCOUNT]);
			_Instance.m_FragmentDivToStuffCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FRAGMENTDIVTOSTUFFCOUNT]);
			// Worked example for slot 2: m_AttrType[2] from column 14, m_AttrValueID[2] from
			// column 18, m_AffectionDesc[2] from column 22 and m_AffectionConditonValue[2] from
			// column 26.
			_Instance.m_AttrType[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRTYPE_1]);
			_Instance.m_AttrType[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRTYPE_2]);
			_Instance.m_AttrType[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRTYPE_3]);
			_Instance.m_AttrType[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRTYPE_4]);
			_Instance.m_AttrValueID[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUEID_1]);
			_Instance.m_AttrValueID[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUEID_2]);
			_Instance.m_AttrValueID[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUEID_3]);
			_Instance.m_AttrValueID[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ATTRVALUEID_4]);
			// Affection descriptions are kept as raw strings; every other array takes integers
			// through ConvertToInt32.
			_Instance.m_AffectionDesc[0] = valuesList[(int)_ID.ID_AFFECTIONDESC_1];
			_Instance.m_AffectionDesc[1] = valuesList[(int)_ID.ID_AFFECTIONDESC_2];
			_Instance.m_AffectionDesc[2] = valuesList[(int)_ID.ID_AFFECTIONDESC_3];
			_Instance.m_AffectionDesc[3] = valuesList[(int)_ID.ID_AFFECTIONDESC_4];
			_Instance.m_AffectionConditonValue[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AFFECTIONCONDITONVALUE_1]);
			_Instance.m_AffectionConditonValue[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AFFECTIONCONDITONVALUE_2]);
			_Instance.m_AffectionConditonValue[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AFFECTIONCONDITONVALUE_3]);
			_Instance.m_AffectionConditonValue[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AFFECTIONCONDITONVALUE_4]);
			List<object> rows;
			// Rows under a key already seen are appended to that key's list.
			if (!_hash.TryGetValue(skey, out rows))
			{
				rows = new List<object>();
				_hash.Add(skey, rows);
			}
			rows.Add(_Instance);
		}
	}
}
