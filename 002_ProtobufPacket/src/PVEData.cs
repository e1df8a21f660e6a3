/*
 * Caches the client state of the arena challenge in static members: opponent list, challenge
 * history, rank list, the player's own counters and the last reward result. Each Update method
 * takes one server packet, clears its list and rebuilds it from per-field packet lists read at the
 * same index, then calls the matching static delegate so a subscribed view can redraw.
 * UpdateChallengeReward raises ChallengeAutoShow, and CheckAutoShowChallengeUI later clears that
 * flag and may open the challenge UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using ProtobufPacket;

/// <summary>
/// 客户端保存有关守擂的数据
/// </summary>
public class PVEData
{
    //守擂客户端数据
    //挑战对手信息存储
    public static List<PVEData.OpponentInfo> OpponentList = new List<OpponentInfo>();

    //挑战过它人记录的存储
    public static List<PVEData.HistroyData> ChallengeHistory = new List<HistroyData>();

    //守擂排行榜显示数据存储
    public static List<PVEData.PVERankListItemInfo> PVERankList = new List<PVERankListItemInfo>();

    #region 服务器发来包的时间
    /// <summary>
    /// 初始化成功时间位置
    /// </summary>
    public static int MyPVERankPos
    {
        // Set from the packet's rankPos in UpdateMyData.
        get;
        set;
    }

    /// <summary>
    /// 剩余挑战时间
    /// </summary>
    public static int LeftFightTime
    {
        // UpdateMyData compares the old and new values of this count, and CheckAutoShowChallengeUI
        // needs it above zero to open the challenge UI.
        get;
        set;
    }

    /// <summary>
    /// 当前的挑战使用的次数
    /// </summary>
    public static int CurChallTimes
    {
        // Changed only when the packet value differs; a new value of 15 or more also triggers the
        // copy-scene count refresh.
        get;
        set;
    }

    /// <summary>
    /// 精魄数量
    /// </summary>
    public static int Fairy
    {
        get;
        set;
    }

    /// <summary>
    /// 重置次数需要花的元宝价格
    /// </summary>
    public static int NeedCostYuanBao
    {
        get;
        set;
    }

    /// <summary>
    /// The four delegates take no arguments, so subscribers read the static lists and properties
    /// when called; each call site skips a null delegate.
    /// </summary>
    public delegate void UpdateOpponentDelegate();
    
    public delegate void UpdateMyDataDelegate();

    public delegate void UpdatePVERecordListDelegate();

    public delegate void UpdatePVERankListDelegate();
    
    //挑战对手委托
    public static UpdateOpponentDelegate delUpdateOpponent;

    //挑战初始化
    public static UpdateMyDataDelegate delUpdateMyData;

    //挑战记录
    public static UpdatePVERecordListDelegate delegateUpdatePVERecordList;

    //排行榜列表
    public static UpdatePVERankListDelegate delegateUpdatePVERankList;

    /// <summary>
    /// 获取挑战对手
    /// </summary>
    /// <param name="data"></param>
    public static void UpdateOpponentInfo(GC_OPPONENT_LIST data)
    {

        // The list is rebuilt, not merged, and every per-field list in the packet is read at the
        // same index, so each must be at least as long as playerGuid.
        OpponentList.Clear();
        PVEData.NeedCostYuanBao = data.needCost;

        for (int i = 0; i < data.playerGuid.Count; ++i)
        {
            // Each opponent's rank is stored one higher than sent, for example 0 becomes 1, while
            // the history and rank-list handlers store positions as sent.
            OpponentList.Add(new OpponentInfo(data.playerGuid[i],
                data.name[i],
                data.profession[i],
                data.sex[i],
                data.level[i],
                data.combatNum[i],
                //boss位置为0时没有对手
                data.rankPos[i] + 1,
                data.bodyId[i],
                data.faceid[i],
                data.hairid[i],
                data.weaponId[i],
                data.talismanId[i],
                data.WeaponRefineVisual[i],
                data.WeaponPolishvisual[i],
                data.BodyColorvisual[i]));
        }

        //对手刷新时进行更新界面
        if (delUpdateOpponent != null)
        {
            delUpdateOpponent();
        }
    }

    /// <summary>
    /// 获取挑战的boss初始化
    /// </summary>
    /// <param name="data"></param>
    public static void UpdateMyData(GC_CHALLENGE_MYDATA data)
    {
        // The old LeftFightTime is kept before it is overwritten so the check below can see
        // whether it crossed zero.
        MyPVERankPos = data.rankPos;
        int nOldLeftTimes = LeftFightTime;
        LeftFightTime = data.challengeTimes;
        // An unchanged count skips both the assignment and the copy-scene refresh.
        if (CurChallTimes != data.CurChallTimes)
        {
            CurChallTimes = data.CurChallTimes;
            if (CurChallTimes >= 15 && CopySceneRootLogic.Instance() != null)
            {
                CopySceneRootLogic.Instance().OnCopySceneCountChange();
            }
        }
        Fairy = data.fairyVal;
        // The token exchange window refreshes its owned value only when its current exchange type
        // is 1.
        if (TokensExchangeWindow.Instance() != null)
        {
            if (TokensExchangeWindow.GetCurExcType() == 1)
            {
                TokensExchangeWindow.Instance().UpdateExchangeOwnValue();
            }
        }

        if (delUpdateMyData != null)
        {
            delUpdateMyData();
        }
        // The opponent view is redrawn a second time only when the remaining challenges cross
        // zero. Example: 1 to 0 or 0 to 3 sets bShowFight, while 3 to 2 does not.
        bool bShowFight = false;
        if (nOldLeftTimes > 0 && LeftFightTime <= 0)
        {
            bShowFight = true;
        }
        else if (nOldLeftTimes <= 0 && LeftFightTime > 0)
        {
            bShowFight = true;
        }
        if (bShowFight && delUpdateOpponent != null)
        {
            delUpdateOpponent();
        }
    }

    /// <summary>
    /// 获取挑战历史记录信息
    /// </summary>
    /// <param name="data"></param>
    public static void UpdateChallengeHistory(GC_CHALLENGE_HISTORY data)
    {
        // Rebuilt from per-field lists read at the same index, like the opponent list, with
        // positions and times stored as sent.
        ChallengeHistory.Clear();
        for (int i = 0; i < data.playerGuid.Count; i++)
        {
            ChallengeHistory.Add(new HistroyData(data.playerGuid[i],
                data.rankPos[i],
                data.occurTime[i],
                data.isLose[i],
                data.isActive[i],
                data.name[i],
                data.combatNum[i]));
        }
        if (delegateUpdatePVERecordList != null)
        {
            delegateUpdatePVERecordList();
        }
    }

    /// <summary>
    /// 挑战结算是否失败
    /// </summary>
    public static int ChallengeIsLose
    {
        get;
        set;
    }

    /// <summary>
    /// 挑战结算后获得的精魄数量的显示
    /// </summary>
    public static int ChallengeFairy
    {
        get;
        set;
    }

    /// <summary>
    /// 是否高玩
    /// </summary>
    public static bool UpPos
    {
        get;
        set;
    }

    /// <summary>
    /// 挑战记录的位置信息
    /// </summary>
    public static int ChallengePos
    {
        get;
        set;
    }

    /// <summary>
    /// 获取服务器的发送的结算信息
    /// </summary>
    /// <param name="data"></param>
    public static void UpdateChallengeReward(GC_CHALLENGE_REWARD data)
    {
        // The flag is raised before the reward UI opens, so CheckAutoShowChallengeUI can act on it
        // later.
        PVEData.ChallengeAutoShow = true;
        PVEData.ChallengeIsLose = data.isLose;
        PVEData.ChallengeFairy = data.fairyVal;
        PVEData.ChallengePos = data.newPos;
        // Only an upPos of exactly 1 becomes true; 0 and any other value give false.
        PVEData.UpPos = data.upPos == 1 ? true : false;
        ChallengeRewardLogic.ShowRewardUI(0);
    }

    /// <summary>
    /// 挑战结算是否自动打开结算界面和挑战界面
    /// </summary>
    public static bool ChallengeAutoShow
    {
        get;
        set;
    }
    /// <summary>
    /// 在副本内都不允许打开任何界面
    /// </summary>
    public static void CheckAutoShowChallengeUI()
    {
        // The flag is cleared on the first call whether or not the UI opens, so one reward leads
        // to at most one automatic opening; the UI opens only outside a copy scene and with
        // challenges left.
        if (PVEData.ChallengeAutoShow)
        {
            PVEData.ChallengeAutoShow = false;
            if (GameManager.RunningScene != RunningScenceType.COPYSCENCE
                && PVEData.LeftFightTime > 0)
            {
                UIManager.ShowUI(UIInfo.PKOffline, null, null);
            }
        }
    }

    /// <summary>
    /// 获取排行榜信息
    /// </summary>
    /// <param name="packet"></param>
    public static void UpdatePVERankList(GC_CHALLENGERANKLIST packet)
    {
        // Rebuilt from per-field lists read at the same index, then the rank-list delegate is
        // called if one is set.
        PVEData.PVERankList.Clear();
        for (int i = 0; i < packet.playerGuid.Count; i++)
        {
            PVEData.PVERankList.Add(new PVERankListItemInfo(packet.playerGuid[i],
                packet.name[i],
                packet.pos[i],
                packet.combatNum[i],
                packet.level[i],
                packet.profession[i],
                packet.fairy[i]));
        }
        if (delegateUpdatePVERankList != null)
        {
            delegateUpdatePVERankList();
        }
    }
    #endregion

    /// <summary>
    /// One opponent built from a single index of the opponent packet; a guid of ulong.MaxValue
    /// marks an empty entry, which Clear sets and IsValid tests.
    /// </summary>
    public struct OpponentInfo
    {
        public ulong guid;
        public string name;
        public int profession;
        public int sex;
        public int level;
        public int fightPower;
        public int rankPos;
        public int bodyId;
        public int faceId;
        public int hairid;
        public int weaponId;
        public int talismanId;
        public int WeaponRefineVisual;
        public int WeaponPolishVisual;
        public int BodyColorVisual;

        /// <summary>
        /// _power fills fightPower and _range fills rankPos; the rest map to the fields of the same
        /// name.
        /// </summary>
        public OpponentInfo(ulong _guid, string _name, int _profession, int _sex, int _level, int _power, int _range, int _bodyId, int _faceId, int _hairid, int _weaponId, int _talismanId, int _WeaponRefineVisual, int _WeaponPolishVisual, int _BodyColorVisual)
        {
            guid = _guid;
            name = _name;
            profession = _profession;
            sex = _sex;
            level = _level;
            this.fightPower = _power;
            this.rankPos = _range;
            this.bodyId = _bodyId;
            this.faceId = _faceId;
            this.hairid = _hairid;
            this.weaponId = _weaponId;
            this.talismanId = _talismanId;
            WeaponRefineVisual = _WeaponRefineVisual;
            WeaponPolishVisual = _WeaponPolishVisual;
            BodyColorVisual = _BodyColorVisual;

        }

        public bool IsValid()
        {
            return guid != ulong.MaxValue;
        }

        /// <summary>
        /// Only guid is reset, so the other fields keep their values while the entry reads as
        /// invalid.
        /// </summary>
        public void Clear()
        {
            guid = ulong.MaxValue;
        }
    }

    public struct HistroyData
    {
        public ulong guid;
        public string opponentName;
        public int rankPos;
        public uint occurTime;
        public int isLose;
        public int isActive;
        public int combatNum;

        /// <summary>
        /// The argument order differs from the field order, with the opponent name passed sixth,
        /// matching the call in UpdateChallengeHistory.
        /// </summary>
        public HistroyData(ulong _guid, int _pos, uint _occurTime, int _lose, int _active, string name, int _combatNum)
        {
            this.guid = _guid;
            this.rankPos = _pos;
            this.occurTime = _occurTime;
            this.isLose = _lose;
            this.isActive = _active;
            opponentName = name;
            combatNum = _combatNum;
        }
    }

    public struct PVERankListItemInfo
    {
        public UInt64 id;
        public string name;
        public int pos;//排名位置
        public int com;//战力
        public int level;//等级
        public int profession;//职业
        public int fairy;//精魄
        public PVERankListItemInfo(UInt64 _id, string _name, int _pos, int _com, int _level, int _profession, int _fairy)
        {
            id = _id;
            name = _name;
            pos = _pos;
            com = _com;
            level = _level;
            profession = _profession;
            fairy = _fairy;
        }

        /// <summary>
        /// Marks the row empty with id ulong.MaxValue and pos -1, leaving the other fields
        /// unchanged.
        /// </summary>
        public void Cleanup()
        {
            id = ulong.MaxValue;
            pos = -1;
        }
    }
}
