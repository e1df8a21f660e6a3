/*
 * Holds part of the GC_SYNC_GAMECONFIG message's settings as pairs of members: a value property
 * backed by an m_ field, and a read-only has_ property backed by an m_isHave_ flag. Each setter
 * stores the value first and then raises the matching flag. The flag therefore records that the
 * value was assigned at least once, even when the value assigned was 0 or false. Getters return
 * the stored field without checking the flag, so a caller that must tell an unset entry from a
 * real zero has to read has_ before the value. No member here lowers a flag or touches another
 * member's field, so every pair stands on its own.
 */
namespace ProtobufPacket
{
    #region Weight Message GC_SYNC_GAMECONFIG

    public partial class GC_SYNC_GAMECONFIG
    {
        /// <summary>
        /// Reports only whether the setter below has run. It stays false for an entry that was
        /// never assigned, which the getter alone cannot show because it hands back the field
        /// either way.
        /// </summary>
        public bool has_StallReviewGMTime_AppealFail { get { return m_isHave_StallReviewGMTime_AppealFail; } }
        /// <summary>
        /// Setting this to 0 still marks it present. After StallReviewGMTime_AppealFail = 0,
        /// has_StallReviewGMTime_AppealFail is true and the getter returns 0, while an entry never
        /// assigned gives has_ false.
        /// </summary>
        public int StallReviewGMTime_AppealFail 
        {
            get { return m_StallReviewGMTime_AppealFail; }
            set 
            {
                // The assignment has no range check, so a negative number is stored and flagged
                // just like any other int.
                m_StallReviewGMTime_AppealFail = value;
                m_isHave_StallReviewGMTime_AppealFail = true;
            }
        }

        /// <summary>
        /// This presence flag is independent of has_refineluckyplayerlv. One of the two can be set
        /// while the other stays unset, and a reader must check each one separately.
        /// </summary>
        public bool has_refineluckyequiplv { get { return m_isHave_refineluckyequiplv; } }
        /// <summary>
        /// Any int is accepted without clamping. A second assignment overwrites the first value,
        /// and the flag stays true.
        /// </summary>
        public int refineluckyequiplv 
        {
            get { return m_refineluckyequiplv; }
            set 
            {
                m_refineluckyequiplv = value;
                m_isHave_refineluckyequiplv = true;
            }
        }

        public bool has_refineluckyplayerlv { get { return m_isHave_refineluckyplayerlv; } }
        /// <summary>
        /// Reading this before any assignment returns whatever m_refineluckyplayerlv already holds
        /// rather than failing. Check has_refineluckyplayerlv when a missing entry must be told
        /// apart from a stored value.
        /// </summary>
        public int refineluckyplayerlv 
        {
            get { return m_refineluckyplayerlv; }
            set 
            {
                m_refineluckyplayerlv = value;
                m_isHave_refineluckyplayerlv = true;
            }
        }

        public bool has_OpenFellowReceiveItemReplaceLevel { get { return m_isHave_OpenFellowReceiveItemReplaceLevel; } }
        /// <summary>
        /// The level is stored exactly as given. If it is assigned twice, for example 30 and then
        /// 45, the getter returns 45 and has_OpenFellowReceiveItemReplaceLevel remains true.
        /// </summary>
        public int OpenFellowReceiveItemReplaceLevel 
        {
            get { return m_OpenFellowReceiveItemReplaceLevel; }
            set 
            {
                m_OpenFellowReceiveItemReplaceLevel = value;
                m_isHave_OpenFellowReceiveItemReplaceLevel = true;
            }
        }

        public bool has_TreasureOpen { get { return m_isHave_TreasureOpen; } }
        /// <summary>
        /// For a bool entry the flag matters most. TreasureOpen = false sets has_TreasureOpen to
        /// true, so an assigned false and a false that was never assigned look the same through the
        /// getter and differ only through has_.
        /// </summary>
        public bool TreasureOpen 
        {
            get { return m_TreasureOpen; }
            set 
            {
                m_TreasureOpen = value;
                m_isHave_TreasureOpen = true;
            }
        }

        public bool has_SpiritsMatrixActiveCountMax { get { return m_isHave_SpiritsMatrixActiveCountMax; } }
        /// <summary>
        /// Zero and negative counts are kept and flagged. Nothing here compares this count with
        /// OpenSpiritsMultiMatrix or SpiritsMultiMatrixOpenLevel.
        /// </summary>
        public int SpiritsMatrixActiveCountMax 
        {
            get { return m_SpiritsMatrixActiveCountMax; }
            set 
            {
                m_SpiritsMatrixActiveCountMax = value;
                m_isHave_SpiritsMatrixActiveCountMax = true;
            }
        }

        public bool has_OpenBigWorldSceneBoss { get { return m_isHave_OpenBigWorldSceneBoss; } }
        /// <summary>
        /// This switch has no link in this code to the two BigWorldSceneBossCreateTime entries.
        /// Assigning false here leaves their values and flags as they were.
        /// </summary>
        public bool OpenBigWorldSceneBoss 
        {
            get { return m_OpenBigWorldSceneBoss; }
            set 
            {
                m_OpenBigWorldSceneBoss = value;
                m_isHave_OpenBigWorldSceneBoss = true;
            }
        }

        public bool has_BigWorldSceneBossCreateTime1 { get { return m_isHave_BigWorldSceneBossCreateTime1; } }
        /// <summary>
        /// BigWorldSceneBossCreateTime1 and BigWorldSceneBossCreateTime2 carry separate flags.
        /// Assigning one never sets the other, so a reader can find just one of them present.
        /// </summary>
        public int BigWorldSceneBossCreateTime1 
        {
            get { return m_BigWorldSceneBossCreateTime1; }
            set 
            {
                m_BigWorldSceneBossCreateTime1 = value;
                m_isHave_BigWorldSceneBossCreateTime1 = true;
            }
        }

        public bool has_BigWorldSceneBossCreateTime2 { get { return m_isHave_BigWorldSceneBossCreateTime2; } }
        /// <summary>
        /// Like the first create time, this int is stored without any check against
        /// BigWorldSceneBossCreateTime1. Equal or reversed values are both accepted.
        /// </summary>
        public int BigWorldSceneBossCreateTime2 
        {
            get { return m_BigWorldSceneBossCreateTime2; }
            set 
            {
                m_BigWorldSceneBossCreateTime2 = value;
                m_isHave_BigWorldSceneBossCreateTime2 = true;
            }
        }

        public bool has_OpenCopySceneMasterPoint { get { return m_isHave_OpenCopySceneMasterPoint; } }
        /// <summary>
        /// Turning this switch off does not clear MasterPointPerCopyScene, MasterPointPerYaoShou or
        /// MasterPointYaoShouTimes. Those entries keep their values and their has_ flags.
        /// </summary>
        public bool OpenCopySceneMasterPoint 
        {
            get { return m_OpenCopySceneMasterPoint; }
            set 
            {
                m_OpenCopySceneMasterPoint = value;
                m_isHave_OpenCopySceneMasterPoint = true;
            }
        }

        public bool has_MasterPointPerCopyScene { get { return m_isHave_MasterPointPerCopyScene; } }
        /// <summary>
        /// This int is stored independently of OpenCopySceneMasterPoint. A reader sees it as
        /// present once assigned, whatever the switch holds.
        /// </summary>
        public int MasterPointPerCopyScene 
        {
            get { return m_MasterPointPerCopyScene; }
            set 
            {
                m_MasterPointPerCopyScene = value;
                m_isHave_MasterPointPerCopyScene = true;
            }
        }

        public bool has_MasterPointPerYaoShou { get { return m_isHave_MasterPointPerYaoShou; } }
        /// <summary>
        /// The per-YaoShou amount is set and flagged on its own. Assigning it does not set
        /// MasterPointYaoShouTimes, so a consumer that needs both should check both has_
        /// properties.
        /// </summary>
        public int MasterPointPerYaoShou 
        {
            get { return m_MasterPointPerYaoShou; }
            set 
            {
                m_MasterPointPerYaoShou = value;
                m_isHave_MasterPointPerYaoShou = true;
            }
        }

        public bool has_MasterPointYaoShouTimes { get { return m_isHave_MasterPointYaoShouTimes; } }
        /// <summary>
        /// A count of 0 is stored and flagged like any other. Only has_MasterPointYaoShouTimes
        /// tells a configured 0 apart from an entry never assigned.
        /// </summary>
        public int MasterPointYaoShouTimes 
        {
            get { return m_MasterPointYaoShouTimes; }
            set 
            {
                m_MasterPointYaoShouTimes = value;
                m_isHave_MasterPointYaoShouTimes = true;
            }
        }

        public bool has_RechargeScoreStartTime { get { return m_isHave_RechargeScoreStartTime; } }
        /// <summary>
        /// This is declared as long, unlike int time entries such as BWDragonStartTime, so it holds
        /// values beyond int range. The setter takes the full long without conversion.
        /// </summary>
        public long RechargeScoreStartTime 
        {
            get { return m_RechargeScoreStartTime; }
            set 
            {
                m_RechargeScoreStartTime = value;
                m_isHave_RechargeScoreStartTime = true;
            }
        }

        public bool has_RechargeScoreEndTime { get { return m_isHave_RechargeScoreEndTime; } }
        /// <summary>
        /// No order is enforced between start and end. Setting RechargeScoreStartTime to 200 and
        /// RechargeScoreEndTime to 100 stores and flags both values unchanged.
        /// </summary>
        public long RechargeScoreEndTime 
        {
            get { return m_RechargeScoreEndTime; }
            set 
            {
                m_RechargeScoreEndTime = value;
                m_isHave_RechargeScoreEndTime = true;
            }
        }

        public bool has_RechargeScoreShopStartTime { get { return m_isHave_RechargeScoreShopStartTime; } }
        /// <summary>
        /// The shop window has its own pair of times, separate from RechargeScoreStartTime and
        /// RechargeScoreEndTime. Setting one pair leaves the other pair's values and flags as they
        /// were.
        /// </summary>
        public long RechargeScoreShopStartTime 
        {
            get { return m_RechargeScoreShopStartTime; }
            set 
            {
                m_RechargeScoreShopStartTime = value;
                m_isHave_RechargeScoreShopStartTime = true;
            }
        }

        public bool has_RechargeScoreShopEndTime { get { return m_isHave_RechargeScoreShopEndTime; } }
        /// <summary>
        /// This end time is flagged separately from RechargeScoreShopStartTime. A message can
        /// therefore carry an end with no start, and has_RechargeScoreShopStartTime stays false in
        /// that case.
        /// </summary>
        public long RechargeScoreShopEndTime 
        {
            get { return m_RechargeScoreShopEndTime; }
            set 
            {
                m_RechargeScoreShopEndTime = value;
                m_isHave_RechargeScoreShopEndTime = true;
            }
        }

        public bool has_SpringFestivalStartTime { get { return m_isHave_SpringFestivalStartTime; } }
        /// <summary>
        /// This long is stored as given. Nothing here checks it against SpringFestivalEndTime,
        /// OpenMonsterNian or OpenHongBaoSpringFestival.
        /// </summary>
        public long SpringFestivalStartTime 
        {
            get { return m_SpringFestivalStartTime; }
            set 
            {
                m_SpringFestivalStartTime = value;
                m_isHave_SpringFestivalStartTime = true;
            }
        }

        public bool has_SpringFestivalEndTime { get { return m_isHave_SpringFestivalEndTime; } }
        /// <summary>
        /// If only the start time was assigned, has_SpringFestivalEndTime is false and the getter
        /// still returns the current field contents, so check the flag before treating the value as
        /// a bound.
        /// </summary>
        public long SpringFestivalEndTime 
        {
            get { return m_SpringFestivalEndTime; }
            set 
            {
                m_SpringFestivalEndTime = value;
                m_isHave_SpringFestivalEndTime = true;
            }
        }

        public bool has_OpenMonsterNian { get { return m_isHave_OpenMonsterNian; } }
        /// <summary>
        /// This switch and OpenHongBaoSpringFestival are independent bools with independent flags.
        /// Assigning one of them never changes the other.
        /// </summary>
        public bool OpenMonsterNian 
        {
            get { return m_OpenMonsterNian; }
            set 
            {
                m_OpenMonsterNian = value;
                m_isHave_OpenMonsterNian = true;
            }
        }

        public bool has_OpenHongBaoSpringFestival { get { return m_isHave_OpenHongBaoSpringFestival; } }
        /// <summary>
        /// Assigning false here still makes has_OpenHongBaoSpringFestival true, which marks the
        /// switch as explicitly set rather than absent.
        /// </summary>
        public bool OpenHongBaoSpringFestival 
        {
            get { return m_OpenHongBaoSpringFestival; }
            set 
            {
                m_OpenHongBaoSpringFestival = value;
                m_isHave_OpenHongBaoSpringFestival = true;
            }
        }

        public bool has_ValentineStartTime { get { return m_isHave_ValentineStartTime; } }
        /// <summary>
        /// This long start time has its own flag. Setting it does not set ValentineEndTime or
        /// ValentineRankEndTime.
        /// </summary>
        public long ValentineStartTime 
        {
            get { return m_ValentineStartTime; }
            set 
            {
                m_ValentineStartTime = value;
                m_isHave_ValentineStartTime = true;
            }
        }

        public bool has_ValentineEndTime { get { return m_isHave_ValentineEndTime; } }
        /// <summary>
        /// No relation to ValentineStartTime is enforced. An end earlier than the start is stored
        /// unchanged.
        /// </summary>
        public long ValentineEndTime 
        {
            get { return m_ValentineEndTime; }
            set 
            {
                m_ValentineEndTime = value;
                m_isHave_ValentineEndTime = true;
            }
        }

        public bool has_ValentineRankEndTime { get { return m_isHave_ValentineRankEndTime; } }
        /// <summary>
        /// This is a third, separate long. Nothing here requires it to fall after ValentineEndTime,
        /// and assigning ValentineEndTime does not set it.
        /// </summary>
        public long ValentineRankEndTime 
        {
            get { return m_ValentineRankEndTime; }
            set 
            {
                m_ValentineRankEndTime = value;
                m_isHave_ValentineRankEndTime = true;
            }
        }

        public bool has_OpenValentine { get { return m_isHave_OpenValentine; } }
        /// <summary>
        /// The switch is stored apart from the Valentine times. Assigning true here does not make
        /// any of their has_ flags true.
        /// </summary>
        public bool OpenValentine 
        {
            get { return m_OpenValentine; }
            set 
            {
                m_OpenValentine = value;
                m_isHave_OpenValentine = true;
            }
        }

        public bool has_isopendaycard3 { get { return m_isHave_isopendaycard3; } }
        /// <summary>
        /// This member keeps its lowercase name in both the property and the m_isopendaycard3 and
        /// m_isHave_isopendaycard3 fields. The name must match across all three for the pairing to
        /// hold.
        /// </summary>
        public bool isopendaycard3 
        {
            get { return m_isopendaycard3; }
            set 
            {
                m_isopendaycard3 = value;
                m_isHave_isopendaycard3 = true;
            }
        }

        public bool has_openBWDragon { get { return m_isHave_openBWDragon; } }
        /// <summary>
        /// The switch does not gate the other BWDragon members in this code. BWDragonOpenDay, the
        /// times and the minimum level can be assigned and read whatever value it holds.
        /// </summary>
        public bool openBWDragon 
        {
            get { return m_openBWDragon; }
            set 
            {
                m_openBWDragon = value;
                m_isHave_openBWDragon = true;
            }
        }

        public bool has_BWDragonOpenDay { get { return m_isHave_BWDragonOpenDay; } }
        /// <summary>
        /// This int is stored as given, with no check on its range.
        /// </summary>
        public int BWDragonOpenDay 
        {
            get { return m_BWDragonOpenDay; }
            set 
            {
                m_BWDragonOpenDay = value;
                m_isHave_BWDragonOpenDay = true;
            }
        }

        public bool has_BWDragonStartTime { get { return m_isHave_BWDragonStartTime; } }
        /// <summary>
        /// BWDragonStartTime and BWDragonEndTime are int, while several other start and end entries
        /// in this class are long. A caller holding a long must cast it explicitly to assign it
        /// here.
        /// </summary>
        public int BWDragonStartTime 
        {
            get { return m_BWDragonStartTime; }
            set 
            {
                m_BWDragonStartTime = value;
                m_isHave_BWDragonStartTime = true;
            }
        }

        public bool has_BWDragonEndTime { get { return m_isHave_BWDragonEndTime; } }
        /// <summary>
        /// Like the start, this is stored without comparison. An end of 0 is accepted and flagged
        /// as present.
        /// </summary>
        public int BWDragonEndTime 
        {
            get { return m_BWDragonEndTime; }
            set 
            {
                m_BWDragonEndTime = value;
                m_isHave_BWDragonEndTime = true;
            }
        }

        public bool has_BWDragonMinLevel { get { return m_isHave_BWDragonMinLevel; } }
        /// <summary>
        /// A minimum level of 0 or below is kept as given. Only has_BWDragonMinLevel shows whether
        /// the level was configured.
        /// </summary>
        public int BWDragonMinLevel 
        {
            get { return m_BWDragonMinLevel; }
            set 
            {
                m_BWDragonMinLevel = value;
                m_isHave_BWDragonMinLevel = true;
            }
        }

        public bool has_openItemCompensate { get { return m_isHave_openItemCompensate; } }
        /// <summary>
        /// This switch is independent of ItemCompensateActiveness1, ItemCompensateActiveness2 and
        /// ItemCompensateOpenLevel. Setting it does not set their flags.
        /// </summary>
        public bool openItemCompensate 
        {
            get { return m_openItemCompensate; }
            set 
            {
                m_openItemCompensate = value;
                m_isHave_openItemCompensate = true;
            }
        }

        public bool has_OpenGemSet { get { return m_isHave_OpenGemSet; } }
        /// <summary>
        /// OpenGemSet, OpenGemSlotLevel, IsOpenEquipGem and OpenEquipGemLevel each keep their own
        /// flag. Nothing here derives one of them from another.
        /// </summary>
        public bool OpenGemSet 
        {
            get { return m_OpenGemSet; }
            set 
            {
                m_OpenGemSet = value;
                m_isHave_OpenGemSet = true;
            }
        }

        public bool has_LanternFestivalStartDate { get { return m_isHave_LanternFestivalStartDate; } }
        /// <summary>
        /// The date is a long, kept apart from the int LanternFestivalStartTime. The two are set
        /// and flagged separately, and nothing here combines them.
        /// </summary>
        public long LanternFestivalStartDate 
        {
            get { return m_LanternFestivalStartDate; }
            set 
            {
                m_LanternFestivalStartDate = value;
                m_isHave_LanternFestivalStartDate = true;
            }
        }

        public bool has_LanternFestivalEndDate { get { return m_isHave_LanternFestivalEndDate; } }
        /// <summary>
        /// No order is checked against LanternFestivalStartDate. Either date can be present without
        /// the other.
        /// </summary>
        public long LanternFestivalEndDate 
        {
            get { return m_LanternFestivalEndDate; }
            set 
            {
                m_LanternFestivalEndDate = value;
                m_isHave_LanternFestivalEndDate = true;
            }
        }

        public bool has_OpenLanternFestival { get { return m_isHave_OpenLanternFestival; } }
        /// <summary>
        /// Assigning this switch does not touch the Lantern dates or the LanternExam entries.
        /// </summary>
        public bool OpenLanternFestival 
        {
            get { return m_OpenLanternFestival; }
            set 
            {
                m_OpenLanternFestival = value;
                m_isHave_OpenLanternFestival = true;
            }
        }

        public bool has_LanternFestivalStartTime { get { return m_isHave_LanternFestivalStartTime; } }
        /// <summary>
        /// This is an int, unlike the long Lantern dates. Assigning it leaves
        /// has_LanternFestivalStartDate unchanged.
        /// </summary>
        public int LanternFestivalStartTime 
        {
            get { return m_LanternFestivalStartTime; }
            set 
            {
                m_LanternFestivalStartTime = value;
                m_isHave_LanternFestivalStartTime = true;
            }
        }

        public bool has_OpenGemSlotLevel { get { return m_isHave_OpenGemSlotLevel; } }
        /// <summary>
        /// The slot level is stored as given. It is not compared with OpenEquipGemLevel or
        /// OpenGemSet.
        /// </summary>
        public int OpenGemSlotLevel 
        {
            get { return m_OpenGemSlotLevel; }
            set 
            {
                m_OpenGemSlotLevel = value;
                m_isHave_OpenGemSlotLevel = true;
            }
        }

        public bool has_ItemCompensateActiveness1 { get { return m_isHave_ItemCompensateActiveness1; } }
        /// <summary>
        /// ItemCompensateActiveness1 and ItemCompensateActiveness2 are set one at a time. After
        /// only the first is assigned, has_ItemCompensateActiveness2 stays false.
        /// </summary>
        public int ItemCompensateActiveness1 
        {
            get { return m_ItemCompensateActiveness1; }
            set 
            {
                m_ItemCompensateActiveness1 = value;
                m_isHave_ItemCompensateActiveness1 = true;
            }
        }

        public bool has_ItemCompensateActiveness2 { get { return m_isHave_ItemCompensateActiveness2; } }
        /// <summary>
        /// No relation to ItemCompensateActiveness1 is enforced. A smaller, equal or larger value
        /// is stored unchanged.
        /// </summary>
        public int ItemCompensateActiveness2 
        {
            get { return m_ItemCompensateActiveness2; }
            set 
            {
                m_ItemCompensateActiveness2 = value;
                m_isHave_ItemCompensateActiveness2 = true;
            }
        }

        public bool has_LanternExamAnswerTime { get { return m_isHave_LanternExamAnswerTime; } }
        /// <summary>
        /// This int is stored without a range check. A value of 0 is flagged as present.
        /// </summary>
        public int LanternExamAnswerTime 
        {
            get { return m_LanternExamAnswerTime; }
            set 
            {
                m_LanternExamAnswerTime = value;
                m_isHave_LanternExamAnswerTime = true;
            }
        }

        public bool has_LanternExamRefreshTime { get { return m_isHave_LanternExamRefreshTime; } }
        /// <summary>
        /// Setting the refresh time does not set LanternExamAnswerTime. Each has its own has_ flag.
        /// </summary>
        public int LanternExamRefreshTime 
        {
            get { return m_LanternExamRefreshTime; }
            set 
            {
                m_LanternExamRefreshTime = value;
                m_isHave_LanternExamRefreshTime = true;
            }
        }

        public bool has_MaxLanternEaxmPerDay { get { return m_isHave_MaxLanternEaxmPerDay; } }
        /// <summary>
        /// The spelling MaxLanternEaxmPerDay is shared with its m_ and m_isHave_ fields. A limit of
        /// 0 is stored and flagged, so has_ tells a configured zero from no entry.
        /// </summary>
        public int MaxLanternEaxmPerDay 
        {
            get { return m_MaxLanternEaxmPerDay; }
            set 
            {
                m_MaxLanternEaxmPerDay = value;
                m_isHave_MaxLanternEaxmPerDay = true;
            }
        }

        public bool has_OpenForceGuildDigUpTheHatchet { get { return m_isHave_OpenForceGuildDigUpTheHatchet; } }
        /// <summary>
        /// This is a bool switch with its own flag. Assigning false marks it present just as true
        /// does.
        /// </summary>
        public bool OpenForceGuildDigUpTheHatchet 
        {
            get { return m_OpenForceGuildDigUpTheHatchet; }
            set 
            {
                m_OpenForceGuildDigUpTheHatchet = value;
                m_isHave_OpenForceGuildDigUpTheHatchet = true;
            }
        }

        public bool has_OpenGetInfo { get { return m_isHave_OpenGetInfo; } }
        /// <summary>
        /// This switch is stored and flagged on its own. No other member in this code reads it.
        /// </summary>
        public bool OpenGetInfo 
        {
            get { return m_OpenGetInfo; }
            set 
            {
                m_OpenGetInfo = value;
                m_isHave_OpenGetInfo = true;
            }
        }

        public bool has_OpenQRFunc { get { return m_isHave_OpenQRFunc; } }
        /// <summary>
        /// Assigning this switch leaves every other entry's value and flag unchanged.
        /// </summary>
        public bool OpenQRFunc 
        {
            get { return m_OpenQRFunc; }
            set 
            {
                m_OpenQRFunc = value;
                m_isHave_OpenQRFunc = true;
            }
        }

        public bool has_OpenRechargeScore { get { return m_isHave_OpenRechargeScore; } }
        /// <summary>
        /// OpenRechargeScore and OpenRechargeScoreShop are separate switches. Neither getter looks
        /// at the RechargeScore time entries.
        /// </summary>
        public bool OpenRechargeScore 
        {
            get { return m_OpenRechargeScore; }
            set 
            {
                m_OpenRechargeScore = value;
                m_isHave_OpenRechargeScore = true;
            }
        }

        public bool has_OpenRechargeScoreShop { get { return m_isHave_OpenRechargeScoreShop; } }
        /// <summary>
        /// This switch can be true while OpenRechargeScore is false or unset. Nothing here links
        /// the two.
        /// </summary>
        public bool OpenRechargeScoreShop 
        {
            get { return m_OpenRechargeScoreShop; }
            set 
            {
                m_OpenRechargeScoreShop = value;
                m_isHave_OpenRechargeScoreShop = true;
            }
        }

        public bool has_IsOpenFashionColor { get { return m_isHave_IsOpenFashionColor; } }
        /// <summary>
        /// The flag rises on any assignment, so a reader cannot use has_IsOpenFashionColor to learn
        /// the switch's state, only whether it was sent.
        /// </summary>
        public bool IsOpenFashionColor 
        {
            get { return m_IsOpenFashionColor; }
            set 
            {
                m_IsOpenFashionColor = value;
                m_isHave_IsOpenFashionColor = true;
            }
        }

        public bool has_IsOpenTransStone { get { return m_isHave_IsOpenTransStone; } }
        /// <summary>
        /// This is a bool switch that is set and flagged independently of every other IsOpen entry.
        /// </summary>
        public bool IsOpenTransStone 
        {
            get { return m_IsOpenTransStone; }
            set 
            {
                m_IsOpenTransStone = value;
                m_isHave_IsOpenTransStone = true;
            }
        }

        public bool has_IsOpenCoupleCopyScene { get { return m_isHave_IsOpenCoupleCopyScene; } }
        /// <summary>
        /// Assigning true or false both make has_IsOpenCoupleCopyScene true.
        /// </summary>
        public bool IsOpenCoupleCopyScene 
        {
            get { return m_IsOpenCoupleCopyScene; }
            set 
            {
                m_IsOpenCoupleCopyScene = value;
                m_isHave_IsOpenCoupleCopyScene = true;
            }
        }

        public bool has_IsOpenTalismanFVElem { get { return m_isHave_IsOpenTalismanFVElem; } }
        /// <summary>
        /// This switch does not gate TalismanFVElemOpenLevel or TalismanFVESwithCost in this code.
        /// Each keeps its own value and flag.
        /// </summary>
        public bool IsOpenTalismanFVElem 
        {
            get { return m_IsOpenTalismanFVElem; }
            set 
            {
                m_IsOpenTalismanFVElem = value;
                m_isHave_IsOpenTalismanFVElem = true;
            }
        }

        public bool has_TalismanFVElemOpenLevel { get { return m_isHave_TalismanFVElemOpenLevel; } }
        /// <summary>
        /// The level is stored as given. It is not compared with IsOpenTalismanFVElem.
        /// </summary>
        public int TalismanFVElemOpenLevel 
        {
            get { return m_TalismanFVElemOpenLevel; }
            set 
            {
                m_TalismanFVElemOpenLevel = value;
                m_isHave_TalismanFVElemOpenLevel = true;
            }
        }

        public bool has_ItemCompensateOpenLevel { get { return m_isHave_ItemCompensateOpenLevel; } }
        /// <summary>
        /// This level is separate from openItemCompensate and the two activeness entries. It can be
        /// present while they are not.
        /// </summary>
        public int ItemCompensateOpenLevel 
        {
            get { return m_ItemCompensateOpenLevel; }
            set 
            {
                m_ItemCompensateOpenLevel = value;
                m_isHave_ItemCompensateOpenLevel = true;
            }
        }

        public bool has_TalismanFVESwithCost { get { return m_isHave_TalismanFVESwithCost; } }
        /// <summary>
        /// The name TalismanFVESwithCost matches its backing fields as spelled. A cost of 0 or less
        /// is stored and flagged unchanged.
        /// </summary>
        public int TalismanFVESwithCost 
        {
            get { return m_TalismanFVESwithCost; }
            set 
            {
                m_TalismanFVESwithCost = value;
                m_isHave_TalismanFVESwithCost = true;
            }
        }

        public bool has_IsOpenEquipGem { get { return m_isHave_IsOpenEquipGem; } }
        /// <summary>
        /// This switch does not change OpenEquipGemLevel, and its flag is independent of that
        /// level's flag.
        /// </summary>
        public bool IsOpenEquipGem 
        {
            get { return m_IsOpenEquipGem; }
            set 
            {
                m_IsOpenEquipGem = value;
                m_isHave_IsOpenEquipGem = true;
            }
        }

        public bool has_OpenEquipGemLevel { get { return m_isHave_OpenEquipGemLevel; } }
        /// <summary>
        /// The level is stored without checks. An assignment of 0 still makes has_OpenEquipGemLevel
        /// true.
        /// </summary>
        public int OpenEquipGemLevel 
        {
            get { return m_OpenEquipGemLevel; }
            set 
            {
                m_OpenEquipGemLevel = value;
                m_isHave_OpenEquipGemLevel = true;
            }
        }

        public bool has_OpenSpiritsMultiMatrix { get { return m_isHave_OpenSpiritsMultiMatrix; } }
        /// <summary>
        /// Setting this switch leaves SpiritsMultiMatrixOpenLevel and SpiritsMatrixActiveCountMax
        /// untouched.
        /// </summary>
        public bool OpenSpiritsMultiMatrix 
        {
            get { return m_OpenSpiritsMultiMatrix; }
            set 
            {
                m_OpenSpiritsMultiMatrix = value;
                m_isHave_OpenSpiritsMultiMatrix = true;
            }
        }

        public bool has_SpiritsMultiMatrixOpenLevel { get { return m_isHave_SpiritsMultiMatrixOpenLevel; } }
        /// <summary>
        /// This int is stored as given. It is not compared with SpiritsMatrixActiveCountMax.
        /// </summary>
        public int SpiritsMultiMatrixOpenLevel 
        {
            get { return m_SpiritsMultiMatrixOpenLevel; }
            set 
            {
                m_SpiritsMultiMatrixOpenLevel = value;
                m_isHave_SpiritsMultiMatrixOpenLevel = true;
            }
        }

        public bool has_TreasureStartTime { get { return m_isHave_TreasureStartTime; } }
        /// <summary>
        /// This long start time is flagged separately from the bool TreasureOpen. Assigning one
        /// does not set the other.
        /// </summary>
        public long TreasureStartTime 
        {
            get { return m_TreasureStartTime; }
            set 
            {
                m_TreasureStartTime = value;
                m_isHave_TreasureStartTime = true;
            }
        }

        public bool has_TreasureEndTime { get { return m_isHave_TreasureEndTime; } }
        /// <summary>
        /// No ordering with TreasureStartTime is enforced. Reversed bounds are stored unchanged.
        /// </summary>
        public long TreasureEndTime 
        {
            get { return m_TreasureEndTime; }
            set 
            {
                m_TreasureEndTime = value;
                m_isHave_TreasureEndTime = true;
            }
        }

        public bool has_BWWildSceneShowPet { get { return m_isHave_BWWildSceneShowPet; } }
        /// <summary>
        /// This is a bool that is flagged on any assignment, false included.
        /// </summary>
        public bool BWWildSceneShowPet 
        {
            get { return m_BWWildSceneShowPet; }
            set 
            {
                m_BWWildSceneShowPet = value;
                m_isHave_BWWildSceneShowPet = true;
            }
        }

        public bool has_OpenChangeSex { get { return m_isHave_OpenChangeSex; } }
        /// <summary>
        /// The switch is independent of ChangeSexNeedMoney. Turning it off leaves the cost and its
        /// flag in place.
        /// </summary>
        public bool OpenChangeSex 
        {
            get { return m_OpenChangeSex; }
            set 
            {
                m_OpenChangeSex = value;
                m_isHave_OpenChangeSex = true;
            }
        }

        public bool has_ChangeSexNeedMoney { get { return m_isHave_ChangeSexNeedMoney; } }
        /// <summary>
        /// The amount is stored as a plain int. A zero cost is flagged as present and can only be
        /// told apart from an unset cost through has_ChangeSexNeedMoney.
        /// </summary>
        public int ChangeSexNeedMoney 
        {
            get { return m_ChangeSexNeedMoney; }
            set 
            {
                m_ChangeSexNeedMoney = value;
                m_isHave_ChangeSexNeedMoney = true;
            }
        }

        public bool has_BWPVPFinalNeedRound { get { return m_isHave_BWPVPFinalNeedRound; } }
        /// <summary>
        /// The round count is stored without a range check. A value of 0 or below is accepted.
        /// </summary>
        public int BWPVPFinalNeedRound 
        {
            get { return m_BWPVPFinalNeedRound; }
            set 
            {
                m_BWPVPFinalNeedRound = value;
                m_isHave_BWPVPFinalNeedRound = true;
            }
        }

        public bool has_OpenPetIllusion { get { return m_isHave_OpenPetIllusion; } }
        /// <summary>
        /// OpenPetIllusion and OpenPetIllusionLv carry separate flags. The level can be present
        /// while the switch is unset.
        /// </summary>
        public bool OpenPetIllusion 
        {
            get { return m_OpenPetIllusion; }
            set 
            {
                m_OpenPetIllusion = value;
                m_isHave_OpenPetIllusion = true;
            }
        }

        public bool has_OpenPetIllusionLv { get { return m_isHave_OpenPetIllusionLv; } }
        /// <summary>
        /// The level is stored as given. Nothing here reads OpenPetIllusion when this is set.
        /// </summary>
        public int OpenPetIllusionLv 
        {
            get { return m_OpenPetIllusionLv; }
            set 
            {
                m_OpenPetIllusionLv = value;
                m_isHave_OpenPetIllusionLv = true;
            }
        }

        public bool has_OpenPetInherit { get { return m_isHave_OpenPetInherit; } }
        /// <summary>
        /// This switch and OpenPetInheritLv are assigned and flagged one at a time.
        /// </summary>
        public bool OpenPetInherit 
        {
            get { return m_OpenPetInherit; }
            set 
            {
                m_OpenPetInherit = value;
                m_isHave_OpenPetInherit = true;
            }
        }

        public bool has_OpenPetInheritLv { get { return m_isHave_OpenPetInheritLv; } }
        /// <summary>
        /// The level is stored without comparison to OpenPetIllusionLv or any other level entry.
        /// </summary>
        public int OpenPetInheritLv 
        {
            get { return m_OpenPetInheritLv; }
            set 
            {
                m_OpenPetInheritLv = value;
                m_isHave_OpenPetInheritLv = true;
            }
        }

        public bool has_OpenFamilyRecruit { get { return m_isHave_OpenFamilyRecruit; } }
        /// <summary>
        /// OpenFamilyRecruit and OpenFamilyUnion are independent bools. Setting one never marks the
        /// other present.
        /// </summary>
        public bool OpenFamilyRecruit 
        {
            get { return m_OpenFamilyRecruit; }
            set 
            {
                m_OpenFamilyRecruit = value;
                m_isHave_OpenFamilyRecruit = true;
            }
        }

        public bool has_OpenFamilyUnion { get { return m_isHave_OpenFamilyUnion; } }
        /// <summary>
        /// Assigning false still raises has_OpenFamilyUnion.
        /// </summary>
        public bool OpenFamilyUnion 
        {
            get { return m_OpenFamilyUnion; }
            set 
            {
                m_OpenFamilyUnion = value;
                m_isHave_OpenFamilyUnion = true;
            }
        }

        public bool has_ProApprenticeCD { get { return m_isHave_ProApprenticeCD; } }
        /// <summary>
        /// This value is stored as given. It is separate from ChangeProCD and has its own flag.
        /// </summary>
        public int ProApprenticeCD 
        {
            get { return m_ProApprenticeCD; }
            set 
            {
                m_ProApprenticeCD = value;
                m_isHave_ProApprenticeCD = true;
            }
        }

        public bool has_ShowForbidAddFriend { get { return m_isHave_ShowForbidAddFriend; } }
        /// <summary>
        /// ShowForbidAddFriend and ShowRealeaseProbability are separate bools. The second keeps its
        /// spelling across the property and both fields.
        /// </summary>
        public bool ShowForbidAddFriend 
        {
            get { return m_ShowForbidAddFriend; }
            set 
            {
                m_ShowForbidAddFriend = value;
                m_isHave_ShowForbidAddFriend = true;
            }
        }

        public bool has_ShowRealeaseProbability { get { return m_isHave_ShowRealeaseProbability; } }
        public bool ShowRealeaseProbability 
        {
            get { return m_ShowRealeaseProbability; }
            set 
            {
                m_ShowRealeaseProbability = value;
                m_isHave_ShowRealeaseProbability = true;
            }
        }

        public bool has_OpenGuildStuffFight { get { return m_isHave_OpenGuildStuffFight; } }
        /// <summary>
        /// This switch does not gate the GuildStuffFight Pre or Final timings in this code. They
        /// can be assigned and read whatever it holds.
        /// </summary>
        public bool OpenGuildStuffFight 
        {
            get { return m_OpenGuildStuffFight; }
            set 
            {
                m_OpenGuildStuffFight = value;
                m_isHave_OpenGuildStuffFight = true;
            }
        }

        public bool has_GuildStuffFightOpenDayOfWeekPre { get { return m_isHave_GuildStuffFightOpenDayOfWeekPre; } }
        /// <summary>
        /// The Pre and Final groups each carry five ints: open day, begin, end, award and notice.
        /// Every one has its own flag.
        /// </summary>
        public int GuildStuffFightOpenDayOfWeekPre 
        {
            get { return m_GuildStuffFightOpenDayOfWeekPre; }
            set 
            {
                m_GuildStuffFightOpenDayOfWeekPre = value;
                m_isHave_GuildStuffFightOpenDayOfWeekPre = true;
            }
        }

        public bool has_GuildStuffFightBeginTimePre { get { return m_isHave_GuildStuffFightBeginTimePre; } }
        /// <summary>
        /// No ordering among GuildStuffFightBeginTimePre, GuildStuffFightEndTimePre,
        /// GuildStuffFightAwardTimePre and GuildStuffFightNoticeTimePre is enforced. Each is stored
        /// as given.
        /// </summary>
        public int GuildStuffFightBeginTimePre 
        {
            get { return m_GuildStuffFightBeginTimePre; }
            set 
            {
                m_GuildStuffFightBeginTimePre = value;
                m_isHave_GuildStuffFightBeginTimePre = true;
            }
        }

        public bool has_GuildStuffFightEndTimePre { get { return m_isHave_GuildStuffFightEndTimePre; } }
        public int GuildStuffFightEndTimePre 
        {
            get { return m_GuildStuffFightEndTimePre; }
            set 
            {
                m_GuildStuffFightEndTimePre = value;
                m_isHave_GuildStuffFightEndTimePre = true;
            }
        }

        public bool has_GuildStuffFightAwardTimePre { get { return m_isHave_GuildStuffFightAwardTimePre; } }
        public int GuildStuffFightAwardTimePre 
        {
            get { return m_GuildStuffFightAwardTimePre; }
            set 
            {
                m_GuildStuffFightAwardTimePre = value;
                m_isHave_GuildStuffFightAwardTimePre = true;
            }
        }

        public bool has_GuildStuffFightNeedLevel { get { return m_isHave_GuildStuffFightNeedLevel; } }
        /// <summary>
        /// This level applies as one entry with one flag. It is not split into Pre and Final like
        /// the timings.
        /// </summary>
        public int GuildStuffFightNeedLevel 
        {
            get { return m_GuildStuffFightNeedLevel; }
            set 
            {
                m_GuildStuffFightNeedLevel = value;
                m_isHave_GuildStuffFightNeedLevel = true;
            }
        }

        public bool has_GuildStuffFightNoticeTimePre { get { return m_isHave_GuildStuffFightNoticeTimePre; } }
        /// <summary>
        /// Setting this notice time does not set GuildStuffFightNoticeTimeFinal. The Pre and Final
        /// values are independent.
        /// </summary>
        public int GuildStuffFightNoticeTimePre 
        {
            get { return m_GuildStuffFightNoticeTimePre; }
            set 
            {
                m_GuildStuffFightNoticeTimePre = value;
                m_isHave_GuildStuffFightNoticeTimePre = true;
            }
        }

        public bool has_ChangeProMinLv { get { return m_isHave_ChangeProMinLv; } }
        /// <summary>
        /// ChangeProMinLv and ChangeProCD are stored and flagged separately. Neither is checked
        /// against ChangeToNewPro.
        /// </summary>
        public int ChangeProMinLv 
        {
            get { return m_ChangeProMinLv; }
            set 
            {
                m_ChangeProMinLv = value;
                m_isHave_ChangeProMinLv = true;
            }
        }

        public bool has_ChangeProCD { get { return m_isHave_ChangeProCD; } }
        /// <summary>
        /// A value of 0 is stored and flagged as present. Only has_ChangeProCD tells it from an
        /// unset entry.
        /// </summary>
        public int ChangeProCD 
        {
            get { return m_ChangeProCD; }
            set 
            {
                m_ChangeProCD = value;
                m_isHave_ChangeProCD = true;
            }
        }

        public bool has_IsOpenSoulBody { get { return m_isHave_IsOpenSoulBody; } }
        /// <summary>
        /// IsOpenSoulBody and OpenSoulBodyLevel are paired by name only. Each setter raises only
        /// its own flag.
        /// </summary>
        public bool IsOpenSoulBody 
        {
            get { return m_IsOpenSoulBody; }
            set 
            {
                m_IsOpenSoulBody = value;
                m_isHave_IsOpenSoulBody = true;
            }
        }

        public bool has_OpenSoulBodyLevel { get { return m_isHave_OpenSoulBodyLevel; } }
        public int OpenSoulBodyLevel 
        {
            get { return m_OpenSoulBodyLevel; }
            set 
            {
                m_OpenSoulBodyLevel = value;
                m_isHave_OpenSoulBodyLevel = true;
            }
        }

        public bool has_GuildStuffFightOpenDayOfWeekFinal { get { return m_isHave_GuildStuffFightOpenDayOfWeekFinal; } }
        /// <summary>
        /// This opens the Final group of timings, which mirrors the Pre group member for member.
        /// Assigning any Final member leaves its Pre counterpart untouched.
        /// </summary>
        public int GuildStuffFightOpenDayOfWeekFinal 
        {
            get { return m_GuildStuffFightOpenDayOfWeekFinal; }
            set 
            {
                m_GuildStuffFightOpenDayOfWeekFinal = value;
                m_isHave_GuildStuffFightOpenDayOfWeekFinal = true;
            }
        }

        public bool has_GuildStuffFightBeginTimeFinal { get { return m_isHave_GuildStuffFightBeginTimeFinal; } }
        /// <summary>
        /// The begin time is stored without comparison to GuildStuffFightEndTimeFinal.
        /// </summary>
        public int GuildStuffFightBeginTimeFinal 
        {
            get { return m_GuildStuffFightBeginTimeFinal; }
            set 
            {
                m_GuildStuffFightBeginTimeFinal = value;
                m_isHave_GuildStuffFightBeginTimeFinal = true;
            }
        }

        public bool has_GuildStuffFightEndTimeFinal { get { return m_isHave_GuildStuffFightEndTimeFinal; } }
        /// <summary>
        /// An end time earlier than GuildStuffFightBeginTimeFinal is accepted unchanged.
        /// </summary>
        public int GuildStuffFightEndTimeFinal 
        {
            get { return m_GuildStuffFightEndTimeFinal; }
            set 
            {
                m_GuildStuffFightEndTimeFinal = value;
                m_isHave_GuildStuffFightEndTimeFinal = true;
            }
        }

        public bool has_GuildStuffFightAwardTimeFinal { get { return m_isHave_GuildStuffFightAwardTimeFinal; } }
        /// <summary>
        /// This award time is flagged on its own. Its presence says nothing about the other Final
        /// timings.
        /// </summary>
        public int GuildStuffFightAwardTimeFinal 
        {
            get { return m_GuildStuffFightAwardTimeFinal; }
            set 
            {
                m_GuildStuffFightAwardTimeFinal = value;
                m_isHave_GuildStuffFightAwardTimeFinal = true;
            }
        }

        public bool has_GuildStuffFightNoticeTimeFinal { get { return m_isHave_GuildStuffFightNoticeTimeFinal; } }
        /// <summary>
        /// This is the last Final timing. Like the rest of the group, it is stored as given and
        /// flagged on assignment.
        /// </summary>
        public int GuildStuffFightNoticeTimeFinal 
        {
            get { return m_GuildStuffFightNoticeTimeFinal; }
            set 
            {
                m_GuildStuffFightNoticeTimeFinal = value;
                m_isHave_GuildStuffFightNoticeTimeFinal = true;
            }
        }

        public bool has_ChangeToNewPro { get { return m_isHave_ChangeToNewPro; } }
        /// <summary>
        /// This is an int, not a bool, although has_IsOpenChangeToNewPro sits beside it. Assigning
        /// it raises only has_ChangeToNewPro.
        /// </summary>
        public int ChangeToNewPro 
        {
            get { return m_ChangeToNewPro; }
            set 
            {
                m_ChangeToNewPro = value;
                m_isHave_ChangeToNewPro = true;
            }
        }

        /// <summary>
        /// This property reads the m_isHave_IsOpenChangeToNewPro flag. Because it is separate from
        /// has_ChangeToNewPro, assigning ChangeToNewPro leaves this flag as it was.
        /// </summary>
        public bool has_IsOpenChangeToNewPro { get { return m_isHave_IsOpenChangeToNewPro; } }
    }


    #endregion
}
