/*
 * Turns each text row of the returning-player gift table into a Tab_OldAccountPlayerPacket record
 * and files it in a dictionary of lists keyed by integer. A record holds the pack name, claim
 * count, level and recharge thresholds, two item id and count pairs, six coin amounts, a BindYBNum
 * amount, a title id and an experience flag. LoadTable passes the path and SerializableTable to
 * TableManager.ReaderPList. SerializableTable builds one record from one row of exactly MAX_RECORD
 * columns. The array getters return -1 for out-of-range indexes.
 */
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.IO;


namespace Games.Table
{
	/// <summary>
	/// **A file of Tab_OldAccountPlayerPacket, OldAccountPlayerPacket表（老玩家回归礼包）
	/// </summary>

	[System.Serializable]
	public class Tab_OldAccountPlayerPacket 
	{
		//正常Index的起始值， INVLAID_INDEX：表示无效的index
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID,// id
			/// <summary>
			/// Set to 2, so column 1 is skipped. The named columns then run from 2 to 18, and
			/// MAX_RECORD is 19.
			/// </summary>
			ID_PACKETNAME = 2,// 礼包名称
			ID_MAXGAINTIMES,// 领取次数
			ID_NEEDLEVEL,// 领取等级限制
			ID_NEEDRECHARGEMONEY,// 领取充值
			/// <summary>
			/// Item ids and counts interleave: item 1's id is in column 6 and its count in 7, and
			/// item 2's id is in 8 and its count in 9.
			/// </summary>
			ID_BONUSITEMDATAID_01,// 获得道具1
			ID_BONUSITEMNUM_01,// 道具1数量
			ID_BONUSITEMDATAID_02,// 获得道具2
			ID_BONUSITEMNUM_02,// 道具2数量
			/// <summary>
			/// The six coin columns are contiguous, 10 to 15.
			/// </summary>
			ID_SILVERCOIN_01,// 获得铜钱（玩家身上携带数量）
			ID_SILVERCOIN_02,// 获得铜钱（选哪个开传奇号奖励的玩家携带铜钱数量）
			ID_SILVERCOIN_03,// 获得铜钱（500级以上级数不同开传奇号奖励的玩家携带铜钱数量））
			ID_SILVERCOIN_04,// 获得铜钱（500级以上级数不同开传奇号奖励的玩家携带铜钱数量））
			ID_SILVERCOIN_05,// 获得铜钱（500级以上级数不同开传奇号奖励的玩家携带铜钱数量））
			ID_SILVERCOIN_06,// 获得铜钱（500级以上级数不同开传奇号奖励的玩家携带铜钱数量））
			ID_BINDYBNUM,// 元宝
			ID_TITLEID,// 称号
			ID_ISADDEXPADDTION,// 1为获得2倍经验加成
			/// <summary>
			/// 19, the column count each row must match.
			/// </summary>
			MAX_RECORD
		}
	    // index define		
		const string TAB_FILE_DATA              = "Table/OldAccountPlayerPacket.txt";

        // public member data
        // id
		public int Id
		{
			get {return m_Id;}
		}
		// 礼包名称
		public string PacketName
		{
			get {return m_PacketName;}
		}
		// 领取次数
		public int MaxGainTimes
		{
			get {return m_MaxGainTimes;}
		}
		// 领取等级限制
		public int NeedLevel
		{
			get {return m_NeedLevel;}
		}
		// 领取充值
		public int NeedRechargeMoney
		{
			get {return m_NeedRechargeMoney;}
		}
		// 获得道具
		private int[] m_BonusItemDataId = new int[2];
		public int getBonusItemDataIdCount()
		{
			return 2;					
		}
		/// <summary>
		/// Index 0 or 1 gives the item id read from column 6 or 8, and pairs with the same index of
		/// GetBonusItemNumbyIndex. Other indexes give -1.
		/// </summary>
		public int GetBonusItemDataIdbyIndex(int idx)
		{
			if(idx >= 0 && idx < 2)
				return m_BonusItemDataId[idx];
			else
				return -1;		
		}
		// 道具数量
		private int[] m_BonusItemNum = new int[2];
		public int getBonusItemNumCount()
		{
			return 2;					
		}
		/// <summary>
		/// Index 0 returns the count from column 7 and index 1 the count from column 9. Other
		/// indexes give -1, which a caller cannot tell apart from a stored -1.
		/// </summary>
		public int GetBonusItemNumbyIndex(int idx)
		{
			if(idx >= 0 && idx < 2)
				return m_BonusItemNum[idx];
			else
				return -1;		
		}
		// 获得铜钱（玩家身上携带数量）
		// 获得铜钱（选哪个开传奇号奖励的玩家携带铜钱数量）
		// 获得铜钱（500级以上级数不同开传奇号奖励的玩家携带铜钱数量））
		private int[] m_SilverCoin = new int[6];
		public int getSilverCoinCount()
		{
			return 6;					
		}
		/// <summary>
		/// Indexes 0 to 5 map to columns 10 to 15; for example, index 2 returns the value parsed
		/// from column 12. Others give -1.
		/// </summary>
		public int GetSilverCoinbyIndex(int idx)
		{
			if(idx >= 0 && idx < 6)
				return m_SilverCoin[idx];
			else
				return -1;		
		}
		// 元宝
		public int BindYBNum
		{
			get {return m_BindYBNum;}
		}
		// 称号
		public int TitleId
		{
			get {return m_TitleId;}
		}
		// 1为获得2倍经验加成
		public int IsAddExpAddtion
		{
			get {return m_IsAddExpAddtion;}
		}

        // private data
        // id
		private int m_Id;
		// 礼包名称
		private string m_PacketName;
		// 领取次数
		private int m_MaxGainTimes;
		// 领取等级限制
		private int m_NeedLevel;
		// 领取充值
		private int m_NeedRechargeMoney;
		// 元宝
		private int m_BindYBNum;
		// 称号
		private int m_TitleId;
		// 1为获得2倍经验加成
		private int m_IsAddExpAddtion;

        // functions
        public static string GetInstanceFile()
        {
            return TAB_FILE_DATA;
        }

        /// <summary>
        /// A false result from ReaderPList becomes a TableException, so callers only ever see true.
        /// </summary>
        public static bool LoadTable(	Dictionary<int, System.Collections.Generic.List<object>> _tab )
        {
			if(!TableManager.ReaderPList(GetInstanceFile(), SerializableTable, _tab))
			{
				throw TableException.ErrorReader("Load File{0} Fail!!!", GetInstanceFile());
			}

			return true;
        }

		public static void SerializableTable(string[] valuesList, int skey, Dictionary<int, System.Collections.Generic.List<object>> _hash)
		{
			// A row must have exactly 19 columns; otherwise the load stops with an error naming
			// both counts.
			if(valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}", 
				                                 GetInstanceFile(), _ID.MAX_RECORD, valuesList.Length);
			}

			// Fields are filled in name order rather than column order. Each one reads its own
			// column index, so the order of these assignments does not matter. Every field except
			// m_PacketName goes through TableManager.ConvertToInt32.
			Tab_OldAccountPlayerPacket newData = new Tab_OldAccountPlayerPacket();
			newData.m_BonusItemDataId[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSITEMDATAID_01]);
			newData.m_BonusItemDataId[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSITEMDATAID_02]);
			newData.m_BonusItemNum[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSITEMNUM_01]);
			newData.m_BonusItemNum[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BONUSITEMNUM_02]);
			newData.m_BindYBNum = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_BINDYBNUM]);
			newData.m_Id = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ID]);
			newData.m_IsAddExpAddtion = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_ISADDEXPADDTION]);
			newData.m_MaxGainTimes = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_MAXGAINTIMES]);
			newData.m_NeedLevel = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDLEVEL]);
			newData.m_NeedRechargeMoney = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_NEEDRECHARGEMONEY]);
			newData.m_PacketName = valuesList[(int)_ID.ID_PACKETNAME];
			newData.m_SilverCoin[0] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVERCOIN_01]);
			newData.m_SilverCoin[1] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVERCOIN_02]);
			newData.m_SilverCoin[2] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVERCOIN_03]);
			newData.m_SilverCoin[3] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVERCOIN_04]);
			newData.m_SilverCoin[4] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVERCOIN_05]);
			newData.m_SilverCoin[5] = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_SILVERCOIN_06]);
			newData.m_TitleId = TableManager.ConvertToInt32(valuesList[(int)_ID.ID_TITLEID]);

			// Rows with the same skey are appended to one list in the order received.
			if(_hash.ContainsKey(skey))
			{
				System.Collections.Generic.List<object> list = _hash[skey];
				list.Add(newData);
			}
			else
			{
				System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
				list.Add(newData);
				_hash.Add(skey, list);
			}
		}
	}
}
