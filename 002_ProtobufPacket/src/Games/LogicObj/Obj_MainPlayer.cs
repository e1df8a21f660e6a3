/*
 * Part of the main player's behaviour, grouped by feature: turning the player and camera on scene
 * entry, deciding what happens when a walk towards a target ends, cutscene visibility, equipment
 * inheritance prompts, drug cooldowns, duel requests, queued attribute tips, the scene-change
 * fly-up, entry to the YaoShouTuXi instance, chat voice playback, connection checks and daily
 * recommendation. Most actions end by building a CG_ packet and calling SendPacket. Multi-step
 * choices run through chains of message-box callbacks. Those chains keep their state in fields
 * such as mOldItem/mNewItem, m_YaoShouTuXiEntryNpc and m_ReqWildSceneDuelGuid, set before the box
 * opens and read or cleared by the OK and cancel handlers. Per-frame helpers
 * (UpdateTipsAttrChange, UpdateChangeSceneAnim, CheckConnectState) and the UpdateRecommand
 * coroutine rely on timestamps kept between calls.
 */
#region Using Directives

using System.Collections.Generic;
using Games.Chat;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Mission;
using Games.Table;
using Network;
using UnityEngine;

#endregion

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_Player
    {
        #region 移动

        /// <summary>
        /// Sets the player's and camera's facing after entering a scene. Outside the BLUE_SCREEN
        /// scene, a "LookAtPoint" object takes priority: the player faces it and nothing else
        /// happens. Otherwise the player is turned by AddYaw and the camera is swung around the
        /// player until it looks the same horizontal way.
        /// </summary>
        public void AdjustMainPlayerEnterSceneRotate()
        {
            float AddYaw = 0;
            bool IsFaceToScreen = false;
            if (GameManager.RunningScene == (int)SCENEMRG.BLUE_SCREEN)
            {
                AddYaw = 0;
                IsFaceToScreen = false;
            }
            else
            {
                // GameObject.Find returns null when no active object has this name, so scenes
                // without the marker fall through to the camera alignment below.
                GameObject LookAtObject = GameObject.Find("LookAtPoint");
                if (null != LookAtObject)
                {
                    FaceTo(LookAtObject.transform.position);
                    return;
                }
            }
            if (null != CameraController && null != CameraController.CameraTransform && null != ObjTransform)
            {
                //主角转身
                ObjTransform.Rotate(new Vector3(0, AddYaw, 0));

                //相机转身
                Vector2 CamDir = new Vector2(CameraController.CameraTransform.forward.x, CameraController.CameraTransform.forward.z);
                // Only the x/z parts are used, so the angle is measured on the ground plane and
                // camera pitch has no effect.
                Vector2 ObjDir = new Vector2(ObjTransform.forward.x, ObjTransform.forward.z);
                // Vector2.Angle is unsigned (0 to 180 degrees), so the turn direction has to come
                // from the cross product below.
                float DeltaEular = Vector2.Angle(ObjDir, CamDir);
                // A non-negative y of the cross product means the player's forward lies to one
                // side of the main camera's forward, so the camera is rotated by the negative
                // angle; otherwise it is rotated by the positive angle.
                if (Vector3.Cross(Camera.main.transform.forward,ObjTransform.forward).y >= 0)
                {
                    CameraController.CameraTransform.RotateAround(ObjTransform.position, new Vector3(0, 1, 0), -DeltaEular);
                }
                else
                {
                    CameraController.CameraTransform.RotateAround(ObjTransform.position, new Vector3(0, 1, 0), DeltaEular);
                }
                if (IsFaceToScreen)
                {
                    FaceToScreen();
                }
            }
        }
        #endregion

        #region 战斗

        /// <summary>
        /// Runs when a walk to MoveTarget ends and queues the follow-up action. NPCs get
        /// OnShowDialog; any other Obj_Char gets OnAttackAfterMoveOver. Targets without an Obj_Char
        /// component queue nothing.
        /// </summary>
        public override void OnMoveOver()
        {
            if (null != MoveTarget)
            {
                Obj_Char objChar = MoveTarget.GetComponent<Obj_Char>();

                if (objChar != null)
				{
                	if (objChar.IsNpc())
                	{
                    	AddMoveOverNotify((DelegateMoveOver)OnShowDialog);
                	}
                    else
                    {
                        AddMoveOverNotify((DelegateMoveOver)OnAttackAfterMoveOver);
                    }
                }
            }

        }

        /// <summary>
        /// When no skill is chosen yet (-1), the base skill is picked only for a target that is not
        /// another player and that Reputation counts as an enemy. A skill that was already chosen
        /// is used on any Obj_Char target.
        /// </summary>
        void OnAttackAfterMoveOver()
        {
            if (null != MoveTarget)
            {
                Obj_Char objChar = MoveTarget.GetComponent<Obj_Char>();
                if (objChar != null)
                {
                    if (CurUseSkillExId == -1 && !objChar.IsOtherPlayer() && Reputation.IsEnemy(objChar))
                    {
                        CurUseSkillExId = GetBaseSkillId();
                    }

                    if (CurUseSkillExId != -1)
                    {
                        ActiveCurUseSkill(objChar, m_nUseIndexForAutoSkill);
                    }

                }
            }
        }

        /// <summary>
        /// Decides what touching an NPC does, checking in a fixed order: enemies are attacked,
        /// catchable NPCs are caught, listed role ids go to their handlers, and every other NPC
        /// turns to the player and opens its dialog. Order matters because an NPC that is an enemy
        /// never reaches the role-id checks.
        /// </summary>
        void OnShowDialog()
        {
            if (null != MoveTarget)
            {	
                Obj_NPC objNpc = MoveTarget.GetComponent<Obj_NPC>();
                // The bool cast uses Unity's object test, so a destroyed NPC component counts as
                // absent.
                if ((bool)objNpc)
                {
                    if (Reputation.IsEnemy(objNpc))
                    {
                        if (CurUseSkillExId == -1)
                        {
                            CurUseSkillExId = GetBaseSkillId();
                        }
                        // Unlike OnAttackAfterMoveOver, an already chosen skill is kept here, and
                        // ActiveCurUseSkill is called even if the base skill id is -1.
                        ActiveCurUseSkill(objNpc, m_nUseIndexForAutoSkill);
                    }
                    else if (objNpc.CanCatch())
					{
						CatchNpc(objNpc);
					}
                    else if (GlobeVar.IsGuildWarCentreFlag(objNpc.RoleBaseID)
                        || GlobeVar.IsGuildWarCommonlag(objNpc.RoleBaseID)
                        || GlobeVar.IsGuildWildBuffNpc(objNpc.RoleBaseID)
                        || GlobeVar.IsGuildCaptureBuffNpc(objNpc.RoleBaseID)
                        || objNpc.RoleBaseID == 1005)
                    {
                        ProcessGuildWarNpc(objNpc);
                    }
                    else if (objNpc.RoleBaseID == 1555)//行会龙
                    {
                        ProcessGuildDragonNpc(objNpc);
                    }
                    else if (objNpc.RoleBaseID == 2371)//比武行会龙
                    {
                        ProcessBWDragonNpc(objNpc);
                    }
                    else if (objNpc.RoleBaseID == 1710 || objNpc.RoleBaseID == 1711 || objNpc.RoleBaseID == 1712 || objNpc.RoleBaseID==1713)//比武PK骨
                    {
                        ProcessBWPvPGuNpc(objNpc);
                    }
                    else if (objNpc.RoleBaseID == 2362 || objNpc.RoleBaseID == 2361)//比武野外BUFF
                    {
                        ProcessBWSceneBossBuff(objNpc);
                    }
                    else if (objNpc.RoleBaseID == 2455 || objNpc.RoleBaseID == 2456 || objNpc.RoleBaseID == 2457)//宗门争夺战 宗门战令旗
                    {
                        ProcessGuildStuffFightNPC(objNpc);
                    }
                    else
                    {
                        objNpc.FaceTo(gameObject.transform.position);
                        objNpc.ShowDialog();
                    }
                }

                // Cleared on every path where MoveTarget was set, so the same target is not
                // handled twice.
                MoveTarget = null;
            }
        }
        #endregion

        #region 剧情

        /// <summary>
        /// Setting true hides the model and head info under the cutscene flag, but only when the
        /// current cutscene's table row has HideMainPlayer equal to 1. The collider is disabled
        /// only when a scene and cutscene manager exist. Setting false always shows both and
        /// re-enables the collider.
        /// </summary>
        public bool InCutscene
        {
            set
            {
                m_bInCutscene = value;
                if (value)
                {
                    if (GameManager.CurActiveScene != null && GameManager.CurActiveScene.CutsceneManager != null)
                    {
                        Tab_Cutscene cutsceneDate = TableManager.GetCutsceneByID(GameManager.CurActiveScene.CutsceneManager.CurCutsceneId, 0);
                        if (cutsceneDate != null && cutsceneDate.HideMainPlayer == 1)
                        {
                            // FLAG_CUTSCENE is a separate visibility reason, so clearing it later
                            // does not override other hide reasons kept by SetModelVisible.
                            SetModelVisible(ModelVisibleFlag.FLAG_CUTSCENE, false);
                            SetHeadinfoVisible(ModelVisibleFlag.FLAG_CUTSCENE, false);
                        }
                        if (m_MainPlayerCollider)
                        {
							m_MainPlayerCollider.enabled = false;
                        }
                    }
                }
                else
                {
                    SetModelVisible(ModelVisibleFlag.FLAG_CUTSCENE, true);
                    SetHeadinfoVisible(ModelVisibleFlag.FLAG_CUTSCENE, true);
                    if (m_MainPlayerCollider)
                    {
						m_MainPlayerCollider.enabled = true;
                    }
                }
            }
            get { return m_bInCutscene; }
        }

        public bool FirstCutscenePlay
        {
            set
            {
                m_bFirstCutscenePlay = value;
            }
            get
            {
                return m_bFirstCutscenePlay;
            }
        }

        /// <summary>
        /// An entry cutscene is needed only in the BLUE_SCREEN scene.
        /// </summary>
        private bool IsNeedPlayEnterCutscene()
        {
            if (GameManager.RunningScene == (int)SCENEMRG.BLUE_SCREEN)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 拾取
        /// <summary>
        /// Asks the server to catch the NPC by its server object id. The client state is not
        /// changed here; the result depends on the server.
        /// </summary>
        void CatchNpc(Obj_NPC npcObj)
        {
			CG_CATCH_NPC_PAK msg = new CG_CATCH_NPC_PAK();
			msg.data.npcobjid = npcObj.ServerID;
			msg.SendPacket();
        }
        #endregion

        #region 战场交互
        /// <summary>
        /// Chooses the interaction skill from the NPC kind and casts it. The checks are independent
        /// ifs, not else-ifs, so an id that matched several tests would cast more than once, with
        /// the last CurUseSkillExId left set.
        /// </summary>
        void ProcessGuildWarNpc(Obj_NPC npcObj)
        {
            if (null == npcObj)
            {
                return;
            }

            if (GlobeVar.IsGuildWarCentreFlag(npcObj.RoleBaseID))
            {
                //战场旗帜中心点
                CurUseSkillExId = 100057;
                ActiveCurUseSkill(npcObj);
            }

            if (GlobeVar.IsGuildWarCommonlag(npcObj.RoleBaseID))
            {
                //战场普通旗帜
                CurUseSkillExId = 100058;
                ActiveCurUseSkill(npcObj);
            }

            //宗门战争2.0野外对抗Boss旗帜的buffnpc
            if (GlobeVar.IsGuildWildBuffNpc(npcObj.RoleBaseID))
            {
                CurUseSkillExId = 100069;
                ActiveCurUseSkill(npcObj);
            }

            //CightAndSow旗帜
            if (GlobeVar.IsGuildCaptureBuffNpc(npcObj.RoleBaseID))
            {
                CurUseSkillExId = 100072;
                ActiveCurUseSkill(npcObj);
            }

            if (npcObj.RoleBaseID == 1005)
            {
                //幽冥教水源物品
                CurUseSkillExId = 100028;
                ActiveCurUseSkill(npcObj);
            }
        }

        /// <summary>
        /// Casts a fixed skill on NPC role 1555. The role id is checked again so the method does
        /// nothing if called with another NPC.
        /// </summary>
        void ProcessGuildDragonNpc(Obj_NPC npcObj)
        {
            if (npcObj == null)
            {
                return;
            }
            if (npcObj.RoleBaseID == 1555)
            {
                CurUseSkillExId = 100055;
                ActiveCurUseSkill(npcObj);
            }
        }

        /// <summary>
        /// Same pattern for role 2371, with its own skill id.
        /// </summary>
        void ProcessBWDragonNpc(Obj_NPC npcObj)
        {
            if (npcObj == null)
            {
                return;
            }
            if (npcObj.RoleBaseID == 2371)
            {
                CurUseSkillExId = 100062;
                ActiveCurUseSkill(npcObj);
            }
        }

        /// <summary>
        /// Same pattern for roles 1710 to 1713, which all share one skill id.
        /// </summary>
        void ProcessBWPvPGuNpc(Obj_NPC npcObj)
        {
            if (npcObj == null)
            {
                return;
            }
            if (npcObj.RoleBaseID == 1710 || npcObj.RoleBaseID == 1711 || npcObj.RoleBaseID == 1712 || npcObj.RoleBaseID==1713)
            {
                CurUseSkillExId = 100059;
                ActiveCurUseSkill(npcObj);
            }
        }

        /// <summary>
        /// Same pattern for roles 2361 and 2362, which share one skill id.
        /// </summary>
        void ProcessBWSceneBossBuff(Obj_NPC npcObj)
        {
            if (npcObj == null)
            {
                return;
            }
            if (npcObj.RoleBaseID == 2362 || npcObj.RoleBaseID == 2361)
            {
                CurUseSkillExId = 240009;
                ActiveCurUseSkill(npcObj);
            }
        }

        /// <summary>
        /// The skill cast on these flag NPCs depends on how many teammates are present. Only other
        /// valid members in the same GUILD_FIGHT scene class and the same scene instance as the
        /// player are counted.
        /// </summary>
        void ProcessGuildStuffFightNPC(Obj_NPC npcObj)
        {
            if (npcObj == null)
            {
                return;
            }
            //技能ID根据同场景队友人数决定
            if (npcObj.RoleBaseID == 2457 || npcObj.RoleBaseID == 2456 || npcObj.RoleBaseID == 2455)
            {
                int teamCount = 0;
                // Team slots 0 to 4 are scanned, and the player's own slot is skipped by GUID.
                // Each slot is expected to return a member object, since no null check is made.
                for (int nIndex = 0; nIndex < 5; ++nIndex)
                {
                    TeamMember member = GameManager.PlayerDataPool.TeamInfo.GetTeamMember(nIndex);
                    if (member.Guid != GUID && member.IsValid() && member.SceneClassID == (int)(SCENEMRG.GUILD_FIGHT) && member.SceneInstID == SceneData.SceneInst)
                    {
                        ++teamCount;
                    }
                }

                // Example: two teammates in this instance gives teamCount 2 and skill 100066. Zero
                // teammates, or any count outside 1 to 4, falls to 100068.
                if (teamCount == 4)
                {
                    CurUseSkillExId = 100064;
                }
                else if (teamCount == 3)
                {
                    CurUseSkillExId = 100065;
                }
                else if (teamCount == 2)
                {
                    CurUseSkillExId = 100066;
                }
                else if (teamCount == 1)
                {
                    CurUseSkillExId = 100067;
                }
                else
                {
                    CurUseSkillExId = 100068;
                }

                ActiveCurUseSkill(npcObj);
            }
        }
        #endregion

        #region 装备继承

        public int LastLevel
        {
            get
            {
                return m_LastLevel;
            }
            set
            {
                m_LastLevel = value;
            }
        }

        /// <summary>
        /// Requests an AudioListener on the player object. When one is returned, the GameManager's
        /// own listener is turned off, so the player object does the listening while enabled.
        /// OnDisable turns it back on.
        /// </summary>
        private void OnEnable()
        {
            AudioListener al = Utils.TryAddComponent<AudioListener>(gameObject);
            if (al != null)
            {
                GameManager.SetAudioListenerEnable(false);
            }
        }

        private void OnDisable()
        {
            AudioListener al = Utils.TryAddComponent<AudioListener>(gameObject);
            if (al != null)
            {
                GameManager.SetAudioListenerEnable(true);
            }
        }

        /// <summary>
        /// Called when equipment is swapped, to offer moving refine or perfusion progress from the
        /// removed item to the new one. Each early return ends silently: the new item missing or
        /// not refinable, the old item not in the backpack or not refinable, a different sub-class,
        /// or a new naked combat value no higher than the old one.
        /// </summary>
        public void CheckInheritOnChangeEquip(ulong old_guid, Games.Item.Item new_item)
        {
            if (new_item == null)
            {
                return;
            }


            if (!new_item.CanRefine())
            {
                return;
            }


            Games.Item.Item oldItem = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK).GetItemByGuid(old_guid);
            if (oldItem == null)
            {
                return;
            }

            if (!oldItem.CanRefine())
            {
                return;
            }

            if (oldItem.GetSubClass() != new_item.GetSubClass())
            {
                return;
            }

            int oldCombatValue = oldItem.GetNakedCombatVal();
            int newCombatValue = new_item.GetNakedCombatVal();
            if (newCombatValue <= oldCombatValue)
            {
                return;
            }

            // The old item's level requirement is adjusted before the refine calculation. Called
            // items below 150 gain 10, 201 becomes 211, and 221/231/241 gain 5; other levels are
            // left unchanged.
            int level = oldItem.GetMinLevelRequire();

            if (oldItem.IsCalledAttach())
            {
                if (level < 150)
                {
                    level += 10;
                }
                else if (level == 201)
                {
                    level += 10;
                }
                else if (level == 221 || level == 231 || level == 241)
                {
                    level += 5;
                }
            }

            int inherit_refine_level = EquipInheritCalc.GetInheritRefineLevel(new_item.DataID, new_item.RefineLevel, oldItem.GetQuality(), level, oldItem.RefineLevel);

            // Refine inheritance is offered first. If it would raise the new item's refine level,
            // the perfusion check below is skipped. The "#{3053}" text gets the resulting level.
            if (inherit_refine_level > new_item.RefineLevel)
            {
                // Both items are kept in fields because the OK/cancel callbacks take no arguments.
                // Every exit of the box chain clears them.
                mOldItem = oldItem;
                mNewItem = new_item;
                string szTitle = StrDictionary.GetClientDictionaryString("#{3053}", inherit_refine_level);
                MessageBoxController.OpenOKCancelBox(szTitle, string.Empty, (MessageBoxController.OnOKClick)ChangeEquipInheritOK,
                                                              (MessageBoxController.OnCancelClick)ChangeEquipInheritCancel);
                return;
            }

            PerfusionAttr[] oldPFAttr = oldItem.PFAttr;
            PerfusionAttr[] newPFAttr = new_item.PFAttr;

            //计算新装备的最低灌注等级
            int new_item_min_pf_level = 0;
            for (int i = 0; i < newPFAttr.Length; i++)
            {
                if (newPFAttr[i] != null && newPFAttr[i].AttrId != -1)
                {
                    if (new_item_min_pf_level == 0)
                    {
                        new_item_min_pf_level = newPFAttr[i].CurLevel;
                    }
                    else
                    {
                        if (new_item_min_pf_level > newPFAttr[i].CurLevel)
                        {
                            new_item_min_pf_level = newPFAttr[i].CurLevel;
                        }
                    }
                }
            }

            bool can_inherit = false;

            for (int i = 0; i < oldPFAttr.Length; i++)
            {
                if (oldPFAttr[i] == null || oldPFAttr[i].AttrId == -1)
                {
                    continue;
                }

                // Perfusion is offered if any filled old slot has a higher level than the new
                // item's lowest. Example: new slots at 3 and 5 give a minimum of 3, and an old
                // slot at 4 qualifies.
                if (oldPFAttr[i].CurLevel > new_item_min_pf_level)
                {
                    can_inherit = true;
                    break;
                }
            }

            if (can_inherit)
            {
                mOldItem = oldItem;
                mNewItem = new_item;
                string strTitle = StrDictionary.GetClientDictionaryString("#{3054}");
                MessageBoxController.OpenOKCancelBox(strTitle, string.Empty, (MessageBoxController.OnOKClick)ChangeEquipInheritOK,
                                              (MessageBoxController.OnCancelClick)ChangeEquipInheritCancel);
            }
        }

        /// <summary>
        /// Counts the distinct perfusion attribute ids across both items. Up to three distinct ids
        /// use the quick path, which needs 1000 silver and goes on to BindConfirm. More than three
        /// open the EquipIntensity window on its inherit tab with both items preset, so the player
        /// chooses there.
        /// </summary>
        private void ChangeEquipInheritOK()
        {
            if (mOldItem != null && mNewItem != null)
            {
                Dictionary<int, int> attrTypeCount = new Dictionary<int, int>();
                PerfusionAttr[] oldPF = mOldItem.PFAttr;
                for (int i = 0; i < oldPF.Length; i++)
                {
                    if (oldPF[i] == null || oldPF[i].AttrId == -1)
                    {
                        continue;
                    }
                    // Add is used without a key check for the old item, so each old attribute id
                    // is expected once. Ids from the new item are added only if not already
                    // present.
                    attrTypeCount.Add(oldPF[i].AttrId, 1);
                }

                PerfusionAttr[] newPF = mNewItem.PFAttr;
                for (int i = 0; i < newPF.Length; i++)
                {
                    if (newPF[i] == null || newPF[i].AttrId == -1)
                    {
                        continue;
                    }
                    if (!attrTypeCount.ContainsKey(newPF[i].AttrId))
                    {
                        attrTypeCount.Add(newPF[i].AttrId, 1);
                    }
                }

                if (attrTypeCount.Count <= 3)
                {
                    long money = GameManager.PlayerDataPool.GetMoney_SilverCoin();
                    if (1000 > money)
                    {
                        // The missing silver is rounded up to whole units of 100. Example: 850
                        // silver is 150 short; 150 % 100 is 50, so gold_miss is 2 and the message
                        // shows 2 and 200.
                        long money_miss = 1000 - money;
                        long gold_miss = 0;
                        if (money_miss % 100 == 0)
                        {
                            gold_miss = money_miss / 100;
                        }
                        else
                        {
                            gold_miss = (money_miss / 100) + 1;
                        }
                        string msg = StrDictionary.GetClientDictionaryString("#{394}", gold_miss, gold_miss * 100);
                        // The dynamic button leads to the shop, OK to OkGoldUse, and cancel clears
                        // the pending items.
                        MessageBoxController.OpenOKCancelDynamicBox(msg, string.Empty, StrDictionary.GetDicByID(535),
                                                        (MessageBoxController.OnDynamicClick)BuyGoldCoin,
                                                        (MessageBoxController.OnOKClick)OkGoldUse,
                                                        (MessageBoxController.OnCancelClick)OpChangeInheritCancel);
                    }
                    else
                    {
                        BindConfirm();
                    }
                }
                else
                {
                    GameManager.PlayerDataPool.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_INHERIT;
                    GameManager.PlayerDataPool.mEIEquip = mNewItem;
                    GameManager.PlayerDataPool.mEIStuf = mOldItem;
                    UIManager.ShowUI(UIInfo.EquipIntensity, OnShowEquipInherit);
                }
            }
        }

        /// <summary>
        /// Callback from showing the EquipIntensity window. The items have been handed to
        /// PlayerDataPool, so the local references are cleared.
        /// </summary>
        private void OnShowEquipInherit(bool bSuccess, object param)
        {
            if (mNewItem != null && mOldItem != null)
            {
                mOldItem = null;
                mNewItem = null;
            }
        }

        /// <summary>
        /// Resets any custom button text set by OkGoldUse and drops the pending inheritance.
        /// </summary>
        private void OpChangeInheritCancel()
        {
            MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
            mOldItem = null;
            mNewItem = null;
        }

        /// <summary>
        /// Drops the pending inheritance before opening the shopping mall on page 3, so the player
        /// has to start again after buying.
        /// </summary>
        private void BuyGoldCoin()
        {
            MessageBoxController.SetCustomButtonText(string.Empty, string.Empty);
            mOldItem = null;
            mNewItem = null;
            ShoppingMallController.OpenShoppingMall(3, ShoppingMallController.FromType.NONE);
        }

        /// <summary>
        /// Checks the total available silver, not only the silver checked in ChangeEquipInheritOK.
        /// With less than 1000 it offers closing or going to the shop; otherwise it goes on to the
        /// bind check.
        /// </summary>
        private void OkGoldUse()
        {
            if (1000 > GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin())
            {
                string msg = StrDictionary.GetClientDictionaryString("#{5360}");
                MessageBoxController.SetCustomButtonText(StrDictionary.GetDicByID(17), StrDictionary.GetDicByID(535));
                MessageBoxController.OpenOKCancelBox(msg, string.Empty,
                                                (MessageBoxController.OnOKClick)OpChangeInheritCancel,
                                                (MessageBoxController.OnCancelClick)BuyGoldCoin);
            }
            else
            {
                BindConfirm();
            }
        }

        /// <summary>
        /// Asks for one more confirmation when the old item is bound and the new item is not.
        /// Otherwise the inheritance is sent at once.
        /// </summary>
        private void BindConfirm()
        {
            if (mNewItem == null || mOldItem == null)
            {
                return;
            }

            if (!mNewItem.Bind && mOldItem.Bind)
            {
                string strTitle = StrDictionary.GetClientDictionaryString("#{743}");
                MessageBoxController.OpenOKCancelBox(strTitle, string.Empty, (MessageBoxController.OnOKClick)RealInherit,
                                                (MessageBoxController.OnCancelClick)OpChangeInheritCancel);
            }
            else
            {
                RealInherit();
            }
        }

        /// <summary>
        /// Sends the inheritance request with the new item as main and the old item as material,
        /// plus the slot indexes each side keeps. An old slot is listed unless the new item has the
        /// same attribute at a strictly higher level. A new slot is listed unless the old item has
        /// it at an equal or higher level.
        /// </summary>
        private void RealInherit()
        {
            if (mNewItem == null || mOldItem == null)
            {
                return;
            }

            CG_EQUIP_INHERIT_PAK pak = new CG_EQUIP_INHERIT_PAK();
            pak.data.packtype = 1;
            //主装备
            pak.data.mainguid = mNewItem.Guid;

            //承载装备
            pak.data.stufguid = mOldItem.Guid;

            List<int> mainPosList = new List<int>();
            List<int> stufPosList = new List<int>();

            PerfusionAttr[] oldPFAttr = mOldItem.PFAttr;
            PerfusionAttr[] newPFAttr = mNewItem.PFAttr;

            for (int i = 0; i < oldPFAttr.Length; i++)
            {
                if (oldPFAttr[i] != null && oldPFAttr[i].AttrId != -1)
                {
                    bool need_inherit = true;
                    for (int j = 0; j < newPFAttr.Length; j++)
                    {
                        if (newPFAttr[j] != null && newPFAttr[j].AttrId != -1)
                        {
                            if (newPFAttr[j].AttrId == oldPFAttr[i].AttrId)
                            {
                                if (newPFAttr[j].CurLevel > oldPFAttr[i].CurLevel)
                                {
                                    need_inherit = false;
                                    break;
                                }
                            }
                        }
                    }

                    // Example: attribute 7 at level 4 on the old item and level 4 on the new item.
                    // The new item is not strictly higher, so old slot i is listed, while the new
                    // slot is left out below because the old level is greater than or equal. Ties
                    // go to the old item.
                    if (need_inherit)
                    {
                        stufPosList.Add(i);
                    }
                }
            }

            for (int i = 0; i < newPFAttr.Length; i++)
            {
                if (newPFAttr[i] != null && newPFAttr[i].AttrId != -1)
                {
                    bool can_inherit = true;
                    for (int j = 0; j < oldPFAttr.Length; j++)
                    {
                        if (oldPFAttr[j] != null && oldPFAttr[j].AttrId != -1)
                        {
                            if (oldPFAttr[j].AttrId == newPFAttr[i].AttrId)
                            {
                                if (oldPFAttr[j].CurLevel >= newPFAttr[i].CurLevel)
                                {
                                    can_inherit = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (can_inherit)
                    {
                        mainPosList.Add(i);
                    }
                }
            }

            for (int i = 0; i < mainPosList.Count; i++)
            {
                pak.data.mainpos.Add(mainPosList[i]);
            }

            for (int i = 0; i < stufPosList.Count; i++)
            {
                pak.data.stufpos.Add(stufPosList[i]);
            }
            pak.SendPacket();

            //记录当前的战斗力
            PowerUpLogic.s_mOldCombatValue = GameManager.PlayerDataPool.CombatValue;
            PowerUpLogic.s_bShowRemind = true;

            mOldItem = null;
            mNewItem = null;
        }

        /// <summary>
        /// Cancel from the first prompt just drops the pending item pair.
        /// </summary>
        private void ChangeEquipInheritCancel()
        {
            mOldItem = null;
            mNewItem = null;
        }
        #endregion

        #region 装备使用
        /// <summary>
        /// Sends the use request. The item is then looked up in the backpack only, whatever pack
        /// type was passed, to start a local HP or MP drug cooldown for auto play. Items not found
        /// there get no cooldown.
        /// </summary>
        public void PlayerUserItem(ulong ItemGuid, ItemPack.Type ItemPackType, int UseCount)
        {
            CG_USE_ITEM_PAK pak = new CG_USE_ITEM_PAK();
            pak.data.itemguid = ItemGuid;
            pak.data.packtype = (int)ItemPackType;
            pak.data.itemNum = UseCount;
            pak.SendPacket();
            Games.Item.Item item = GameManager.PlayerDataPool.BackPack.GetItemByGuid(ItemGuid);
            if (item != null && item.IsValid())
            {
                if (item.IsHpDrug() || item.IsMpDrug())
                {
                    DealDrugCoolInfo(item.IsHpDrug());
                }
            }
        }

        /// <summary>
        /// Stores an absolute ready time, Time.time plus a delay. The delay is the table's CDTime
        /// (milliseconds) in seconds plus 3, worked out once and cached while its field is 0.
        /// Example: CDTime 5000 gives 8 seconds. A missing table row leaves the ready time
        /// unchanged.
        /// </summary>
        void DealDrugCoolInfo(bool bHPDrug)
        {
            if (bHPDrug)
            {
                if (m_HpCoolDownCd == 0)
                {
                    Tab_CoolDownTimeInfo _CoolDownTimeInfo = TableManager.GetCoolDownTimeInfoByID((int)CoolDownClass.HpDrug, 0);
                    if( null == _CoolDownTimeInfo)
                    {
                        return;
                    }
                    m_HpCoolDownCd = ((float)(_CoolDownTimeInfo.CDTime) / 1000) + 3f;
                }

                AutoPlayerData.FuserHpDrugCD = Time.time + m_HpCoolDownCd;
            }
            else
            {
                if (m_MpCoolDownCd == 0)
                {
                    Tab_CoolDownTimeInfo _CoolDownTimeInfo = TableManager.GetCoolDownTimeInfoByID((int)CoolDownClass.MpDrug, 0);
                    if (null == _CoolDownTimeInfo)
                    {
                        return;
                    }
                    m_MpCoolDownCd = ((float)(_CoolDownTimeInfo.CDTime) / 1000) + 3f;
                }
                AutoPlayerData.FuserMpDrugCD = Time.time + m_MpCoolDownCd;
            }
        }

        #endregion

        #region 切磋

        /// <summary>
        /// Keeps the target GUID in a field because the confirm callbacks take no arguments, then
        /// asks the player to confirm the duel.
        /// </summary>
        public void ReqWildSceneDuel(ulong targetGuid)
        {
            m_ReqWildSceneDuelGuid = targetGuid;
			MessageBoxController.OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{3145}"), StrDictionary.GetClientDictionaryString("#{1951}"), (MessageBoxController.OnOKClick)ReqWildSceneDuelOk, (MessageBoxController.OnCancelClick)ReqWildSceneDueCancel);
        }

        void ReqWildSceneDuelOk()
        {
			CG_REQ_WILDSCENEDUEL_PAK msg = new CG_REQ_WILDSCENEDUEL_PAK();
			msg.data.DuelGuid = m_ReqWildSceneDuelGuid;
			msg.SendPacket();
            m_ReqDelRelationGuid = ulong.MaxValue;
        }

        void ReqWildSceneDueCancel()
        {
            m_ReqDelRelationGuid = ulong.MaxValue;
        }

        #endregion

        #region Tips
        /// <summary>
        /// Shows queued attribute-change tips one at a time, oldest first, at most one every 0.3
        /// seconds, so several changes in one frame do not overlap on screen. Expected to run each
        /// frame.
        /// </summary>
        void UpdateTipsAttrChange()
        {
            if (m_ListTipsAttrChange.Count <= 0)
            {
                return;
            }

            if (Time.time - m_fTipsAttrChangeTime < 0.3f)
            {
                return;
            }

            TipsAttrChange info = m_ListTipsAttrChange[0];
            ShowDamageBoard((Games.GlobeDefine.DAMAGEBOARD_TYPE)info.nType, info.nValue);

            m_fTipsAttrChangeTime = Time.time;
            m_ListTipsAttrChange.RemoveAt(0);
        }
        #endregion

        #region 飞行

        public int FlyIdleCount
        {
            get
            {
                return m_nFlyIdleCount;
            }

            set
            {
                m_nFlyIdleCount = value;
            }
        }

        public List<int> MisFlyIdelMountID
        {
            get
            {
                return m_nMisFlyIdelMountID;
            }
            set
            {
                m_nMisFlyIdelMountID = value;
            }
        }

        /// <summary>
        /// Setting either value stops and disables the nav agent, so the agent cannot move the
        /// player during the fly-out.
        /// </summary>
        public bool OpenChangeSceneAnim
        {
            set
            {
                m_bOpenChangeSceneAnim = value;

                if(null != NavAgent && NavAgent.enabled)
                {
                    NavAgent.Stop();
                    NavAgent.enabled = false;
                }
            }

            get
            {
                return m_bOpenChangeSceneAnim; 
            }
        }

        /// <summary>
        /// While the fly animation is on, the player rises 15 units per second, scaled by frame
        /// time, and the fly-shift action plays on both the player and the mount. The nav agent is
        /// disabled again each frame in case something re-enabled it.
        /// </summary>
        void UpdateChangeSceneAnim()
        {
            if(m_bOpenChangeSceneAnim == false)
            {
                return;
            }

            if (null != NavAgent && NavAgent.enabled)
            {
                NavAgent.Stop();
                NavAgent.enabled = false;
            }

            Vector3 pos = Position;
            pos.y += 15f * Time.deltaTime;                                              
            Position = pos;

            AnimLogic.Play((int)ActionID.ACTION_FLYSHIFT);                              //播放动作
            MountPlayAnim((int)ActionID.ACTION_FLYSHIFT);
        }
        #endregion

        #region 要收兔犀

        /// <summary>
        /// Starts entry to the YaoShouTuXi instance when the player touches its entry NPC. This
        /// needs a non-copy scene, an NPC listed for the running scene, the matching mission, team
        /// data and team leadership. A team with fewer than 5 members must confirm first; a full
        /// team enters directly.
        /// </summary>
        public void HandleYaoShouTuXiNpc(Obj_NPC objNpc)
        {
            if (GameManager.CurActiveScene == null || GameManager.CurActiveScene.IsCopyScene())
            {
                return;
            }

            if (!IsYaoShouTuXiNpc(objNpc.RoleBaseID))
            {
                return;
            }

            if (!IsHaveYaoShouTuXiMission())
            {
                return;
            }

            if(GameManager.PlayerDataPool.TeamInfo == null)
            {
                return;
            }

            if(!IsTeamLeader())
            {
                return;
            }
            // The NPC's server id is stored for the callback. A value of -1 means no entry is
            // pending, and both callbacks reset it to -1.
            m_YaoShouTuXiEntryNpc = objNpc.ServerID;
            if (GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount() < 5)
            {
                MessageBoxController.OpenOKCancelBox(4886, -1, (MessageBoxController.OnOKClick)(EnterYaoShouTuXi), (MessageBoxController.OnCancelClick)EnterYaoShouTuXiCancel, -1, -1, MessageBoxController.PASSWORD.INVALID);
            }
            else
            {
                EnterYaoShouTuXi();
            }
        }

        void EnterYaoShouTuXi()
        {
            if(m_YaoShouTuXiEntryNpc == -1)
            {
                return;
            }

            CG_ENTER_YAOSHOUTUXI_PAK pak = new CG_ENTER_YAOSHOUTUXI_PAK();
            pak.data.SelectObjId = m_YaoShouTuXiEntryNpc;
            pak.SendPacket();

            m_YaoShouTuXiEntryNpc = -1;
        }

        private void EnterYaoShouTuXiCancel()
        {
            m_YaoShouTuXiEntryNpc = -1;
        }

        /// <summary>
        /// True when any non-zero mission id the player has equals the mission id kept in common
        /// data under CD_YAOSHOUTUXI_MISSIONID.
        /// </summary>
        bool IsHaveYaoShouTuXiMission()
        {
            List<int> allMisIds = MissionManager.GetAllMisID();

            for (int i = 0; i < allMisIds.Count; i++)
            {
                if (allMisIds[i] == 0)
                {
                    continue;
                }

                if (allMisIds[i] == PlayerCommonData.GetCommonData(COMMONDATA.CD_YAOSHOUTUXI_MISSIONID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first row of each table entry is checked. A match needs that row's scene class
        /// to equal the running scene and its entry NPC id to equal the given id.
        /// </summary>
        bool IsYaoShouTuXiNpc(int nNpcDataId)
        {
            foreach (var item in TableManager.GetYaoShouTuXiInfo())
            {
                Tab_YaoShouTuXiInfo info = item.Value[0];
                if (info == null)
                {
                    continue;
                }

                if (info.SceneClass != GameManager.RunningScene)
                {
                    continue;
                }

                if (nNpcDataId == info.EntryNpcDataId)
                {
                    return true;
                }
            }

            return false;

        }
        #endregion

        #region 聊天语音
        /// <summary>
        /// Playback starts after a 0.1-second delay in a coroutine rather than immediately. Because
        /// it is a coroutine on this object, disabling the object stops any pending playback.
        /// </summary>
        public void PlayChatVoice(byte[] buffer)
        {
            StartCoroutine(DelayPlayVoice(buffer));
        }
        
        System.Collections.IEnumerator DelayPlayVoice(byte[] buffer)
        {
            yield return new WaitForSeconds(0.1f);
            PlatformHelper.SougouSpeechPlayAudioBuffer(buffer);
        }
        #endregion

        #region 重新连接
        /// <summary>
        /// Restarts the connection watchdog. Calls to this are what keep CheckConnectState from
        /// disconnecting.
        /// </summary>
        public void ResetConnectState()
        {
            m_connectCheckTimer = Time.time;
            m_connectCheckCount = 0;
        }

        /// <summary>
        /// Watchdog that runs only in game scenes while no reconnect tip is shown. Each 10 seconds
        /// without a reset adds one to the counter. Once the counter passes 2, about 30 seconds
        /// without ResetConnectState, the connection is dropped and the reconnect tip is shown.
        /// </summary>
        void CheckConnectState()
        {
            if (!GameManager.IsInGameScene() || null != UIControllerBase<ReconnectTipController>.Instance())
            {
                return;
            }
            // A timer of 0 means it was never started, so the first check starts timing now
            // instead of counting from game start.
            if(m_connectCheckTimer == 0)
            {
                m_connectCheckTimer = Time.time;
            }
            if (Time.time - m_connectCheckTimer > 10)
            {
                m_connectCheckCount++;
                m_connectCheckTimer = Time.time;
            }
            if(m_connectCheckCount > 2 && null == UIControllerBase<ReconnectTipController>.Instance())
            {
                ResetConnectState();
                NetworkLogic.Disconnect();
                UIManager.ShowUI(UIInfo.ReconnectTip);
            }
        }
        #endregion

        #region 日常推荐
        public int RecommandActID
        {
            get 
            {
                return m_RecommandActId;
            }
        }
        public int RecommandActCount
        {
            get 
            {
                return m_RecommandActCount;
            }
            set 
            {
                m_RecommandActCount = value;
            }
        }
        /// <summary>
        /// Coroutine that runs for as long as it is not stopped, every 30 seconds. When the
        /// recommended activity id changes, it stores the new id, resets the counter and rebuilds
        /// the mission trace. Otherwise the trace is rebuilt every sixth pass.
        /// </summary>
        System.Collections.IEnumerator UpdateRecommand()
        {
            while (true)
            {
                yield return new WaitForSeconds(30);
                int nActId = GetRecommandActId();
                // Counts as "no update" only when the new id is -1 and the stored id is also -1.
                // Any other result takes the update branch.
                bool bNotUpdate = (nActId == -1 && nActId == m_RecommandActId);
                if (!bNotUpdate)
                {
                    m_RecommandActCount = 0;
                    m_RecommandActId = nActId;
                    if (null != MissionTrack.Instance())
                    {
                        MissionTrack.Instance().InitMisTrace();
                    }
                }
                else
                {
                    m_RecommandActCount++;
                    //超过5次没更新，强制更新
                    if (m_RecommandActCount > 5)
                    {
                        m_RecommandActCount = 0;
                        if (null != MissionTrack.Instance())
                        {
                            MissionTrack.Instance().InitMisTrace();
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Returns false if auto-recommend is off, the level is below 21, or any mission is a
		/// branch mission. Otherwise it returns true when the player has no main mission, or has a
		/// main mission listed in Daily_Recommand_MisId.
		/// </summary>
		private bool IsShowRecommandAct()
		{
			if (AutoPlayerData.PlayerAutoData.m_AutoRecommand == 0)
				return false;

			if (Level < 21)
				return false;

			List<int> allMisIds = MissionManager.GetAllMisID();
			bool bDaily = false;
			bool bFirstMission = true;
			for (int i = 0; i < allMisIds.Count; ++i)
			{
				int nMisID = allMisIds[i];
				MISTYPE misType = MissionManager.GetMisType(nMisID);

				if (misType == MISTYPE.MISTYPE_BRANCH)
				{
					bFirstMission = false;
					return false;//主角接了一个支线，这个推荐就不出来了
				}
				// bFirstMission stays true only while no main mission has been seen. So a player
				// with only other mission types still gets the recommendation.
				if (misType == MISTYPE.MISTYPE_MAIN && bFirstMission)
				{
					bFirstMission = false;
				}

				if (misType == MISTYPE.MISTYPE_MAIN && !bDaily)
				{
					for (int j = 0; j < GlobeVar.Daily_Recommand_MisId.Length; ++j)
					{
						if (nMisID == GlobeVar.Daily_Recommand_MisId[j])
						{
							bDaily = true;
							break;
						}
					}
				}
			}
			return bDaily || bFirstMission;
		}
		#endregion
    }
}
