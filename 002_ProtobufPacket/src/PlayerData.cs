using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Games.Table;
using Games.GlobeDefine;

/// <summary>
/// The main player's data as the server last sent it (GameManager.PlayerDataPool): the item packs,
/// money, skills and the many counters and flags the screens read. This part holds what needs no
/// other data class; the other parts (PlayerData.*.cs) hang the data objects of each system on it.
/// </summary>
public partial class PlayerData
{
    public const int BACKPACK_SIZE = 120;
    public const int EQUIPPACK_SIZE = 16;
    public const int BUYBACKPACK_SIZE = 12;
    public const int STORAGEPACK_SIZE = 120;
    public const int SKILLBAR_SIZE = 10;
    public const int MAINPLAYER_SKILL_SIZE = 32;
    public const int MAKESKILL_SIZE = 4;
    public const int MASTERYSKILL_SIZE = 1;
    /// <summary>Ticks (seconds) before the client offers again to move a copy-scene match to the big world.</summary>
    public const int BIGWORLD_COPYSCENE_WAIT = 30;

    public delegate void BackPackItemChange();
    public delegate void EquipPackItemChange();
    public delegate void StoragePackItemChange();
    public delegate void MoneyChanged();
    public delegate void GeneLevelChanged();
    public delegate void NewFashionListChange();
    public delegate void NewTransStoneListChange();
    public delegate void UpdateNewChatRedDelegate();

    public static BackPackItemChange delegateBackPackItemChanged;
    public static EquipPackItemChange delegateEquipPackItemChanged;
    public static StoragePackItemChange delegateStoragePackItemChanged;
    public static MoneyChanged delegateMoneyChanged;
    public static GeneLevelChanged delegateGeneLevelChanged;
    public static NewFashionListChange delegateNewFashionListChange;
    public static NewTransStoneListChange delegateNewTransStoneListChange;
    public static UpdateNewChatRedDelegate delegateOnUpdateNewChatRed;
    public static UpdateNewChatRedDelegate delegateOnUpdateNewChatTell;

    /// <summary>
    /// A life skill (collect, fishing, hunt) of the main player, indexed by LIVESKILL_TYPE.
    /// </summary>
    public class CollectSkillInfo
    {
        public int mLevel = 0;
        public int mExp = 0;
    }

    /// <summary>
    /// Where the server put the main player on entering a scene, kept until the main player object
    /// is created there.
    /// </summary>
    public class MainPlayerCreateCache
    {
        public float m_fX = 0.0f;
        public float m_fZ = 0.0f;
        public int m_ServerID = -1;
        public int m_SceneID = -1;
    }

    public PlayerData()
    {
        for (int i = 0; i < m_CollectSkills.Length; i++)
        {
            m_CollectSkills[i] = new CollectSkillInfo();
        }
        CleanUp();
    }

    #region 物品
    private ItemPack m_BackPack = new ItemPack(BACKPACK_SIZE);
    private ItemPack m_EquipPack = new ItemPack(EQUIPPACK_SIZE);
    private ItemPack m_BuyBackPack = new ItemPack(BUYBACKPACK_SIZE);
    private ItemPack m_StoragePack = new ItemPack(STORAGEPACK_SIZE);

    public ItemPack BackPack { get { return m_BackPack; } }
    public ItemPack EquipPack { get { return m_EquipPack; } }
    public ItemPack BuyBackPack { get { return m_BuyBackPack; } }
    public ItemPack StoragePack { get { return m_StoragePack; } }

    /// <summary>Unlock steps of the backpack done so far (Tab_UnlockBackPack id of the last one).</summary>
    public int BackPackUnlockIndex { get; set; }

    /// <summary>The pack of a GC_UPDATEITEM pack type; null for an unknown type.</summary>
    public ItemPack GetItemPack(ItemPack.Type type)
    {
        switch (type)
        {
            case ItemPack.Type.TYPE_BACKPACK: return m_BackPack;
            case ItemPack.Type.TYPE_EQUIPPACK: return m_EquipPack;
            case ItemPack.Type.TYPE_BUYBACKPACK: return m_BuyBackPack;
            case ItemPack.Type.TYPE_STORAGEPACK: return m_StoragePack;
        }
        return null;
    }

    public void OnUpdateItem_BackPack()
    {
        if (null != delegateBackPackItemChanged)
        {
            delegateBackPackItemChanged();
        }
    }

    public void OnUpdateItem_EquipPack()
    {
        if (null != delegateEquipPackItemChanged)
        {
            delegateEquipPackItemChanged();
        }
    }

    /// <summary>The buy-back pack is shown only by the shop, which reads it when opened.</summary>
    public void OnUpdateItem_BuyBackPack()
    {
        if (null != delegateBackPackItemChanged)
        {
            delegateBackPackItemChanged();
        }
    }

    public void OnUpdateItem_StoragePack()
    {
        if (null != delegateStoragePackItemChanged)
        {
            delegateStoragePackItemChanged();
        }
    }

    /// <summary>The talisman (法宝) equipped in its slot, or null when the slot is empty.</summary>
    private Item GetEquipedTalisman()
    {
        Item item = m_EquipPack.GetItem((int)EquipPackType.TALISMAN);
        return (null != item && item.IsValid()) ? item : null;
    }

    public bool IsEquipedTalisman()
    {
        return null != GetEquipedTalisman();
    }

    /// <summary>The mount that comes with the equipped talisman, -1 without one.</summary>
    public int GetEquipTalisman_MountId()
    {
        Item talisman = GetEquipedTalisman();
        return null != talisman ? talisman.GetMountId() : -1;
    }

    /// <summary>
    /// The first equipment a moon box can turn back: worn pieces first, then the backpack; one whose
    /// refine level is below the highest it ever reached.
    /// </summary>
    public Item GetCanUseMoonBoxEquip()
    {
        ItemPack[] packs = { m_EquipPack, m_BackPack };
        foreach (ItemPack pack in packs)
        {
            for (int i = 0; i < pack.ContainerSize; i++)
            {
                Item item = pack.GetItem(i);
                if (item.IsValid() && item.CanRefine() && item.GetHistoryMaxRefineLevel() > item.RefineLevel)
                {
                    return item;
                }
            }
        }
        return null;
    }

    // 装备强化界面跨界面传递的选择
    public Item mEIEquip = null;
    public Item mEIStuf = null;
    public bool mEIMoonBox = false;
    public int mEIParam1 = -1;
    public int mEIParam2 = -1;
    #endregion

    #region 金钱
    private long m_SilverCoin = 0;
    private long m_GoldCoin = 0;
    private long m_YuanBao = 0;
    private long m_YuanBaoBind = 0;

    public long GetMoney_SilverCoin() { return m_SilverCoin; }
    public long GetMoney_GoldCoin() { return m_GoldCoin; }
    public long GetMoney_YuanBao() { return m_YuanBao; }
    public long GetMoney_YuanBaoBind() { return m_YuanBaoBind; }

    public long GetMoney_YuanBaoAndBind()
    {
        return m_YuanBao + m_YuanBaoBind;
    }

    /// <summary>
    /// Stores the amounts the server sent (a negative one leaves that money as it was) and tells the
    /// money views when anything changed.
    /// </summary>
    public void SetMoney(long silverCoin, long goldCoin, long yuanBao, long yuanBaoBind)
    {
        bool bChanged = false;
        SetMoneyValue(ref m_SilverCoin, silverCoin, ref bChanged);
        SetMoneyValue(ref m_GoldCoin, goldCoin, ref bChanged);
        SetMoneyValue(ref m_YuanBao, yuanBao, ref bChanged);
        SetMoneyValue(ref m_YuanBaoBind, yuanBaoBind, ref bChanged);
        if (bChanged && null != delegateMoneyChanged)
        {
            delegateMoneyChanged();
        }
    }

    /// <summary>The money part of an attribute sync: only the amounts the packet carries change.</summary>
    public void UpdateSyncMoney(ProtobufPacket.GC_SYN_ATTR packet)
    {
        if (null == packet)
        {
            return;
        }
        SetMoney(packet.has_CurSilverCoin ? packet.CurSilverCoin : -1,
                 packet.has_CurGoldCoin ? packet.CurGoldCoin : -1,
                 packet.has_CurYuanBao ? packet.CurYuanBao : -1,
                 packet.has_CurBDYuanBao ? packet.CurBDYuanBao : -1);
    }

    private static void SetMoneyValue(ref long money, long value, ref bool bChanged)
    {
        if (value >= 0 && value != money)
        {
            money = value;
            bChanged = true;
        }
    }
    #endregion

    #region 属性与计数
    public long Exp { get; set; }
    public int CombatValue { get; set; }
    public int CurStamina { get; set; }
    public int BuyStaminaTimes { get; set; }
    public int EnergyValue { get; set; }
    public long HPStore { get; set; }
    public long MPStore { get; set; }
    /// <summary>True until the first attribute sync after entering the game has been handled.</summary>
    public bool FirstSyncAttr { get; set; }
    public int Honour { get; set; }
    public int GuildContribute { get; set; }
    public int QiankunCoin { get; set; }
    public int TalismanEnergy { get; set; }
    public int PkProtectMode { get; set; }
    public int PkValue_OrgBak { get; set; }
    public int PkValue_BwBak { get; set; }
    public int PrayExp_Activity { get; set; }
    public int ShenWuTier { get; set; }
    public int SelectTargetId { get; set; }
    public int MengJingHeYangLimitLevel { get; set; }
    public int VipCost { get; set; }
    public int VipCostLevel { get; set; }
    public int VipRankCombatValue { get; set; }
    public int AnchorLivingRoomID { get; set; }

    public int GetVipLevel()
    {
        return VipCostLevel;
    }

    // 天地宝库
    public int Tier { get; set; }
    public int Sweep { get; set; }
    public int SweepCD { get; set; }
    public int SweepNeedCost { get; set; }
    public int SealUnLockCount { get; set; }

    // 活跃度
    public int ActivenessValue { get; set; }
    public int ActivenessBoundFlag { get; set; }
    private List<int> m_ActivenessAddTimesList = new List<int>();
    public List<int> ActivenessAddTimesList { get { return m_ActivenessAddTimesList; } }

    // 婚姻
    public ulong LoverGuid { get; set; }
    public string LoverName { get; set; }
    public ulong MarryTime { get; set; }
    public int MarryIndex { get; set; }

    // 充值
    public bool ClickDayCard { get; set; }
    public bool ClickFirstCharge { get; set; }
    public bool GetDayCardAward { get; set; }
    public bool GetDayCard2Award { get; set; }
    public bool GetDayCard3Award { get; set; }
    public bool GetFirstChargeAward { get; set; }
    public int RechargeNumToday { get; set; }
    public int RechargeScoreShopReqTime { get; set; }
    public bool IsOpenRechargeDouble { get; set; }
    public bool IsInRechargedoubleActivity { get; set; }
    public int Rechargedouble_Base_Anynum_LeftValue { get; set; }
    public int Rechargedouble_Base_Yuan1_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan6_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan30_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan50_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan98_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan198_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan328_LeftTime { get; set; }
    public int Rechargedouble_Base_Yuan648_LeftTime { get; set; }
    public int Rechargedouble_Activity_Begin { get; set; }
    public int Rechargedouble_Activity_End { get; set; }
    public int Rechargedouble_Activity_Yuan1_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan6_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan30_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan50_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan98_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan198_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan328_LeftTime { get; set; }
    public int Rechargedouble_Activity_Yuan648_LeftTime { get; set; }

    // 福利
    public bool IsVaildOldAccount { get; set; }
    public bool IsHaveOldAccountBonus { get; set; }
    public bool FirstLogin_SNSShare { get; set; }
    public bool FirstLogin_SNSFashion { get; set; }
    public bool IsSNSCodeSender_Share { get; set; }
    public bool IsSNSCodeSender_Fashion { get; set; }
    public bool ShowCDKEYPoint { get; set; }

    // 宠物道具今日剩余使用次数
    public int FellowCatchItemLeftTimes { get; set; }
    public int FellowCloseItemLeftTimes { get; set; }
    public int FellowStarItemLeftTimes { get; set; }

    // 问卷
    public int SurveyId { get; set; }
    public string SurveyUrl { get; set; }
    public int SurveyStart { get; set; }
    public int SurveyEnd { get; set; }

    public string ApiFixActionStr { get; set; }

    // 红点开关
    public bool NeedShowSkillRedDot { get; set; }
    public bool NeedShowTalentRedDot { get; set; }
    public bool ShowPsychicRed { get; set; }
    public bool ShowPeiYuanRed { get; set; }
    public bool ShowMercenaryUI { get; set; }
    public bool MarkNewFriendRedPiont { get; set; }

    // 屏蔽字与滚动公告（五个频道）
    private List<string> m_MaskWord = new List<string>();
    public List<string> mMaskWord { get { return m_MaskWord; } }
    private List<string> m_RollNoticeList0 = new List<string>();
    private List<string> m_RollNoticeList1 = new List<string>();
    private List<string> m_RollNoticeList2 = new List<string>();
    private List<string> m_RollNoticeList3 = new List<string>();
    private List<string> m_RollNoticeList4 = new List<string>();
    public List<string> RollNoticeList0 { get { return m_RollNoticeList0; } }
    public List<string> RollNoticeList1 { get { return m_RollNoticeList1; } }
    public List<string> RollNoticeList2 { get { return m_RollNoticeList2; } }
    public List<string> RollNoticeList3 { get { return m_RollNoticeList3; } }
    public List<string> RollNoticeList4 { get { return m_RollNoticeList4; } }

    private List<ExchangeCount> m_ExchangeCountList = new List<ExchangeCount>();

    /// <summary>How many times the limited exchange goods were bought, -1 when none was recorded.</summary>
    public int GetExchangeCount(int nExcDataId)
    {
        for (int i = 0; i < m_ExchangeCountList.Count; i++)
        {
            if (m_ExchangeCountList[i].m_excdataid == nExcDataId)
            {
                return m_ExchangeCountList[i].m_count;
            }
        }
        return -1;
    }

    /// <summary>The player already sent the chat room host a gift.</summary>
    public bool m_ChatRoomSentGift = false;

    private TotalActivityMulti m_TotalActivityMulti = new TotalActivityMulti();
    public TotalActivityMulti TotalActivityMulti { get { return m_TotalActivityMulti; } }

    private TalismanFVElement m_TalismanFVElement = new TalismanFVElement();
    public TalismanFVElement TalismanFVElement { get { return m_TalismanFVElement; } }

    private TalismanVigourList m_TalismanVigourList = new TalismanVigourList();
    public TalismanVigourList TalismanVigourList { get { return m_TalismanVigourList; } }

    private LevelRewardData m_LevelReward = new LevelRewardData();
    public LevelRewardData LevelReward { get { return m_LevelReward; } }

    private ChuanGongInfo m_ChuangongInfo = new ChuanGongInfo();
    public ChuanGongInfo ChuangongInfo { get { return m_ChuangongInfo; } }

    private PlayerCopyInfo m_PlayerCopyInfo = new PlayerCopyInfo();
    public PlayerCopyInfo PlayerCopyInfo { get { return m_PlayerCopyInfo; } }

    private MainPlayerCreateCache m_CreateMainPlayerCache = new MainPlayerCreateCache();
    public MainPlayerCreateCache CreateMainPlayerCache { get { return m_CreateMainPlayerCache; } }

    private List<MainPlayerImpactInfo> m_ImpactInfoList = new List<MainPlayerImpactInfo>();
    /// <summary>The impacts (buffs and debuffs) on the main player the screens show, by icon priority.</summary>
    public List<MainPlayerImpactInfo> ImpactInfoList { get { return m_ImpactInfoList; } }

    /// <summary>
    /// Adds an impact the server reports on the main player, or renews it when it is already
    /// there; what it is comes from the impact table, how long it lasts from the packet. The list stays sorted by icon priority.
    /// </summary>
    public void UpdateMainPlayerImpactInfo(ProtobufPacket.GC_UPDATE_NEEDIMPACTINFO packet)
    {
        Tab_Impact tab = null != packet ? TableManager.GetImpactByID(packet.impactId, 0) : null;
        if (null == tab)
        {
            return;
        }
        MainPlayerImpactInfo info = m_ImpactInfoList.Find(delegate(MainPlayerImpactInfo i) { return i.ImpactId == packet.impactId; });
        if (null == info)
        {
            info = new MainPlayerImpactInfo();
            m_ImpactInfoList.Add(info);
        }
        info.ImpactId = tab.Id;
        info.ImpactLogicId = tab.LogicID;
        info.IsForever = tab.IsForever == 1;
        info.ImpactClass = tab.ImpactClass;
        info.ImpactSubClass = tab.ImpactSubClass;
        info.ImpactIcon = tab.ImpactIcon;
        info.IsIconAlwaysShow = tab.IsIconAwaysShow == 1;
        info.IconProi = tab.SelfIconProi;
        // Times come in milliseconds; the remaining time counts down from AddTime.
        info.AddTime = System.DateTime.Now;
        info.RemainTime = packet.remainTime / 1000.0f;
        info.ContinueTime = packet.continueTime / 1000.0f;
        m_ImpactInfoList.Sort();
    }

    /// <summary>The last pay activity sync (grow-up funds, accruals...), null before the first one.</summary>
    public ProtobufPacket.GC_SYNC_PAYACT_DATA mPayActData = null;
    #endregion

    #region 生活技能
    private CollectSkillInfo[] m_CollectSkills = new CollectSkillInfo[3];
    private int[] m_MakeSkills = new int[MAKESKILL_SIZE];
    private int[] m_MasterySkills = new int[MASTERYSKILL_SIZE];
    public CollectSkillInfo[] CollectSkills { get { return m_CollectSkills; } }
    public int[] MakeSkills { get { return m_MakeSkills; } }
    public int[] MasterySkills { get { return m_MasterySkills; } }
    #endregion

    #region 技能
    private MainPlayerSkillStruct[] m_MainPlayerSkillList = new MainPlayerSkillStruct[MAINPLAYER_SKILL_SIZE];
    private int[] m_SkillBarList = new int[SKILLBAR_SIZE];
    private List<int> m_TalentIdList = new List<int>();

    public MainPlayerSkillStruct[] MainPlayerSkillList { get { return m_MainPlayerSkillList; } }
    /// <summary>What each skill bar slot holds (see GetSkillIdFromBarInfo); -1 is an empty slot.</summary>
    public int[] SkillBarList { get { return m_SkillBarList; } }
    public List<int> TalentIdList { get { return m_TalentIdList; } }
    public int SkillLayer { get; set; }
    public int SkillRemaimPoint { get; set; }
    public int SkillWashFreeTimes { get; set; }
    public float SkillPublicCDTime { get; set; }
    public int TalentLayer { get; set; }
    public int TalentAddPoint { get; set; }
    public int TalentRemainPoint { get; set; }

    /// <summary>
    /// The skill (SkillEx id) a bar slot holds: the slot stores the skill id itself, a negative value
    /// being an empty slot (-1).
    /// </summary>
    public static int GetSkillIdFromBarInfo(int barInfo)
    {
        return barInfo >= 0 ? barInfo : -1;
    }

    /// <summary>Points added to the skills of one skill layer.</summary>
    public int GetLayerAddPoint(int nLayer)
    {
        int nPoint = 0;
        for (int i = 0; i < m_MainPlayerSkillList.Length; i++)
        {
            if (m_MainPlayerSkillList[i].IsValid() && m_MainPlayerSkillList[i].SkillLayer == nLayer)
            {
                nPoint += m_MainPlayerSkillList[i].SkillAddPoint;
            }
        }
        return nPoint;
    }

    /// <summary>Points added to all skills.</summary>
    public int GetTotalAddPoint()
    {
        int nPoint = 0;
        for (int i = 0; i < m_MainPlayerSkillList.Length; i++)
        {
            if (m_MainPlayerSkillList[i].IsValid())
            {
                nPoint += m_MainPlayerSkillList[i].SkillAddPoint;
            }
        }
        return nPoint;
    }
    #endregion

    #region 组队与自动战斗
    public bool IsInTeamFollow { get; set; }
    public bool IsOpenAutoCombat { get; set; }
    public bool AutoCombatEnterYaoShou { get; set; }
    /// <summary>True while the player waits in the team platform's automatic matching.</summary>
    public bool AutoTeamState { get; set; }
    public int AutoTeamTargetId { get; set; }
    /// <summary>Ticks left before the mercenary offer comes up during automatic matching.</summary>
    public int AutoTeamCD { get; set; }
    /// <summary>Ticks left before offering to move the match to the big world.</summary>
    public int BigWorldCpySceneWait { get; set; }
    public int TargetMinLv { get; set; }
    public int TargetMaxLv { get; set; }

    public void ResetBigWorldCopySceneWait()
    {
        BigWorldCpySceneWait = BIGWORLD_COPYSCENE_WAIT;
    }
    #endregion

    public static void OnGeneLevelChange()
    {
        if (null != delegateGeneLevelChanged)
        {
            delegateGeneLevelChanged();
        }
    }

    public void OnNewTransStoneListChange()
    {
        if (null != delegateNewTransStoneListChange)
        {
            delegateNewTransStoneListChange();
        }
    }

    public bool IsShowPsychicRed()
    {
        return ShowPsychicRed;
    }

    public void HandleUpdateNewChatRed()
    {
        if (null != delegateOnUpdateNewChatRed)
        {
            delegateOnUpdateNewChatRed();
        }
    }

    /// <summary>
    /// A new day began while the player is in the game (the server tells on the first login of
    /// the day): the daily counts and the daily reminders start again.
    /// </summary>
    public void OnTodayFirstLogin()
    {
        BuyStaminaTimes = 0;
        RechargeNumToday = 0;
        GetDayCardAward = false;
        GetDayCard2Award = false;
        GetDayCard3Award = false;
        ClickDayCard = false;
        ClickFirstCharge = false;
        ActivenessValue = 0;
        ActivenessBoundFlag = 0;
        m_ActivenessAddTimesList.Clear();
        SkillWashFreeTimes = 0;
    }

    // Each data part (PlayerData.*.cs) empties its own objects in one of these.
    partial void CleanUpGame();
    partial void CleanUpSocial();
    partial void CleanUpSystems();
    partial void CleanUpShop();
    partial void CleanUpWelfare();

    /// <summary>
    /// Forgets everything of the last role, as on going back to the login scene.
    /// </summary>
    public void CleanUp()
    {
        m_BackPack.CleanUp();
        m_EquipPack.CleanUp();
        m_BuyBackPack.CleanUp();
        m_StoragePack.CleanUp();
        BackPackUnlockIndex = 0;
        mEIEquip = null;
        mEIStuf = null;
        mEIMoonBox = false;
        mEIParam1 = -1;
        mEIParam2 = -1;

        m_SilverCoin = 0;
        m_GoldCoin = 0;
        m_YuanBao = 0;
        m_YuanBaoBind = 0;

        Exp = 0;
        CombatValue = 0;
        CurStamina = 0;
        BuyStaminaTimes = 0;
        EnergyValue = 0;
        HPStore = 0;
        MPStore = 0;
        FirstSyncAttr = true;
        Honour = 0;
        GuildContribute = 0;
        QiankunCoin = 0;
        TalismanEnergy = 0;
        PkProtectMode = 0;
        PkValue_OrgBak = 0;
        PkValue_BwBak = 0;
        PrayExp_Activity = 0;
        ShenWuTier = 0;
        SelectTargetId = -1;
        MengJingHeYangLimitLevel = 0;
        VipCost = 0;
        VipCostLevel = 0;
        VipRankCombatValue = 0;
        AnchorLivingRoomID = 0;
        Tier = 0;
        Sweep = 0;
        SweepCD = 0;
        SweepNeedCost = 0;
        SealUnLockCount = 0;
        ActivenessValue = 0;
        ActivenessBoundFlag = 0;
        m_ActivenessAddTimesList.Clear();
        LoverGuid = ulong.MaxValue;
        LoverName = string.Empty;
        MarryTime = 0;
        MarryIndex = -1;

        ClickDayCard = false;
        ClickFirstCharge = false;
        GetDayCardAward = false;
        GetDayCard2Award = false;
        GetDayCard3Award = false;
        GetFirstChargeAward = false;
        RechargeNumToday = 0;
        RechargeScoreShopReqTime = 0;
        IsOpenRechargeDouble = false;
        IsInRechargedoubleActivity = false;
        Rechargedouble_Base_Anynum_LeftValue = 0;
        Rechargedouble_Base_Yuan1_LeftTime = 0;
        Rechargedouble_Base_Yuan6_LeftTime = 0;
        Rechargedouble_Base_Yuan30_LeftTime = 0;
        Rechargedouble_Base_Yuan50_LeftTime = 0;
        Rechargedouble_Base_Yuan98_LeftTime = 0;
        Rechargedouble_Base_Yuan198_LeftTime = 0;
        Rechargedouble_Base_Yuan328_LeftTime = 0;
        Rechargedouble_Base_Yuan648_LeftTime = 0;
        Rechargedouble_Activity_Begin = 0;
        Rechargedouble_Activity_End = 0;
        Rechargedouble_Activity_Yuan1_LeftTime = 0;
        Rechargedouble_Activity_Yuan6_LeftTime = 0;
        Rechargedouble_Activity_Yuan30_LeftTime = 0;
        Rechargedouble_Activity_Yuan50_LeftTime = 0;
        Rechargedouble_Activity_Yuan98_LeftTime = 0;
        Rechargedouble_Activity_Yuan198_LeftTime = 0;
        Rechargedouble_Activity_Yuan328_LeftTime = 0;
        Rechargedouble_Activity_Yuan648_LeftTime = 0;

        IsVaildOldAccount = false;
        IsHaveOldAccountBonus = false;
        FirstLogin_SNSShare = false;
        FirstLogin_SNSFashion = false;
        IsSNSCodeSender_Share = false;
        IsSNSCodeSender_Fashion = false;
        ShowCDKEYPoint = false;
        FellowCatchItemLeftTimes = 0;
        FellowCloseItemLeftTimes = 0;
        FellowStarItemLeftTimes = 0;
        SurveyId = -1;
        SurveyUrl = string.Empty;
        SurveyStart = 0;
        SurveyEnd = 0;
        ApiFixActionStr = string.Empty;
        NeedShowSkillRedDot = false;
        NeedShowTalentRedDot = false;
        ShowPsychicRed = false;
        ShowPeiYuanRed = false;
        ShowMercenaryUI = false;
        MarkNewFriendRedPiont = false;
        m_MaskWord.Clear();
        m_RollNoticeList0.Clear();
        m_RollNoticeList1.Clear();
        m_RollNoticeList2.Clear();
        m_RollNoticeList3.Clear();
        m_RollNoticeList4.Clear();
        m_CreateMainPlayerCache = new MainPlayerCreateCache();
        m_ImpactInfoList.Clear();
        mPayActData = null;
        m_ChuangongInfo.CleanUp();
        m_LevelReward.CleanUp();
        m_TalismanVigourList.CleanUp();
        m_TalismanFVElement.CleanUp();
        m_TotalActivityMulti.CleanUp();

        for (int i = 0; i < m_CollectSkills.Length; i++)
        {
            m_CollectSkills[i].mLevel = 0;
            m_CollectSkills[i].mExp = 0;
        }
        System.Array.Clear(m_MakeSkills, 0, m_MakeSkills.Length);
        System.Array.Clear(m_MasterySkills, 0, m_MasterySkills.Length);

        for (int i = 0; i < m_MainPlayerSkillList.Length; i++)
        {
            m_MainPlayerSkillList[i].CleanUp();
        }
        for (int i = 0; i < m_SkillBarList.Length; i++)
        {
            m_SkillBarList[i] = -1;
        }
        m_TalentIdList.Clear();
        SkillLayer = 0;
        SkillRemaimPoint = 0;
        SkillWashFreeTimes = 0;
        SkillPublicCDTime = 0.0f;
        TalentLayer = 0;
        TalentAddPoint = 0;
        TalentRemainPoint = 0;

        IsInTeamFollow = false;
        IsOpenAutoCombat = false;
        AutoCombatEnterYaoShou = false;
        AutoTeamState = false;
        AutoTeamTargetId = -1;
        AutoTeamCD = 0;
        BigWorldCpySceneWait = 0;
        TargetMinLv = 0;
        TargetMaxLv = 0;

        m_ExchangeCountList.Clear();
        m_ChatRoomSentGift = false;

        CleanUpGame();
        CleanUpSocial();
        CleanUpSystems();
        CleanUpShop();
        CleanUpWelfare();
    }
}
