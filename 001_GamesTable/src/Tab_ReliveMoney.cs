/*
 * Turns each ReliveMoney record into a Tab_ReliveMoney with five integers: Id, CD, NeedGold,
 * NeedYuanBao and NeedItemCount. LoadTable passes the file path and SerializableTable to
 * TableManager.ReaderPList and throws if that read reports failure. Each SerializableTable call
 * checks for exactly 6 values, converts columns 0 and 2 to 5, and appends the new object to the
 * list under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_ReliveMoney
	{
		private const string TAB_FILE_DATA = "Table/ReliveMoney.txt";
	
		/// <summary>
		/// Column 1 is skipped, so CD comes from column 2 and NeedItemCount from column 5.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0, 	// 序号
			ID_CD = 2, 	// 基准CD时间
			ID_NEEDGOLD = 3, 	// 需要铜钱
			ID_NEEDYUANBAO = 4, 	// 需要元宝
			ID_NEEDITEMCOUNT = 5, 	// 需要道具数量
			MAX_RECORD = 6,
		}

		private int m_CD;
		private int m_Id;
		private int m_NeedGold;
		private int m_NeedItemCount;
		private int m_NeedYuanBao;

		static public string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int CD { get { return m_CD; } }
		public int Id { get { return m_Id; } }
		public int NeedGold { get { return m_NeedGold; } }
		public int NeedItemCount { get { return m_NeedItemCount; } }
		public int NeedYuanBao { get { return m_NeedYuanBao; } }

		static public bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// Any count other than 6 throws before an object is built, so _hash gains nothing from a
		/// malformed record.
		/// </summary>
		static public void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
				GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			
			Tab_ReliveMoney kData = new Tab_ReliveMoney();

			//@ Data

			kData.m_CD = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_CD]); 
			// Assignments index through the enum, so their order does not matter.
			kData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]); 
			kData.m_NeedGold = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDGOLD]); 
			kData.m_NeedItemCount = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDITEMCOUNT]); 
			kData.m_NeedYuanBao = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDYUANBAO]); 
			
			// The first record for a key creates its list; later records with the same key are
			// appended in call order.
			if (_hash.ContainsKey(skey))
			{
				List<object> kList = _hash[skey];
				kList.Add(kData);
			}
			else
			{
				List<object> kList = new List<object>();
				kList.Add(kData);
				_hash.Add(skey, kList);
			}
		}
	}
}
