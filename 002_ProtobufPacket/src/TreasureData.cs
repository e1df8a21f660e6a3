using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;

/// <summary>
/// The treasure hunt (夺宝): the treasures on offer this turn and the ones the player bought
/// shares of. GC_TREASURE_DATA replaces one list at a time (type 0 the offer, type 1 the player's)
/// and the open window redraws through the two update delegates.
/// </summary>
public class TreasureData
{
	public const int TYPE_TREASURE = 0;
	public const int TYPE_MYTREASURE = 1;

	// Status of a treasure: shares on sale, sold out and waiting for the draw, drawn.
	public const int STATUS_ONSALE = 0;
	public const int STATUS_WAITDRAW = 1;
	public const int STATUS_DRAWN = 2;

	public class TreasureInfo
	{
		public ulong guid = ulong.MaxValue;
		public int itemId = -1;
		public int itemCount = 0;
		public int moneyType = -1;
		public int moneyCount = 0;
		public int turn = -1;
		public int date = 0;
		public int curTimes = 0;
		public int totalTimes = 0;
		public int remainTimes = 0;
		public int status = STATUS_ONSALE;
		public int tag = 0;

		public bool IsValid()
		{
			return guid != ulong.MaxValue && itemId >= 0;
		}
	}

	// A treasure the player bought into, with the shares the player holds.
	public class MyTreasureData : TreasureInfo
	{
		public int myTimes = 0;
	}

	public delegate void UpdateTreasureDelegate();
	public static UpdateTreasureDelegate delUpdateTreasure;
	public static UpdateTreasureDelegate delUpdateMyTreasure;

	public static List<TreasureInfo> TreasureList = new List<TreasureInfo>();
	public static List<MyTreasureData> MyTreasureList = new List<MyTreasureData>();

	public static void UpdateTreasureInfo(GC_TREASURE_DATA packet)
	{
		bool bMine = packet.type == TYPE_MYTREASURE;
		if (bMine)
		{
			MyTreasureList.Clear();
		}
		else
		{
			TreasureList.Clear();
		}
		for (int i = 0; i < packet.guid.Count; ++i)
		{
			TreasureInfo info = bMine ? new MyTreasureData() : new TreasureInfo();
			info.guid = packet.guid[i];
			info.itemId = At(packet.itemId, i, -1);
			info.itemCount = At(packet.itemCount, i, 0);
			info.moneyType = At(packet.moneyType, i, -1);
			info.moneyCount = At(packet.moneyCount, i, 0);
			info.turn = At(packet.turn, i, -1);
			info.date = At(packet.date, i, 0);
			info.curTimes = At(packet.curTimes, i, 0);
			info.totalTimes = At(packet.totalTimes, i, 0);
			info.remainTimes = At(packet.remainTimes, i, 0);
			info.status = At(packet.status, i, STATUS_ONSALE);
			info.tag = At(packet.tag, i, 0);
			if (bMine)
			{
				MyTreasureData mine = (MyTreasureData)info;
				mine.myTimes = At(packet.myTimes, i, 0);
				MyTreasureList.Add(mine);
			}
			else
			{
				TreasureList.Add(info);
			}
		}

		UpdateTreasureDelegate del = bMine ? delUpdateMyTreasure : delUpdateTreasure;
		if (del != null)
		{
			del();
		}
	}

	private static int At(List<int> values, int i, int nDefault)
	{
		return i < values.Count ? values[i] : nDefault;
	}

	// Currency icon, as the shop shows it (CURRENCY_TYPE).
	public static string GetMoneySprName(int nMoneyType)
	{
		switch ((CURRENCY_TYPE)nMoneyType)
		{
			case CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN: return "yinbi";
			case CURRENCY_TYPE.CURRENCY_TYPE_GOLDCOIN: return "jinbi";
			case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO: return "yuanbao";
			case CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND: return "bangyuanbao";
		}
		return string.Empty;
	}

	public static string GetStatusStr(int nStatus)
	{
		switch (nStatus)
		{
			case STATUS_ONSALE: return "进行中";
			case STATUS_WAITDRAW: return "待开奖";
			case STATUS_DRAWN: return "已开奖";
		}
		return string.Empty;
	}

	// Corner tag of a treasure (hot, new, ...); 0 shows none.
	public static string GetTagSprName(int nTag)
	{
		return nTag > 0 ? "TreasureTag" + nTag : string.Empty;
	}
}
