/*
 * Loads Table/RefineCoinCost.txt, where each row gives an id and a coin amount, into a
 * caller-supplied dictionary of row lists. LoadTable drives TableManager.ReaderPList with
 * SerializableTable as the per-row callback, and every failure comes back as a thrown
 * TableException.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_RefineCoinCost 
	{
		private const string TAB_FILE_DATA = "Table/RefineCoinCost.txt";

		public static string GetInstanceFile()
		{ 
			return TAB_FILE_DATA; 
		}

		/// <summary>
		/// A row must hold exactly 3 fields: id at 0, needed coin at 2, with field 1 unread.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_NEEDCOIN = 2,
			MAX_RECORD = 3,
		}

		// ID
		private int m_Id;
		public int Id
		{
			get{ return m_Id; }
		}

		// 需消耗的金币
		private int m_NeedCoin;
		public int NeedCoin
		{
			get{ return m_NeedCoin; }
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

			Tab_RefineCoinCost t = new Tab_RefineCoinCost();

			t.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			t.m_NeedCoin = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDCOIN]);

			// Rows sharing a key collect in one list, in the order they are passed in.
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
