/*
 * Builds shop-entry records from Table/ExchangeShop.txt, eleven integer columns per row such as
 * item id, cost, purchase limits and required level. TableManager.ReaderPList drives the load:
 * LoadTable passes it the file path and SerializableTable. Each row it reads comes back through
 * SerializableTable as a string array plus a grouping key. Records are read-only after creation,
 * since only SerializableTable writes the private fields.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_ExchangeShop
	{
		private const string TAB_FILE_DATA = "Table/ExchangeShop.txt";
		/// <summary>
		/// Index 1 is skipped, so a row has twelve values but only eleven are stored; MAX_RECORD
		/// must match the row width exactly or loading stops.
		/// </summary>
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_TABINDEX = 2,
		    ID_ITEMID = 3,
		    ID_LIMITCOUNT = 4,
		    ID_COST = 5,
		    ID_BIND = 6,
		    ID_SHOWSORT = 7,
		    ID_NEEDCONFIRM = 8,
		    ID_MAXBUYCOUNT = 9,
		    ID_REQLEVEL = 10,
		    ID_ISGUILDSTUFFFIGHTAWARD = 11,
		    MAX_RECORD = 12,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private int m_Bind;
		private int m_Cost;
		private int m_Id;
		private int m_IsGuildStuffFightAward;
		private int m_ItemId;
		private int m_LimitCount;
		private int m_MaxBuyCount;
		private int m_NeedConfirm;
		private int m_ReqLevel;
		private int m_ShowSort;
		private int m_TabIndex;

		public int Bind
		{
			get
			{
				return m_Bind;
			}
		}
		public int Cost
		{
			get
			{
				return m_Cost;
			}
		}
		public int Id
		{
			get
			{
				return m_Id;
			}
		}
		public int IsGuildStuffFightAward
		{
			get
			{
				return m_IsGuildStuffFightAward;
			}
		}
		public int ItemId
		{
			get
			{
				return m_ItemId;
			}
		}
		public int LimitCount
		{
			get
			{
				return m_LimitCount;
			}
		}
		public int MaxBuyCount
		{
			get
			{
				return m_MaxBuyCount;
			}
		}
		public int NeedConfirm
		{
			get
			{
				return m_NeedConfirm;
			}
		}
		public int ReqLevel
		{
			get
			{
				return m_ReqLevel;
			}
		}
		public int ShowSort
		{
			get
			{
				return m_ShowSort;
			}
		}
		public int TabIndex
		{
			get
			{
				return m_TabIndex;
			}
		}

		/// <summary>
		/// Converts a false result from ReaderPList into a thrown TableException naming the file,
		/// so a call that returns always returns true.
		/// </summary>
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
			// A row with any count other than twelve values throws before a record is built, so a
			// record is never half-filled from a short row.
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_ExchangeShop _record = new Tab_ExchangeShop();
					_record.m_Bind = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BIND]);
					_record.m_Cost = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COST]);
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_IsGuildStuffFightAward = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISGUILDSTUFFFIGHTAWARD]);
					_record.m_ItemId = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID]);
					_record.m_LimitCount = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LIMITCOUNT]);
					_record.m_MaxBuyCount = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXBUYCOUNT]);
					_record.m_NeedConfirm = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDCONFIRM]);
					_record.m_ReqLevel = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_REQLEVEL]);
					_record.m_ShowSort = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWSORT]);
					_record.m_TabIndex = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TABINDEX]);
		    // Rows sharing a key accumulate in one list in the order SerializableTable is called;
		    // for example, two rows with key 5 leave _hash[5] holding both records, the first one
		    // added at index 0.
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
