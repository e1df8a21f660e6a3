/*
 * Holds one row of Table/RefineLevel.txt: an id, a max level and a property id, plus repeating
 * column groups packed into fixed-size arrays. Twenty pairs of an add value and a refine effect
 * fill two 20-element arrays. Four triples of an attribute, its value and a level fill three
 * 4-element arrays. LoadTable passes SerializableTable to TableManager.ReaderPList as the row
 * callback. That callback checks the field count, parses every column into the arrays and appends
 * the new object to the caller's dictionary under the row key. After loading, callers read the
 * arrays only through the count and by-index methods, which guard the index range.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_RefineLevel 
	{
		private const string TAB_FILE_DATA = "Table/RefineLevel.txt";

		public static string GetInstanceFile()
		{ 
			return TAB_FILE_DATA; 
		}

		/// <summary>
		/// Fields follow a fixed pattern. Add value n is at 2+2n and refine effect n is at 3+2n,
		/// for n from 1 to 20, covering 4 to 43. Attribute k is at 41+3k, its value at 42+3k and
		/// its level at 43+3k, for k from 1 to 4, covering 44 to 55. Field 1 is never read, and
		/// MAX_RECORD of 56 is the exact field count a row must have.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_MAXLEVEL = 2,
			ID_PROPID = 3,
			ID_ADDVALUE_1 = 4,
			ID_REFINEEFFECT1 = 5,
			ID_ADDVALUE_2 = 6,
			ID_REFINEEFFECT2 = 7,
			ID_ADDVALUE_3 = 8,
			ID_REFINEEFFECT3 = 9,
			ID_ADDVALUE_4 = 10,
			ID_REFINEEFFECT4 = 11,
			ID_ADDVALUE_5 = 12,
			ID_REFINEEFFECT5 = 13,
			ID_ADDVALUE_6 = 14,
			ID_REFINEEFFECT6 = 15,
			ID_ADDVALUE_7 = 16,
			ID_REFINEEFFECT7 = 17,
			ID_ADDVALUE_8 = 18,
			ID_REFINEEFFECT8 = 19,
			ID_ADDVALUE_9 = 20,
			ID_REFINEEFFECT9 = 21,
			ID_ADDVALUE_10 = 22,
			ID_REFINEEFFECT10 = 23,
			ID_ADDVALUE_11 = 24,
			ID_REFINEEFFECT11 = 25,
			ID_ADDVALUE_12 = 26,
			ID_REFINEEFFECT12 = 27,
			ID_ADDVALUE_13 = 28,
			ID_REFINEEFFECT13 = 29,
			ID_ADDVALUE_14 = 30,
			ID_REFINEEFFECT14 = 31,
			ID_ADDVALUE_15 = 32,
			ID_REFINEEFFECT15 = 33,
			ID_ADDVALUE_16 = 34,
			ID_REFINEEFFECT16 = 35,
			ID_ADDVALUE_17 = 36,
			ID_REFINEEFFECT17 = 37,
			ID_ADDVALUE_18 = 38,
			ID_REFINEEFFECT18 = 39,
			ID_ADDVALUE_19 = 40,
			ID_REFINEEFFECT19 = 41,
			ID_ADDVALUE_20 = 42,
			ID_REFINEEFFECT20 = 43,
			ID_ADDATTR_1 = 44,
			ID_ADDATTRVAL_1 = 45,
			ID_LEVEL_1 = 46,
			ID_ADDATTR_2 = 47,
			ID_ADDATTRVAL_2 = 48,
			ID_LEVEL_2 = 49,
			ID_ADDATTR_3 = 50,
			ID_ADDATTRVAL_3 = 51,
			ID_LEVEL_3 = 52,
			ID_ADDATTR_4 = 53,
			ID_ADDATTRVAL_4 = 54,
			ID_LEVEL_4 = 55,
			MAX_RECORD = 56,
		}

		// ID
		private int m_Id;
		public int Id
		{
			get{ return m_Id; }
		}

		// 最大强化等级
		private int m_MaxLevel;
		public int MaxLevel
		{
			get{ return m_MaxLevel; }
		}

		// 属性ID
		private int m_PropId;
		public int PropId
		{
			get{ return m_PropId; }
		}

		// 强化属性加成（右侧）
		private int[] m_AddAttrVal = new int[4];
		/// <summary>
		/// Returns a fixed 4, which must stay equal to the array length and to the four ADDATTRVAL
		/// columns.
		/// </summary>
		public int getAddAttrValCount()
		{
			return 4; 
		}

		/// <summary>
		/// Any index outside 0 to 3 returns -1 instead of throwing. A stored value of -1 looks the
		/// same as an out-of-range index.
		/// </summary>
		public int GetAddAttrValbyIndex(int idx)
		{
			if (idx >= 0 && idx < 4)
				return this.m_AddAttrVal[idx];
			else
				return -1;			 
		}
		// 强化属性（左侧）
		private int[] m_AddAttr = new int[4];
		/// <summary>
		/// Fixed at 4 to match the array allocated above and the four ADDATTR columns.
		/// </summary>
		public int getAddAttrCount()
		{
			return 4; 
		}

		/// <summary>
		/// Element i was parsed from field 44+3i; for example, index 2 comes from field 50.
		/// </summary>
		public int GetAddAttrbyIndex(int idx)
		{
			if (idx >= 0 && idx < 4)
				return this.m_AddAttr[idx];
			else
				return -1;			 
		}
		/// <summary>
		/// Holds the 20 add values as floats; element i comes from field 4+2i, so element 0 is
		/// field 4 and element 19 is field 42.
		/// </summary>
		private float[] m_AddValue = new float[20];
		public int getAddValueCount()
		{
			return 20; 
		}

		/// <summary>
		/// Unlike the other by-index methods, this one returns 0f rather than -1 for an index
		/// outside 0 to 19.
		/// </summary>
		public float GetAddValuebyIndex(int idx)
		{
			if (idx >= 0 && idx < 20)
				return this.m_AddValue[idx];
			else
				return 0f;			 
		}
		// 强化等级列表
		private int[] m_Level = new int[4];
		/// <summary>
		/// Fixed at 4, matching the four LEVEL columns at fields 46, 49, 52 and 55.
		/// </summary>
		public int getLevelCount()
		{
			return 4; 
		}

		/// <summary>
		/// Index i maps to field 46+3i, and anything outside 0 to 3 yields -1.
		/// </summary>
		public int GetLevelbyIndex(int idx)
		{
			if (idx >= 0 && idx < 4)
				return this.m_Level[idx];
			else
				return -1;			 
		}
		// 精炼效果
		private int[] m_RefineEffect = new int[20];
		/// <summary>
		/// Fixed at 20, matching the twenty REFINEEFFECT columns; each entry sits just after its
		/// add value.
		/// </summary>
		public int getRefineEffectCount()
		{
			return 20; 
		}

		/// <summary>
		/// Element i comes from field 5+2i; for example, GetRefineEffectbyIndex(3) returns field
		/// 11, and an index outside 0 to 19 returns -1.
		/// </summary>
		public int GetRefineEffectbyIndex(int idx)
		{
			if (idx >= 0 && idx < 20)
				return this.m_RefineEffect[idx];
			else
				return -1;			 
		}

		/// <summary>
		/// Returns true or throws a TableException; a false from the reader is turned into an
		/// exception, so this never returns false.
		/// </summary>
		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			if (TableManager.ReaderPList(GetInstanceFile(),new SerializableTable(SerializableTable),_tab) == false)
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!",GetInstanceFile());				
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList,int skey,Dictionary<int,List<object>> _hash)
		{
			// The count check runs before any array write, so a short row cannot index past the
			// end of valuesList.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}

			Tab_RefineLevel t = new Tab_RefineLevel();

			// The four attribute values come from fields 45, 48, 51 and 54, and the attributes
			// themselves from 44, 47, 50 and 53.
			t.m_AddAttrVal[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTRVAL_1]);
			t.m_AddAttrVal[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTRVAL_2]);
			t.m_AddAttrVal[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTRVAL_3]);
			t.m_AddAttrVal[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTRVAL_4]);
			t.m_AddAttr[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTR_1]);
			t.m_AddAttr[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTR_2]);
			t.m_AddAttr[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTR_3]);
			t.m_AddAttr[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ADDATTR_4]);
			// Add values use ConvertToSingle; every other column in this row is parsed with
			// ConvertToInt32.
			t.m_AddValue[0] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_1]);
			t.m_AddValue[1] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_2]);
			t.m_AddValue[2] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_3]);
			t.m_AddValue[3] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_4]);
			t.m_AddValue[4] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_5]);
			t.m_AddValue[5] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_6]);
			t.m_AddValue[6] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_7]);
			t.m_AddValue[7] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_8]);
			t.m_AddValue[8] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_9]);
			t.m_AddValue[9] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_10]);
			t.m_AddValue[10] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_11]);
			t.m_AddValue[11] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_12]);
			t.m_AddValue[12] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_13]);
			t.m_AddValue[13] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_14]);
			t.m_AddValue[14] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_15]);
			t.m_AddValue[15] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_16]);
			t.m_AddValue[16] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_17]);
			t.m_AddValue[17] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_18]);
			t.m_AddValue[18] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_19]);
			t.m_AddValue[19] = TableManager.ConvertToSingle(valuesList[(int)_ID.ID_ADDVALUE_20]);
			t.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Levels fill array slots 0 to 3 in column order, so slot i always lines up with
			// attribute i and attribute value i.
			t.m_Level[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_1]);
			t.m_Level[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_2]);
			t.m_Level[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_3]);
			t.m_Level[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LEVEL_4]);
			t.m_MaxLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXLEVEL]);
			t.m_PropId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROPID]);
			// Refine effects fill slots 0 to 19 from the odd fields 5 to 43, so slot i lines up
			// with add value slot i.
			t.m_RefineEffect[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT1]);
			t.m_RefineEffect[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT2]);
			t.m_RefineEffect[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT3]);
			t.m_RefineEffect[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT4]);
			t.m_RefineEffect[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT5]);
			t.m_RefineEffect[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT6]);
			t.m_RefineEffect[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT7]);
			t.m_RefineEffect[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT8]);
			t.m_RefineEffect[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT9]);
			t.m_RefineEffect[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT10]);
			t.m_RefineEffect[10] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT11]);
			t.m_RefineEffect[11] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT12]);
			t.m_RefineEffect[12] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT13]);
			t.m_RefineEffect[13] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT14]);
			t.m_RefineEffect[14] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT15]);
			t.m_RefineEffect[15] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT16]);
			t.m_RefineEffect[16] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT17]);
			t.m_RefineEffect[17] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT18]);
			t.m_RefineEffect[18] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT19]);
			t.m_RefineEffect[19] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REFINEEFFECT20]);

			// Rows sharing skey go into one list in the order they are passed in, and a new key
			// starts a one-element list.
			if (_hash.ContainsKey(skey))
			{
				List<object> l = _hash[skey];
				l.Add(t);
			}
			else
			{
				List<object> l = new List<object>();
				l.Add(t);
				_hash.Add(skey,l);
			}
		}
	}
}
