/*
 * Maps each 26-column row of Table/FashionColor.txt to a Tab_FashionColor record: a visual id, a
 * button colour string, three material slots and five effect entries. Repeated column groups are
 * folded into fixed-size arrays. Each array has a count method returning its length and an index
 * getter that returns a fallback value for indexes outside it. LoadTable passes the path and
 * SerializableTable to TableManager.ReaderPList, which calls SerializableTable for each row; the
 * record is then appended to the list stored under the row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_FashionColor
	{
		private const string TAB_FILE_DATA = "Table/FashionColor.txt";
		/// <summary>
		/// Material slots are interleaved four columns each from 4 to 15 (id, count, cost flag,
		/// keywords), and effects are visual/weight pairs from 16 to 25; column 1 is not read.
		/// </summary>
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_VISUALID = 2,
		    ID_BTNCOLOR = 3,
		    ID_MATERIALID1 = 4,
		    ID_MATERIALCOUNT1 = 5,
		    ID_ISMATERIALCOST1 = 6,
		    ID_BUYKEYWORDS1 = 7,
		    ID_MATERIALID2 = 8,
		    ID_MATERIALCOUNT2 = 9,
		    ID_ISMATERIALCOST2 = 10,
		    ID_BUYKEYWORDS2 = 11,
		    ID_MATERIALID3 = 12,
		    ID_MATERIALCOUNT3 = 13,
		    ID_ISMATERIALCOST3 = 14,
		    ID_BUYKEYWORDS3 = 15,
		    ID_EFFECTVISUAL1 = 16,
		    ID_EFFECTWEIGHT1 = 17,
		    ID_EFFECTVISUAL2 = 18,
		    ID_EFFECTWEIGHT2 = 19,
		    ID_EFFECTVISUAL3 = 20,
		    ID_EFFECTWEIGHT3 = 21,
		    ID_EFFECTVISUAL4 = 22,
		    ID_EFFECTWEIGHT4 = 23,
		    ID_EFFECTVISUAL5 = 24,
		    ID_EFFECTWEIGHT5 = 25,
		    MAX_RECORD = 26,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private string m_BtnColor;
		private int m_Id;
		private int m_VisualId;
		/// <summary>
		/// Entry i of each material array holds slot i + 1 of the row; for example, index 1 of the
		/// material arrays comes from columns 8, 9, 10 and 11.
		/// </summary>
		private string[] m_BuyKeywords = new string[3];
		/// <summary>
		/// Paired by index with m_EffectWeight: entry i of both comes from columns 16 + 2i and 17 +
		/// 2i, so index 4 reads columns 24 and 25.
		/// </summary>
		private int[] m_EffectVisual = new int[5];
		private int[] m_EffectWeight = new int[5];
		private int[] m_IsMaterialCost = new int[3];
		private int[] m_MaterialCount = new int[3];
		private int[] m_MaterialId = new int[3];

		public string BtnColor
		{
			get
			{
				return m_BtnColor;
			}
		}
		public int getBuyKeywordsCount()
		{
			return 3;
		}
		/// <summary>
		/// Outside 0 to 2 this returns string.Empty rather than null, while the int getters below
		/// return -1.
		/// </summary>
		public string GetBuyKeywordsbyIndex(int idx )
		{
			if (idx >= 0 && idx < 3)
		    {
			    return m_BuyKeywords[idx];
		    }
		    return string.Empty;
		}
		public int getEffectVisualCount()
		{
			return 5;
		}
		/// <summary>
		/// The bound 5 is hard-coded and must stay equal to the array length and to
		/// getEffectVisualCount if the number of effect columns changes.
		/// </summary>
		public int GetEffectVisualbyIndex(int idx )
		{
			if (idx >= 0 && idx < 5)
		    {
			    return m_EffectVisual[idx];
		    }
		    return -1;
		}
		public int getEffectWeightCount()
		{
			return 5;
		}
		public int GetEffectWeightbyIndex(int idx )
		{
			if (idx >= 0 && idx < 5)
		    {
			    return m_EffectWeight[idx];
		    }
		    return -1;
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public int getIsMaterialCostCount()
		{
			return 3;
		}
		/// <summary>
		/// Returns the converted integer from the row's cost-flag column for that slot, or -1 for
		/// an index outside 0 to 2.
		/// </summary>
		public int GetIsMaterialCostbyIndex(int idx )
		{
			if (idx >= 0 && idx < 3)
		    {
			    return m_IsMaterialCost[idx];
		    }
		    return -1;
		}
		public int getMaterialCountCount()
		{
			return 3;
		}
		public int GetMaterialCountbyIndex(int idx )
		{
			if (idx >= 0 && idx < 3)
		    {
			    return m_MaterialCount[idx];
		    }
		    return -1;
		}
		public int getMaterialIdCount()
		{
			return 3;
		}
		public int GetMaterialIdbyIndex(int idx )
		{
			if (idx >= 0 && idx < 3)
		    {
			    return m_MaterialId[idx];
		    }
		    return -1;
		}
		public int VisualId
		{
			get
			{
				return m_VisualId;
			}
		}

		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(),(SerializableTable)SerializableTable,_tab))
			{
				throw TableException.ErrorReader(@"Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(string[] valuesList,int skey, Dictionary<int,List<object>> _hash)
		{
			// Checks the full width of 26 first, since the assignments below read indexes up to
			// 25.
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_FashionColor _record = new Tab_FashionColor();
					// The three keyword columns are copied as raw strings; every other array entry
					// goes through TableManager.ConvertToInt32.
					_record.m_BtnColor = valuesList[(int)_ID.ID_BTNCOLOR];
					_record.m_BuyKeywords[0] = valuesList[(int)_ID.ID_BUYKEYWORDS1];
					_record.m_BuyKeywords[1] = valuesList[(int)_ID.ID_BUYKEYWORDS2];
					_record.m_BuyKeywords[2] = valuesList[(int)_ID.ID_BUYKEYWORDS3];
					_record.m_EffectVisual[0] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTVISUAL1]);
					_record.m_EffectVisual[1] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTVISUAL2]);
					_record.m_EffectVisual[2] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTVISUAL3]);
					_record.m_EffectVisual[3] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTVISUAL4]);
					_record.m_EffectVisual[4] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTVISUAL5]);
					_record.m_EffectWeight[0] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTWEIGHT1]);
					_record.m_EffectWeight[1] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTWEIGHT2]);
					_record.m_EffectWeight[2] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTWEIGHT3]);
					_record.m_EffectWeight[3] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTWEIGHT4]);
					_record.m_EffectWeight[4] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EFFECTWEIGHT5]);
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_IsMaterialCost[0] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISMATERIALCOST1]);
					_record.m_IsMaterialCost[1] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISMATERIALCOST2]);
					_record.m_IsMaterialCost[2] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISMATERIALCOST3]);
					_record.m_MaterialCount[0] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIALCOUNT1]);
					_record.m_MaterialCount[1] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIALCOUNT2]);
					_record.m_MaterialCount[2] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIALCOUNT3]);
					_record.m_MaterialId[0] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIALID1]);
					_record.m_MaterialId[1] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIALID2]);
					_record.m_MaterialId[2] = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIALID3]);
					_record.m_VisualId = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VISUALID]);
		    // Duplicate keys keep every record, appended to the existing list.
		    if (_hash.ContainsKey(skey))
		    {
		        List<object> _list = _hash[skey];
		        _list.Add(_record);
		    }
		    else
		    {
		        List<object> _list = new List<object>();
		        _list.Add(_record);
		        _hash.Add(skey, _list);
		    }
		}
	}
}
