/*
 * Turns each row of a rank-award table into a read-only record with a rank range, currency amounts
 * and seven reward item ID/count pairs, and stores it in a dictionary of lists by key. LoadTable
 * passes SerializableTable to TableManager.ReaderPList. Each call checks for 23 values, converts
 * every read column to int, and unpacks the interleaved item columns into two parallel seven-slot
 * arrays. Callers reach the pairs through the count and by-index accessors, which use the same
 * bound of 7.
 */
using System;
using System.Collections.Generic;

namespace Games.Table
{
	[Serializable]
	public class Tab_ValentineRankAward
{
		const string TAB_FILE_DATA  = "Table/ValentineRankAward.txt";

		int m_AwardType;
		int m_BindYuanBao;
		int m_Gold;
		int m_Id;
		int m_PosMax;
		int m_PosMin;
		int m_RewardDesc;
		int m_Silver;
		/// <summary>
		/// Parallel arrays: slot k of m_RewardItemID pairs with slot k of m_RewardItemCount. Their
		/// length of 7 must match the literal bound in the accessors and the seven pairs in _ID.
		/// </summary>
		int[] m_RewardItemCount = new int[7];
		int[] m_RewardItemID = new int[7];

		/// <summary>
		/// 对象数据字段列表
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			/// <summary>
			/// Column 1 is skipped. After it come AwardType at 2, PosMin 3, PosMax 4, RewardDesc 5,
			/// BindYuanBao 6, Gold 7 and Silver 8.
			/// </summary>
			ID_AWARDTYPE = 2,
			ID_POSMIN,
			ID_POSMAX,
			ID_REWARDDESC,
			ID_BINDYUANBAO,
			ID_GOLD,
			ID_SILVER,
			/// <summary>
			/// Item IDs and counts interleave: pair n (1 to 7) keeps its ID at 7 + 2n and its count
			/// at 8 + 2n. Pair 1 is columns 9 and 10, and pair 7 is columns 21 and 22.
			/// </summary>
			ID_REWARDITEMID1,
			ID_REWARDITEMCOUNT1,
			ID_REWARDITEMID2,
			ID_REWARDITEMCOUNT2,
			ID_REWARDITEMID3,
			ID_REWARDITEMCOUNT3,
			ID_REWARDITEMID4,
			ID_REWARDITEMCOUNT4,
			ID_REWARDITEMID5,
			ID_REWARDITEMCOUNT5,
			ID_REWARDITEMID6,
			ID_REWARDITEMCOUNT6,
			ID_REWARDITEMID7,
			ID_REWARDITEMCOUNT7,
			/// <summary>
			/// Evaluates to 23, the required number of values per row.
			/// </summary>
			MAX_RECORD,
		}


		public Tab_ValentineRankAward()
		{

		}

		public static string GetInstanceFile()
		{
			return TAB_FILE_DATA;
		}

		///奖励类型
		public int AwardType
		{
			get { return m_AwardType; }
		}



		///奖励绑定元宝
		public int BindYuanBao
		{
			get { return m_BindYuanBao; }
		}



		///奖励铜钱数量
		public int Gold
		{
			get { return m_Gold; }
		}



		///主键
		public int Id
		{
			get { return m_Id; }
		}



		///最大名次
		public int PosMax
		{
			get { return m_PosMax; }
		}



		///最小名次
		public int PosMin
		{
			get { return m_PosMin; }
		}



		///奖励描述
		public int RewardDesc
		{
			get { return m_RewardDesc; }
		}


		/// <summary>
		/// 奖励道具数量
		/// </summary>
		public int getRewardItemCountCount()
		{
			// Fixed at the array length; it does not count how many slots a row actually fills.
			return 7;
		}
		public int GetRewardItemCountbyIndex(int idx)
		{
			// Indices outside 0 to 6 return -1 instead of throwing. For example, idx 7 gives -1,
			// and idx 0 gives the count read from column 10.
			if ( idx >= 0 && idx < 7 )
			  return m_RewardItemCount[idx];
			 return -1;
		}



		/// <summary>
		/// 奖励道具ID
		/// </summary>
		public int getRewardItemIDCount()
		{
			return 7;
		}
		public int GetRewardItemIDbyIndex(int idx)
		{
			// Same bounds rule as the count accessor: idx 2 returns the ID read from column 13
			// (pair 3).
			if ( idx >= 0 && idx < 7 )
			  return m_RewardItemID[idx];
			 return -1;
		}
		///奖励银币数量
		public int Silver
		{
			get { return m_Silver; }
		}


	/// <summary>
	/// 载入表缓存数据
	/// </summary>
	/// <param name="_tab">数据缓存hash对象</param>
	/// <returns>true-成功</returns>
	public static bool LoadTable(Dictionary<int, List<object>> _tab)
	{
		// A reader failure throws; otherwise the result is always true.
		if (!TableManager.ReaderPList (GetInstanceFile(), SerializableTable, _tab))
			throw(TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile()));

		return true;	
	}

	/// <summary>
	/// 表字段解析缓存,由Load函数回调
	/// </summary>
	public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, List<object>> _hash)
	{
		// A width mismatch aborts the load before any fixed index up to 22 is read.
		if ( valuesList.Length != (int)Tab_ValentineRankAward._ID.MAX_RECORD ) {
			throw(TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", GetInstanceFile(), Tab_ValentineRankAward._ID.MAX_RECORD, valuesList.Length));
		}
		
			Tab_ValentineRankAward temp = new Tab_ValentineRankAward();

			temp.m_AwardType		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_AWARDTYPE]);
			temp.m_BindYuanBao		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_BINDYUANBAO]);
			temp.m_Gold		                =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_GOLD]);
			temp.m_Id		                =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_ID]);
			temp.m_PosMax		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_POSMAX]);
			temp.m_PosMin		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_POSMIN]);
			temp.m_RewardDesc		        =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDDESC]);
			// Array slot k is filled from pair k+1, so the zero-based accessor index is one less
			// than the number in the enum name.
			temp.m_RewardItemCount[0]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT1]);
			temp.m_RewardItemCount[1]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT2]);
			temp.m_RewardItemCount[2]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT3]);
			temp.m_RewardItemCount[3]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT4]);
			temp.m_RewardItemCount[4]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT5]);
			temp.m_RewardItemCount[5]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT6]);
			temp.m_RewardItemCount[6]		=	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMCOUNT7]);
			temp.m_RewardItemID[0]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID1]);
			temp.m_RewardItemID[1]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID2]);
			temp.m_RewardItemID[2]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID3]);
			temp.m_RewardItemID[3]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID4]);
			temp.m_RewardItemID[4]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID5]);
			temp.m_RewardItemID[5]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID6]);
			temp.m_RewardItemID[6]		    =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_REWARDITEMID7]);
			temp.m_Silver		            =	     TableManager.ConvertToInt32(valuesList[(int)Tab_ValentineRankAward._ID.ID_SILVER]);

		// Records with the same key are appended to one list rather than replacing one another.
		if(_hash.ContainsKey(skey)){
			List<object>tempList = (List<object>)_hash[skey];
			tempList.Add(temp);
		}else{
			List<object>tempList = new List<object>();
			tempList.Add(temp);
			_hash.Add(skey, tempList);		
		}
	}
	};

}
