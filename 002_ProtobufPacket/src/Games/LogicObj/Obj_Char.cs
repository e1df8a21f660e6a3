using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.Table;

namespace Games.LogicObj
{
	/// <summary>
	/// A living character of the scene (player, NPC, zombie player): its attributes as the server
	/// sends them, its life and death, its moves, its animation and skill state, its interaction
	/// with another character and what is shown over its head.
	/// </summary>
	public partial class Obj_Char : Obj
	{
		#region 属性

		protected int m_RoleBaseID = -1;
		public int RoleBaseID
		{
			get { return m_RoleBaseID; }
			set { m_RoleBaseID = value; }
		}

		protected string m_RoleName = string.Empty;
		public string RoleName
		{
			get { return m_RoleName; }
			set { m_RoleName = value; }
		}

		protected int m_Level = 0;
		public int Level
		{
			get { return m_Level; }
			set { m_Level = value; }
		}

		protected int m_HP = 0;
		public int HP
		{
			get { return m_HP; }
			set { m_HP = value; }
		}

		protected int m_MaxHP = 0;
		public int MaxHP
		{
			get { return m_MaxHP; }
			set { m_MaxHP = value; }
		}

		protected int m_MP = 0;
		public int MP
		{
			get { return m_MP; }
			set { m_MP = value; }
		}

		protected int m_MaxMP = 0;
		public int MaxMP
		{
			get { return m_MaxMP; }
			set { m_MaxMP = value; }
		}

		protected int m_XP = 0;
		public int XP
		{
			get { return m_XP; }
			set { m_XP = value; }
		}

		protected int m_MaxXP = 0;
		public int MaxXP
		{
			get { return m_MaxXP; }
			set { m_MaxXP = value; }
		}

		protected float m_MoveSpeed = 0f;
		public float MoveSpeed
		{
			get { return m_MoveSpeed; }
			set
			{
				m_MoveSpeed = value;
				if (null != m_NavAgent && value > 0)
				{
					m_NavAgent.speed = value;
				}
			}
		}

		// 命格 (samsara) and its level
		protected int m_Samsara = 0;
		public int Samsara
		{
			get { return m_Samsara; }
			set { m_Samsara = value; }
		}

		protected int m_SamsaraLevel = 0;
		public int SamsaraLevel
		{
			get { return m_SamsaraLevel; }
			set { m_SamsaraLevel = value; }
		}

		protected bool m_bIsInCombat = false;
		public bool IsInCombat
		{
			get { return m_bIsInCombat; }
			set
			{
				if (m_bIsInCombat != value)
				{
					bool bOld = m_bIsInCombat;
					m_bIsInCombat = value;
					OnCombatStateChange(bOld);
				}
			}
		}

		public virtual void OnCombatStateChange(bool bOldCombatState)
		{
			if (m_bIsInCombat)
			{
				ResetInteractState();
			}
		}

		/// <summary>
		/// Fills the attributes every created character has.
		/// </summary>
		public virtual bool Init(Obj_Init_Data initData)
		{
			if (null == initData)
			{
				return false;
			}
			m_ServerID = initData.m_ServerID;
			m_RoleBaseID = initData.m_RoleBaseID;
			m_RoleName = initData.m_StrName;
			m_Level = initData.m_nLevel;
			m_HP = initData.m_nCurHp;
			m_MaxHP = initData.m_nMaxHp;
			MoveSpeed = initData.m_fMoveSpeed;
			SetServerPos(initData.m_fX, initData.m_fZ);
			SetServerFaceDir(initData.m_fDir);
			InitNavAgent();
			return true;
		}

		public bool IsMainPlayer() { return m_ObjType == OBJ_TYPE.OBJ_MAIN_PLAYER; }
		public bool IsOtherPlayer() { return m_ObjType == OBJ_TYPE.OBJ_PLAYER; }
		public bool IsPlayer() { return m_ObjType == OBJ_TYPE.OBJ_MAIN_PLAYER || m_ObjType == OBJ_TYPE.OBJ_PLAYER; }
		public bool IsNpc() { return m_ObjType == OBJ_TYPE.OBJ_NPC; }
		public bool IsZombiePlayer() { return m_ObjType == OBJ_TYPE.OBJ_ZOMBIE_PLAYER; }

		#endregion

		#region 死亡和复活

		protected bool m_bDie = false;
		/// <summary>
		/// The server's death flag. Turning it on runs OnDie, turning it off runs OnRelife.
		/// </summary>
		public bool Die
		{
			get { return m_bDie; }
			set
			{
				if (m_bDie == value)
				{
					return;
				}
				m_bDie = value;
				if (value)
				{
					OnDie();
				}
				else
				{
					OnRelife();
				}
			}
		}

		public bool IsDie()
		{
			return m_bDie;
		}

		/// <summary>
		/// Dying now: the move, the skill and any interaction stop, and the character leaves combat.
		/// </summary>
		public virtual bool OnDie()
		{
			if (!m_bDie)
			{
				return false;
			}
			StopMove();
			if (null != m_SkillLogic)
			{
				m_SkillLogic.FinishSkill(true);
			}
			ResetInteractState();
			m_bIsInCombat = false;
			m_CurObjAnimState = OBJ_ANIMSTATE.STATE_NORMAL;
			return true;
		}

		/// <summary>
		/// Already lying dead when it comes into sight: it is dead without the dying.
		/// </summary>
		public virtual bool OnCorpse()
		{
			m_bDie = true;
			StopMove();
			return true;
		}

		/// <summary>
		/// Back to life.
		/// </summary>
		public virtual bool OnRelife()
		{
			m_bDie = false;
			m_CurObjAnimState = OBJ_ANIMSTATE.STATE_NORMAL;
			if (null != m_AnimLogic)
			{
				m_AnimLogic.Stop();
			}
			return true;
		}

		#endregion

		#region 动作和技能

		protected AnimationLogic m_AnimLogic = null;
		public AnimationLogic AnimLogic
		{
			get
			{
				if (null == m_AnimLogic)
				{
					m_AnimLogic = gameObject.GetComponent<AnimationLogic>();
					if (null == m_AnimLogic)
					{
						m_AnimLogic = gameObject.AddComponent<AnimationLogic>();
					}
				}
				return m_AnimLogic;
			}
		}

		protected SkillCore m_SkillLogic = null;
		public SkillCore SkillLogic
		{
			get
			{
				if (null == m_SkillLogic)
				{
					m_SkillLogic = new SkillCore(this);
				}
				return m_SkillLogic;
			}
		}

		protected OBJ_ANIMSTATE m_CurObjAnimState = OBJ_ANIMSTATE.STATE_NORMAL;
		/// <summary>
		/// Hit, struggle or knocked flying: a hit from the main player's skill sets STATE_HIT with
		/// HitSourObjId and HitSourceSkillId saying who hit with what.
		/// </summary>
		public OBJ_ANIMSTATE CurObjAnimState
		{
			get { return m_CurObjAnimState; }
			set
			{
				if (m_bDie && value != OBJ_ANIMSTATE.STATE_NORMAL)
				{
					return;
				}
				m_CurObjAnimState = value;
			}
		}

		protected int m_HitSourObjId = -1;
		public int HitSourObjId
		{
			get { return m_HitSourObjId; }
			set { m_HitSourObjId = value; }
		}

		protected int m_HitSourceSkillId = -1;
		public int HitSourceSkillId
		{
			get { return m_HitSourceSkillId; }
			set { m_HitSourceSkillId = value; }
		}

		#endregion

		#region 移动

		protected NavMeshAgent m_NavAgent = null;
		public NavMeshAgent NavAgent
		{
			get { return m_NavAgent; }
		}

		/// <summary>
		/// Gives the character a navigation agent, once, at its speed and fly height.
		/// </summary>
		public void InitNavAgent()
		{
			if (null == m_NavAgent)
			{
				m_NavAgent = gameObject.GetComponent<NavMeshAgent>();
			}
			if (null == m_NavAgent)
			{
				m_NavAgent = gameObject.AddComponent<NavMeshAgent>();
			}
			if (m_MoveSpeed > 0)
			{
				m_NavAgent.speed = m_MoveSpeed;
			}
			m_NavAgent.baseOffset = m_bIsFly ? m_FlyHeight : 0f;
		}

		protected bool m_bIsMoving = false;
		public bool IsMoving
		{
			get { return m_bIsMoving; }
		}

		// The object the move goes to (an NPC to talk to, an enemy to hit); OnMoveOver acts on it.
		protected GameObject m_MoveTarget = null;
		public GameObject MoveTarget
		{
			get { return m_MoveTarget; }
			set { m_MoveTarget = value; }
		}

		// The next move keeps the current facing (set by a tele-move that must not turn).
		protected bool m_bIsMoveToNoFaceTo = false;
		public bool IsMoveToNoFaceTo
		{
			get { return m_bIsMoveToNoFaceTo; }
			set { m_bIsMoveToNoFaceTo = value; }
		}

		protected float m_fMoveStopRange = 0f;
		private List<DelegateMoveOver> m_MoveOverNotify = new List<DelegateMoveOver>();

		/// <summary>
		/// Walks to a place, or to within fStopRange of it; with a target object, OnMoveOver acts on
		/// it on arrival. A dead character does not move.
		/// </summary>
		public void MoveTo(Vector3 targetPos, GameObject targetObj = null, float fStopRange = 0f)
		{
			if (m_bDie)
			{
				return;
			}
			if (null == m_NavAgent || !m_NavAgent.enabled)
			{
				InitNavAgent();
				m_NavAgent.enabled = true;
			}
			if (m_bIsMoveToNoFaceTo)
			{
				m_bIsMoveToNoFaceTo = false;
			}
			else
			{
				FaceTo(targetPos);
			}
			m_MoveTarget = targetObj;
			m_fMoveStopRange = fStopRange;
			m_NavAgent.stoppingDistance = fStopRange;
			m_NavAgent.SetDestination(targetPos);
			m_bIsMoving = true;
		}

		public void StopMove()
		{
			if (null != m_NavAgent)
			{
				m_NavAgent.ResetPath();
			}
			m_bIsMoving = false;
		}

		/// <summary>
		/// One call for the arrival of the current move; the list is emptied when the move ends.
		/// </summary>
		public void AddMoveOverNotify(DelegateMoveOver notify)
		{
			if (null != notify)
			{
				m_MoveOverNotify.Add(notify);
			}
		}

		/// <summary>
		/// The move arrived. Characters that act on their move target say how here.
		/// </summary>
		public virtual void OnMoveOver()
		{
		}

		protected virtual void Update()
		{
			UpdateMove();
		}

		void UpdateMove()
		{
			if (!m_bIsMoving)
			{
				return;
			}
			if (null != m_NavAgent && m_NavAgent.hasPath && m_NavAgent.remainingDistance > m_fMoveStopRange)
			{
				return;
			}
			m_bIsMoving = false;
			OnMoveOver();
			List<DelegateMoveOver> notify = new List<DelegateMoveOver>(m_MoveOverNotify);
			m_MoveOverNotify.Clear();
			foreach (DelegateMoveOver d in notify)
			{
				d();
			}
		}

		/// <summary>
		/// Turns around the vertical axis to look at a point.
		/// </summary>
		public void FaceTo(Vector3 facePos)
		{
			Vector3 dir = facePos - Position;
			if (Mathf.Abs(dir.x) < 0.0001f && Mathf.Abs(dir.z) < 0.0001f)
			{
				return;
			}
			float fYaw = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
			ObjTransform.rotation = Quaternion.Euler(0f, fYaw, 0f);
		}

		#endregion

		#region 飞行

		protected bool m_bIsFly = false;
		public bool IsFly
		{
			get { return m_bIsFly; }
		}

		protected float m_FlyHeight = 0f;
		public float FlyHeight
		{
			get { return m_FlyHeight; }
			set { m_FlyHeight = value; }
		}

		protected bool m_bIsLanding = false;
		public bool IsLanding()
		{
			return m_bIsLanding;
		}

		/// <summary>
		/// Takes off: the agent walks at fly height.
		/// </summary>
		public void StartFly()
		{
			m_bIsFly = true;
			m_bIsLanding = false;
			if (null != m_NavAgent)
			{
				m_NavAgent.baseOffset = m_FlyHeight;
			}
		}

		/// <summary>
		/// Starts landing at a place on the ground; FinishStopFly ends it.
		/// </summary>
		public void StartLanding(Vector3 landPos)
		{
			if (!m_bIsFly)
			{
				return;
			}
			m_bIsLanding = true;
			StopMove();
			FaceTo(landPos);
			MoveTo(landPos);
		}

		/// <summary>
		/// On the ground again at a place.
		/// </summary>
		public void FinishStopFly(Vector3 landPos)
		{
			m_bIsFly = false;
			m_bIsLanding = false;
			StopMove();
			Position = landPos;
			if (null != m_NavAgent)
			{
				m_NavAgent.baseOffset = 0f;
			}
		}

		#endregion

		#region 绑定 (riding together)

		// The character this one rides with, -1 for none; the children ride on this one.
		protected int m_BindParent = -1;
		public int BindParent
		{
			get { return m_BindParent; }
			set { m_BindParent = value; }
		}

		protected List<int> m_BindChildren = new List<int>();
		public List<int> BindChildren
		{
			get { return m_BindChildren; }
		}

		/// <summary>
		/// The riders now on this character: the ones gone get no parent, the new ones get this one.
		/// </summary>
		public void UpdateBindChildren(List<int> children)
		{
			foreach (int nOld in m_BindChildren)
			{
				if (!children.Contains(nOld))
				{
					Obj_Char objOld = ObjManager.FindObjCharInScene(nOld);
					if (null != objOld && objOld.BindParent == m_ServerID)
					{
						objOld.BindParent = -1;
					}
				}
			}
			m_BindChildren = new List<int>(children);
			foreach (int nNew in m_BindChildren)
			{
				Obj_Char objNew = ObjManager.FindObjCharInScene(nNew);
				if (null != objNew)
				{
					objNew.BindParent = m_ServerID;
				}
			}
		}

		public int GetBindChildCount()
		{
			return m_BindChildren.Count;
		}

		#endregion

		#region 交互

		// The interaction this character leads or takes part in: its type, and the other side.
		protected int m_InteractType = -1;
		protected int m_InteractPartnerId = -1;

		public bool IsInteracting()
		{
			return m_InteractType != -1;
		}

		/// <summary>
		/// Starts an interaction (CharInteract table) with another character; both sides are in it.
		/// </summary>
		public void MakeInteract(int nPartnerId, int nInteractType)
		{
			StopMove();
			m_InteractType = nInteractType;
			m_InteractPartnerId = nPartnerId;
			Obj_Char partner = ObjManager.FindObjCharInScene(nPartnerId);
			if (null != partner && partner != this)
			{
				partner.StopMove();
				partner.m_InteractType = nInteractType;
				partner.m_InteractPartnerId = m_ServerID;
				partner.FaceTo(Position);
				FaceTo(partner.Position);
			}
		}

		/// <summary>
		/// Ends the interaction for this character and for its partner.
		/// </summary>
		public void ResetInteractState()
		{
			if (m_InteractType == -1)
			{
				return;
			}
			int nPartnerId = m_InteractPartnerId;
			m_InteractType = -1;
			m_InteractPartnerId = -1;
			if (null != m_AnimLogic)
			{
				m_AnimLogic.Stop();
			}
			Obj_Char partner = ObjManager.FindObjCharInScene(nPartnerId);
			if (null != partner && partner.m_InteractPartnerId == m_ServerID)
			{
				partner.ResetInteractState();
			}
		}

		#endregion

		#region 显示

		// The head info (name board) object that follows this character.
		protected GameObject m_HeadInfo = null;
		public GameObject HeadInfo
		{
			get { return m_HeadInfo; }
			set { m_HeadInfo = value; }
		}

		private int m_ModelHideFlags = 0;
		private int m_HeadInfoHideFlags = 0;

		/// <summary>
		/// Shows or hides the model for one reason; it shows only when no reason hides it. The
		/// model is the children of the character's object.
		/// </summary>
		public void SetModelVisible(ModelVisibleFlag flag, bool bVisible)
		{
			if (bVisible)
			{
				m_ModelHideFlags &= ~(int)flag;
			}
			else
			{
				m_ModelHideFlags |= (int)flag;
			}
			foreach (Transform child in ObjTransform)
			{
				child.gameObject.SetActive(m_ModelHideFlags == 0);
			}
		}

		/// <summary>
		/// The same for the head info.
		/// </summary>
		public void SetHeadinfoVisible(ModelVisibleFlag flag, bool bVisible)
		{
			if (bVisible)
			{
				m_HeadInfoHideFlags &= ~(int)flag;
			}
			else
			{
				m_HeadInfoHideFlags |= (int)flag;
			}
			if (null != m_HeadInfo)
			{
				m_HeadInfo.SetActive(m_HeadInfoHideFlags == 0);
			}
		}

		public void ShowHeadInfo()
		{
			if (null != m_HeadInfo && m_HeadInfoHideFlags == 0)
			{
				m_HeadInfo.SetActive(true);
			}
		}

		public void HideHeadInfo()
		{
			if (null != m_HeadInfo)
			{
				m_HeadInfo.SetActive(false);
			}
		}

		// Effects (EffectVisual / effect table ids) playing on this character.
		protected List<int> m_PlayingEffects = new List<int>();

		public void PlayEffect(int nEffectId)
		{
			PlayEffect(nEffectId, null);
		}

		public delegate void OnLoadEffect(GameObject effectObj, object param);

		// Effect objects loaded by the PlayEffect overload with a callback, by effect id.
		protected Dictionary<int, GameObject> m_EffectObjs = new Dictionary<int, GameObject>();

		/// <summary>
		/// Plays the effect and shows its object under parent (this character when null), started
		/// again from its beginning when already loaded; delLoad gets the object and param, or a
		/// null object when the effect has no prefab.
		/// </summary>
		public void PlayEffect(int nEffectId, OnLoadEffect delLoad, Transform parent = null, object param = null)
		{
			if (nEffectId < 0)
			{
				return;
			}
			if (!m_PlayingEffects.Contains(nEffectId))
			{
				m_PlayingEffects.Add(nEffectId);
			}
			GameObject effectObj;
			if (!m_EffectObjs.TryGetValue(nEffectId, out effectObj) || null == effectObj)
			{
				effectObj = AssetManager.LoadObjAndBindToParent(BundleTask.GetTypePath(BundleTask.BundleType.EFFECT) + nEffectId, null != parent ? parent : transform, nEffectId.ToString());
				m_EffectObjs[nEffectId] = effectObj;
			}
			if (null != effectObj)
			{
				effectObj.SetActive(false);
				effectObj.SetActive(true);
			}
			if (null != delLoad)
			{
				delLoad(effectObj, param);
			}
		}

		/// <summary>
		/// Stops an effect; bStopAll also stops every other effect on the character. A loaded
		/// effect object is destroyed.
		/// </summary>
		public void StopEffect(int nEffectId, bool bStopAll)
		{
			if (bStopAll)
			{
				m_PlayingEffects.Clear();
				foreach (GameObject effectObj in m_EffectObjs.Values)
				{
					if (null != effectObj)
					{
						Destroy(effectObj);
					}
				}
				m_EffectObjs.Clear();
				return;
			}
			m_PlayingEffects.Remove(nEffectId);
			GameObject obj;
			if (m_EffectObjs.TryGetValue(nEffectId, out obj))
			{
				if (null != obj)
				{
					Destroy(obj);
				}
				m_EffectObjs.Remove(nEffectId);
			}
		}

		// Attribute changes waiting to be shown one by one over the character.
		protected List<TipsAttrChange> m_ListTipsAttrChange = new List<TipsAttrChange>();
		protected float m_fTipsAttrChangeTime = 0f;

		public void PushTipsAttrChange(int nType, int nValue)
		{
			m_ListTipsAttrChange.Add(new TipsAttrChange(nType, nValue));
		}

		#endregion

		#region 模型和假人

		/// <summary>
		/// The model id of an item visual (ItemVisual table) for a profession and a sex (0 male);
		/// -1 when the visual is unknown. szPart names the part for the log.
		/// </summary>
		public static int GetModelID(int nVisualId, int nProfession, int nSex, string szPart)
		{
			if (nVisualId < 0)
			{
				return -1;
			}
			Tab_ItemVisual tabVisual = TableManager.GetItemVisualByID(nVisualId, 0);
			if (null == tabVisual)
			{
				LogModule.WarningLog("GetModelID: no " + szPart + " visual " + nVisualId);
				return -1;
			}
			return nSex == 0 ? tabVisual.GetAvatarModelIdMalebyIndex(nProfession) : tabVisual.GetAvatarModelIdFemalebyIndex(nProfession);
		}

		/// <summary>
		/// The effect id of an effect visual (EffectVisual table) for a profession and a sex: the
		/// professions with two weapons (合欢 3, 焚香 4) have one for each hand, the others only a
		/// right hand one.
		/// </summary>
		public static int GetEffectIdByVisual(int nVisualId, int nProfession, int nSex, bool bRightHand)
		{
			if (nVisualId < 0)
			{
				return -1;
			}
			Tab_EffectVisual tabVisual = TableManager.GetEffectVisualByID(nVisualId, 0);
			if (null == tabVisual)
			{
				return -1;
			}
			int nIndex = nSex == 0 ? 0 : 1;
			switch (nProfession)
			{
				case 0:
					return bRightHand ? tabVisual.GetQingYunbyIndex(nIndex) : -1;
				case 1:
					return bRightHand ? tabVisual.GetTianYinbyIndex(nIndex) : -1;
				case 2:
					return bRightHand ? tabVisual.GetGuiWangbyIndex(nIndex) : -1;
				case 3:
					return bRightHand ? tabVisual.GetHeHuanRbyIndex(nIndex) : tabVisual.GetHeHuanLbyIndex(nIndex);
				case 4:
					return bRightHand ? tabVisual.GetFenXiangRbyIndex(nIndex) : tabVisual.GetFenXiangLbyIndex(nIndex);
			}
			return -1;
		}

		static Tab_ProfessionConfigFakeObject GetProfessionFakeObject(int nProfession)
		{
			return TableManager.GetProfessionConfigFakeObjectByID(nProfession, 0);
		}

		static int SexIndex(int nSex)
		{
			return nSex == 0 ? 0 : 1;
		}

		// The fake object (FakeObject table) that shows a player of a profession and sex in each UI.
		public static int GetPlayerFakeObjId(int nProfession, int nSex)
		{
			Tab_ProfessionConfigFakeObject tab = GetProfessionFakeObject(nProfession);
			return null != tab ? tab.GetPlayerFakeObjIdbyIndex(SexIndex(nSex)) : -1;
		}

		public static int GetOtherPlayerInfoPlayerFakeObjId(int nProfession, int nSex)
		{
			return GetPlayerFakeObjId(nProfession, nSex);
		}

		public static int GetTeamPlayerFakeObjId(int nProfession, int nSex)
		{
			Tab_ProfessionConfigFakeObject tab = GetProfessionFakeObject(nProfession);
			return null != tab ? tab.GetTeamFakeObjIdbyIndex(SexIndex(nSex)) : -1;
		}

		public static int GetChatRoomPlayerFakeObjId(int nProfession, int nSex)
		{
			Tab_ProfessionConfigFakeObject tab = GetProfessionFakeObject(nProfession);
			return null != tab ? tab.GetChatRoomFakeObjIdbyIndex(SexIndex(nSex)) : -1;
		}

		public static int GetYuanBaoShopPreviewFakeObjId(int nProfession, int nSex)
		{
			Tab_ProfessionConfigFakeObject tab = GetProfessionFakeObject(nProfession);
			return null != tab ? tab.GetPreviewFakeObjIdbyIndex(SexIndex(nSex)) : -1;
		}

		public static int GetPlayerFashionFakeObjId(int nProfession, int nSex)
		{
			Tab_ProfessionConfigFakeObject tab = GetProfessionFakeObject(nProfession);
			return null != tab ? tab.GetFashionFakeObjIdbyIndex(SexIndex(nSex)) : -1;
		}

		public static int GetSpacePlayerFakeObjId(int nProfession, int nSex)
		{
			Tab_ProfessionConfigFakeObject tab = GetProfessionFakeObject(nProfession);
			return null != tab ? tab.GetShareFakeObjIdbyIndex(SexIndex(nSex)) : -1;
		}

		#endregion

		#region 战力

		// Combat value of one point of each COMBATATTRTYPE attribute.
		static readonly float[] s_CombatValuePerPoint = new float[]
		{
			0.2f,	// MAXHP
			0.1f,	// MAXMP
			0f,		// MAXXP
			1f,		// HPRECOVER
			1f,		// MPRECOVER
			2f,		// ATTACK
			2f,		// DEFENSE
			1.5f,	// HIT
			1.5f,	// DODGE
			1.5f,	// CRITICAL
			1.5f,	// DECRITICAL
			1f,		// CRIDAMAGEADD
			1f,		// CRIDAMAGEDEC
			2f,		// DAMAGEINCVALUE
			2f,		// DAMAGEDECVALUE
			1f,		// MOVESPEED
			1f,		// ATTACKSPEED
			1f,		// DIZZYATTACK
			1f,		// CHARMATTACK
			1f,		// LETHARGYATTACK
			1f,		// HALTATTCAK
			1f,		// WEAKATTACK
			1f,		// DIZZYDEF
			1f,		// CHARMDEF
			1f,		// LETHARGYDEF
			1f,		// HALTDEF
			1f,		// WEAKDEF
			5f,		// ALLDEBUFFATTACK
			5f,		// ALLDEBUFFDEF
		};

		/// <summary>
		/// The combat value an amount of one attribute gives a profession: the attribute's weight,
		/// times the profession's combat value correction (ProfessionConfigAll, in percent) when it
		/// has one.
		/// </summary>
		public static float CalculateCombatValueByAttrType(int nAttrType, int nAttrValue, int nProfession)
		{
			if (nAttrType < 0 || nAttrType >= s_CombatValuePerPoint.Length)
			{
				return 0f;
			}
			float fValue = nAttrValue * s_CombatValuePerPoint[nAttrType];
			Tab_ProfessionConfigAll tabProfession = TableManager.GetProfessionConfigAllByID(nProfession, 0);
			if (null != tabProfession && tabProfession.CombatValueRefix > 0)
			{
				fValue = fValue * tabProfession.CombatValueRefix / 100f;
			}
			return fValue;
		}

		#endregion
	}
}
