/*
 * Turns rows of the FashionData table file into read-only Tab_FashionData records, grouped in a
 * dictionary by an integer key. LoadTable wraps SerializableTable in a delegate and hands it, with
 * the caller's dictionary, to TableManager.ReaderPList. SerializableTable checks one row's field
 * count, converts each field by its _ID column to a string or int, and appends the record under
 * its key. Callers then read single values through properties, and the colour and material arrays
 * through count and by-index pairs.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Games.Table
{
	[Serializable]
	public class Tab_FashionData
	{
		/// <summary>
		/// Path handed to the reader and quoted in both load error messages; GetInstanceFile
		/// returns it unchanged.
		/// </summary>
		private const string TAB_FILE_DATA = "Table/FashionData.txt";
		
		/// <summary>
		/// Column positions within one row. Index 1 has no entry, so that column is never read, yet
		/// it still counts toward MAX_RECORD: a row needs all 24 fields although only 23 are
		/// stored.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_FASHIONPART = 2,
			ID_VISUALID = 3,
			ID_NAME = 4,
			ID_PROFESSIONREQ = 5,
			ID_SEXREQ = 6,
			ID_ATLAS = 7,
			ID_ICON = 8,
			ID_FASHIONDESC = 9,
			ID_ISSELL = 10,
			ID_BUYKEYWORDS = 11,
			ID_MATERIAL1 = 12,
			ID_MATERIAL2 = 13,
			ID_MATERIAL3 = 14,
			ID_MATERIAL4 = 15,
			ID_SHOWSORT = 16,
			ID_ISSHOW = 17,
			ID_COLORID1 = 18,
			ID_COLORID2 = 19,
			ID_COLORID3 = 20,
			ID_COLORID4 = 21,
			ID_COLORID5 = 22,
			ID_EXCHANGEFASHIONID = 23,
			MAX_RECORD = 24,
		}
		
		private string m_Atlas;
		private string m_BuyKeywords;
		/// <summary>
		/// Five slots filled from columns 18 to 22 in order; the bound 5 is repeated in
		/// getColorIdCount and GetColorIdbyIndex, so all three must change together.
		/// </summary>
		private int[] m_ColorId = new int[5];
		private int m_ExchangeFashionId;
		private string m_FashionDesc;
		private int m_FashionPart;
		private string m_Icon;
		private int m_Id;
		private int m_IsSell;
		private int m_IsShow;
		/// <summary>
		/// Four slots from columns 12 to 15, with the same fixed bound repeated in getMaterialCount
		/// and GetMaterialbyIndex.
		/// </summary>
		private int[] m_Material = new int[4];
		private string m_Name;
		private int m_ProfessionReq;
		private int m_SexReq;
		private int m_ShowSort;
		private int m_VisualId;
		
		public Tab_FashionData()
		{
		}
		
		#region Property
		
		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}
		
		public string Atlas
		{
			get
			{
				return m_Atlas;
			}
		}
		
		public string BuyKeywords
		{
			get
			{
				return m_BuyKeywords;
			}
		}
		
		public int getColorIdCount()
		{
			return 5;
		}

		/// <summary>
		/// Returns -1 for any idx outside 0..4 instead of throwing; for example idx 5 gives -1,
		/// while idx 4 gives the value parsed from column 22.
		/// </summary>
		public int GetColorIdbyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 5))
			{
				return -1;
			}
			else
			{
				return this.m_ColorId[idx];
			}
		}
		
		public int ExchangeFashionId
		{
			get
			{
				return m_ExchangeFashionId;
			}
		}
		
		public string FashionDesc
		{
			get
			{
				return m_FashionDesc;
			}
		}
		
		public int FashionPart
		{
			get
			{
				return m_FashionPart;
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
		
		public int IsSell
		{
			get
			{
				return m_IsSell;
			}
		}
		
		public int IsShow
		{
			get
			{
				return m_IsShow;
			}
		}
		
		public int getMaterialCount()
		{
			return 4;
		}

		/// <summary>
		/// Same range guard as GetColorIdbyIndex, over 0..3; idx 3 reads the value parsed from
		/// column 15.
		/// </summary>
		public int GetMaterialbyIndex(int idx)
		{
			if ((idx < 0) || (idx >= 4))
			{
				return -1;
			}
			else
			{
				return this.m_Material[idx];
			}
		}
		
		public string Name
		{
			get
			{
				return m_Name;
			}
		}
		
		public int ProfessionReq
		{
			get
			{
				return m_ProfessionReq;
			}
		}
		
		public int SexReq
		{
			get
			{
				return m_SexReq;
			}
		}
		
		public int ShowSort
		{
			get
			{
				return m_ShowSort;
			}
		}
		
		public int VisualId
		{
			get
			{
				return m_VisualId;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Returns true or throws a TableException when ReaderPList reports failure, so callers
		/// never see false.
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
			// Rejects a row whose field count differs from MAX_RECORD before any field is read,
			// which also keeps every index used below inside the array; a 23-field row throws with
			// both counts in the message.
			if (valuesList.Length != (int) _ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}
			
			Tab_FashionData cell = new Tab_FashionData();

			cell.m_Atlas = valuesList[(int)_ID.ID_ATLAS];
			cell.m_BuyKeywords = valuesList[(int)_ID.ID_BUYKEYWORDS];
			cell.m_ColorId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLORID1]);
			cell.m_ColorId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLORID2]);
			cell.m_ColorId[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLORID3]);
			cell.m_ColorId[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLORID4]);
			cell.m_ColorId[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COLORID5]);
			cell.m_ExchangeFashionId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_EXCHANGEFASHIONID]);
			cell.m_FashionDesc = valuesList[(int)_ID.ID_FASHIONDESC];
			cell.m_FashionPart = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_FASHIONPART]);
			cell.m_Icon = valuesList[(int)_ID.ID_ICON];
			cell.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			cell.m_IsSell = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISSELL]);
			cell.m_IsShow = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISSHOW]);
			cell.m_Material[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIAL1]);
			cell.m_Material[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIAL2]);
			cell.m_Material[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIAL3]);
			cell.m_Material[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MATERIAL4]);
			cell.m_Name = valuesList[(int)_ID.ID_NAME];
			cell.m_ProfessionReq = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PROFESSIONREQ]);
			cell.m_SexReq = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SEXREQ]);
			cell.m_ShowSort = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWSORT]);
			cell.m_VisualId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_VISUALID]);

			// Rows sharing a key are appended to one list in call order rather than replacing each
			// other; the first row for a key creates the list.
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
