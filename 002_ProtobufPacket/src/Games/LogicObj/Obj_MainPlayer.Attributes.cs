/*
 * Holds the main player's own attributes and the reactions to their changes. Simple properties sit
 * on this object's fields, while Exp, CombatValue, the PK backups and most synced values live in
 * GameManager.PlayerDataPool. Server packets come in through UpdateSyncAttr (the player's own
 * attributes) and UpdateBroadcastAttr (visible appearance); each applies only the fields the
 * packet marks as present, writes them to the data pool or to properties, and refreshes whichever
 * UI singletons are open. Other methods pick a recommended activity from the activity table, send
 * report and cross-server PvP requests (some only after an OK/Cancel box), and drive auto-fight
 * potion use. Potion use reads AutoPlayerData settings and timestamps and caches its cooldown
 * lengths in fields.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Games.GlobeDefine;
using Games.Table;

namespace Games.LogicObj
{
    /// <summary>
    /// 玩家控制对象
    /// </summary>
    public partial class Obj_MainPlayer : Obj_Player
    {
        /// <summary>
        /// Returns the activity id to recommend, or -1 when the feature is off or nothing
        /// qualifies. From Saturday 03:00 to Monday 03:00 server time, activity 3 is returned first
        /// if it passes all three checks: can join, has count left, and open now. Otherwise the
        /// whole table is scanned, and the passing activity with the smallest non-negative ShowSort
        /// is returned. When two passing activities tie on ShowSort, the later one in enumeration
        /// order wins, because only a strictly smaller current sort causes a skip.
        /// </summary>
        private int GetRecommandActId()
        {
            // 判断是否是显示推荐活动功能
            if (IsShowRecommandAct() == false)
            {
                return -1;
            }
            // 判断是否是周六3点后到周一3点前
            DateTime now = Utils.GetServerDateTime();
            // DayOfWeek converts to Sunday=0 through Saturday=6. For example, Monday 02:59 gives
            // weekDay 1 and hour 2, which is still inside the window; Monday 03:00 is not.
            int weekDay = Convert.ToInt32(now.DayOfWeek);
            int hour = now.Hour;
            bool bInQuTuBw = false;
            if (weekDay == 6 && hour >= 3)
            {
                bInQuTuBw = true;
            }
            if (weekDay == 0)
            {
                bInQuTuBw = true;
            }
            if (weekDay == 1 && hour < 3)
            {
                bInQuTuBw = true;
            }
            if (bInQuTuBw)
            {
                // If activity 3 fails any check, control falls through to the normal table scan
                // rather than returning -1.
                int QArId = 3;
                bool bCanJoin = CopySceneRootLogic.IsActivityCanJoin(QArId);
                if (bCanJoin)
                {
                    bool isHaveCount = CopySceneRootLogic.IsActivityHaveCount(QArId);
                    if (isHaveCount)
                    {
                        bool isOpenNow = CopySceneRootLogic.IsActivityOpenNow(QArId);
                        if (isOpenNow)
                        {
                            return QArId;
                        }
                    }
                }
            }

            Table.Tab_ActivityInfo curShowActInfo = null;
            // 按从小到大的显示顺序判断该活动是否可以马上参加
            foreach (KeyValuePair<int, List<Table.Tab_ActivityInfo>> actInfo in Table.TableManager.GetActivityInfo())
            {
                // Reads only the first entry per key, so each list is expected to hold at least
                // one entry.
                Table.Tab_ActivityInfo info = actInfo.Value[0]; // 一个活动ID只有一个配置
                if (info.ShowSort <= -1)
                {
                    continue; // 不显示
                }
                // This is a cheap ShowSort comparison, done before the three CopySceneRootLogic
                // queries, so lower-priority entries skip those calls. Example: with current
                // ShowSort 2, an entry with 5 is skipped, while an entry with 2 or 1 is checked.
                if (curShowActInfo != null
                    && curShowActInfo.ShowSort < info.ShowSort)
                {
                    continue; // 当前显示的活动显示优先级比当前活动高
                }
                int actId = info.Id;
                bool bCanJoin = CopySceneRootLogic.IsActivityCanJoin(actId);
                if (!bCanJoin)
                {
                    continue; // 不能参加当前活动
                }
                bool isHaveCount = CopySceneRootLogic.IsActivityHaveCount(actId);
                if (!isHaveCount)
                {
                    continue; // 不能参加当前活动
                }
                bool isOpenNow = CopySceneRootLogic.IsActivityOpenNow(actId);
                if(!isOpenNow)
                {
                    continue; // 不能参加当前活动
                }
                // 这个活动可以参加
                curShowActInfo = info;
            }
            if(curShowActInfo == null)
            {
                return -1; // 没有活动可以参加
            }
            return curShowActInfo.Id;
        }

        /// <summary>
        /// 客户端点击GM按钮的时候，把被举报的人相关信息发给服务器
        /// </summary>
        public void ReportOhterToGM(ulong player_guid, string player_name, string player_chat, int profession)
        {
            // Fills the report packet directly from the arguments and sends it. No local state
            // changes.
            CG_REPORT_TOGM_PAK packet = new CG_REPORT_TOGM_PAK();
            packet.data.charguid = player_guid;
            packet.data.charname = player_name;
            packet.data.charchat = player_chat;
            packet.data.profession = profession;
            packet.SendPacket();
        }

        // 试图回到一战到底的战场
        public static void ReqGoToBigWorldPvPRestScene()
        {
            // Sends nothing by itself. The request packet goes out only from
            // GoToBigWorldPvPRestSceneOk, after the player presses OK in the box built from text
            // id 7052.
            MessageBoxController.OpenOKCancelBox(7052, -1,
                GoToBigWorldPvPRestSceneOk);
        }
        /// <summary>
        /// OK callback: it sends the request first, then closes every popup. The close step is
        /// skipped if no UIManager exists.
        /// </summary>
        private static void GoToBigWorldPvPRestSceneOk()
        {
            CG_BWPVPFINAL_ASKGOTOBIGWORLD_PAK p = new CG_BWPVPFINAL_ASKGOTOBIGWORLD_PAK();
            p.SendPacket();

            if (null != UIManager.Instance())
            {
                UIManager.Instance().CloseAllPopUI(false);
            }
        }

        /// <summary>
        /// The lambda captures teamGuid and teamName so the confirm callback can forward them.
        /// Nothing is sent if the box is cancelled.
        /// </summary>
        public static void ReqBigWorldPvPHelp_LeiGu(ulong teamGuid, string teamName)
        {
            MessageBoxController.OpenOKCancelBox(7050, -1,
                () => { BigWorldPvPHelp_LeiGuOk(teamGuid, teamName); });
        }
        private static void BigWorldPvPHelp_LeiGuOk(ulong teamGuid, string teamName)
        {
            CG_BWPVPFINAL_ASKADDSCORE_PAK p = new CG_BWPVPFINAL_ASKADDSCORE_PAK();
            p.data.HelpMemGuid = teamGuid;
            // HelpType 2 marks this request; the same packet type carries HelpType 1 from
            // BigWorldPvPHelp_YBOK.
            p.data.HelpType = 2;
            p.data.HelpName = teamName;
            p.SendPacket();

            if (null != UIManager.Instance())
            {
                UIManager.Instance().CloseAllPopUI(false);
            }
        }

        /// <summary>
        /// The flag chooses the confirmation text (7755 when true, 7051 when false) and is passed
        /// unchanged into the packet's isAdd10Times field.
        /// </summary>
        public static void ReqBigWorldPvPHelp_YB(ulong teamGuid, bool bIsAdd10Times, string teamName)
        {
            if (bIsAdd10Times)
            {
                MessageBoxController.OpenOKCancelBox(7755, -1,
                () => { BigWorldPvPHelp_YBOK(teamGuid, true, teamName); });
            }
            else
            {
                MessageBoxController.OpenOKCancelBox(7051, -1,
                () => { BigWorldPvPHelp_YBOK(teamGuid, false, teamName); });
            }
        }
        /// <summary>
        /// Unlike BigWorldPvPHelp_LeiGuOk, this callback sends only and leaves popups open.
        /// </summary>
        private static void BigWorldPvPHelp_YBOK(ulong teamGuid, bool bIsAdd10Times, string teamName)
        {
            CG_BWPVPFINAL_ASKADDSCORE_PAK p = new CG_BWPVPFINAL_ASKADDSCORE_PAK();
            p.data.HelpMemGuid = teamGuid;
            p.data.HelpType = 1;
            p.data.isAdd10Times = bIsAdd10Times;
            p.data.HelpName = teamName;
            p.SendPacket();
        }

        /// <summary>
        /// Resets only the three locally held IDs to -1. Values kept in PlayerDataPool, such as Exp
        /// or CombatValue, are not touched.
        /// </summary>
        public void ClearMainPlayerAttr()
        {
            m_nSceneID = -1;
            m_WeaponDataID = -1;
            m_WeaponEffectGem = -1;
        }

        // 场景DataID
		public int SceneID
		{
			get { return m_nSceneID; }
			set { m_nSceneID = value; }
		}

        /// <summary>
        /// Stored in the shared PlayerDataPool rather than on this object. The setter calls
        /// OnExpChange on every assignment, even when the value is unchanged.
        /// </summary>
        public long Exp
        {
            get { return GameManager.PlayerDataPool.Exp; }
            set
            {
                GameManager.PlayerDataPool.Exp = value;

                OnExpChange();
            }
        }

		// 武器DataID
		public int WeaponDataID
		{
			get { return m_WeaponDataID; }
			set { m_WeaponDataID = value; }
		}
        public int WeaponEffectGem
        {
            get { return m_WeaponEffectGem; }
            set { m_WeaponEffectGem = value; }
        }

        // 体力倒数时间
        public int StaminaCountDown
        {
            get { return m_StaminaCountDown  ; }
            set { m_StaminaCountDown = value; }
        }

        // 战力
        public int CombatValue
        {
            // Backed by PlayerDataPool. The setter reads the previous value before overwriting it,
            // so that OnCombatValueChange can show the size of the change.
            get { return GameManager.PlayerDataPool.CombatValue; }
            set
            {
                // 记录旧的战力
                int OldCombatValue = GameManager.PlayerDataPool.CombatValue;
                GameManager.PlayerDataPool.CombatValue = value;

                // 更新UI
                OnCombatValueChange(OldCombatValue);
        }
        }

        public bool IsPvPAudience
        {
            get { return m_bIsPvPAudience; }
            set { m_bIsPvPAudience = value; }
        }

        public int PkValue_OrgBak
        {
            // Plain pass-through to PlayerDataPool with no change notification; the same holds for
            // PkValue_BwBak below.
            get { return GameManager.PlayerDataPool.PkValue_OrgBak; }
            set { GameManager.PlayerDataPool.PkValue_OrgBak = value; }
        }
        public int PkValue_BwBak
        {
            get { return GameManager.PlayerDataPool.PkValue_BwBak; }
            set { GameManager.PlayerDataPool.PkValue_BwBak = value; }
        }

        /// <summary>
        /// Looks up the level-up row for the current Level and returns its Stamina, or 0 when no
        /// row exists for that level.
        /// </summary>
        public int GetStaminaFull()
        {
            Games.Table.Tab_LevelUp infoLevelUp = Games.Table.TableManager.GetLevelUpByID(Level, 0);
            if (infoLevelUp != null)
            {
                return infoLevelUp.Stamina;
            }
            return 0;
        }

        /// <summary>
        /// Only forwards to the base implementation and adds nothing for the main player.
        /// </summary>
        public override void OnCombatStateChange(bool bOldCombatState)
        {
            base.OnCombatStateChange(bOldCombatState);
        }

        /// <summary>
        /// Refreshes each open UI that shows combat value. The guild callback fires only while the
        /// guild window is on its attribute-addition tab.
        /// </summary>
        private void OnCombatValueChange(int OldComabValue)
        {
            if (KnapsackWindow.Instance() != null)
            {
                KnapsackWindow.Instance().UpdateCombatValue();
            }
            if (RoleShowEquipLogic.Instance() != null)
            {
                RoleShowEquipLogic.Instance().UpdateCombatValue();
            }

            // 帮派成员信息界面自己的战力修改
            if (GuildController.Instance() != null)
            {
                if (GuildController.Instance().CurListType == GuildController.GUILD_TAB_TYPE.GUILD_TAB_ATTRADDITION)
                {
                    if (GuildController.Instance().delGuildTabChanged != null)
                    {
                        GuildController.Instance().delGuildTabChanged.Invoke();
                    }
                }
            }

            //战力弹板显示
            if (GameManager.PlayerDataPool.CombatValue - PowerUpLogic.s_mOldCombatValue > 0 && PowerUpLogic.s_bShowRemind)
            {
                // The popup fires only when the new value exceeds the stored
                // PowerUpLogic.s_mOldCombatValue baseline and s_bShowRemind is set. The amount
                // shown is measured from the immediately previous value, though, not from the
                // baseline. Example: baseline 1000, old 1050, new 1100 shows +50, then moves the
                // baseline to 1100 and clears the flag, so later gains show no popup until the
                // flag is set again.
                PowerUpLogic.InitPowerInfo(GameManager.PlayerDataPool.CombatValue, GameManager.PlayerDataPool.CombatValue - OldComabValue);
                PowerUpLogic.s_mOldCombatValue = GameManager.PlayerDataPool.CombatValue;
                PowerUpLogic.s_bShowRemind = false;
            }

            if (PowerUpTips_Controller.Instance() != null)
            {
                PowerUpTips_Controller.Instance().UpdatePlayerCombatValue();
            }
        }

        /// <summary>
        /// A guild, family or guild-truce change can alter who counts as an enemy, so all three
        /// overrides re-evaluate the enemy marks on other players.
        /// </summary>
        public override void GuildGuidChange()
        {
            ResetOtherPlayerEnemyFlag();
        }
        public override void FamliyGuidChange()
        {
            ResetOtherPlayerEnemyFlag();
        }

        public override void GuildDigUpTheHatchetGuidChange()
        {
            ResetOtherPlayerEnemyFlag();
        }

        /// <summary>
        /// Walks every pooled object, skipping non-characters and dead ones. It recolours each name
        /// board, including the main player's own since it is not excluded here, and refreshes the
        /// enemy flag on characters that are players.
        /// </summary>
        public override void OnForceChange()
        {
            // 改变其他人的头像颜色和敌我头像标志
            foreach (Obj obj in ObjManager.ObjPools.Values)
            {
                if (obj != null)
                {
                    Obj_Char objChar = (obj as Obj_Char);
                    if (objChar == null)
                    {
                        continue;
                    }
                    if (objChar.IsDie())
                    {
                        continue;
                    }
                    // 改变头像颜色
                    objChar.SetNameBoardColor();

                    // 改变敌我标志
                    if (objChar.IsPlayer())
                    {
                        Obj_Player objPlayer = (objChar as Obj_Player);
                        if (objPlayer != null)
                        {
                            objPlayer.UpdateNameBordEnemyFlag();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 同步属性更新接口
        /// </summary>
        public void UpdateSyncAttr(ProtobufPacket.GC_SYN_ATTR packet)
        {
            // Returns before any field is applied if the packet or the data pool is missing. Note
            // that FirstSyncAttr is then not cleared either.
            if (packet == null)
            {
                return;
            }
            if (GameManager.PlayerDataPool == null)
            {
                return;
            }

            // Every field is optional, and only fields whose has_ flag is set are applied, so a
            // partial packet leaves all other attributes as they were.
            if (packet.has_CurHp)
            {
                // 通过Obj_LivingChar来修改，触发OnHpChange
                HP = packet.CurHp;
            }
            if (packet.has_MaxHP)
            {
                // 通过Obj_LivingChar来修改，触发OnMaxHPChange
                MaxHP = packet.MaxHP;
            }
            if (packet.has_CurMp)
            {
                // 通过Obj_LivingChar来修改，触发OnMpChange
                MP = packet.CurMp;
            }
            if (packet.has_MaxMP)
            {
                // 通过Obj_LivingChar来修改，触发OnMaxMpChange
                MaxMP = packet.MaxMP;
            }
            if (packet.has_CurXp)
            {
                // 通过Obj_LivingChar来修改，触发OnXpChange
                XP = packet.CurXp;
            }
            if (packet.has_MaxXP)
            {
                // 通过Obj_LivingChar来修改，触发OnMaxXpChange
                MaxXP = packet.MaxXP;
            }

            // 经验
            if (packet.has_CurExp)
            {
                // The old value is read before the setter runs so the gain can be measured.
                // Floating text appears only for a positive gain from a non-zero start. Example:
                // 1000 to 1500 shows 500, while 0 to 5000 (such as a first sync) shows nothing.
                long oldExp = this.Exp;
                // 通过Obj_MainPlayer来修改，触发OnExpChange
                this.Exp = packet.CurExp;
                long expDelt = this.Exp - oldExp;
                if (expDelt > 0 && oldExp > 0)
                {
                    ShowDamageBoard(DAMAGEBOARD_TYPE.PLAYER_ADD_EXP, (int)expDelt);
                }

                //刷新势力中经验显示
                if (TokensExchangeWindow.Instance() != null && TokensExchangeWindow.GetCurExcType() == 6)
                {
                    TokensExchangeWindow.Instance().UpdateExchangeOwnValue();
                }
            }

            // 体力值
            if (packet.has_Stamina)
            {
                GameManager.PlayerDataPool.CurStamina = packet.Stamina;
                if (TianGongController.Instance() != null)
                {
                    TianGongController.Instance().UpdateStamina();
                }
            }

            // 战力
            if (packet.has_combatvalue)
            {
                // Assigned through the property so that OnCombatValueChange runs with the old
                // value.
                CombatValue = packet.combatvalue;
            }

            // 技能剩余点数
            if (packet.has_skillPoint)
            {
                GameManager.PlayerDataPool.SkillRemaimPoint = packet.skillPoint;
                // 因为进入场景时属性同步包比UI先到，导致在场景切换时属性还未同步过来
                // 只能在属性同步时再判断新手引导
                NewGuideNode.NextStep_SkillAddPoint();
            }

            // 重置技能免费次数
            if (packet.has_skillWashFreeTime)
            {
                GameManager.PlayerDataPool.SkillWashFreeTimes = packet.skillWashFreeTime;
            }

            // 技能等级层数
            if (packet.has_skillLayer)
            {
                GameManager.PlayerDataPool.SkillLayer = packet.skillLayer;
            }

            // 当前法宝灵气值
            if (packet.has_TalismanEnergy)
            {
                GameManager.PlayerDataPool.TalismanEnergy = packet.TalismanEnergy;
            }

            // PK保护模式
            if (packet.has_PKProtectMode)
            {
                GameManager.PlayerDataPool.PkProtectMode = packet.PKProtectMode;
            }

            // 打坐经验
            if(packet.has_PrayExp_Activity)
            {
                GameManager.PlayerDataPool.PrayExp_Activity = packet.PrayExp_Activity;
                if (ExpBarController.Instance() != null)
                {
                    ExpBarController.Instance().HandlePrayExpChange();
                }
            }

            // 境界等级层数
            if (packet.has_talentLayer)
            {
                GameManager.PlayerDataPool.TalentLayer = packet.talentLayer;
            }

            // 境界当前等级加点
            if (packet.has_talentAddPoint)
            {
                GameManager.PlayerDataPool.TalentAddPoint = packet.talentAddPoint;
            }

            // 境界剩余未加点数
            if (packet.has_talentRemainPoint)
            {
                GameManager.PlayerDataPool.TalentRemainPoint = packet.talentRemainPoint;
            }

            // 老帐号奖励标记
            if (packet.has_isOldAccountPlayer)
            {
                GameManager.PlayerDataPool.IsVaildOldAccount = packet.isOldAccountPlayer;
            }

            // 老帐号奖励可领取标记
            if (packet.has_isHaveOldAccountBonus)
            {
                GameManager.PlayerDataPool.IsHaveOldAccountBonus = packet.isHaveOldAccountBonus;
            }
            // 荣誉
            if (packet.has_Honour)
            {
                GameManager.PlayerDataPool.Honour = packet.Honour;
                //刷新势力中荣誉显示
                if (TokensExchangeWindow.Instance() != null && TokensExchangeWindow.GetCurExcType() == 2)
                {
                    TokensExchangeWindow.Instance().UpdateExchangeOwnValue();
                }
            }

            if (packet.has_EnergyValue)
            {
                GameManager.PlayerDataPool.EnergyValue = packet.EnergyValue;
                if (ChatInfoController.Instance() != null)
                {
                    ChatInfoController.Instance().HandleSyncEnergyValue();
                }
            }

            // 体力包领取
            if (packet.has_HPStore)
            {
                // The previous store value is kept so two transitions can be detected. Going from
                // positive to zero or below shows the recovery-store arrow. Any increase on a sync
                // that is not the first one switches the auto-fight HP item to 8100, saves the
                // setting and shows notice 5667. 8100 is the value DealWithHp treats as "use the
                // HP store".
                long lHPStore = GameManager.PlayerDataPool.HPStore;
                GameManager.PlayerDataPool.HPStore = packet.HPStore;
                if (AutoPlaySettingController.Instance() != null)
                {
                    AutoPlaySettingController.Instance().UpdateHPStore();
                }

                if(lHPStore > 0 && GameManager.PlayerDataPool.HPStore <= 0)
                {
                    // 之前有体力包，现在没了，显示没了的红绿箭头
                    if (FunctionButtonController.Instance() != null)
                    {
                        FunctionButtonController.Instance().ShowRecoverStore();
                    }
                }

                // 领取时初始化自动战斗数据
                if (GameManager.PlayerDataPool.HPStore > lHPStore && GameManager.PlayerDataPool.FirstSyncAttr == false)
                {
                    AutoPlayerData.PlayerAutoData.m_AutoHpID = 8100;
                    AutoPlayerData.SaveClientAutoData();
                    // "您已成功领取体力自动恢复包。同时，自动战斗设置中的HP使用道具已更改为体力自动恢复包。"
                    Utils.CentreNotice(5667);
                }
            }

            // 真气包领取
            if (packet.has_MPStore)
            {
                // Mirrors the HP store block: 8150 is the value DealWithMp treats as "use the MP
                // store", and notice 5668 is shown on an increase.
                long lMPStore = GameManager.PlayerDataPool.MPStore;
                GameManager.PlayerDataPool.MPStore = packet.MPStore;
                if (AutoPlaySettingController.Instance() != null)
                {
                    AutoPlaySettingController.Instance().UpdateMPStore();
                }

                if (lMPStore > 0 && GameManager.PlayerDataPool.MPStore <= 0)
                {
                    // 之前有真气包，现在没了，显示没了的红绿箭头
                    if (FunctionButtonController.Instance() != null)
                    {
                        FunctionButtonController.Instance().ShowRecoverStore();
                    }
                }

                // 领取时初始化自动战斗数据
                if (GameManager.PlayerDataPool.MPStore > lMPStore && GameManager.PlayerDataPool.FirstSyncAttr == false)
                {
                    AutoPlayerData.PlayerAutoData.m_AutoMpID = 8150;
                    AutoPlayerData.SaveClientAutoData();
                    // "您已成功领取真气自动恢复包。同时，自动战斗设置中的MP使用道具已更改为真气自动恢复包。"
                    Utils.CentreNotice(5668);
                }
            }

            // 帮派贡献
            if (packet.has_GuildContribute)
            {
                GameManager.PlayerDataPool.GuildContribute = packet.GuildContribute;

                //刷新势力中帮派贡献显示
                if (TokensExchangeWindow.Instance() != null && TokensExchangeWindow.GetCurExcType() == 3)
                {
                    TokensExchangeWindow.Instance().UpdateExchangeOwnValue();
                }
            }

            // 原服PK值
            if (packet.has_PkValue_OrgBak)
            {
                // Goes through the property, which writes straight into PlayerDataPool.
                PkValue_OrgBak = packet.PkValue_OrgBak;  
            }

            // 一战到底PK值
            if (packet.has_PkValue_BwBak)
            {
                PkValue_BwBak = packet.PkValue_BwBak;
            }

            if (packet.has_QiankunCoin)
            {
                // 乾坤币更新
                GameManager.PlayerDataPool.QiankunCoin = packet.QiankunCoin;
                //刷新势力中乾坤币显示
                if (TokensExchangeWindow.Instance() != null && TokensExchangeWindow.GetCurExcType() == 7)
                {
                    TokensExchangeWindow.Instance().UpdateExchangeOwnValue();
                }
            }

            // Cleared at the end of every call that passes the null checks. The store-increase
            // checks above therefore treat a sync as the initial one only while the flag still
            // holds its earlier value, and they skip the auto-item switch for that sync.
            GameManager.PlayerDataPool.FirstSyncAttr = false;
        }

        //敌我模式
        public void PkProtectModelChange()
        {
            ResetOtherPlayerEnemyFlag();
        }
        /// <summary>
        /// Refreshes the enemy flag on every other player's name board. Nulls, non-player objects
        /// and the main player itself are skipped.
        /// </summary>
        public void ResetOtherPlayerEnemyFlag()
        {
            foreach (Obj obj in ObjManager.ObjPools.Values)
            {
                if (obj != null)
                {
                    Obj_Player objPlayer = (obj as Obj_Player);
                    if (objPlayer == null)
                    {
                        continue;
                    }
                    if (objPlayer.IsMainPlayer())
                    {
                        continue;
                    }
                    objPlayer.UpdateNameBordEnemyFlag();
                }
            }
        }
       
        // 当经验变化时调用此方法
        private void OnExpChange()
        {
            // Only forwards to the experience bar, and only when it exists.
            if(ExpBarController.Instance() != null)
            {
                ExpBarController.Instance().OnExpChange();
            }
        }

        /// <summary>
        /// 属性广播接口
        /// </summary>
        public override void UpdateBroadcastAttr(ProtobufPacket.GC_BROADCAST_ATTR packet)
        {
            // The base class applies the shared broadcast fields first. This override then pushes
            // appearance changes into the head frame, the knapsack and role-show preview models,
            // and LoginData.
            base.UpdateBroadcastAttr(packet);

            if (packet.has_SexType)
            {
                // A sex change rebuilds the preview models through SetFakeObjSexType. When the
                // same packet carries a sex type, the separate Body, Weapon, Face and Hair
                // UpdateFakeObj calls below are skipped, but LoginData still receives each part.
                if (PlayerFrameController.Instance() != null)
                {
                    PlayerFrameController.Instance().SetHeadFakeObjSexType(packet.SexType);
                }
                if (KnapsackWindow.Instance() != null)
                {
                    KnapsackWindow.Instance().SetFakeObjSexType(packet.SexType);
                }
                if (RoleShowEquipLogic.Instance() != null)
                {
                    RoleShowEquipLogic.Instance().SetFakeObjSexType(packet.SexType);
                }
                LoginData.OnMainPlayerSexChange(packet.SexType);
            }
            if (packet.has_BodyVisualId)
            {
                if (packet.has_SexType == false)
                {
                    if (PlayerFrameController.Instance() != null)
                    {
                        PlayerFrameController.Instance().OnPlayerHeadChange("Body", packet.BodyVisualId);
                    }
                    if (KnapsackWindow.Instance() != null)
                    {
                        KnapsackWindow.Instance().UpdateFakeObj("Body", packet.BodyVisualId);
                    }
                    if (RoleShowEquipLogic.Instance() != null)
                    {
                        RoleShowEquipLogic.Instance().UpdateFakeObj("Body", packet.BodyVisualId);
                    }
                }
                LoginData.OnMainPlayerVisualChange("Body", packet.BodyVisualId);
            }
            // The weapon is not pushed to PlayerFrameController, only to the two preview models.
            // The head frame receives Body, Face, Hair and BodyColorEffect only.
            if (packet.has_WeaponVisualId)
            {
                if (packet.has_SexType == false)
                {
                    if (KnapsackWindow.Instance() != null)
                    {
                        KnapsackWindow.Instance().UpdateFakeObj("Weapon", packet.WeaponVisualId);
                    }
                    if (RoleShowEquipLogic.Instance() != null)
                    {
                        RoleShowEquipLogic.Instance().UpdateFakeObj("Weapon", packet.WeaponVisualId);
                    }
                }
                LoginData.OnMainPlayerVisualChange("Weapon", packet.WeaponVisualId);
            }
            // Talisman, weapon refine, weapon polish and body colour effect are applied whether or
            // not the sex type changed in the same packet.
            if (packet.has_TalismanVisualId)
            {
                if (KnapsackWindow.Instance() != null)
                {
                    KnapsackWindow.Instance().UpdateFakeObj("Talisman", packet.TalismanVisualId);
                }
                if (RoleShowEquipLogic.Instance() != null)
                {
                    RoleShowEquipLogic.Instance().UpdateFakeObj("Talisman", packet.TalismanVisualId);
                }
                LoginData.OnMainPlayerVisualChange("Talisman", packet.TalismanVisualId);
            }
            if (packet.has_FaceVisualId)
            {
                if (packet.has_SexType == false)
                {
                    if (PlayerFrameController.Instance() != null)
                    {
                        PlayerFrameController.Instance().OnPlayerHeadChange("Face", packet.FaceVisualId);
                    }
                    if (KnapsackWindow.Instance() != null)
                    {
                        KnapsackWindow.Instance().UpdateFakeObj("Face", packet.FaceVisualId);
                    }
                    if (RoleShowEquipLogic.Instance() != null)
                    {
                        RoleShowEquipLogic.Instance().UpdateFakeObj("Face", packet.FaceVisualId);
                    }
                }
                LoginData.OnMainPlayerVisualChange("Face", packet.FaceVisualId);
            }
            if (packet.has_HairVisualId)
            {
                if (packet.has_SexType == false)
                {
                    if (PlayerFrameController.Instance() != null)
                    {
                        PlayerFrameController.Instance().OnPlayerHeadChange("Hair", packet.HairVisualId);
                    }
                    if (KnapsackWindow.Instance() != null)
                    {
                        KnapsackWindow.Instance().UpdateFakeObj("Hair", packet.HairVisualId);
                    }
                    if (RoleShowEquipLogic.Instance() != null)
                    {
                        RoleShowEquipLogic.Instance().UpdateFakeObj("Hair", packet.HairVisualId);
                    }
                }
                LoginData.OnMainPlayerVisualChange("Hair", packet.HairVisualId);
            }
            if (packet.has_WeaponRefineVisual)
            {
                if (KnapsackWindow.Instance() != null)
                {
                    KnapsackWindow.Instance().UpdateFakeObj("WeaponRefineVisual", packet.WeaponRefineVisual);
                }
                if (RoleShowEquipLogic.Instance() != null)
                {
                    RoleShowEquipLogic.Instance().UpdateFakeObj("WeaponRefineVisual", packet.WeaponRefineVisual);
                }
                LoginData.OnMainPlayerVisualChange("WeaponRefineVisual", packet.WeaponRefineVisual);
            }
            if (packet.has_WeaponPolishVisual)
            {
                if (KnapsackWindow.Instance() != null)
                {
                    KnapsackWindow.Instance().UpdateFakeObj("WeaponPolishVisual", packet.WeaponPolishVisual);
                }
                if (RoleShowEquipLogic.Instance() != null)
                {
                    RoleShowEquipLogic.Instance().UpdateFakeObj("WeaponPolishVisual", packet.WeaponPolishVisual);
                }
                LoginData.OnMainPlayerVisualChange("WeaponPolishVisual", packet.WeaponPolishVisual);
            }
            if (packet.has_BodyColorEffectVisual)
            {
                if (PlayerFrameController.Instance() != null)
                {
                    PlayerFrameController.Instance().OnPlayerHeadChange(
                        "BodyColorEffect", packet.BodyColorEffectVisual);
                }
                if (KnapsackWindow.Instance() != null)
                {
                    KnapsackWindow.Instance().UpdateFakeObj(
                        "BodyColorEffect", packet.BodyColorEffectVisual);
                }
                if (RoleShowEquipLogic.Instance() != null)
                {
                    RoleShowEquipLogic.Instance().UpdateFakeObj(
                        "BodyColorEffect", packet.BodyColorEffectVisual);
                }
                LoginData.OnMainPlayerVisualChange(
                    "BodyColorEffect", packet.BodyColorEffectVisual);
            }
        }

        /// <summary>
        /// Both getters return the stored list itself, so callers add to and remove from the same
        /// instance this object holds.
        /// </summary>
        public List<DelWaitLeaveTransStone> DelWaitLeaveTransStoneList
        {
            get { return m_DelWaitLeaveTransStoneList; }
        }
        public List<object> WaitLeaveTransStoneParam
        {
            get { return m_WaitLeaveTransStoneParam; }
        }

        public Transform TmpTrackTransform
        {
            get
            {
                return m_tmpTrackTransform;
            }
            set
            {
                m_tmpTrackTransform = value;
            }
        }

        #region 自动战斗
        /// <summary>
        /// Only refreshes the auto-fight button state, and only if the function button controller
        /// exists.
        /// </summary>
        public void InitAutoInfo()
        {
            // 刷新自动战斗按钮状态
            if (null != FunctionButtonController.Instance())
            {
                FunctionButtonController.Instance().UpdateAutoFightBtnState();
            }
        }

        /// <summary>
        /// 自动使用药水
        /// </summary>
        public void AutoUseDarg()
        {
            // HP is handled before MP, and each check runs independently, so one call can trigger
            // both an HP and an MP use.
            DealWithHp();
            DealWithMp();
        }

        /// <summary>
        /// 对角色当前血量和最大血量进行比较
        /// 用法：AutoUseDarg()
        /// </summary>
        private void DealWithHp()
        {
            // 计算当前药水使用的感动值
            int num = (MaxHP * AutoPlayerData.PlayerAutoData.m_AutoHpPercent / 100);

            // 小于位置使用药水
            if (HP < num)
            {
                // 药水使用时的的共同冷却时间
                if (m_HpCoolDownCd == 0)
                {
                    // The shared potion cooldown is computed once and then cached: the CDTime of
                    // row 7 in milliseconds, converted to seconds, plus 3. Example: 5000 gives 8
                    // seconds. A value of 0 means not computed yet; if the row is missing, nothing
                    // is used this tick.
                    Tab_CoolDownTimeInfo info = TableManager.GetCoolDownTimeInfoByID(7, 0);
                    if (null == info)
                    {
                        return;
                    }
                    float select = info.CDTime / 1000.0f;
                    m_HpCoolDownCd = select + 3f;
                }

                // FuserHpDrugCD holds the earliest Time.time at which the next HP item may be
                // used. The current scene must also allow potions.
                if (Time.time > AutoPlayerData.FuserHpDrugCD && Scene.ActiveSceneLogic.IsCanUseDrag(GameManager.RunningScene))
                {
                    // When the HP store is selected and has charges, the store is used instead of
                    // an item. Its cooldown goes through DealDrugCoolInfo rather than the
                    // FuserHpDrugCD timestamp.
                    if (AutoPlayerData.PlayerAutoData.m_AutoHpID == 8100 && GameManager.PlayerDataPool.HPStore > 0)
                    {
                        //使用体力自动恢复包
                        UseRecoverStore(true);
                    }
                    else
                    {
                        //先查询血量药的GUID
                        ulong HpdragItemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(AutoPlayerData.PlayerAutoData.m_AutoHpID);
                        // ulong.MaxValue from GetItemGuidByDataID means the backpack holds no item
                        // of that data id.
                        if (HpdragItemGuid != ulong.MaxValue)
                        {
                            UseDrug(HpdragItemGuid);
                            AutoPlayerData.FuserHpDrugCD = Time.time + m_HpCoolDownCd;
                        }
                        else
                        {
                            //检查血药多数量
                            HpdragItemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(m_AiChooseSuitHpDrugId);
                            if (HpdragItemGuid != ulong.MaxValue)
                            {
                                UseDrug(HpdragItemGuid);
                                AutoPlayerData.FuserHpDrugCD = Time.time + m_HpCoolDownCd;
                            }
                            else
                            {
                                if (-1 != GetSelfSuitDrugId(true))
                                {
                                    // When GetSelfSuitDrugId returns anything other than -1, the
                                    // suited id becomes the saved auto-fight HP item, so later
                                    // ticks find it on the first lookup.
                                    AutoPlayerData.PlayerAutoData.m_AutoHpID = m_AiChooseSuitHpDrugId;
                                    AutoPlayerData.SaveClientAutoData();
                                    HpdragItemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(AutoPlayerData.PlayerAutoData.m_AutoHpID);
                                    if (HpdragItemGuid != ulong.MaxValue)
                                    {
                                        UseDrug(HpdragItemGuid);
                                        AutoPlayerData.FuserHpDrugCD = Time.time + m_HpCoolDownCd;
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 对角色当前的真气和最大真气进行比较使用药水
        /// 用法：AutoUseDarg()
        /// </summary>
        private void DealWithMp()
        {
            //计算当前药水使用的感动值
            int num = (MaxMP * AutoPlayerData.PlayerAutoData.m_AutoMpPercent / 100);

            //小于位置使用药水
            if (MP < num)
            {
                if (m_MpCoolDownCd == 0)
                {
                    // Reads the same cooldown row 7 as the HP side but caches the result in its
                    // own field.
                    Tab_CoolDownTimeInfo info = TableManager.GetCoolDownTimeInfoByID(7, 0);
                    if (null == info)
                    {
                        return;
                    }
                    float select = info.CDTime / 1000.0f;
                    m_MpCoolDownCd = select + 3f;
                }

                // Uses its own timestamp, FuserMpDrugCD, so HP and MP cooldowns run separately.
                if (Time.time > AutoPlayerData.FuserMpDrugCD && Scene.ActiveSceneLogic.IsCanUseDrag(GameManager.RunningScene))
                {
                    if (AutoPlayerData.PlayerAutoData.m_AutoMpID == 8150 && GameManager.PlayerDataPool.MPStore > 0)
                    {
                        //使用真气自动恢复包
                        UseRecoverStore(false);
                    }
                    else
                    {
                        //先检查真气药的GUID
                        ulong MagdragItemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(AutoPlayerData.PlayerAutoData.m_AutoMpID);
                        if (MagdragItemGuid != ulong.MaxValue)
                        {
                            UseDrug(MagdragItemGuid);
                            AutoPlayerData.FuserMpDrugCD = Time.time + m_MpCoolDownCd;
                        }
                        else
                        {
                            // Same fallback chain as DealWithHp, using the MP-suited id and
                            // GetSelfSuitDrugId(false).
                            MagdragItemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(m_AiChooseSuitMpDrugId);
                            if (MagdragItemGuid != ulong.MaxValue)
                            {
                                UseDrug(MagdragItemGuid);
                                AutoPlayerData.FuserMpDrugCD = Time.time + m_MpCoolDownCd;
                            }
                            else
                            {
                                if (-1 != GetSelfSuitDrugId(false))
                                {
                                    // Saves the suited MP item as the configured one before
                                    // retrying the lookup.
                                    AutoPlayerData.PlayerAutoData.m_AutoMpID = m_AiChooseSuitMpDrugId;
                                    AutoPlayerData.SaveClientAutoData();
                                    MagdragItemGuid = GameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(AutoPlayerData.PlayerAutoData.m_AutoMpID);
                                    if (MagdragItemGuid != ulong.MaxValue)
                                    {
                                        UseDrug(MagdragItemGuid);
                                        AutoPlayerData.FuserMpDrugCD = Time.time + m_MpCoolDownCd;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 使用自动恢复包
        /// </summary>
        private void UseRecoverStore(bool bHPStore)
        {
            // RecoverType 1 asks for the HP store and 2 for the MP store. The local cooldown
            // bookkeeping happens right after sending.
            CG_RECOVERSTORE_USE_PAK packet = new CG_RECOVERSTORE_USE_PAK();
            packet.data.RecoverType = bHPStore ? 1 : 2;
            packet.SendPacket();

            DealDrugCoolInfo(bHPStore);
        }
        /// <summary>
        /// 使用
        /// </summary>
        /// <param name="HpdragItemGuid">血药id</param>
        private void UseDrug(ulong HpdragItemGuid)
        {
            // Checks again that the scene allows potions; if not, shows notice 2224 and uses
            // nothing. Otherwise it uses one unit of the item from the backpack.
            if (!Scene.ActiveSceneLogic.IsCanUseDrag(GameManager.RunningScene))
            {
                Utils.CentreNotice("#{2224}", false);
                return;
            }
            PlayerUserItem(HpdragItemGuid, global::Games.Item.ItemPack.Type.TYPE_BACKPACK, 1);
        }

        /// <summary>
        /// Read-only views of the suited potion ids that the auto-use fallback chains in DealWithHp
        /// and DealWithMp rely on.
        /// </summary>
        public int AiChooseSuitHpDrugId
        {
            get { return m_AiChooseSuitHpDrugId; }
        }
        public int AiChooseSuitMpDrugId
        {
            get { return m_AiChooseSuitMpDrugId; }
        }
        #endregion
    }
}
