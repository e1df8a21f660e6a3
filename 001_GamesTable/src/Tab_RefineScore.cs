/*
 * Turns each RefineScore record into a Tab_RefineScore holding an Id and 15 scores, kept in an
 * array rather than in separate fields. LoadTable hands the file path and SerializableTable to
 * TableManager.ReaderPList. Each SerializableTable call requires exactly 17 values, copies columns
 * 2 to 16 into m_Score[0] to m_Score[14], and appends the object under its key. Readers use
 * getScoreCount as the bound and GetScorebyIndex for each value, which returns -1 for any index
 * outside 0 to 14.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[System.Serializable]
	public class Tab_RefineScore
	{
		private const string TAB_FILE_DATA = "Table/RefineScore.txt";
	
		/// <summary>
		/// ID_SCORE_n sits at column n + 1, because column 1 is not read. That gives 17 columns in
		/// all.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0, 	// Id
			ID_SCORE_1 = 2, 	// 一档分数线
			ID_SCORE_2 = 3, 	// 二档分数线
			ID_SCORE_3 = 4, 	// 三档分数线
			ID_SCORE_4 = 5, 	// 四档分数线
			ID_SCORE_5 = 6, 	// 五档分数线
			ID_SCORE_6 = 7, 	// 六档分数线
			ID_SCORE_7 = 8, 	// 七档分数线
			ID_SCORE_8 = 9, 	// 八档分数线
			ID_SCORE_9 = 10, 	// 九档分数线
			ID_SCORE_10 = 11, 	// 十档分数线
			ID_SCORE_11 = 12, 	// 11档分数线
			ID_SCORE_12 = 13, 	// 12档分数线
			ID_SCORE_13 = 14, 	// 13档分数线
			ID_SCORE_14 = 15, 	// 14档分数线
			ID_SCORE_15 = 16, 	// 15档分数线
			MAX_RECORD = 17,
		}

		private int m_Id;
		/// <summary>
		/// Each instance gets its own array of 15. getScoreCount and the bound check in
		/// GetScorebyIndex repeat 15 as a literal, so all three must change together.
		/// </summary>
		private int[] m_Score = new int[15]; 	

		static public string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		public int Id { get { return m_Id; } }
		
		/// <summary>
		/// 获取档次数量(分数位数量)
		/// </summary>
		public int getScoreCount()
		{
			return 15;
		}
		
		/// <summary>
		/// 根据索引获取分数线
		/// </summary>
		public int GetScorebyIndex(int idx)
		{
			// Indexes 0 to 14 return the stored value; for example, idx 14 returns the value read
			// from column 16. Any other index, such as 15 or -1, returns -1, which cannot be told
			// apart from a stored score of -1.
			if (idx >=0 && idx < 15)
			{
				return m_Score[idx];
			}
			return -1;
		}
		
		
		static public bool LoadTable(Dictionary<int, List<object>> _tab)
		{
			if (!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}
			return true;
		}

		/// <summary>
		/// Throws unless the record has exactly 17 values, and does so before creating or storing
		/// anything.
		/// </summary>
		static public void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
		{

			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",
				GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			
			Tab_RefineScore kData = new Tab_RefineScore();

			//@ Data

			kData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]); 
			// Array slot k receives column k + 2, so m_Score[0] comes from column 2 and
			// m_Score[14] from column 16.
			kData.m_Score[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_1]); 
			kData.m_Score[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_2]); 
			kData.m_Score[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_3]); 
			kData.m_Score[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_4]); 
			kData.m_Score[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_5]); 
			kData.m_Score[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_6]); 
			kData.m_Score[6] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_7]); 
			kData.m_Score[7] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_8]); 
			kData.m_Score[8] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_9]); 
			kData.m_Score[9] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_10]); 
			kData.m_Score[10] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_11]); 
			kData.m_Score[11] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_12]); 
			kData.m_Score[12] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_13]); 
			kData.m_Score[13] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_14]); 
			kData.m_Score[14] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SCORE_15]); 
			
			// Records with a repeated key are appended to the same list instead of replacing each
			// other.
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
