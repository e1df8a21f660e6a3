/*
 * Loads Table/RechargeScoreShopAd.txt, where each row pairs an id with one item id, into a
 * caller-supplied dictionary of row lists. LoadTable drives TableManager.ReaderPList with
 * SerializableTable as the per-row callback, and a read failure is raised as a TableException.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_RechargeScoreShopAd 
	{
		private const string TAB_FILE_DATA = "Table/RechargeScoreShopAd.txt";

		public static string GetInstanceFile()
		{ 
			return TAB_FILE_DATA; 
		}

		/// <summary>
		/// A row must hold exactly 3 fields; field 1 is skipped, the id is read from 0 and the item
		/// id from 2.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_ITEMID = 2,
			MAX_RECORD = 3,
		}

		// ID
		private int m_Id;
		public int Id
		{
			get{ return m_Id; }
		}

		// 充值商城中每天显示的物品id列表
		private int m_ItemId;
		public int ItemId
		{
			get{ return m_ItemId; }
		}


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
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}

			Tab_RechargeScoreShopAd t = new Tab_RechargeScoreShopAd();

			t.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			t.m_ItemId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ITEMID]);

			// A repeated key appends to the existing list instead of replacing it, so every row
			// under that key is kept.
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
