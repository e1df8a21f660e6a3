using System.Collections.Generic;
using UnityEngine;
using ProtobufPacket;

/// <summary>
/// Recharge and consume rebates (返利): each is a step rebate (a bonus per amount reached) and a
/// rank rebate (bonus by ranking), over the whole event or per day, so eight configs. The server
/// pushes each config and the player's progress (GC_REBATE_STEPCONFIG, GC_REBATE_STEPDATA,
/// GC_REBATE_RANKCONFIG, GC_REBATE_RANKDATA).
/// </summary>
public class RebateData
{
	// Config types as the server numbers them: recharge/consume, step/rank, whole event/daily.
	public const int TYPE_RECHARGE_STEP = 0;
	public const int TYPE_RECHARGE_STEP_DAY = 1;
	public const int TYPE_RECHARGE_RANK = 2;
	public const int TYPE_RECHARGE_RANK_DAY = 3;
	public const int TYPE_CONSUME_STEP = 4;
	public const int TYPE_CONSUME_STEP_DAY = 5;
	public const int TYPE_CONSUME_RANK = 6;
	public const int TYPE_CONSUME_RANK_DAY = 7;

	// One rebate event: its time window (server ansi time) and, for a step rebate, the amounts
	// that pay a bonus.
	public class RebateConfig
	{
		public int type;
		public int startTime = 0;
		public int endTime = 0;
		public List<int> stepValues = new List<int>();

		public RebateConfig(int nType)
		{
			type = nType;
		}

		public bool IsValid()
		{
			return endTime > startTime && GameManager.ServerAnsiTime >= startTime && GameManager.ServerAnsiTime < endTime;
		}

		public void CleanUp()
		{
			startTime = 0;
			endTime = 0;
			stepValues.Clear();
		}
	}

	// The player's progress in a step rebate: the amount reached and which step bonuses are taken.
	public class StepData
	{
		public int curValue = 0;
		public List<bool> takenFlags = new List<bool>();
	}

	// One ranking line.
	public class RankData
	{
		public string name;
		public int value;
	}

	public static RebateConfig RebateRechargeStepConfig = new RebateConfig(TYPE_RECHARGE_STEP);
	public static RebateConfig RebateRechargeStepDayConfig = new RebateConfig(TYPE_RECHARGE_STEP_DAY);
	public static RebateConfig RebateRechargeRankConfig = new RebateConfig(TYPE_RECHARGE_RANK);
	public static RebateConfig RebateRechargeRankDayConfig = new RebateConfig(TYPE_RECHARGE_RANK_DAY);
	public static RebateConfig RebateConsumeStepConfig = new RebateConfig(TYPE_CONSUME_STEP);
	public static RebateConfig RebateConsumeStepDayConfig = new RebateConfig(TYPE_CONSUME_STEP_DAY);
	public static RebateConfig RebateConsumeRankConfig = new RebateConfig(TYPE_CONSUME_RANK);
	public static RebateConfig RebateConsumeRankDayConfig = new RebateConfig(TYPE_CONSUME_RANK_DAY);

	public static Dictionary<int, StepData> StepDataMap = new Dictionary<int, StepData>();
	public static Dictionary<int, List<RankData>> RankDataMap = new Dictionary<int, List<RankData>>();
	public static Dictionary<int, int> MyRankMap = new Dictionary<int, int>();

	// Last request made, for the window to match the answer against.
	public static int AskedInfoType = -1;
	public static int AskedRankType = -1;
	public static int AskedRankPage = 0;

	public static RebateConfig GetConfig(int nType)
	{
		switch (nType)
		{
			case TYPE_RECHARGE_STEP: return RebateRechargeStepConfig;
			case TYPE_RECHARGE_STEP_DAY: return RebateRechargeStepDayConfig;
			case TYPE_RECHARGE_RANK: return RebateRechargeRankConfig;
			case TYPE_RECHARGE_RANK_DAY: return RebateRechargeRankDayConfig;
			case TYPE_CONSUME_STEP: return RebateConsumeStepConfig;
			case TYPE_CONSUME_STEP_DAY: return RebateConsumeStepDayConfig;
			case TYPE_CONSUME_RANK: return RebateConsumeRankConfig;
			case TYPE_CONSUME_RANK_DAY: return RebateConsumeRankDayConfig;
		}
		return null;
	}

	private static int GetStepType(bool bConsume, bool bDay)
	{
		if (bConsume)
		{
			return bDay ? TYPE_CONSUME_STEP_DAY : TYPE_CONSUME_STEP;
		}
		return bDay ? TYPE_RECHARGE_STEP_DAY : TYPE_RECHARGE_STEP;
	}

	/// <summary>
	/// Asks for the configs and progress of a type (-1 for all types), with CG_REBATE_ASK_INFO
	/// written here; the server answers with GC_REBATE_STEPCONFIG, GC_REBATE_STEPDATA,
	/// GC_REBATE_RANKCONFIG and GC_REBATE_RANKDATA. The request is recorded so the window knows
	/// what it waits for.
	/// </summary>
	public static void AskForRebateInfo(int nType)
	{
		AskedInfoType = nType;
		CG_REBATE_ASK_INFO_PAK packet = new CG_REBATE_ASK_INFO_PAK();
		packet.data.type = nType;
		packet.SendPacket();
	}

	public static void AskForRebateRank(int nRankType, int nPage)
	{
		AskedRankType = nRankType;
		AskedRankPage = nPage;
		CG_REBATE_ASK_RANK_PAK packet = new CG_REBATE_ASK_RANK_PAK();
		packet.data.rankType = nRankType;
		packet.data.page = nPage;
		packet.SendPacket();
	}

	public static void HandlePacket(GC_REBATE_STEPCONFIG packet)
	{
		RebateConfig config = GetConfig(packet.type);
		if (config == null)
		{
			return;
		}
		config.startTime = packet.startTime;
		config.endTime = packet.endTime;
		config.stepValues = new List<int>(packet.stepValue);
		RefreshCharge();
	}

	public static void HandlePacket(GC_REBATE_STEPDATA packet)
	{
		StepData data = new StepData();
		data.curValue = packet.curValue;
		foreach (int nFlag in packet.takenFlag)
		{
			data.takenFlags.Add(nFlag != 0);
		}
		StepDataMap[packet.type] = data;
		RefreshCharge();
	}

	public static void HandlePacket(GC_REBATE_RANKCONFIG packet)
	{
		RebateConfig config = GetConfig(packet.type);
		if (config == null)
		{
			return;
		}
		config.startTime = packet.startTime;
		config.endTime = packet.endTime;
		RefreshCharge();
	}

	public static void HandlePacket(GC_REBATE_RANKDATA packet)
	{
		List<RankData> ranks = new List<RankData>();
		for (int i = 0; i < packet.name.Count && i < packet.value.Count; ++i)
		{
			RankData rank = new RankData();
			rank.name = packet.name[i];
			rank.value = packet.value[i];
			ranks.Add(rank);
		}
		RankDataMap[packet.type] = ranks;
		MyRankMap[packet.type] = packet.myRank;
		RefreshCharge();
	}

	private static void RefreshCharge()
	{
		if (ChargeController.Instance() != null)
		{
			ChargeController.Instance().UpdateRebateDot();
		}
	}

	public static void CleanRebateData()
	{
		for (int nType = TYPE_RECHARGE_STEP; nType <= TYPE_CONSUME_RANK_DAY; ++nType)
		{
			GetConfig(nType).CleanUp();
		}
		StepDataMap.Clear();
		RankDataMap.Clear();
		MyRankMap.Clear();
		AskedInfoType = -1;
		AskedRankType = -1;
		AskedRankPage = 0;
	}

	// A step bonus is reached and not yet taken while the event runs.
	public static bool IsHaveStepBonusAvaliable(bool bConsume, bool bDay)
	{
		int nType = GetStepType(bConsume, bDay);
		RebateConfig config = GetConfig(nType);
		StepData data;
		if (!config.IsValid() || !StepDataMap.TryGetValue(nType, out data))
		{
			return false;
		}
		for (int i = 0; i < config.stepValues.Count; ++i)
		{
			bool bTaken = i < data.takenFlags.Count && data.takenFlags[i];
			if (!bTaken && data.curValue >= config.stepValues[i])
			{
				return true;
			}
		}
		return false;
	}

	private static string GetShowKey(int nType)
	{
		return "RebateStepShow_" + nType;
	}

	// The step rebate runs and its page has not been seen since this event started.
	public static bool IsStepFirstShow(bool bConsume, bool bDay)
	{
		int nType = GetStepType(bConsume, bDay);
		RebateConfig config = GetConfig(nType);
		return config.IsValid() && PlayerPrefs.GetInt(GetShowKey(nType), 0) != config.startTime;
	}

	public static void SetStepShown(bool bConsume, bool bDay)
	{
		int nType = GetStepType(bConsume, bDay);
		PlayerPrefs.SetInt(GetShowKey(nType), GetConfig(nType).startTime);
		PlayerPrefs.Save();
		RefreshCharge();
	}
}
