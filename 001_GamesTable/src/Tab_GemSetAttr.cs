/*
 * Reads Table/GemSetAttr.txt into Tab_GemSetAttr records and groups them by key in the caller's
 * dictionary. Each record holds an id, an equip slot, a gem level, a gem count and two attribute
 * type/value pairs. LoadTable passes SerializableTable to TableManager.ReaderPList and throws if
 * it fails. SerializableTable accepts only rows of 9 values and splits the pairs into two parallel
 * arrays, which the index getters read.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_GemSetAttr
	{
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_EQUIPSLOT = 2,
			ID_GEMLEVEL = 3,
			ID_GEMNUM = 4,
			ID_ATTRTYPE1 = 5,
			ID_ATTRVALUE1 = 6,
			ID_ATTRTYPE2 = 7,
			ID_ATTRVALUE2 = 8,
			MAX_RECORD = 9,
		}

		private const String TAB_FILE_DATA = "Table/GemSetAttr.txt";
		private Int32 m_EquipSlot;
		private Int32 m_GemLevel;
		private Int32 m_GemNum;
		private Int32 m_Id;
		/// <summary>
		/// m_AttrType and m_AttrValue are parallel: entry i of each comes from columns 5+2i and
		/// 6+2i, so index 0 uses columns 5 and 6 and index 1 uses columns 7 and 8.
		/// </summary>
		private Int32[] m_AttrType = new Int32[2];
		private Int32[] m_AttrValue = new Int32[2];
		public Tab_GemSetAttr()
		{
		}

		public static String GetInstanceFile()
		{
			return Tab_GemSetAttr.TAB_FILE_DATA;
		}

		public Int32 getAttrTypeCount()
		{
			return 2;
		}

		/// <summary>
		/// Returns the type for idx 0 or 1 and -1 for any other index, without throwing.
		/// </summary>
		public Int32 GetAttrTypebyIndex(Int32 idx)
		{
			if (idx >= 0 && idx < 2)
			{
				return this.m_AttrType[idx];
			}
			return -1;
		}

		public Int32 getAttrValueCount()
		{
			return 2;
		}

		/// <summary>
		/// Uses the same 0-to-1 range as GetAttrTypebyIndex, so the same idx gives the matching
		/// value; out of range, it returns -1.
		/// </summary>
		public Int32 GetAttrValuebyIndex(Int32 idx)
		{
			if (idx >= 0 && idx < 2)
			{
				return this.m_AttrValue[idx];
			}
			return -1;
		}

		public Int32 EquipSlot
		{
			get
			{
				return this.m_EquipSlot;
			}
		}

		public Int32 GemLevel
		{
			get
			{
				return this.m_GemLevel;
			}
		}

		public Int32 GemNum
		{
			get
			{
				return this.m_GemNum;
			}
		}

		public Int32 Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public static Boolean LoadTable(Dictionary<Int32, List<Object>> _tab)
		{
			if (!TableManager.ReaderPList(Tab_GemSetAttr.GetInstanceFile(), Tab_GemSetAttr.SerializableTable, _tab))
			{
				 throw TableException.ErrorReader("Load File{0} Fail!!!", new object[]
				{
					Tab_GemSetAttr.GetInstanceFile()
				});
			}
			return true;
		}

		public static void SerializableTable(String[] valuesList, Int32 skey, Dictionary<Int32, List<Object>> _hash)
		{
			// A row with other than 9 values throws and adds no record.
			if (valuesList.Length != 9)
			{
				 throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", new object[]
				{
					Tab_GemSetAttr.GetInstanceFile(),
					Tab_GemSetAttr._ID.MAX_RECORD,
					valuesList.Length
				});
			}
			Tab_GemSetAttr tab_GemSetAttr = new Tab_GemSetAttr();
			// The type and value columns alternate in the row, which is why the reads go 5, 7 for
			// types and 6, 8 for values.
			tab_GemSetAttr.m_AttrType[0] = TableManager.ConvertToInt32(valuesList[5]);
			tab_GemSetAttr.m_AttrType[1] = TableManager.ConvertToInt32(valuesList[7]);
			tab_GemSetAttr.m_AttrValue[0] = TableManager.ConvertToInt32(valuesList[6]);
			tab_GemSetAttr.m_AttrValue[1] = TableManager.ConvertToInt32(valuesList[8]);
			tab_GemSetAttr.m_EquipSlot = TableManager.ConvertToInt32(valuesList[2]);
			tab_GemSetAttr.m_GemLevel = TableManager.ConvertToInt32(valuesList[3]);
			tab_GemSetAttr.m_GemNum = TableManager.ConvertToInt32(valuesList[4]);
			tab_GemSetAttr.m_Id = TableManager.ConvertToInt32(valuesList[0]);
			// The first row for an skey creates its list, and later rows with that key append in
			// call order.
			if (_hash.ContainsKey(skey))
			{
				List<Object> list = _hash[skey];
				list.Add(tab_GemSetAttr);
			}
			else
			{
				List<Object> list2 = new List<Object>();
				list2.Add(tab_GemSetAttr);
				_hash.Add(skey, list2);
			}
		}
	}
}
