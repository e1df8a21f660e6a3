using System.Collections.Generic;
using UnityEngine;

namespace Games.LogicObj
{
	/// <summary>
	/// The player's own character: the state the other parts of this class keep (skills in use,
	/// collecting, social requests pending, cutscene, death place...) and what the game asks of it.
	/// </summary>
	public partial class Obj_MainPlayer : Obj_Player
	{
		#region 技能

		// The skill (SkillEx id) the player is about to use, -1 none.
		private int m_curUseSkillExId = -1;
		public int CurUseSkillExId
		{
			get { return m_curUseSkillExId; }
			set { m_curUseSkillExId = value; }
		}

		// Auto skill chain: the index in the auto skill list and the position in its chain.
		private int m_nUseIndexForAutoSkill = -1;
		private int m_nUseIndexForAutoSkillId = -1;

		// Until when the mount button and the fly button wait after a use.
		public float m_fUseSkillMountCD = 0f;
		public float m_fMainPlayerFlyCD = 0f;

		#endregion

		#region 采集 钓鱼

		private int mCurCollectType = -1;
		private float mLastCollectTime = 0f;
		private float mLastFishTime = 0f;
		private int m_nCollectObjId = -1;
		private bool m_bIsCollecting = false;
		private bool m_bIsHandFish = false;

		#endregion

		#region 药品

		// Seconds of the drug cooldowns, worked out once from the cooldown table.
		private float m_HpCoolDownCd = 0f;
		private float m_MpCoolDownCd = 0f;
		// The drugs auto combat picked when the chosen one ran out.
		private int m_AiChooseSuitHpDrugId = -1;
		private int m_AiChooseSuitMpDrugId = -1;

		#endregion

		#region 装备继承

		// The pair of equipments waiting for the inherit message boxes.
		private Games.Item.Item mOldItem = null;
		private Games.Item.Item mNewItem = null;

		#endregion

		#region 社交

		private ulong m_ReqDelRelationGuid = ulong.MaxValue;
		private ulong m_CacheChangeMasterGuid = ulong.MaxValue;
		private ulong m_ReqWildSceneDuelGuid = ulong.MaxValue;

		// Whether the lists and infos must be asked from the server before they are shown: set on
		// a change, cleared when asked.
		private bool m_bNeedRequestFamilyInfo = true;
		private bool m_bNeedRequestFamilyList = true;
		private bool m_bNeedRequestGuildInfo = true;
		private bool m_bNeedRequestGuildList = true;
		private bool m_bNeedRequestGuildWarInfo = true;
		private bool m_bShowGuildNewReserveFlag = false;
		private bool m_bNeedRequestSwordTeamInfo = true;
		private bool m_bNeedRequestSwordTeamList = true;
		public bool m_bNeedRequestLiveShowInfo = true;

		// The team shown with a personal space opened from outside the social window.
		private int m_outsideShowSpacePanelTeamNum = -1;
		private bool m_outsideShowSpacePanelIsTeamLeader = false;

		// The present chosen in a live show room, waiting for the confirm box.
		private int _liveShowPresentTableID = -1;

		// The guild war line to switch to once the scene is loaded, -1 none.
		public static int s_WillChangeGuildWarLine = -1;

		/// <summary>
		/// The cancel of "not enough gold to create a guild": the create window stays for another try.
		/// </summary>
		public void MsgBoxGuildBuyYuanBaoCancel()
		{
		}

		#endregion

		#region 场景

		private int m_nSceneID = -1;
		private int m_WeaponDataID = -1;
		private int m_WeaponEffectGem = -1;
		private int m_StaminaCountDown = 0;
		private bool m_bIsPvPAudience = false;
		private int m_LastLevel = 0;

		// Where the player died: auto combat goes back there after revival.
		private Vector3 m_DiePos = Vector3.zero;

		private BoxCollider m_MainPlayerCollider = null;
		private bool m_bInCutscene = false;
		private bool m_bFirstCutscenePlay = false;
		private bool m_bOpenChangeSceneAnim = false;

		private int m_YaoShouTuXiEntryNpc = -1;
		private int m_nFlyIdleCount = 0;
		private List<int> m_nMisFlyIdelMountID = new List<int>();
		private Transform m_tmpTrackTransform = null;

		// The recommended daily activity and how many polls it stayed the same.
		private int m_RecommandActId = -1;
		private int m_RecommandActCount = 0;

		// Connection watch: since when, and how many 10 second periods without a reset.
		private float m_connectCheckTimer = 0f;
		private int m_connectCheckCount = 0;

		// The chat room info is asked at most once in this many seconds; also the most characters
		// an area skill hits.
		private const int c_ChatRoomRequestInfoCoolDown = 10;

		private bool m_bIsGM = false;
		public bool IsGM
		{
			get { return m_bIsGM; }
			set { m_bIsGM = value; }
		}

		// The main player runs its logic once it is in the scene, until it leaves.
		private bool m_bCanLogic = false;
		public bool CanLogic
		{
			get { return m_bCanLogic; }
			set { m_bCanLogic = value; }
		}

		private int m_RefineScore = 0;
		public int RefineScore
		{
			get { return m_RefineScore; }
			set { m_RefineScore = value; }
		}

		public string VipLevelStr()
		{
			return m_VipLevel > 0 ? "VIP" + m_VipLevel : string.Empty;
		}

		/// <summary>
		/// Riding as a guest on another player's mount.
		/// </summary>
		public bool IsBindGuest()
		{
			return m_BindParent != -1;
		}

		private Obj_Char m_SelectTarget = null;
		public Obj_Char SelectTarget
		{
			get { return m_SelectTarget; }
			set { m_SelectTarget = value; }
		}

		/// <summary>
		/// Turns to look at the camera.
		/// </summary>
		public void FaceToScreen()
		{
			if (null != Camera.main)
			{
				FaceTo(Camera.main.transform.position);
			}
		}

		public override bool Init(Obj_Init_Data initData)
		{
			if (!base.Init(initData))
			{
				return false;
			}
			m_nSceneID = initData.m_SceneID;
			m_MainPlayerCollider = gameObject.GetComponent<BoxCollider>();
			if (null == m_MainPlayerCollider)
			{
				m_MainPlayerCollider = gameObject.AddComponent<BoxCollider>();
			}
			m_bCanLogic = true;
			return true;
		}

		public override void OnRemove()
		{
			m_bCanLogic = false;
			m_SelectTarget = null;
		}

		#endregion
	}
}
