using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;

namespace Games.LogicObj
{
	/// <summary>
	/// The main player's frame loop, its skills (the list the server syncs into PlayerData), target
	/// selection, auto combat, drug choice and camera.
	/// </summary>
	public partial class Obj_MainPlayer
	{
		#region 帧循环

		// Auto team counters count in seconds: the per second part of the loop runs them.
		private float m_fLastSecondTick = 0f;

		protected override void Start()
		{
			base.Start();
			StartCoroutine(UpdateRecommand());
		}

		protected override void Update()
		{
			base.Update();
			if (!m_bCanLogic)
			{
				return;
			}
			UpdatePlayHit();
			UpdateSkillFinish();
			UpdateTipsAttrChange();
			UpdateChangeSceneAnim();
			CheckConnectState();
			if (IsOpenAutoCombat())
			{
				AutoUseDarg();
			}
			if (Time.time - m_fLastSecondTick >= 1f)
			{
				m_fLastSecondTick = Time.time;
				UpdateAutoTeam();
			}
		}

		/// <summary>
		/// A skill ends once its continue time has passed; the auto skill chain goes on from it.
		/// </summary>
		void UpdateSkillFinish()
		{
			if (null == m_SkillLogic || !m_SkillLogic.IsUsingSkill)
			{
				return;
			}
			Tab_SkillEx tabSkillEx = m_SkillLogic.CurSkillExData;
			if (Time.time - m_SkillLogic.BeginUseSkillTime < tabSkillEx.SkillContinueTime / 1000f)
			{
				return;
			}
			m_SkillLogic.FinishSkill(false);
			OnSkillFinish(tabSkillEx.Id, false);
		}

		#endregion

		#region 技能

		public MainPlayerSkillStruct[] MainPlayerSkillList
		{
			get { return GameManager.PlayerDataPool.MainPlayerSkillList; }
		}

		public List<MainPlayerImpactInfo> ImpactInfoList
		{
			get { return GameManager.PlayerDataPool.ImpactInfoList; }
		}

		public int GetSkillIndexById(int nSkillExId)
		{
			MainPlayerSkillStruct[] skills = MainPlayerSkillList;
			for (int i = 0; i < skills.Length; i++)
			{
				if (skills[i].IsValid() && skills[i].SkillExId == nSkillExId)
				{
					return i;
				}
			}
			return -1;
		}

		public bool IsHaveSkill(int nSkillExId)
		{
			return GetSkillIndexById(nSkillExId) != -1;
		}

		public int GetSkillAddPoint(int nSkillExId)
		{
			int nIndex = GetSkillIndexById(nSkillExId);
			return nIndex != -1 ? MainPlayerSkillList[nIndex].SkillAddPoint : 0;
		}

		/// <summary>
		/// Whether some level of a skill (SkillBase id) is learned, and at which index of the list.
		/// </summary>
		public bool IsStudySkill(int nSkillBaseId, out int nSkillIndex)
		{
			MainPlayerSkillStruct[] skills = MainPlayerSkillList;
			for (int i = 0; i < skills.Length; i++)
			{
				if (!skills[i].IsValid())
				{
					continue;
				}
				Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(skills[i].SkillExId, 0);
				if (null != tabSkillEx && tabSkillEx.SkillBaseId == nSkillBaseId)
				{
					nSkillIndex = i;
					return true;
				}
			}
			nSkillIndex = -1;
			return false;
		}

		/// <summary>
		/// The learned common (SkillClass 1) attack, -1 when none is learned.
		/// </summary>
		public int GetBaseSkillId()
		{
			MainPlayerSkillStruct[] skills = MainPlayerSkillList;
			for (int i = 0; i < skills.Length; i++)
			{
				if (!skills[i].IsValid())
				{
					continue;
				}
				Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(skills[i].SkillExId, 0);
				if (null == tabSkillEx)
				{
					continue;
				}
				Tab_SkillBase tabSkillBase = TableManager.GetSkillBaseByID(tabSkillEx.SkillBaseId, 0);
				if (null != tabSkillBase && tabSkillBase.SkillClass == 1)
				{
					return tabSkillEx.Id;
				}
			}
			return -1;
		}

		/// <summary>
		/// Whether a skill may be used on a target. SkillBase TargetType: 0 an enemy, 1 a friend,
		/// any other value needs no target. A dead target is never wanted.
		/// </summary>
		public bool IsSkillTargetObjWanted(Obj_Char target, Tab_SkillBase tabSkillBase, Tab_SkillEx tabSkillEx)
		{
			if (null == tabSkillBase || null == tabSkillEx)
			{
				return false;
			}
			if (tabSkillBase.TargetType != 0 && tabSkillBase.TargetType != 1)
			{
				return true;
			}
			if (null == target || target.IsDie())
			{
				return false;
			}
			return tabSkillBase.TargetType == 0 ? Reputation.IsEnemy(target) : Reputation.IsFriendly(target);
		}

		/// <summary>
		/// Uses CurUseSkillExId on a target: checks the impacts, the target, the cost and the
		/// cooldowns; out of range, walks to the target first (OnMoveOver comes back here). False
		/// when the skill cannot be used now.
		/// </summary>
		public bool ActiveCurUseSkill(Obj_Char target, int nAutoSkillIndex = -1)
		{
			if (m_curUseSkillExId == -1 || m_bDie)
			{
				return false;
			}
			Tab_SkillEx tabSkillEx = TableManager.GetSkillExByID(m_curUseSkillExId, 0);
			Tab_SkillBase tabSkillBase = null != tabSkillEx ? TableManager.GetSkillBaseByID(tabSkillEx.SkillBaseId, 0) : null;
			if (null == tabSkillBase)
			{
				m_curUseSkillExId = -1;
				return false;
			}
			if (IsHaveDisableSkillImpact() || !IsSkillTargetObjWanted(target, tabSkillBase, tabSkillEx))
			{
				return false;
			}
			for (int i = 0; i < tabSkillEx.getDelTypeCount(); i++)
			{
				SKILLDELANDGAINTYPE costType = (SKILLDELANDGAINTYPE)tabSkillEx.GetDelTypebyIndex(i);
				if (costType != SKILLDELANDGAINTYPE.HPTYPE_INVAILID && !CheckForUseSkillCost(costType, tabSkillEx.GetDelNumbyIndex(i), true))
				{
					return false;
				}
			}
			int nSkillIndex = GetSkillIndexById(tabSkillEx.Id);
			if (nSkillIndex != -1 && MainPlayerSkillList[nSkillIndex].CDTime > 0)
			{
				return false;
			}
			if ((tabSkillBase.SkillSubClass & (int)Skill_SubClass.Skill_SubClass_NoPublicCD) == 0 && GameManager.PlayerDataPool.SkillPublicCDTime > 0)
			{
				return false;
			}

			m_nUseIndexForAutoSkill = nAutoSkillIndex;
			if (null != target && target != this)
			{
				m_SelectTarget = target;
				if (tabSkillEx.Radius > 0 && Vector3.Distance(Position, target.Position) > tabSkillEx.Radius)
				{
					MoveTo(target.Position, target.gameObject, tabSkillEx.Radius);
					return true;
				}
			}
			StopMove();
			BreakCollect();
			SkillLogic.UseSkill(m_curUseSkillExId, target);
			m_curUseSkillExId = -1;
			return true;
		}

		#endregion

		#region 目标

		/// <summary>
		/// Selects a character (its object), or nothing; the server is asked for the selected
		/// one's attributes and the target frame shows it.
		/// </summary>
		public void OnSelectTarget(GameObject targetObj, bool bForce = false)
		{
			Obj_Char target = null != targetObj ? targetObj.GetComponent<Obj_Char>() : null;
			if (!bForce && target == m_SelectTarget)
			{
				return;
			}
			m_SelectTarget = target;
			if (null == target)
			{
				if (null != GameManager.CurActiveScene)
				{
					GameManager.CurActiveScene.DeactiveSelectCircle();
				}
				if (null != TargetFrameController.Instance())
				{
					TargetFrameController.Instance().CancelTarget();
				}
				return;
			}
			CG_ASK_SELOBJ_INFO_PAK packet = new CG_ASK_SELOBJ_INFO_PAK();
			packet.data.seleobjId = target.ServerID;
			packet.SendPacket();
			if (null != TargetFrameController.Instance())
			{
				TargetFrameController.Instance().UpdateTarget();
			}
		}

		#endregion

		#region 自动战斗

		public bool IsOpenAutoCombat()
		{
			return null != GameManager.PlayerDataPool && GameManager.PlayerDataPool.IsOpenAutoCombat;
		}

		/// <summary>
		/// The server ended auto combat: it stops, and so does its path.
		/// </summary>
		public void CancelAutoCombat()
		{
			GameManager.PlayerDataPool.IsOpenAutoCombat = false;
			if (null != GameManager.AutoSearch)
			{
				GameManager.AutoSearch.Stop();
			}
		}

		/// <summary>
		/// Something the player does ends auto combat; bUpdateUI refreshes the auto fight button.
		/// </summary>
		public void BreakAutoCombatState(bool bUpdateUI)
		{
			if (!IsOpenAutoCombat())
			{
				return;
			}
			GameManager.PlayerDataPool.IsOpenAutoCombat = false;
			if (bUpdateUI && null != FunctionButtonController.Instance())
			{
				FunctionButtonController.Instance().UpdateAutoFightBtnState();
			}
		}

		// How near an enemy of the 兽神 copy scene a point must be to count as at the boss.
		private const float MoHuaShouShenRadius = 10f;

		/// <summary>
		/// Whether a point of the 兽神 copy scene lies by a living enemy NPC (the possessed beast god):
		/// auto combat does not walk back there after revival.
		/// </summary>
		public bool IsPointAroundMoHuaShouShen(Vector3 point)
		{
			if (GameManager.RunningScene != GlobeVar.COPYSCENE_SCENEID_SHOUSHEN)
			{
				return false;
			}
			foreach (Obj obj in ObjManager.ObjPools.Values)
			{
				Obj_NPC npc = obj as Obj_NPC;
				if (null != npc && !npc.IsDie() && Reputation.IsEnemy(npc) && Vector3.Distance(npc.Position, point) <= MoHuaShouShenRadius)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Picks the best HP (or MP) drug in the bag the player's level allows, keeps it as the
		/// auto combat choice and returns its data id; -1 when the bag has none.
		/// </summary>
		public int GetSelfSuitDrugId(bool bHpDrug)
		{
			ItemPack backPack = GameManager.PlayerDataPool.BackPack;
			int nBestId = -1;
			int nBestLevel = -1;
			for (int i = 0; i < backPack.ContainerSize; i++)
			{
				Games.Item.Item item = backPack.GetItem(i);
				if (null == item || !item.IsValid())
				{
					continue;
				}
				if ((bHpDrug ? item.IsHpDrug() : item.IsMpDrug()) && item.GetMinLevelRequire() <= Level && item.GetMinLevelRequire() > nBestLevel)
				{
					nBestLevel = item.GetMinLevelRequire();
					nBestId = item.DataID;
				}
			}
			if (nBestId != -1)
			{
				if (bHpDrug)
				{
					m_AiChooseSuitHpDrugId = nBestId;
				}
				else
				{
					m_AiChooseSuitMpDrugId = nBestId;
				}
			}
			return nBestId;
		}

		#endregion

		#region 其他

		private CameraController m_CameraController = null;
		/// <summary>
		/// The controller of the scene camera that follows the main player.
		/// </summary>
		public CameraController CameraController
		{
			get
			{
				if (null == m_CameraController && null != Camera.main)
				{
					m_CameraController = Camera.main.GetComponent<CameraController>();
				}
				return m_CameraController;
			}
		}

		// The players waiting to leave by a transfer stone, and what each waits with.
		private List<DelWaitLeaveTransStone> m_DelWaitLeaveTransStoneList = new List<DelWaitLeaveTransStone>();
		private List<object> m_WaitLeaveTransStoneParam = new List<object>();

		/// <summary>
		/// Refining for another player opens with enough refine score (论剑积分).
		/// </summary>
		public bool IsCanRefineForOther()
		{
			return m_RefineScore >= GlobeVar._GameConfig.m_nForRefineScore;
		}

		#endregion
	}
}
