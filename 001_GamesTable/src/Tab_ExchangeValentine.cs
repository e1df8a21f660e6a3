/*
 * Turns each row of Table/ExchangeValentine.txt into a Tab_ExchangeValentine record of ten
 * integers, including two separate cost columns, CostXiangsidou and CostMeilizhi, and a BuyType.
 * LoadTable hands the path and SerializableTable to TableManager.ReaderPList, and the reader calls
 * SerializableTable once per row. SerializableTable checks the width, converts each column with
 * TableManager.ConvertToInt32 and files the record in the shared dictionary under the row's key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
    [System.Serializable]
	public class Tab_ExchangeValentine
	{
		private const string TAB_FILE_DATA = "Table/ExchangeValentine.txt";
		/// <summary>
		/// Column 1 has no field; the ten stored values come from column 0 and columns 2 through
		/// 10, so MAX_RECORD is 11.
		/// </summary>
		private enum _ID
		{
		    INVLAID_INDEX = -1,
		    ID_ID = 0,
		    ID_ITEMID = 2,
		    ID_LIMITCOUNT = 3,
		    ID_COSTXIANGSIDOU = 4,
		    ID_COSTMEILIZHI = 5,
		    ID_BIND = 6,
		    ID_SHOWSORT = 7,
		    ID_NEEDCONFIRM = 8,
		    ID_MAXBUYCOUNT = 9,
		    ID_BUYTYPE = 10,
		    MAX_RECORD = 11,
		}

		public static string GetInstanceFile()
		{
		    return TAB_FILE_DATA;
		}

		private int m_Bind;
		private int m_BuyType;
		private int m_CostMeilizhi;
		private int m_CostXiangsidou;
		private int m_Id;
		private int m_ItemId;
		private int m_LimitCount;
		private int m_MaxBuyCount;
		private int m_NeedConfirm;
		private int m_ShowSort;

		public int Bind
		{
			get
			{
				return m_Bind;
			}
		}
		public int BuyType
		{
			get
			{
				return m_BuyType;
			}
		}
		public int CostMeilizhi
		{
			get
			{
				return m_CostMeilizhi;
			}
		}
		public int CostXiangsidou
		{
			get
			{
				return m_CostXiangsidou;
			}
		}
		public int Id
		{
			get
			{
				return m_Id;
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
		public int ShowSort
		{
			get
			{
				return m_ShowSort;
			}
		}

		public static bool LoadTable(Dictionary<int,List<object>> _tab)
		{
			// The cast turns the SerializableTable method into the SerializableTable delegate type
			// that ReaderPList takes as its per-row callback.
			if (!TableManager.ReaderPList(GetInstanceFile(),(SerializableTable)SerializableTable,_tab))
			{
				throw TableException.ErrorReader(@"Load File{0} Fail!!!",GetInstanceFile());
			}
			return true;
		}
		
		public static void SerializableTable(string[] valuesList,int skey, Dictionary<int,List<object>> _hash)
		{
			// Guards the fixed indexes below: with fewer than 11 values the reads at indexes up to
			// 10 would go out of range, and extra values would go unread, so both cases throw here
			// with the expected and actual counts.
			if ((int)_ID.MAX_RECORD != valuesList.Length)
			{
				throw TableException.ErrorReader(@"Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD, valuesList.Length);
			}
		    Tab_ExchangeValentine _record = new Tab_ExchangeValentine();
					_record.m_Bind = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BIND]);
					_record.m_BuyType = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BUYTYPE]);
					_record.m_CostMeilizhi = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COSTMEILIZHI]);
					_record.m_CostXiangsidou = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_COSTXIANGSIDOU]);
					_record.m_Id = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
					_record.m_ItemId = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID]);
					_record.m_LimitCount = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_LIMITCOUNT]);
					_record.m_MaxBuyCount = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXBUYCOUNT]);
					_record.m_NeedConfirm = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDCONFIRM]);
					_record.m_ShowSort = (int)TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SHOWSORT]);
		    // Each key maps to a list, so several rows can share one key and none replaces
		    // another.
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
