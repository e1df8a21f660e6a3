/*
 * Holds one row of the recharge table, read from Table/Recharge.txt, as read-only properties.
 * LoadTable passes the file path, SerializableTable as a row callback and the caller's dictionary
 * to TableManager.ReaderPList. SerializableTable turns one split row into a Tab_Recharge and files
 * it under the row key. The dictionary given to LoadTable is the only shared state and is filled
 * in place.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_Recharge 
	{
		private const string TAB_FILE_DATA = "Table/Recharge.txt";

		public static string GetInstanceFile()
		{ 
			return TAB_FILE_DATA; 
		}

		/// <summary>
		/// Maps each property to its field position in a row. Position 1 is never read, yet it
		/// still counts toward the 10 fields a row must have: id comes from 0, group from 2 and
		/// overseas price from 9.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_GROUP = 2,
			ID_PRODUCTID = 3,
			ID_PRICE = 4,
			ID_PRODUCTNAME = 5,
			ID_PRODUCTTYPE = 6,
			ID_PRODUCTICONNAME = 7,
			ID_PRODUCTNAMEANDROID = 8,
			ID_OVERSEASPRICE = 9,
			MAX_RECORD = 10,
		}

		// ID
		private int m_Id;
		public int Id
		{
			get{ return m_Id; }
		}

		// 分组
		private int m_Group;
		public int Group
		{
			get{ return m_Group; }
		}

		// 海外价格
		private string m_OverseasPrice;
		public string OverseasPrice
		{
			get{ return m_OverseasPrice; }
		}

		// 玩家原价
		private int m_Price;
		public int Price
		{
			get{ return m_Price; }
		}

		// 产品ID
		private string m_ProductID;
		public string ProductID
		{
			get{ return m_ProductID; }
		}

		// 产品Icon名称
		private string m_ProductIconName;
		public string ProductIconName
		{
			get{ return m_ProductIconName; }
		}

		// 产品名称
		private string m_ProductName;
		public string ProductName
		{
			get{ return m_ProductName; }
		}

		// 产品名称（安卓）
		private string m_ProductNameAndroid;
		public string ProductNameAndroid
		{
			get{ return m_ProductNameAndroid; }
		}

		// 商品类型（1充值，2礼包）
		private int m_ProductType;
		public int ProductType
		{
			get{ return m_ProductType; }
		}


		/// <summary>
		/// Returns true or throws a TableException; it never returns false, so a caller's check on
		/// the result only ever sees success.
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
			// A row with 9 or 11 fields is rejected here, before any value is parsed, so no partly
			// filled object reaches the dictionary.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}

			Tab_Recharge t = new Tab_Recharge();

			t.m_Group = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_GROUP]);
			t.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			// Overseas price is kept as the raw field text, while the price in the next line is
			// parsed as an integer.
			t.m_OverseasPrice = valuesList[(int)_ID.ID_OVERSEASPRICE];
			t.m_Price = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRICE]);
			t.m_ProductID = valuesList[(int)_ID.ID_PRODUCTID];
			t.m_ProductIconName = valuesList[(int)_ID.ID_PRODUCTICONNAME];
			t.m_ProductName = valuesList[(int)_ID.ID_PRODUCTNAME];
			t.m_ProductNameAndroid = valuesList[(int)_ID.ID_PRODUCTNAMEANDROID];
			t.m_ProductType = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PRODUCTTYPE]);

			// Two rows that share skey 5 end up as two entries in one list, in the order this
			// method is called for them.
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
