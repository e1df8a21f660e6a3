/*
 * Holds the player's chuangong state as the server last sent it. UpdateData overwrites every field
 * from a GC_CHUANGONG_INFO packet and then asks ChuanGongMissionView to redraw when it has an
 * instance. Each of the three order kinds is rebuilt from new MissionData objects, so no values
 * from an earlier packet remain. CleanUp returns everything to the same empty state, with both
 * single orders holding the no-order markers.
 */
using System.Collections.Generic;
using ProtobufPacket;

/// <summary>
/// The player's chuangong (传功) data: the wild exp that can still be posted today, the player's
/// standing, the order the player posted (MissionInfo), the one offered at random and the ones
/// the player has taken.
/// </summary>
public class ChuanGongInfo
{
    /// <summary>One chuangong order; OwnerGuid ulong.MaxValue and MissionState -1 when there is none.</summary>
    public class MissionData
    {
        /// <summary>
        /// ulong.MaxValue is the no-order marker; UpdateData leaves it in place when the packet has
        /// no owner guid.
        /// </summary>
        public ulong OwnerGuid = ulong.MaxValue;
        public int OwnerLevel = 0;
        public ulong TakerGuid = ulong.MaxValue;
        public string TakerName = string.Empty;
        /// <summary>
        /// Stays -1 for an order the packet leaves out, and for the random offer and taken orders,
        /// which never set it.
        /// </summary>
        public int MissionState = -1;   // eChuanGongMissionState
        public int NeedTakeTimes = 0;
        public int Reward = 0;
        public long NeedExp = 0;
    }

    public long TotalMissionWildExp = 0;
    public long TodayWildExp = 0;
    public int SmallLevel = 0;
    public int LargeLevel = 0;
    public int Reputation = 0;
    public float MyReputation = 0.0f;
    public int OrderTimes = 0;
    public int OrderCout = 0;
    public int PlayerType = 0;          // eChuanGongMissionPlayerType
    public MissionData MissionInfo = new MissionData();
    public MissionData RandomMissionInfo = new MissionData();
    public List<MissionData> TakeMissionList = new List<MissionData>();

    public void CleanUp()
    {
        TotalMissionWildExp = 0;
        TodayWildExp = 0;
        SmallLevel = 0;
        LargeLevel = 0;
        Reputation = 0;
        MyReputation = 0.0f;
        OrderTimes = 0;
        OrderCout = 0;
        PlayerType = 0;
        // New objects bring back every MissionData default at once, instead of resetting eight
        // fields by hand.
        MissionInfo = new MissionData();
        RandomMissionInfo = new MissionData();
        TakeMissionList.Clear();
    }

    /// <summary>Takes the whole state the server sends; an order the packet leaves out is none.</summary>
    public void UpdateData(GC_CHUANGONG_INFO packet)
    {
        TotalMissionWildExp = packet.TotalMissionWildExp;
        TodayWildExp = packet.TodayWildExp;
        SmallLevel = packet.SmallLevel;
        LargeLevel = packet.LargeLevel;
        Reputation = packet.Reputation;
        MyReputation = packet.MyReputation;
        OrderTimes = packet.OrderTimes;
        OrderCout = packet.OrderCout;
        PlayerType = packet.PlayerType;

        // This is rebuilt before the has_ check, so an order missing from the packet reads as none
        // rather than keeping the previous packet's values.
        MissionInfo = new MissionData();
        if (packet.has_MissionOwnerGuid)
        {
            MissionInfo.OwnerGuid = packet.MissionOwnerGuid;
            MissionInfo.OwnerLevel = packet.MissionOwnerLevel;
            // The taker is optional on its own; without it, the guid and name fall back to the
            // no-taker markers.
            MissionInfo.TakerGuid = packet.has_MissionTakerGuid ? packet.MissionTakerGuid : ulong.MaxValue;
            MissionInfo.TakerName = packet.has_MissionTakerName ? packet.MissionTakerName : string.Empty;
            MissionInfo.MissionState = packet.MissionState;
            MissionInfo.NeedTakeTimes = packet.MissionNeedTakeTimes;
            MissionInfo.Reward = packet.MissionReward;
            MissionInfo.NeedExp = packet.MissionNeedExp;
        }

        RandomMissionInfo = new MissionData();
        // The random offer fills only owner, level, reward and needed exp; its taker, state and
        // take times keep their defaults.
        if (packet.has_RandomOwnerGuid)
        {
            RandomMissionInfo.OwnerGuid = packet.RandomOwnerGuid;
            RandomMissionInfo.OwnerLevel = packet.RandomOwnerLevel;
            RandomMissionInfo.Reward = packet.RandomReward;
            RandomMissionInfo.NeedExp = packet.RandomNeedExp;
        }

        TakeMissionList.Clear();
        // TakeOwnerGuid sets the count, and the other Take lists are read in parallel by index. A
        // shorter list gives 0 for the entries it lacks: 3 guids with 2 levels give the third
        // order level 0.
        for (int i = 0; i < packet.TakeOwnerGuid.Count; i++)
        {
            MissionData mission = new MissionData();
            mission.OwnerGuid = packet.TakeOwnerGuid[i];
            mission.OwnerLevel = i < packet.TakeOwnerLevel.Count ? packet.TakeOwnerLevel[i] : 0;
            mission.Reward = i < packet.TakeReward.Count ? packet.TakeReward[i] : 0;
            mission.NeedExp = i < packet.TakeNeedExp.Count ? packet.TakeNeedExp[i] : 0;
            TakeMissionList.Add(mission);
        }

        // The open order board shows the new state.
        if (null != ChuanGongMissionView.Instance())
        {
            ChuanGongMissionView.Instance().UpdateInfo();
        }
    }
}
