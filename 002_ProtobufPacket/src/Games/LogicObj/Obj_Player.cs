using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// A player character, the main player or another one: who it is (guid, profession, sex), its
	/// guild, family and team, its PK state, title, VIP level, mount, flight and the duel lists the
	/// main player keeps about it.
	/// </summary>
	public partial class Obj_Player : Obj_Char
	{
		#region 身份

		protected ulong m_GUID = ulong.MaxValue;
		public ulong GUID
		{
			get { return m_GUID; }
			set { m_GUID = value; }
		}

		protected int m_Profession = -1;
		public int Profession
		{
			get { return m_Profession; }
			set { m_Profession = value; }
		}

		// 0 male, 1 female
		protected int m_SexType = 0;
		public int SexType
		{
			get { return m_SexType; }
			set { m_SexType = value; }
		}

		// The server (world) the player comes from, shown in the big world.
		protected int m_WorldId = -1;
		public int WorldId
		{
			get { return m_WorldId; }
			set { m_WorldId = value; }
		}

		protected string m_OriginalWorldName = string.Empty;
		public string OriginalWorldName
		{
			get { return m_OriginalWorldName; }
			set { m_OriginalWorldName = value; }
		}

		protected int m_VipLevel = 0;
		public int VipLevel
		{
			get { return m_VipLevel; }
			set { m_VipLevel = value; }
		}

		protected int m_CurTitleId = -1;
		public int CurTitleId
		{
			get { return m_CurTitleId; }
			set { m_CurTitleId = value; }
		}

		protected string m_CurTitleContent = string.Empty;
		public string CurTitleContent
		{
			get { return m_CurTitleContent; }
			set { m_CurTitleContent = value; }
		}

		// The look the server gives by item visual ids (ItemVisual / EffectVisual tables).
		protected int m_BodyVisualId = -1;
		protected int m_FaceVisualId = -1;
		protected int m_HairVisualId = -1;
		protected int m_WeaponVisualId = -1;
		protected int m_TalismanVisualId = -1;
		protected int m_WeaponRefineVisual = -1;
		protected int m_WeaponPolishVisual = -1;
		protected int m_BodyColorEffectVisual = -1;

		/// <summary>
		/// The model or effect id a part of this player's current look shows: "Body", "Face",
		/// "Hair", "Weapon", "Talisman", "BodyColorEffect", "WeaponRefineEffectL/R",
		/// "WeaponPolishEffectL/R"; -1 for an unknown part.
		/// </summary>
		public int GetPlayerRealAvatarModelId(string szPart)
		{
			switch (szPart)
			{
				case "Body":
					return GetModelID(m_BodyVisualId, m_Profession, m_SexType, szPart);
				case "Face":
					return GetModelID(m_FaceVisualId, m_Profession, m_SexType, szPart);
				case "Hair":
					return GetModelID(m_HairVisualId, m_Profession, m_SexType, szPart);
				case "Weapon":
					return GetModelID(m_WeaponVisualId, m_Profession, m_SexType, szPart);
				case "Talisman":
					return GetModelID(m_TalismanVisualId, m_Profession, m_SexType, szPart);
				case "BodyColorEffect":
					return GetEffectIdByVisual(m_BodyColorEffectVisual, m_Profession, m_SexType, true);
				case "WeaponRefineEffectR":
					return GetEffectIdByVisual(m_WeaponRefineVisual, m_Profession, m_SexType, true);
				case "WeaponRefineEffectL":
					return GetEffectIdByVisual(m_WeaponRefineVisual, m_Profession, m_SexType, false);
				case "WeaponPolishEffectR":
					return GetEffectIdByVisual(m_WeaponPolishVisual, m_Profession, m_SexType, true);
				case "WeaponPolishEffectL":
					return GetEffectIdByVisual(m_WeaponPolishVisual, m_Profession, m_SexType, false);
			}
			return -1;
		}

		/// <summary>
		/// A player as the server creates it: the common attributes, then profession, sex and look.
		/// </summary>
		public override bool Init(Obj_Init_Data initData)
		{
			if (!base.Init(initData))
			{
				return false;
			}
			m_GUID = initData.m_Guid;
			m_Profession = initData.m_nProfession;
			m_SexType = initData.m_nSexType;
			m_BodyVisualId = initData.m_BodyVisualId;
			m_FaceVisualId = initData.m_FaceVisualId;
			m_HairVisualId = initData.m_HairVisualId;
			m_WeaponVisualId = initData.m_WeaponVisualId;
			m_TalismanVisualId = initData.m_TalismanVisualId;
			m_WeaponRefineVisual = initData.m_WeaponRefineVisual;
			m_WeaponPolishVisual = initData.m_WeaponPolishVisual;
			m_BodyColorEffectVisual = initData.m_BodyColorEffectVisual;
			return true;
		}

		#endregion

		#region 帮派 家族 剑灵 队伍

		protected ulong m_GuildGuid = ulong.MaxValue;
		public ulong GuildGuid
		{
			get { return m_GuildGuid; }
			set
			{
				if (m_GuildGuid != value)
				{
					m_GuildGuid = value;
					GuildGuidChange();
				}
			}
		}

		protected ulong m_FamilyGuid = ulong.MaxValue;
		public ulong FamilyGuid
		{
			get { return m_FamilyGuid; }
			set
			{
				if (m_FamilyGuid != value)
				{
					m_FamilyGuid = value;
					FamliyGuidChange();
				}
			}
		}

		// The guild this player's guild is at war with (dug up the hatchet).
		protected ulong m_DigUpTheHatchetGuildGuid = ulong.MaxValue;
		public ulong DigUpTheHatchetGuildGuid
		{
			get { return m_DigUpTheHatchetGuildGuid; }
			set
			{
				if (m_DigUpTheHatchetGuildGuid != value)
				{
					m_DigUpTheHatchetGuildGuid = value;
					GuildDigUpTheHatchetGuidChange();
				}
			}
		}

		protected ulong m_SwordTeamGuid = ulong.MaxValue;
		public ulong SwordTeamGuid
		{
			get { return m_SwordTeamGuid; }
			set { m_SwordTeamGuid = value; }
		}

		// The guid changes matter to how the main player sees everyone: the main player says how.
		public virtual void GuildGuidChange()
		{
		}

		public virtual void FamliyGuidChange()
		{
		}

		public virtual void GuildDigUpTheHatchetGuidChange()
		{
		}

		/// <summary>
		/// Whether the main player's guild and this player's guild are at war with each other.
		/// </summary>
		public bool IsMainPlayerDigUpTheHatchet()
		{
			Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
			if (null == mainPlayer || mainPlayer == this)
			{
				return false;
			}
			if (m_GuildGuid == ulong.MaxValue || mainPlayer.GuildGuid == ulong.MaxValue)
			{
				return false;
			}
			return mainPlayer.DigUpTheHatchetGuildGuid == m_GuildGuid || m_DigUpTheHatchetGuildGuid == mainPlayer.GuildGuid;
		}

		protected int m_TeamID = -1;
		public int TeamID
		{
			get { return m_TeamID; }
			set { m_TeamID = value; }
		}

		protected bool m_bIsInTeamFollow = false;
		public virtual bool IsInTeamFollow
		{
			get { return m_bIsInTeamFollow; }
			set { m_bIsInTeamFollow = value; }
		}

		// Team follow: the member this one follows (-1 none) and the members following it.
		protected int m_TeamBindParent = -1;
		public int TeamBindParent
		{
			get { return m_TeamBindParent; }
			set { m_TeamBindParent = value; }
		}

		protected List<int> m_TeamBindChildren = new List<int>();
		public List<int> TeamBindChildren
		{
			get { return m_TeamBindChildren; }
		}

		/// <summary>
		/// The members now following this one: the ones gone follow no more, the new ones follow it.
		/// </summary>
		public void UpdateTeamBindChildren(List<int> children)
		{
			foreach (int nOld in m_TeamBindChildren)
			{
				if (!children.Contains(nOld))
				{
					Obj_Player objOld = ObjManager.FindObjCharInScene(nOld) as Obj_Player;
					if (null != objOld && objOld.TeamBindParent == m_ServerID)
					{
						objOld.TeamBindParent = -1;
					}
				}
			}
			m_TeamBindChildren = new List<int>(children);
			foreach (int nNew in m_TeamBindChildren)
			{
				Obj_Player objNew = ObjManager.FindObjCharInScene(nNew) as Obj_Player;
				if (null != objNew)
				{
					objNew.TeamBindParent = m_ServerID;
				}
			}
		}

		#endregion

		#region PK

		// PKSTATE
		protected int m_PkState = 0;
		public int PkState
		{
			get { return m_PkState; }
			set { m_PkState = value; }
		}

		protected int m_PkValue = 0;
		public int PkValue
		{
			get { return m_PkValue; }
			set { m_PkValue = value; }
		}

		// Whom the main player has attacked, duelled in the wild, or been duelled by.
		protected bool m_bInMainPlayerAttackList = false;
		public bool InMainPlayerAttackList
		{
			get { return m_bInMainPlayerAttackList; }
			set { m_bInMainPlayerAttackList = value; }
		}

		protected bool m_bIsInMainPlayerWildDuelList = false;
		public bool IsInMainPlayerWildDuelList
		{
			get { return m_bIsInMainPlayerWildDuelList; }
			set { m_bIsInMainPlayerWildDuelList = value; }
		}

		protected bool m_bIsInSelfWildDuelList = false;
		public bool IsInSelfWildDuelList
		{
			get { return m_bIsInSelfWildDuelList; }
			set { m_bIsInSelfWildDuelList = value; }
		}

		/// <summary>
		/// The NGUI colour tag of a PK value: white for none, then ever darker reds.
		/// </summary>
		public string GetColorByPkVaule()
		{
			if (m_PkValue >= 100) return "[77161B]";
			if (m_PkValue >= 90) return "[87181C]";
			if (m_PkValue >= 80) return "[971A1D]";
			if (m_PkValue >= 70) return "[A71B1D]";
			if (m_PkValue >= 60) return "[B71D1C]";
			if (m_PkValue >= 50) return "[C71F1C]";
			if (m_PkValue >= 40) return "[D7211A]";
			if (m_PkValue >= 30) return "[E71F19]";
			if (m_PkValue >= 20) return "[E73D28]";
			if (m_PkValue >= 15) return "[E75238]";
			if (m_PkValue >= 10) return "[E7644A]";
			if (m_PkValue >= 8) return "[E7755E]";
			if (m_PkValue >= 4) return "[E88573]";
			if (m_PkValue >= 2) return "[E89689]";
			if (m_PkValue >= 1) return "[E8A5A0]";
			return "[FFFFFF]";
		}

		#endregion

		#region 变身 坐骑 飞行

		// Transformation table row while transformed, -1 otherwise.
		protected int m_TransforId = -1;
		public int TransforId
		{
			get { return m_TransforId; }
			set { m_TransforId = value; }
		}

		public bool IsInTransformation()
		{
			return m_TransforId != -1;
		}

		// A transformed player is under the transformation's protection: nobody may PK it.
		public bool IsInProtectTransfor()
		{
			return IsInTransformation();
		}

		// MountBase table row ridden, -1 none.
		protected int m_MountID = -1;
		public int MountID
		{
			get { return m_MountID; }
			set { m_MountID = value; }
		}

		public bool IsOnMount()
		{
			return m_MountID > 0;
		}

		// The action the mount plays.
		protected int m_MountAnimId = -1;
		public int MountAnimId
		{
			get { return m_MountAnimId; }
		}

		public void RideMount(int nMountID)
		{
			m_MountID = nMountID;
			m_MountAnimId = -1;
		}

		public void MountPlayAnim(int nAnimId)
		{
			if (IsOnMount())
			{
				m_MountAnimId = nAnimId;
			}
		}

		/// <summary>
		/// The server says the player takes off.
		/// </summary>
		public void BeginFly()
		{
			StartFly();
		}

		/// <summary>
		/// The server says the player lands at a place.
		/// </summary>
		public void StartStopFly(float fPosX, float fPosZ)
		{
			StartLanding(new Vector3(fPosX, Position.y, fPosZ));
		}

		#endregion
	}
}
