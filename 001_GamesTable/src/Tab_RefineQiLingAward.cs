/*
 * Turns each RefineQiLingAward record into a Tab_RefineQiLingAward with five integers: Id,
 * QingLingVal, AwardId, PercentShow and SearchId. LoadTable passes the file path and
 * SerializableTable to TableManager.ReaderPList and throws a TableException if that read fails.
 * Each SerializableTable call requires exactly 6 values, converts columns 0 and 2 to 5 to int, and
 * appends the object under its key.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_RefineQiLingAward
	{
		private const string TAB_FILE_DATA = "Table/RefineQiLingAward.txt";
	
		/// <summary>
		/// Column 1 is skipped. AwardId, for example, comes from column 3.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0, 	// 序号
			ID_QINGLINGVAL = 2, 	// 清零值
			ID_AWARDID = 3, 	// 奖励ID
			ID_PERCENTSHOW = 4, 	// 概率显示
			ID_SEARCHID = 5, 	// 搜救编号
			MAX_RECORD = 6,
		}

		private int m_AwardId;
		private int m_Id;
		private int m_PercentShow;
		private int m_QingLingVal;
		private int m_SearchId;

		static public string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int AwardId { get { return m_AwardId; } }
		public int Id { get { return m_Id; } }
		public int PercentShow { get { return m_PercentShow; } }
		public int QingLingVal { get { return m_QingLingVal; } }
		public int SearchId { get { return m_SearchId; } }

		static public bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// Throws when the record does not have exactly 6 values, so no partial object is ever
		/// added. Every stored value goes through ConvertToInt32.
		/// </summary>
		static public void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
				GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			
			Tab_RefineQiLingAward kData = new Tab_RefineQiLingAward();

			//@ Data

			kData.m_AwardId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_AWARDID]); 
			// The enum index, not the line order, decides which column each field receives.
			kData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]); 
			kData.m_PercentShow = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_PERCENTSHOW]); 
			kData.m_QingLingVal = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_QINGLINGVAL]); 
			kData.m_SearchId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SEARCHID]); 
			
			// Objects with the same key collect in one list in call order; the first such key
			// creates the list.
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
