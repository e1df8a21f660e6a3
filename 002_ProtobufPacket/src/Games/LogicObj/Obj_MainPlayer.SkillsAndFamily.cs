using System.Collections;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games.Table;
using ProtobufPacket;
using UnityEngine;

namespace Games.LogicObj
{
    /// <summary>
    /// 主角类
    /// </summary>
    public partial class Obj_MainPlayer : Obj_Player
    {
        /// <summary>
        /// get skill cost infomation string
        /// </summary>
        public static string GetSkillCostDec(int nCostIndex, Tab_SkillEx SkillExinfo, Tab_SkillBase SkillBaseinfo, int nRealLev)
        {
            if (null == SkillExinfo)
            {
                return string.Empty;
            }

            if (null == SkillBaseinfo)
            {
                return string.Empty;
            }

            if (SkillExinfo.SkillLev <= 0)
                return string.Empty;

            SKILLDELANDGAINTYPE eCostType = (SKILLDELANDGAINTYPE)SkillExinfo.GetDelTypebyIndex(nCostIndex);
            if (SKILLDELANDGAINTYPE.HPTYPE_INVAILID == eCostType)
                return string.Empty;

            switch (eCostType)
            {
                case SKILLDELANDGAINTYPE.HPTYPE_VALUE: // 点生命
                    {
                        return StrDictionary.GetClientDictionaryString("#{5405}",
                                                                       GetSkillRealCost(nCostIndex, SkillExinfo, SkillBaseinfo, nRealLev));
                    }
                case SKILLDELANDGAINTYPE.HPTYPE_RATE: // %生命
                    {
                        return StrDictionary.GetClientDictionaryString("#{5406}",
                                                                       GetSkillRealCost(nCostIndex, SkillExinfo, SkillBaseinfo, nRealLev));
                    }
                case SKILLDELANDGAINTYPE.MPTYPE_VALUE: // 点魔法
                    {
                        return StrDictionary.GetClientDictionaryString("#{5407}",
                                                                       GetSkillRealCost(nCostIndex, SkillExinfo, SkillBaseinfo, nRealLev));
                    }
                case SKILLDELANDGAINTYPE.MPTYPE_RATE: // %魔法
                    {
                        return StrDictionary.GetClientDictionaryString("#{5408}",
                                                                       GetSkillRealCost(nCostIndex, SkillExinfo, SkillBaseinfo, nRealLev));
                    }
                case SKILLDELANDGAINTYPE.XPTYPE_VALUE: // 点怒气
                    {
                        return StrDictionary.GetClientDictionaryString("#{5409}",
                                                                       GetSkillRealCost(nCostIndex, SkillExinfo, SkillBaseinfo, nRealLev));
                    }
                case SKILLDELANDGAINTYPE.XPTYPE_RATE: // %怒气
                    {
                        return StrDictionary.GetClientDictionaryString("#{5410}",
                                                                       GetSkillRealCost(nCostIndex, SkillExinfo, SkillBaseinfo, nRealLev));
                    }

                default: break;
            }

            return string.Empty;
        }
        private static int GetSkillRealCost(int nCostIndex, Tab_SkillEx SkillExinfo, Tab_SkillBase SkillBaseinfo, int nRealLev)
        {
            if (null == SkillExinfo)
                return 0;

            if (null == SkillBaseinfo)
                return 0;

            SKILLDELANDGAINTYPE eCostType = (SKILLDELANDGAINTYPE)SkillExinfo.GetDelTypebyIndex(nCostIndex);
            if (SKILLDELANDGAINTYPE.HPTYPE_INVAILID == eCostType)
                return 0;

            int nCostValue = SkillExinfo.GetDelNumbyIndex(nCostIndex);
            if (SkillExinfo.SkillLev > nRealLev)
            {
                int nFindSkillExId = FindSkillExIdByLev(SkillExinfo.SkillBaseId, nRealLev, SkillExinfo.Id);
                Tab_SkillEx TheTab = TableManager.GetSkillExByID(nFindSkillExId, 0);
                if (null != TheTab)
                {
                    nCostValue = TheTab.GetDelNumbyIndex(nCostIndex);
                }

            }
            return nCostValue;
        }

        protected bool CheckForUseSkillCost(SKILLDELANDGAINTYPE nType, int nCostValue, bool bNotice)
        {
            switch (nType)
            {
                case SKILLDELANDGAINTYPE.HPTYPE_VALUE:
                    {
                        if (HP - nCostValue <= 0)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{380}");//血量不足，无法使用该技能，遁去吧！
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.HPTYPE_RATE:
                    {
                        if (HP - MaxHP * nCostValue / 100.0f <= 0)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{380}");//血量不足，无法使用该技能，遁去吧！
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.MPTYPE_VALUE:
                    {
                        if (MP - nCostValue < 0)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{381}");// 魔法值不足，无法使用该技能
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.MPTYPE_RATE:
                    {
                        if (MP - MaxMP * nCostValue / 100.0f < 0)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{381}");// 魔法值不足，无法使用该技能
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.XPTYPE_VALUE:
                    {
                        if (XP - nCostValue < 0)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{382}");// 怒气值不足，无法使用该技能
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.XPTYPE_RATE:
                    {
                        if (XP - MaxXP * nCostValue / 100.0f < 0)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{382}");// 怒气值不足，无法使用该技能
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.COINTYPE:
                    {
                        if (GameManager.PlayerDataPool.GetMoney_GoldCoin() < nCostValue)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{386}");// 金币不足
                            }
                            return false;
                        }
                        break;
                    }
                case SKILLDELANDGAINTYPE.SILVERTYPE:
                    {
                        if (GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin() < nCostValue)
                        {
                            if (bNotice)
                            {
                                Utils.CentreNotice("#{1211}"); // 银币不足
                            }
                            return false;
                        }
                        break;
                    }
            }
            return true;
        }

        // 处理服务器回传的 使用技能的packet
        public void ProcessRecvUseSkillPacket(GC_RET_USE_SKILL packet)
        {
            Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(packet.skillId, 0);
            if (null == tabSkillEx)
                return;

            Tab_SkillBase tabSkillBase = TableManager.GetSkillBaseByID(tabSkillEx.SkillBaseId, 0);
            if (null == tabSkillBase)
                return;

            // 特殊冷却 为了避免各按钮冷却时间不统一 速度调整后 必须在客户端单独 处理冷却时间
            if (null == ObjManager.MainPlayer)
                return;

            int nIndex = ObjManager.MainPlayer.GetSkillIndexById(packet.skillId);
            if (nIndex >= 0 && nIndex < ObjManager.MainPlayer.MainPlayerSkillList.Length)
            {
                // common skill do nothing!
                if (ObjManager.MainPlayer.MainPlayerSkillList[nIndex].CDTime <= 0)
                {
                    Tab_CoolDownTimeInfo skillCDInfo = TableManager.GetCoolDownTimeInfoByID(tabSkillEx.CDTimeId, 0);
                    if (null != skillCDInfo)
                    {
                        if (tabSkillBase.SkillClass != 1)  // no common skill
                        {
                            // 加入冷却时间
                            ObjManager.MainPlayer.MainPlayerSkillList[nIndex].CDTime = skillCDInfo.CDTime;
                        }
                    }
                }
            }
            else
            {
                // 如果没有找到技能 判断是否是法宝技能
                if ((tabSkillBase.SkillSubClass & (byte)Skill_SubClass.Skill_SubClass_FaBaoSkill) != 0)
                {
                    if (SkillBarCD.CurFaBaoSkillCDTime <= 0)
                    {
                        Tab_CoolDownTimeInfo skillCDInfo = TableManager.GetCoolDownTimeInfoByID(tabSkillEx.CDTimeId, 0);
                        if (null != skillCDInfo)
                        {
                            SkillBarCD.CurFaBaoSkillCDTime = skillCDInfo.CDTime / 1000.0f;
                        }
                    }
                }
            }

            // 公共cd计时 客户端表缺失这个公公CD 写死在代码里
            if ((tabSkillBase.SkillSubClass & (byte)Skill_SubClass.Skill_SubClass_NoPublicCD) == 0) // 有公共CD
            {
                // 公共CD的cd时间 取得写死 cd ID 为5
                Tab_CoolDownTimeInfo PublicSkillCDInfo = TableManager.GetCoolDownTimeInfoByID(5, 0);
                if (null != PublicSkillCDInfo)
                {
                    GameManager.PlayerDataPool.SkillPublicCDTime = PublicSkillCDInfo.CDTime / 1000.0f;
                }
            }

        }

        public void OnSkillFinish(int nFinishSkillId, bool bBreak)
        {
            if (!bBreak)
            {
                Tab_SkillEx tabFinishSkillEx = TableManager.GetSkillExByID(nFinishSkillId, 0);
                if (null != tabFinishSkillEx)
                {
                    Tab_SkillBase tabFinishSkillBase = TableManager.GetSkillBaseByID(tabFinishSkillEx.SkillBaseId, 0);

                    if (null != tabFinishSkillBase)
                    {
                        bool bUseNextSkill = false;
                        if (0 <= m_nUseIndexForAutoSkill
                            && 5 > m_nUseIndexForAutoSkill)
                        {
                            int idNext = GameManager.PlayerDataPool.MainPlayerAutoSkillList[m_nUseIndexForAutoSkill].
                                                   FindNexSkillId(m_nUseIndexForAutoSkillId, out m_nUseIndexForAutoSkillId);

                            bool bUse = false;
                            if (-1 != idNext)
                            {
                                m_curUseSkillExId = idNext;
                                bUse = ActiveCurUseSkill(SelectTarget, m_nUseIndexForAutoSkill);
                            }
                            // 清理
                            if (!bUse)
                            {
                                m_nUseIndexForAutoSkill = -1;
                                m_nUseIndexForAutoSkillId = -1;
                            }
                            bUseNextSkill = bUse;

                        }

                        // 如果当前是法宝技能 并且 没有指定下一步技能 此处需要自动判断是否能使用基础技能子序列那个基础技能了。
                        if (!bUseNextSkill && (tabFinishSkillBase.SkillSubClass & (byte)Skill_SubClass.Skill_SubClass_FaBaoSkill) != 0)
                        {
                            //法宝技能造成的，使用带有判定自动进入战斗的普攻（po_sk_base组）
                            if (tabFinishSkillEx.AutoNextSkillId != -1 && SelectTarget != null)
                            {
                                int baseFaBaoSkillId = GetBaseSkillId();
                                Tab_SkillEx tabBaseFaBaoSkill = TableManager.GetSkillExByID(baseFaBaoSkillId, 0);
                                if (null != tabBaseFaBaoSkill)
                                {
                                    Tab_SkillBase tabBaseFaBaoSkillBase =
                                        TableManager.GetSkillBaseByID(tabBaseFaBaoSkill.SkillBaseId, 0);

                                    if (null != tabBaseFaBaoSkillBase)
                                    {
                                        if (IsSkillTargetObjWanted(SelectTarget, tabBaseFaBaoSkillBase,
                                            tabBaseFaBaoSkill))
                                        {
                                            m_curUseSkillExId = baseFaBaoSkillId;
                                            ActiveCurUseSkill(SelectTarget);
                                        }
                                    }
                                }
                            }
                        }
                        else if (tabFinishSkillEx.AutoNextSkillId != -1
                            && null != SelectTarget
                            && !bUseNextSkill)
                        {
                            // 如果服务器配置了 下一个技能（普通物理技能如果需要自动进入战斗 这边进行处理）
                            // 如果是普攻 需要在这查找是否有可用的
                            int tempSkillId = -1;
                            if (IsStudySkill(tabFinishSkillEx.AutoNextSkillId, out tempSkillId))
                            {
                                if (tempSkillId >= 0 && tempSkillId < MainPlayerSkillList.Length)
                                {
                                    int skillExId = MainPlayerSkillList[tempSkillId].SkillExId;

                                    Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(skillExId, 0);
                                    if (null != tabSkillEx)
                                    {
                                        Tab_SkillBase tabSkillBase =
                                            TableManager.GetSkillBaseByID(tabSkillEx.SkillBaseId, 0);

                                        if (null != tabSkillBase)
                                        {
                                            // 这边会判断目标的属性类型，如果不匹配则无法使用！
                                            if (IsSkillTargetObjWanted(SelectTarget, tabSkillBase, tabSkillEx))
                                            {
                                                m_curUseSkillExId = skillExId;
                                                ActiveCurUseSkill(SelectTarget);
                                            }
                                        }
                                    }
                                }
                            }
                            else if ((tabFinishSkillBase.SkillSubClass & (byte)Skill_SubClass.Skill_SubClass_Normal) != 0)
                            {
                                //普通技能造成的，使用自动切换的普攻(po_skill_prefix), 自动战斗按照原来下一个战斗（po_skill_normal）使用
                                Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(tabFinishSkillEx.AutoNextSkillId, 0);
                                if (null != tabSkillEx)
                                {
                                    Tab_SkillBase tabSkillBase =
                                        TableManager.GetSkillBaseByID(tabSkillEx.SkillBaseId, 0);

                                    if (null != tabSkillBase)
                                    {
                                        if ((tabSkillBase.SkillSubClass & (byte)Skill_SubClass.Skill_SubClass_AutoNormalSkill) == 0
                                             || IsSkillTargetObjWanted(SelectTarget, tabSkillBase, tabSkillEx))
                                        {
                                            m_curUseSkillExId = tabFinishSkillEx.AutoNextSkillId;
                                            ActiveCurUseSkill(SelectTarget);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        public bool IsHaveDisableMoveImpact()
        {
            for (int i = 0; i < ImpactInfoList.Count; i++)
            {
                if (ImpactInfoList[i].IsDisableMove)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsHaveDisableSkillImpact()
        {
            for (int i = 0; i < ImpactInfoList.Count; i++)
            {
                if (ImpactInfoList[i].IsDisableSkill)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsHaveDingShenImpact()
        {
            for (int i = 0; i < ImpactInfoList.Count; i++)
            {
                Tab_Impact tabImpact = TableManager.GetImpactByID(ImpactInfoList[i].ImpactId, 0);
                if (null != tabImpact)
                {
                    if ((tabImpact.ImpactSubClass & (byte)Impact_SubClass.Impact_SubClass_NoRelive) != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsHaveImpact(int nImpactId)
        {
            if (nImpactId < 0)
                return false;

            for (int i = 0; i < ImpactInfoList.Count; i++)
            {
                if (ImpactInfoList[i].ImpactId == nImpactId)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsCanPkWithTarget(Obj_Player _checkPlayer)
        {
            // 检测其他玩家实例是否存在
            if (null == _checkPlayer)
                return false;

            if (_checkPlayer.Level < 30 || Level < 30)
                return false;
            // 是否是主角
            if (_checkPlayer.IsMainPlayer())
                return false;

            // 场景PK类型
            if (!ActiveSceneLogic.IsCanPK(GameManager.RunningScene))
                return false;

            // 是否暂时队友
            if (null != GameManager.PlayerDataPool && GameManager.PlayerDataPool.IsHaveTeam() && GameManager.PlayerDataPool.IsTeamMem(_checkPlayer.GUID))
                return false;

            // 共同保护状态。
            if (IsInPkProtect(_checkPlayer))
                return false;

            return true;
        }

        public bool IsInPkProtect(Obj_Player _checkPlayer)
        {
            if (null == GameManager.PlayerDataPool)
                return false;

            if (null == _checkPlayer)
                return false;

            // 自己不可以PK自己
            if (_checkPlayer.IsMainPlayer())
                return true;

            // 队伍保护
            if (GameManager.PlayerDataPool.IsHaveTeam() && GameManager.PlayerDataPool.IsTeamMem(_checkPlayer.GUID))
                return true;

            // 帮派保护
            if ((GameManager.PlayerDataPool.PkProtectMode & (int)PKPROTECT.PKPROTECT_GUILD)
                != 0 && GuildGuid != ulong.MaxValue && GuildGuid == _checkPlayer.GuildGuid)
                return true;

            // 家族保护
            if ((GameManager.PlayerDataPool.PkProtectMode &
                (int)PKPROTECT.PKPROTECT_FAMILY) != 0
                && FamilyGuid != ulong.MaxValue
                && _checkPlayer.FamilyGuid != ulong.MaxValue
                && FamilyGuid == _checkPlayer.FamilyGuid)
                return true;

            // 和平模式
            if ((GameManager.PlayerDataPool.PkProtectMode & (int)PKPROTECT.PKPROTECT_PEACE) != 0)
            {
                if (_checkPlayer.PkState == (int)PKSTATE.PKSTATE_PEACE)
                    return true;
            }

            // 全体模式
            if ((GameManager.PlayerDataPool.PkProtectMode & (int)PKPROTECT.PKPROTECT_ALL) != 0)
            {
                if (_checkPlayer.PkState == (int)PKSTATE.PKSTATE_ALL || _checkPlayer.PkState == (int)PKSTATE.PKSTATE_SHANE)
                    return true;
            }

            // 同世界保护
            if (GameManager.IsInBigWorld && (GameManager.PlayerDataPool.PkProtectMode & (int)PKPROTECT.PKPROTECT_WORLD) != 0 && _checkPlayer.WorldId == WorldId)
            {
                return true;
            }

            return false;
        }

        // 获取主角经过法宝提升后技能增量
        public int GetSkillIncLevByFaBao(int nSkillBaseId)
        {
            return GameManager.PlayerDataPool.GetSkillIncLevByFaBao(nSkillBaseId);
        }

        // 获取法宝技能
        public int GetFaBaoSkillExId()
        {
            return GameManager.PlayerDataPool.GetFaBaoSkillExId();
        }

        public static int FindSkillExIdByLev(int nSkillBaseId, int nFindLev, int nTempSkillExId)
        {
            if (-1 != nTempSkillExId)
            {
                Tab_SkillEx tempTab = TableManager.GetSkillExByID(nTempSkillExId, 0);
                if (null != tempTab && tempTab.SkillBaseId == nSkillBaseId)
                {
                    int tableID = nTempSkillExId + (nFindLev - tempTab.SkillLev);
                    Tab_SkillEx tab = TableManager.GetSkillExByID(tableID, 0);
                    if (null != tab &&
                        tab.SkillBaseId == nSkillBaseId &&
                        tab.SkillLev == nFindLev)
                    {
                        return tableID;
                    }
                }
            }

            Dictionary<int, List<Tab_SkillEx>> Seldict = TableManager.GetSkillEx();

            foreach (KeyValuePair<int, List<Tab_SkillEx>> selitem in Seldict)
            {
                if (selitem.Value[0] != null &&
                    selitem.Value[0].SkillBaseId == nSkillBaseId &&
                    selitem.Value[0].SkillLev == nFindLev)
                {
                    return selitem.Value[0].Id;
                }
            }

            return -1;
        }			

        /// <summary>
        /// 更新主角击中对方
        /// </summary>
        void UpdatePlayHit()
        {
            // 现在是主角才会处理
            if (!IsMainPlayer())
                return;

            if (null == m_SkillLogic)
                return;

            // 当前有使用的 技能
            if (null == m_SkillLogic.CurSkillExData)
                return;

            // 技能基础表信息
            if (null == m_SkillLogic.CurSkillBaseData)
                return;

            if (!m_SkillLogic.IsUsingSkill)
                return;

            // 根本就没有使用受击表格 算了 直接退出
            int nHitIndex = m_SkillLogic.CurSkillExData.ClientHitIndex;
            if (-1 == nHitIndex)
                return;

            // 基础表
            Tab_ClientHitInfo tabClientHitInfo = TableManager.GetClientHitInfoByID(nHitIndex, 0);
            if (null == tabClientHitInfo)
                return;

            // 技能攻击时间
            float fHitTime = tabClientHitInfo.GetHitTimebyIndex(m_SkillLogic.SkillHitIndex);
            // 如果攻击时间小于等于0 直接退出吧
            if (fHitTime <= 0)
                return;

            // 出发动作到现在的水干时间
            float fCurSkillUpdateTime = Time.time - m_SkillLogic.BeginUseSkillTime;

            // 如果超过了 计算的时间 则进入攻击流程 
            if (fCurSkillUpdateTime >= fHitTime)
            {
                // 如果是单体技能 
                if ((m_SkillLogic.CurSkillBaseData.SkillSubClass & (byte)Skill_SubClass.Skill_SubClass_Single) != 0)
                {
                    // 如果技能的目标存在
                    if (null != m_SkillLogic.TargetChar)
                    {
                        // 标记一下自己打的 至于击中类型
                        m_SkillLogic.TargetChar.HitSourObjId = ServerID;
                        // 标记一下自己打的 至于击中那个技能呢
                        m_SkillLogic.TargetChar.HitSourceSkillId = m_SkillLogic.CurSkillExData.Id;
                        // 被打者 现在进入 受伤状态 【受伤状态的人会从这个地方获取数据 然后进入到受伤动作当中！】
                        m_SkillLogic.TargetChar.CurObjAnimState = OBJ_ANIMSTATE.STATE_HIT;
                    }
                }
                else // 是范围技能
                {
                    // 查找方LIST
                    int nCurFoundCount = 0;

                    // 查询所有的OBJ并攻击他们
                    foreach (Obj obj in ObjManager.ObjPools.Values)
                    {
                        // 攻击列表已满
                        if (nCurFoundCount > c_ChatRoomRequestInfoCoolDown)
                            break;

                        if (null != obj)
                        {
                            Obj_Char ObjChar = obj as Obj_Char;
                            if (null == ObjChar)
                                continue;

                            // 如果是死的 则不需要攻击他们
                            if (ObjChar.IsDie())
                                continue;

                            // 如果不是敌方目标 则不需要攻击它们
                            if (!Reputation.IsEnemy(ObjChar))
                                continue;

                            // 计算距离 如果超过了技能距离 则不需要攻击它们
                            float fDistance = Vector3.Distance(Position, ObjChar.Position);
                            if (fDistance > m_SkillLogic.CurSkillExData.Radius)
                                continue;

                            // 标记被打者打他的是自己
                            ObjChar.HitSourObjId = ServerID;
                            // 标记被打者被打的技能是自己
                            ObjChar.HitSourceSkillId = m_SkillLogic.CurSkillExData.Id;

                            // 被打怪物进入 受伤状态俩
                            ObjChar.CurObjAnimState = OBJ_ANIMSTATE.STATE_HIT;

                            // 已经查询到了列表 + 1
                            nCurFoundCount++;
                        }
                    }
                }

                // 使用受击点 + 1
                m_SkillLogic.SkillHitIndex++;

            }

        }
        #region 玩家自己家族相关操作
        public bool NeedRequestFamilyInfo
        {
            get
            {
                return m_bNeedRequestFamilyInfo;
            }
            set
            {
                m_bNeedRequestFamilyInfo = value;
            }
        }

        public bool NeedRequestFamilyList
        {
            get
            {
                return m_bNeedRequestFamilyList;
            }
            set
            {
                m_bNeedRequestFamilyList = value;
            }
        }

        /// <summary>
        /// 改变家族宣言请求
        /// </summary>
        /// <param name="message"></param>
        public void ReqChangeFamilyNotice(string message)
        {
            if (message.Length <= 0)
            {
                // 家族宣言不能为空
                Utils.CentreNotice(2883);
                return;
            }

            // 公告超长
            if (Utils.GetStringProbableLength(message) > 150)
            {
                // "FromServer NOTICE_FAMILY_NOTICE_LONG 家族宣言字数超过服务器长度限制!"
                Utils.CentreNotice(2884);
                return;
            }

            // 公告里的不合法字符
            if (ChatFilter.IsStrFilter_Name(message))
            {
                Utils.CentreNotice(3607);
                return;
            }

            if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == ulong.MaxValue)
            {
                return;
            }

            CG_FAMILY_REQ_CHANGE_NOTICE_PAK RequesteChangeNoticePacket = new CG_FAMILY_REQ_CHANGE_NOTICE_PAK();
            RequesteChangeNoticePacket.data.familyNotice = message;
            RequesteChangeNoticePacket.SendPacket();

            GameManager.PlayerDataPool.FamilyInfo.FamilyNotice = message;
        }

        /// <summary>
        /// 邀请加入家族
        /// </summary>
        /// <param name="playerGuid"></param>
        public void ReqInviteFamily(ulong playerGuid)
        {
            CG_FAMILY_INVITE_PAK RequesteInvitePacket = new CG_FAMILY_INVITE_PAK();
            RequesteInvitePacket.data.invitedGuid = playerGuid;
            RequesteInvitePacket.SendPacket();
        }

        /// <summary>
        /// 请求家族列表
        /// </summary>
        public void ReqFamilyList()
        {
            CG_FAMILY_REQ_LIST_PAK RequestFamilyListPacket = new CG_FAMILY_REQ_LIST_PAK();
            RequestFamilyListPacket.data.requester = GUID;
            RequestFamilyListPacket.SendPacket();

            JustRequestFamilyList();
        }

        public void JustRequestFamilyList()
        {
            NeedRequestFamilyList = false;
            StartCoroutine(ResetFamilyListTime());
        }

        IEnumerator ResetFamilyListTime()
        {
            yield return new WaitForSeconds(30);
            NeedRequestFamilyList = true;
        }

        /// <summary>
        /// 请求角色自己家族数据
        /// </summary>
        public void ReqFamilyInfo()
        {
            CG_FAMILY_REQ_INFO_PAK RequesteFamilyInfoPacket = new CG_FAMILY_REQ_INFO_PAK();
            RequesteFamilyInfoPacket.data.requester = GUID;
#if USE_QQ_REG
            if (GlobeVar._GameConfig.m_OpenGetInfo)
            {
                RequesteFamilyInfoPacket.data.reqcount = PlatformHelper.ReqCount();
                RequesteFamilyInfoPacket.data.reqsource = PlatformHelper.ReqSource();
                RequesteFamilyInfoPacket.data.reqoption = PlatformHelper.ReqOption();
                RequesteFamilyInfoPacket.data.reqcontent = PlatformHelper.ReqContent();
                RequesteFamilyInfoPacket.data.reqtype = PlatformHelper.ReqSubType();
                int nResdata = 0;
#if MSDK_WECHAT_PLAT
                nResdata = (int)EM_GAMESERV_REQINFO.WECHAT_RESDATA;
#elif MSDK_QQ_PLAT
                nResdata = (int)EM_GAMESERV_REQINFO.QQ_RESDATA;
#endif
                RequesteFamilyInfoPacket.data.resData = nResdata;
            }
#endif
            RequesteFamilyInfoPacket.SendPacket();

            JustRequestFamilyInfo();
        }

        public void JustRequestFamilyInfo()
        {
            NeedRequestFamilyInfo = false;
            StartCoroutine(ResetFamilyInfoTime());
        }

        IEnumerator ResetFamilyInfoTime()
        {
            yield return new WaitForSeconds(30);
            NeedRequestFamilyInfo = true;
        }

        /// <summary>
        /// 请求创建家族
        /// </summary>
        /// <param name="familyName"></param>
        public void ReqCreateFamily(string familyName)
        {
            if (!GlobeVar._GameConfig.m_bOpenFamily)
            {
                Utils.CentreNotice(2250);
                return;
            }

            // 家族名不能为空
            if (familyName.Length <= 0)
            {
                Utils.CentreNotice(2252);
                return;
            }

            // 家族名长度过长
            if (Utils.GetUIStringProbableLength(familyName) > 12)
            {
                Utils.CentreNotice(2253);
                return;
            }

            if (Level < 50)
            {
                Utils.CentreNotice(2392);
                return;
            }

            if (!GameManager.PlayerDataPool.IsHaveTeam())
            {
                Utils.CentreNotice(2285);
                return;
            }

            CG_FAMILY_CREATE_PAK RequestCreatePacket = new CG_FAMILY_CREATE_PAK();
            RequestCreatePacket.data.familyName = familyName;
            RequestCreatePacket.SendPacket();

            if (null != FamilyViewLogic.Instance())
            {
                // 将输入框清空
                FamilyViewLogic.Instance().OnCancel();
            }

        }

        /// <summary>
        /// 请求离开家族
        /// </summary>
        public void ReqLeavFamily()
        {
            if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == ulong.MaxValue)
            {
                return;
            }

            // 如果是家族族长
            if (GameManager.PlayerDataPool.IsFamilyChief())
            {
                // 族长不能直接离开家族
                Utils.CentreNotice(2277);
                return;
            }
            MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{2280}",
                      GameManager.PlayerDataPool.FamilyInfo.FamilyName),
                      string.Empty,
                      MsgBoxLeaveFamilyOK,
                      null,
                      MessageBoxController.PASSWORD.INVALID);
        }

        void MsgBoxLeaveFamilyOK()
        {
            if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == ulong.MaxValue)
            {
                return;
            }

            CG_FAMILY_LEAVE_PAK NetRequestFamilyLeaving = new CG_FAMILY_LEAVE_PAK();
            NetRequestFamilyLeaving.data.requester = GUID;
            NetRequestFamilyLeaving.SendPacket();
        }

        /// <summary>
        /// 请求加入家族
        /// </summary>
        public void ReqJoinFamily(ulong familyGuid = ulong.MaxValue)
        {
            // 请求加入家族
            if (Level < 50)
            {
                Utils.CentreNotice(2302);
                return;
            }

            if (GameManager.PlayerDataPool.IsHaveFamily())
            {
                Utils.CentreNotice(2304);
                return;
            }
            CG_FAMILY_JOIN_PAK RequesteJoinPacket = new CG_FAMILY_JOIN_PAK();
            if (null != RequesteJoinPacket)
            {
                RequesteJoinPacket.data.familyGuid = familyGuid;
                if (Level < 50)
                {
                    Utils.CentreNotice(2302);
                    return;
                }
                RequesteJoinPacket.SendPacket();
            }
        }

        /// <summary>
        /// 请求踢家族成员
        /// </summary>
        /// <param name="kickedGuid"></param>
        public void ReqKickFamilyMember(ulong kickedGuid)
        {
            if (kickedGuid == ulong.MaxValue)
                return;

            if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == ulong.MaxValue)
                return;

            FamilyMember member = null;
            if (!GameManager.PlayerDataPool.FamilyInfo.FamilyMemberList.TryGetValue(GUID, out member))
                return;

            // 判断自己 是否有权限踢人 只有族长才能踢人 避免作弊
            if (member.Job != 0)
                return;

            CG_FAMILY_KICK_PAK RequesteKickFamilyPacket = new CG_FAMILY_KICK_PAK();
            RequesteKickFamilyPacket.data.kicked = kickedGuid;
            RequesteKickFamilyPacket.SendPacket();
        }

        /// <summary>
        /// 请求允许申请加入家族
        /// </summary>
        /// <param name="approver"></param>
        public void ReqApproveFamilyMember(ulong approver, int agree, bool isReport = false)
        {
            if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == ulong.MaxValue)
                return;

            if (!GameManager.PlayerDataPool.IsFamilyChief())
            {
                Utils.CentreNotice(707);
                return;
            }

            CG_FAMILY_APPROVE_RESERVE_PAK ApprovePacket = new CG_FAMILY_APPROVE_RESERVE_PAK();
            ApprovePacket.data.approver = approver;
            ApprovePacket.data.isAgree = agree;
            ApprovePacket.data.isReport = isReport ? 1 : 0;
            ApprovePacket.SendPacket();
        }

        /// <summary>
        /// 请求转让族长
        /// </summary>
        /// <param name="approver">新族长</param>
        public void ReqChangeFamilyMaster(ulong approver)
        {
            Family familyInfo = GameManager.PlayerDataPool.FamilyInfo;
            if (null == familyInfo)
                return;

            if (familyInfo.FamilyGuid == ulong.MaxValue)
                return;

            // 确认自己是不是族长先
            if (familyInfo.FamilyChiefGuid != GUID)
            {
                Utils.CentreNotice(707);
                return;
            }

            if (approver == ulong.MaxValue)
                return;

            FamilyMember member = null;
            if (!familyInfo.FamilyMemberList.TryGetValue(approver, out member))
                return;

            m_CacheChangeMasterGuid = approver;

            MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{2390}", member.MemberName),
                string.Empty,
                MsgBoxChangeFamilyMasterOK,
                MsgBoxChangeFamilyMasterCancel,
                MessageBoxController.PASSWORD.INVALID
                );
        }

        void MsgBoxChangeFamilyMasterOK()
        {
            if (GameManager.PlayerDataPool.FamilyInfo.FamilyGuid == ulong.MaxValue
                || m_CacheChangeMasterGuid == ulong.MaxValue)
                return;

            // 确认自己是不是族长先
            if (GameManager.PlayerDataPool.FamilyInfo.FamilyChiefGuid != GUID)
            {
                Utils.CentreNotice(707);
                return;
            }

            CG_FAMILY_JOB_CHANGE_PAK ChangeFamilyMasterPacket = new CG_FAMILY_JOB_CHANGE_PAK();
            ChangeFamilyMasterPacket.data.approver = m_CacheChangeMasterGuid;
            ChangeFamilyMasterPacket.data.jobID = 0;
            ChangeFamilyMasterPacket.SendPacket();

            m_CacheChangeMasterGuid = ulong.MaxValue;
        }

        void MsgBoxChangeFamilyMasterCancel()
        {
            m_CacheChangeMasterGuid = ulong.MaxValue;
        }
        #endregion
        #region 帮派相关操作
        public bool NeedRequestGuildInfo
        {
            get
            {
                return m_bNeedRequestGuildInfo;
            }
            set
            {
                m_bNeedRequestGuildInfo = value;
            }
        }

        public bool NeedRequestGuildList
        {
            get
            {
                return m_bNeedRequestGuildList;
            }
            set
            {
                m_bNeedRequestGuildList = value;
            }
        }

        public bool NeedRequestGuildWarInfo
        {
            get
            {
                return m_bNeedRequestGuildWarInfo;
            }
            set
            {
                m_bNeedRequestGuildWarInfo = value;
            }
        }

        public bool ShowGuildNewReserveFlag
        {
            get
            {
                return m_bShowGuildNewReserveFlag;
            }
            set
            {
                m_bShowGuildNewReserveFlag = value;
            }
        }

        /// <summary>
        /// 请求帮派列表
        /// </summary>
        public void ReqGuildList()
        {
            CG_GUILD_REQ_LIST_PAK RequesteGuildListPacket = new CG_GUILD_REQ_LIST_PAK();
            RequesteGuildListPacket.data.requester = GUID;
            RequesteGuildListPacket.SendPacket();

            JustRequestGuildList();
        }

        public void JustRequestGuildList()
        {
            NeedRequestGuildList = false;
            StartCoroutine(ResetGuildListTime());
        }

        IEnumerator ResetGuildListTime()
        {
            yield return new WaitForSeconds(5);
            NeedRequestGuildList = true;
        }

        /// <summary>
        /// 请求角色自己帮派数据
        /// </summary>
        public void ReqGuildInfo()
        {
            CG_GUILD_REQ_INFO_PAK RequesteGuildInfoPacket = new CG_GUILD_REQ_INFO_PAK();
            RequesteGuildInfoPacket.data.requester = GUID;
            RequesteGuildInfoPacket.SendPacket();

            JustRequestGuildInfo();
        }

        public void JustRequestGuildInfo()
        {
            NeedRequestGuildInfo = false;
            StartCoroutine(ResetGuildInfoTime());
        }

        IEnumerator ResetGuildInfoTime()
        {
            yield return new WaitForSeconds(5);
            NeedRequestGuildInfo = true;
        }

        /// <summary>
        /// 请求创建帮派
        /// </summary>
        /// <param name="guildName"></param>
        /// <param name="guildNotice"></param>
        public void ReqCreateGuild(string guildName, string guildNotice)
        {
            // 帮派不能为空
            if (guildName.Length <= 0)
            {
                Utils.CentreNotice(563);
                return;
            }

            if (!GlobeVar._GameConfig.m_bOpenGuild)
            {
                Utils.CentreNotice(3540);
                return;
            }

            if (GameManager.IsInBigWorld)
            {
                Utils.CentreNotice(6793);
                return;
            }

            // 帮派名长度过长
            if (Utils.GetUIStringProbableLength(guildName) > 12)
            {
                Utils.CentreNotice(564);
                return;
            }

            // 帮派宣言不能为空
            if (guildNotice.Length <= 0)
            {
                Utils.CentreNotice(567);
                return;
            }

            // 公告超长
            if (Utils.GetStringProbableLength(guildNotice) > 150)
            {
                //  "FromServer NOTICE_GUILD_NOTICE_LONG 帮派宣言字数超过服务器长度限制!"
                Utils.CentreNotice(568);
                return;
            }

            // 等级不足
            if (Level < c_ChatRoomRequestInfoCoolDown)
            {
                Utils.CentreNotice(911);
                return;
            }

            // 帮派已经存在
            if (GameManager.PlayerDataPool.GuildInfo.GuildGuid != ulong.MaxValue)
            {
                Utils.CentreNotice(910);
                return;
            }

            // 符合创建帮派条件
            // 银两不足
            if (GameManager.PlayerDataPool.GetMoney_GoldCoin() < 5000)
            {
                long lNowMoney = 5000 - GameManager.PlayerDataPool.GetMoney_GoldCoin();
                string consolatoryMsg = StrDictionary.GetClientDictionaryString("#{622}", lNowMoney);

                MessageBoxController.OpenOKCancelDynamicBox(consolatoryMsg,
                    string.Empty,
                    StrDictionary.GetDicByID(625),
                    MsgBoxGuildBuyYuanBao,
                    MsgBoxGuildBuyYuanBaoOK,
                    MsgBoxGuildBuyYuanBaoCancel,
                    MessageBoxController.PASSWORD.INVALID);

                return;
            }
            CG_GUILD_CREATE_PAK CreateGuildPacket = new CG_GUILD_CREATE_PAK();
            if (null != CreateGuildPacket)
            {
                CreateGuildPacket.data.guildName = guildName;
                CreateGuildPacket.data.guildNotice = guildNotice;
            }
            CreateGuildPacket.SendPacket();

            if (null != GuildListController.Instance())
            {
                GuildListController.Instance().OnCloseGuildCreateWnd();
            }
        }

        public void MsgBoxGuildBuyYuanBao()
        {
            UIManager.CloseUI(UIInfo.GuildListRoot);
            ShoppingMallController.ShowLimitShop();
        }

        public void MsgBoxGuildBuyYuanBaoOK()
        {
            if (null != GuildListController.Instance())
            {
                GuildListController.Instance().OnCloseGuildCreateWnd();
            }
        }
        #endregion
    }
}
