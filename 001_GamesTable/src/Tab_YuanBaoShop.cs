/*
 * Turns rows of the shop table file into Tab_YuanBaoShop records holding item, stack, price,
 * discount, sale window, flag columns, VIP levels and sort keys. LoadTable hands the path and
 * SerializableTable to TableManager.ReaderPList and throws if that call returns false.
 * SerializableTable checks that a row has exactly 22 fields, converts each column found through
 * _ID, and appends the record to the list stored under its key. All values are exposed through
 * getters only.
 */
namespace Games.Table
{

	[System.Serializable]
	public class Tab_YuanBaoShop
	{
		private const string TAB_FILE_DATA = "Table/YuanBaoShop.txt";

		/// <summary>
		/// Column 1 is unused. MAX_RECORD, 22, is the field count a row must have, one past the
		/// last position, 21.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_TABINDEX = 2,
			ID_ITEMID = 3,
			ID_STACK = 4,
			ID_PRICE = 5,
			ID_DISCOUNT = 6,
			ID_ONSALE = 7,
			ID_SELLSTART = 8,
			ID_SELLEND = 9,
			ID_ISRECOMMEND = 10,
			ID_ISPRECIOUS = 11,
			ID_ISSELL = 12,
			ID_ISBIND = 13,
			ID_ISPRESENT = 14,
			ID_FRIENDPOINTREQ = 15,
			ID_VIPLEVELVISIBLE = 16,
			ID_VIPLEVELBUY = 17,
			ID_SAVEINDEX = 18,
			ID_SAVEINDEX_MK2 = 19,
			ID_SHOWSORT = 20,
			ID_RECOMMENDSORT = 21,
			MAX_RECORD = 22
		};

		int m_Discount;
		int m_FriendPointReq;
		int m_Id;
		int m_IsBind;
		int m_IsPrecious;
		int m_IsPresent;
		int m_IsRecommend;
		int m_IsSell;
		int m_ItemId;
		int m_OnSale;
		int m_Price;
		int m_RecommendSort;
		int m_SaveIndex;
		int m_SaveIndexMk2;
		/// <summary>
		/// SellEnd and SellStart are the only long fields; every other value is an int.
		/// </summary>
		long m_SellEnd;
		long m_SellStart;
		int m_ShowSort;
		int m_Stack;
		int m_TabIndex;
		int m_VipLevelBuy;
		int m_VipLevelVisible;

		public int Discount { get { return m_Discount; } }
		public int FriendPointReq { get { return m_FriendPointReq; } }
		public int Id { get { return m_Id; } }
		public int IsBind { get { return m_IsBind; } }
		public int IsPrecious { get { return m_IsPrecious; } }
		public int IsPresent { get { return m_IsPresent; } }
		public int IsRecommend { get { return m_IsRecommend; } }
		public int IsSell { get { return m_IsSell; } }
		public int ItemId { get { return m_ItemId; } }
		public int OnSale { get { return m_OnSale; } }
		public int Price { get { return m_Price; } }
		public int RecommendSort { get { return m_RecommendSort; } }
		public int SaveIndex { get { return m_SaveIndex; } }
		public int SaveIndexMk2 { get { return m_SaveIndexMk2; } }
		public long SellEnd { get { return m_SellEnd; } }
		public long SellStart { get { return m_SellStart; } }
		public int ShowSort { get { return m_ShowSort; } }
		public int Stack { get { return m_Stack; } }
		public int TabIndex { get { return m_TabIndex; } }
		public int VipLevelBuy { get { return m_VipLevelBuy; } }
		public int VipLevelVisible { get { return m_VipLevelVisible; } }

		public static string GetInstanceFile() { return TAB_FILE_DATA; }

		public static bool LoadTable( System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _tab )
		{
			// A false result becomes a TableException, so callers see either true or an exception.
			if( !TableManager.ReaderPList( GetInstanceFile(), SerializableTable, _tab ) )
			{
					throw TableException.ErrorReader( "Load File{0} Fail!!!", GetInstanceFile() );
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _hash)
		{
			// Any row whose field count differs from 22 throws before a record is created, naming
			// the file and both counts.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}
			Tab_YuanBaoShop instance = new Tab_YuanBaoShop();
			// Assignments run in name order; each one picks its column through _ID, so reordering
			// them has no effect.
			instance.m_Discount = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_DISCOUNT] );
			instance.m_FriendPointReq = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_FRIENDPOINTREQ] );
			instance.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
			instance.m_IsBind = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISBIND] );
			instance.m_IsPrecious = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISPRECIOUS] );
			instance.m_IsPresent = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISPRESENT] );
			instance.m_IsRecommend = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISRECOMMEND] );
			instance.m_IsSell = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISSELL] );
			instance.m_ItemId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ITEMID] );
			instance.m_OnSale = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ONSALE] );
			instance.m_Price = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_PRICE] );
			instance.m_RecommendSort = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_RECOMMENDSORT] );
			instance.m_SaveIndex = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SAVEINDEX] );
			instance.m_SaveIndexMk2 = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SAVEINDEX_MK2] );
			// Columns 9 and 8 are parsed with ConvertToInt64 into long fields, so they can hold
			// values beyond the int range.
			instance.m_SellEnd = TableManager.ConvertToInt64( valuesList[(int)_ID.ID_SELLEND] );
			instance.m_SellStart = TableManager.ConvertToInt64( valuesList[(int)_ID.ID_SELLSTART] );
			instance.m_ShowSort = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_SHOWSORT] );
			instance.m_Stack = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_STACK] );
			instance.m_TabIndex = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_TABINDEX] );
			instance.m_VipLevelBuy = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_VIPLEVELBUY] );
			instance.m_VipLevelVisible = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_VIPLEVELVISIBLE] );
			// A repeated key does not replace earlier rows. The record is appended, and a key's
			// list keeps its rows in the order they were passed in.
			if(_hash.ContainsKey(skey))
			{
				System.Collections.Generic.List<object> list = _hash[skey];
				list.Add(instance);
			} 
			else
			{
				// This is the first row for its key. The caller's dictionary is only added to
				// here.
				System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
				list.Add(instance);
				_hash.Add(skey,list);
			}
		}
	}

}
