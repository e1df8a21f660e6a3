/*
 * Turns rows of the VIP level table file into Tab_VipLevel records and files them in a
 * caller-supplied dictionary keyed by an int. LoadTable passes the file path, SerializableTable
 * and that dictionary to TableManager.ReaderPList. SerializableTable takes one row already split
 * into strings, checks that it has 45 fields, converts each column found by its _ID position, and
 * appends the new record to the list stored under its key. The record then hands out its values
 * only through getters. Its three repeated column groups are read through paired count and
 * by-index methods.
 */
namespace Games.Table
{

	[System.Serializable]
	public class Tab_VipLevel
	{
		private const string TAB_FILE_DATA = "Table/VipLevel.txt";

		/// <summary>
		/// Column positions within a row. Position 1 has no member, so that column is never read.
		/// MAX_RECORD is the exact field count a row must have, one past the last used position,
		/// 44.
		/// </summary>
		private enum _ID
		{
			INVLAID_INDEX = -1,
			ID_ID = 0,
			ID_VIPNAME = 2,
			ID_VIPCOST = 3,
			ID_MAXVIEWLEVEL = 4,
			ID_ICON = 5,
			ID_LEVEUPITEMID1 = 6,
			ID_LEVEUPITEMID2 = 7,
			ID_LEVEUPITEMID3 = 8,
			ID_LEVEUPITEMID4 = 9,
			ID_LEVEUPITEMID5 = 10,
			ID_LEVELUPITEMCOUNT = 11,
			ID_LEVELUPFAKEOBJID = 12,
			ID_LEVEUPEXTRAITEMIDA = 13,
			ID_LEVEUPEXTRAITEMCOUNTA = 14,
			ID_LEVEUPEXTRAITEMIDB = 15,
			ID_LEVEUPEXTRAITEMCOUNTB = 16,
			ID_LEVEUPEXTRAITEMIDC = 17,
			ID_LEVEUPEXTRAITEMCOUNTC = 18,
			ID_GIFTVIPLEVEL = 19,
			ID_GIFTVIPTIME = 20,
			ID_GIFTVIPPRICE = 21,
			ID_ISAUTOFLY = 22,
			ID_ADDSIGNIN = 23,
			ID_ADDFREECHAT = 24,
			ID_ADDFREECHAT_ANCHOR = 25,
			ID_ISREMOTESTORAGE = 26,
			ID_ADDBUYCOIN = 27,
			ID_COINLIMITGOODS = 28,
			ID_ADDBUYGOODSCOUNT1 = 29,
			ID_LIMITGOODSINDEX1 = 30,
			ID_ADDBUYGOODSCOUNT2 = 31,
			ID_LIMITGOODSINDEX2 = 32,
			ID_ADDCHARGEDOUBLE = 33,
			ID_ISAUTOREFINE = 34,
			ID_ISAUTOPURFUSION = 35,
			ID_ISOPENVIPSHOP = 36,
			ID_ADDGUILDHONGBAO = 37,
			ID_ISCHALLENGERANKTOP = 38,
			ID_TITLEITEM = 39,
			ID_RANKINDEXLOW = 40,
			ID_RANKINDEXHIGH = 41,
			ID_COMBATVALUERATE = 42,
			ID_OPENCOMBATVALUENOTICE = 43,
			ID_GUILDBOXDAYMAX = 44,
			MAX_RECORD = 45
		};

		/// <summary>
		/// Each scalar field below holds one converted column and is written only inside
		/// SerializableTable.
		/// </summary>
		int m_AddBuyCoin;

		/// <summary>
		/// Length comes from the enum span with stride 2: (31 - 29) / 2 + 1 = 2 slots. Only columns 29 and 31 fill
		/// them; the interleaved column 30 belongs to m_LimitGoodsIndex.
		/// </summary>
		int[] m_AddBuyGoodsCount = new int[(_ID.ID_ADDBUYGOODSCOUNT2 - _ID.ID_ADDBUYGOODSCOUNT1) / 2 + 1];
		int m_AddChargeDouble;
		int m_AddFreeChat;
		int m_AddFreeChatAnchor;
		int m_AddGuildHongbao;
		int m_AddSignIn;
		int m_CoinLimitGoods;
		float m_CombatValueRate;
		int m_GiftVipLevel;
		int m_GiftVipPrice;
		int m_GiftVipTime;
		int m_GuildBoxDayMax;
		string m_Icon;
		int m_Id;
		int m_IsAutoFly;
		int m_IsAutoPurfusion;
		int m_IsAutoRefine;
		int m_IsChallengeRankTop;
		int m_IsOpenVIPShop;
		int m_IsRemoteStorage;
		int m_LeveUpExtraItemCountA;
		int m_LeveUpExtraItemCountB;
		int m_LeveUpExtraItemCountC;
		int m_LeveUpExtraItemIdA;
		int m_LeveUpExtraItemIdB;
		int m_LeveUpExtraItemIdC;
		/// <summary>
		/// Five slots, 9 - 6 + 1, filled in order from the consecutive columns 6 through 10.
		/// </summary>
		int[] m_LeveUpItemId = new int[_ID.ID_LEVEUPITEMID5 - _ID.ID_LEVEUPITEMID1 + 1];
		int m_LevelUpFakeObjId;
		int m_LevelUpItemCount;
		/// <summary>
		/// Span (32 - 30) / 2 + 1 = 2 slots, taken from columns 30 and 32.
		/// </summary>
		int[] m_LimitGoodsIndex = new int[(_ID.ID_LIMITGOODSINDEX2 - _ID.ID_LIMITGOODSINDEX1) / 2 + 1];
		int m_MaxViewLevel;
		int m_OpenCombatValueNotice;
		int m_RankIndexHigh;
		int m_RankIndexLow;
		int m_TitleItem;
		int m_VipCost;
		string m_VipName;

		public int AddBuyCoin { get { return m_AddBuyCoin; } }
		/// <summary>
		/// Computes the same 2 as the array length from the enum, so it stays tied to
		/// m_AddBuyGoodsCount if the column positions move.
		/// </summary>
		public int getAddBuyGoodsCountCount() { return (_ID.ID_ADDBUYGOODSCOUNT2 - _ID.ID_ADDBUYGOODSCOUNT1) / 2 + 1; }
		public int GetAddBuyGoodsCountbyIndex(int idx)
		{ 
			// Valid idx is 0 or 1, since (31 - 29) / 2 = 1 is the highest slot. Idx 2 or a
			// negative idx returns -1 instead of throwing.
			if ((idx < 0)
			|| (idx > (_ID.ID_ADDBUYGOODSCOUNT2 - _ID.ID_ADDBUYGOODSCOUNT1) / 2))
				return -1;
			return m_AddBuyGoodsCount[idx];
		}
		public int AddChargeDouble { get { return m_AddChargeDouble; } }
		public int AddFreeChat { get { return m_AddFreeChat; } }
		public int AddFreeChatAnchor { get { return m_AddFreeChatAnchor; } }
		public int AddGuildHongbao { get { return m_AddGuildHongbao; } }
		public int AddSignIn { get { return m_AddSignIn; } }
		public int CoinLimitGoods { get { return m_CoinLimitGoods; } }
		/// <summary>
		/// This is the only float column in the record; it is read with ConvertToSingle.
		/// </summary>
		public float CombatValueRate { get { return m_CombatValueRate; } }
		public int GiftVipLevel { get { return m_GiftVipLevel; } }
		public int GiftVipPrice { get { return m_GiftVipPrice; } }
		public int GiftVipTime { get { return m_GiftVipTime; } }
		public int GuildBoxDayMax { get { return m_GuildBoxDayMax; } }
		public string Icon { get { return m_Icon; } }
		public int Id { get { return m_Id; } }
		public int IsAutoFly { get { return m_IsAutoFly; } }
		public int IsAutoPurfusion { get { return m_IsAutoPurfusion; } }
		public int IsAutoRefine { get { return m_IsAutoRefine; } }
		public int IsChallengeRankTop { get { return m_IsChallengeRankTop; } }
		public int IsOpenVIPShop { get { return m_IsOpenVIPShop; } }
		public int IsRemoteStorage { get { return m_IsRemoteStorage; } }
		public int LeveUpExtraItemCountA { get { return m_LeveUpExtraItemCountA; } }
		public int LeveUpExtraItemCountB { get { return m_LeveUpExtraItemCountB; } }
		public int LeveUpExtraItemCountC { get { return m_LeveUpExtraItemCountC; } }
		public int LeveUpExtraItemIdA { get { return m_LeveUpExtraItemIdA; } }
		public int LeveUpExtraItemIdB { get { return m_LeveUpExtraItemIdB; } }
		public int LeveUpExtraItemIdC { get { return m_LeveUpExtraItemIdC; } }
		/// <summary>
		/// Returns 5; use it as the exclusive upper bound for GetLeveUpItemIdbyIndex.
		/// </summary>
		public int getLeveUpItemIdCount() { return _ID.ID_LEVEUPITEMID5 - _ID.ID_LEVEUPITEMID1 + 1; }
		public int GetLeveUpItemIdbyIndex(int idx)
		{ 
			// Unlike the stride-2 groups, this span is contiguous, so the highest slot is 10 - 6 =
			// 4 with no halving. Idx 5 returns -1.
			if ((idx < 0)
			|| (idx > (_ID.ID_LEVEUPITEMID5 - _ID.ID_LEVEUPITEMID1)))
				return -1;
			return m_LeveUpItemId[idx];
		}
		public int LevelUpFakeObjId { get { return m_LevelUpFakeObjId; } }
		public int LevelUpItemCount { get { return m_LevelUpItemCount; } }
		public int getLimitGoodsIndexCount() { return (_ID.ID_LIMITGOODSINDEX2 - _ID.ID_LIMITGOODSINDEX1) / 2 + 1; }
		/// <summary>
		/// Same bounds as GetAddBuyGoodsCountbyIndex: idx 0 maps to column 30 and idx 1 to column
		/// 32; any other idx gives -1.
		/// </summary>
		public int GetLimitGoodsIndexbyIndex(int idx)
		{ 
			if ((idx < 0)
			|| (idx > (_ID.ID_LIMITGOODSINDEX2 - _ID.ID_LIMITGOODSINDEX1) / 2))
				return -1;
			return m_LimitGoodsIndex[idx];
		}
		public int MaxViewLevel { get { return m_MaxViewLevel; } }
		public int OpenCombatValueNotice { get { return m_OpenCombatValueNotice; } }
		public int RankIndexHigh { get { return m_RankIndexHigh; } }
		public int RankIndexLow { get { return m_RankIndexLow; } }
		public int TitleItem { get { return m_TitleItem; } }
		public int VipCost { get { return m_VipCost; } }
		public string VipName { get { return m_VipName; } }

		/// <summary>
		/// Relative path of the source file, used both for loading and in the error messages.
		/// </summary>
		public static string GetInstanceFile() { return TAB_FILE_DATA; }

		public static bool LoadTable( System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _tab )
		{
			// A false return from ReaderPList becomes a TableException, so LoadTable either
			// returns true or throws; it never returns false.
			if( !TableManager.ReaderPList( GetInstanceFile(), SerializableTable, _tab ) )
			{
					throw TableException.ErrorReader( "Load File{0} Fail!!!", GetInstanceFile() );
			}
			return true;
		}

		public static void SerializableTable(string[] valuesList, int skey, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<object> > _hash)
		{
			// A row with more or fewer than 45 fields throws before any record is built, naming
			// the file, the expected count and the actual count. For example, a row of 44 strings
			// fails here rather than with an index error further down.
			if (valuesList.Length != (int)_ID.MAX_RECORD)
			{
				throw TableException.ErrorReader("Load {0} error as CodeSize:{1} not Equal DataSize:{2}",GetInstanceFile(),_ID.MAX_RECORD,valuesList.Length);
			}
			// Fields are assigned in name order, not column order. Each line picks its own column
			// through _ID, so the order of these statements does not matter.
			Tab_VipLevel instance = new Tab_VipLevel();
			instance.m_AddBuyCoin = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDBUYCOIN] );
			// Stride-2 group: slot 0 reads column 29 and slot 1 reads column 31, skipping the
			// interleaved limit-goods columns.
			instance.m_AddBuyGoodsCount[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDBUYGOODSCOUNT1] );
			instance.m_AddBuyGoodsCount[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDBUYGOODSCOUNT2] );
			instance.m_AddChargeDouble = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDCHARGEDOUBLE] );
			instance.m_AddFreeChat = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDFREECHAT] );
			instance.m_AddFreeChatAnchor = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDFREECHAT_ANCHOR] );
			instance.m_AddGuildHongbao = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDGUILDHONGBAO] );
			instance.m_AddSignIn = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ADDSIGNIN] );
			instance.m_CoinLimitGoods = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_COINLIMITGOODS] );
			instance.m_CombatValueRate = TableManager.ConvertToSingle( valuesList[(int)_ID.ID_COMBATVALUERATE] );
			instance.m_GiftVipLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_GIFTVIPLEVEL] );
			instance.m_GiftVipPrice = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_GIFTVIPPRICE] );
			instance.m_GiftVipTime = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_GIFTVIPTIME] );
			instance.m_GuildBoxDayMax = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_GUILDBOXDAYMAX] );
			// Icon and VipName (below) are stored as the raw strings, with no conversion here.
			instance.m_Icon = valuesList[(int)_ID.ID_ICON];
			instance.m_Id = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ID] );
			instance.m_IsAutoFly = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISAUTOFLY] );
			instance.m_IsAutoPurfusion = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISAUTOPURFUSION] );
			instance.m_IsAutoRefine = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISAUTOREFINE] );
			instance.m_IsChallengeRankTop = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISCHALLENGERANKTOP] );
			instance.m_IsOpenVIPShop = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISOPENVIPSHOP] );
			instance.m_IsRemoteStorage = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_ISREMOTESTORAGE] );
			instance.m_LeveUpExtraItemCountA = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPEXTRAITEMCOUNTA] );
			instance.m_LeveUpExtraItemCountB = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPEXTRAITEMCOUNTB] );
			instance.m_LeveUpExtraItemCountC = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPEXTRAITEMCOUNTC] );
			instance.m_LeveUpExtraItemIdA = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPEXTRAITEMIDA] );
			instance.m_LeveUpExtraItemIdB = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPEXTRAITEMIDB] );
			instance.m_LeveUpExtraItemIdC = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPEXTRAITEMIDC] );
			// Contiguous group: slot k reads column 6 + k, so slot 4 reads column 10.
			instance.m_LeveUpItemId[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPITEMID1] );
			instance.m_LeveUpItemId[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPITEMID2] );
			instance.m_LeveUpItemId[2] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPITEMID3] );
			instance.m_LeveUpItemId[3] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPITEMID4] );
			instance.m_LeveUpItemId[4] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVEUPITEMID5] );
			instance.m_LevelUpFakeObjId = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVELUPFAKEOBJID] );
			instance.m_LevelUpItemCount = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LEVELUPITEMCOUNT] );
			// Slot 0 reads column 30 and slot 1 reads column 32, the partners of columns 29 and 31
			// above.
			instance.m_LimitGoodsIndex[0] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITGOODSINDEX1] );
			instance.m_LimitGoodsIndex[1] = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_LIMITGOODSINDEX2] );
			instance.m_MaxViewLevel = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_MAXVIEWLEVEL] );
			instance.m_OpenCombatValueNotice = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_OPENCOMBATVALUENOTICE] );
			instance.m_RankIndexHigh = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_RANKINDEXHIGH] );
			instance.m_RankIndexLow = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_RANKINDEXLOW] );
			instance.m_TitleItem = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_TITLEITEM] );
			instance.m_VipCost = TableManager.ConvertToInt32( valuesList[(int)_ID.ID_VIPCOST] );
			instance.m_VipName = valuesList[(int)_ID.ID_VIPNAME];
			// Rows sharing a key are not rejected. Each later row is appended to the existing
			// list, so one key can hold several records in the order they were passed in.
			if(_hash.ContainsKey(skey))
			{
				System.Collections.Generic.List<object> list = _hash[skey];
				list.Add(instance);
			} 
			else
			{
				// The first row for a key creates its list. The dictionary belongs to the caller
				// and is only added to here, never cleared.
				System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
				list.Add(instance);
				_hash.Add(skey,list);
			}
		}
	}

}
