/*
 * Keeps a player's broadcast attributes and mirrors them onto a name board loaded from a prefab
 * over the player. Start loads and fills the board once. Later GC_BROADCAST_ATTR packets copy only
 * the fields they carry into the player and then refresh the board. Name colour and PK mark both
 * rest on Reputation.IsEnemy, so they are always refreshed together. Every board call goes through
 * PlayerHeadInfoLogic, which yields null while no board or component exists, and each caller then
 * skips the board.
 */
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// A player's broadcast attributes and its name board (PlayerHeadInfoLogic): name, title, VIP,
	/// team, PK mark and guild stuff fight icon.
	/// </summary>
	public partial class Obj_Player
	{
		public const string HeadInfoPath = "Prefab/Logic/PlayerHeadInfo";

		// The stuff the player carries in the guild stuff fight.
		public GuildStuffFight_StuffData m_guildStuffFightData = new GuildStuffFight_StuffData();

		public PlayerHeadInfoLogic PlayerHeadInfoLogic
		{
			// Looks the component up on every access instead of caching it. It is null when no
			// board object was loaded or the board carries no PlayerHeadInfoLogic.
			get { return null != m_HeadInfo ? m_HeadInfo.GetComponent<PlayerHeadInfoLogic>() : null; }
		}

		public static string GetProfessionNameByID(int nProfession)
		{
			return Utils.GetProfessionName(nProfession);
		}

		protected virtual void Start()
		{
			InitHeadInfo();
		}

		/// <summary>
		/// Puts the name board over the player, when its prefab is there, and fills it.
		/// </summary>
		void InitHeadInfo()
		{
			if (null == m_HeadInfo)
			{
				// Loads only once: a board already bound stays and is just filled again. The
				// instance hangs under ObjTransform as "HeadInfo".
				m_HeadInfo = AssetManager.LoadObjAndBindToParent(HeadInfoPath, ObjTransform, "HeadInfo");
			}
			PlayerHeadInfoLogic headInfoLogic = PlayerHeadInfoLogic;
			if (null == headInfoLogic)
			{
				return;
			}
			headInfoLogic.Init(m_RoleName, m_CurTitleId, m_CurTitleContent, 0, 0, m_Samsara, m_VipLevel, false, m_TeamID,
				m_bIsTeamLeader, m_guildStuffFightData);
			// Colour and PK mark are applied once Init has filled the board.
			SetNameBoardColor();
			UpdateNameBordEnemyFlag();
		}

		// Whether the player leads its team.
		protected bool m_bIsTeamLeader = false;

		/// <summary>
		/// A player's name shows its PK colour, unless the main player sees it as an enemy.
		/// </summary>
		public override string GetNameBoardColor()
		{
			// The main player never takes the enemy branch, so its own name always shows its PK
			// colour. Another player seen as an enemy shows the base class colour instead. For
			// example, PkValue 0 on a non-enemy gives "[FFFFFF]".
			if (!IsMainPlayer() && Reputation.IsEnemy(this))
			{
				return base.GetNameBoardColor();
			}
			return GetColorByPkVaule();
		}

		public override void SetNameBoardColor()
		{
			PlayerHeadInfoLogic headInfoLogic = PlayerHeadInfoLogic;
			if (null != headInfoLogic)
			{
				headInfoLogic.UpdateRoleNameColor(GetNameBoardColor());
			}
		}

		/// <summary>
		/// The PK mark over another player shows while the main player sees it as an enemy.
		/// </summary>
		public void UpdateNameBordEnemyFlag()
		{
			PlayerHeadInfoLogic headInfoLogic = PlayerHeadInfoLogic;
			if (null != headInfoLogic)
			{
				headInfoLogic.UpdatePKSprite(!IsMainPlayer() && Reputation.IsEnemy(this));
			}
		}

		public override void UpdateBroadcastAttr(ProtobufPacket.GC_BROADCAST_ATTR packet)
		{
			// The base update runs before the null check, so a null packet still reaches it.
			base.UpdateBroadcastAttr(packet);
			if (null == packet)
			{
				return;
			}
			// Each field is copied only when the packet carries it. Fields the packet leaves out
			// keep their old values.
			if (packet.has_CurProfession)
			{
				m_Profession = packet.CurProfession;
			}
			if (packet.has_SexType)
			{
				m_SexType = packet.SexType;
			}
			if (packet.has_BodyVisualId)
			{
				m_BodyVisualId = packet.BodyVisualId;
			}
			if (packet.has_FaceVisualId)
			{
				m_FaceVisualId = packet.FaceVisualId;
			}
			if (packet.has_HairVisualId)
			{
				m_HairVisualId = packet.HairVisualId;
			}
			if (packet.has_WeaponVisualId)
			{
				m_WeaponVisualId = packet.WeaponVisualId;
			}
			if (packet.has_TalismanVisualId)
			{
				m_TalismanVisualId = packet.TalismanVisualId;
			}
			if (packet.has_WeaponRefineVisual)
			{
				m_WeaponRefineVisual = packet.WeaponRefineVisual;
			}
			if (packet.has_WeaponPolishVisual)
			{
				m_WeaponPolishVisual = packet.WeaponPolishVisual;
			}
			if (packet.has_BodyColorEffectVisual)
			{
				m_BodyColorEffectVisual = packet.BodyColorEffectVisual;
			}
			if (packet.has_TransforId)
			{
				m_TransforId = packet.TransforId;
			}
			if (packet.has_VipLevel)
			{
				m_VipLevel = packet.VipLevel;
			}
			if (packet.has_SwordTeamGuid)
			{
				m_SwordTeamGuid = packet.SwordTeamGuid;
			}
			if (packet.has_GuildGuid)
			{
				// Guild, family and war guild go through their properties, so their change hooks
				// fire only when the guid really differs.
				GuildGuid = packet.GuildGuid;
			}
			if (packet.has_FamilyGuid)
			{
				FamilyGuid = packet.FamilyGuid;
			}
			if (packet.has_DigUpTheHatchetGuildGuid)
			{
				DigUpTheHatchetGuildGuid = packet.DigUpTheHatchetGuildGuid;
			}
			if (packet.has_PkState)
			{
				m_PkState = packet.PkState;
			}
			if (packet.has_PKValue)
			{
				m_PkValue = packet.PKValue;
			}
			if (packet.has_TeamId)
			{
				m_TeamID = packet.TeamId;
				// A team change rebinds followers from FollowMem. Members dropped from the list
				// lose this player as parent, and the listed ones gain it.
				UpdateTeamBindChildren(packet.FollowMem);
			}
			if (packet.has_IsTeamLeader)
			{
				m_bIsTeamLeader = packet.IsTeamLeader;
			}
			if (packet.has_guildStuffFightStuffHigh)
			{
				m_guildStuffFightData.m_stuffCountHigh = packet.guildStuffFightStuffHigh;
			}
			if (packet.has_guildStuffFightStuffMid)
			{
				m_guildStuffFightData.m_stuffCountMid = packet.guildStuffFightStuffMid;
			}
			if (packet.has_guildStuffFightStuffLow)
			{
				m_guildStuffFightData.m_stuffCountLow = packet.guildStuffFightStuffLow;
			}

			PlayerHeadInfoLogic headInfoLogic = PlayerHeadInfoLogic;
			if (null != headInfoLogic)
			{
				// Name, VIP, team and stuff counts are redrawn on every packet, whichever fields
				// arrived.
				headInfoLogic.ShowRoleName(m_RoleName);
				headInfoLogic.UpdateVipSprite(m_VipLevel, false);
				headInfoLogic.UpdateTeamPic(m_TeamID, m_bIsTeamLeader);
				headInfoLogic.UpdateGuildStuffFightData(m_guildStuffFightData);
			}
			// Colour and PK mark are recomputed only when at least one of these five fields came
			// in the packet.
			if (packet.has_PkState || packet.has_PKValue || packet.has_GuildGuid || packet.has_FamilyGuid || packet.has_TeamId)
			{
				SetNameBoardColor();
				UpdateNameBordEnemyFlag();
			}
		}
	}
}
