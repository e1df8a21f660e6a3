using System.Collections;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// The main player's requests about its guild, live show rooms, chat room and in-scene
	/// teleports.
	/// </summary>
	public partial class Obj_MainPlayer
	{
		#region 帮派

		public void ReqInviteGuild(ulong playerGuid)
		{
			if (playerGuid == ulong.MaxValue || !GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_INVITE_PAK packet = new CG_GUILD_INVITE_PAK();
			packet.data.invitedGuid = playerGuid;
			packet.SendPacket();
		}

		public void ReqJoinGuild(ulong guildGuid)
		{
			if (guildGuid == ulong.MaxValue || GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_JOIN_PAK packet = new CG_GUILD_JOIN_PAK();
			packet.data.guildGuid = guildGuid;
			packet.SendPacket();
		}

		/// <summary>
		/// Joins whichever guild accepts quick joins.
		/// </summary>
		public void ReqQuickJoinGuild()
		{
			if (GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_QUICK_JOIN_PAK packet = new CG_GUILD_QUICK_JOIN_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
		}

		/// <summary>
		/// Leaves the guild; the chief must hand the guild over first.
		/// </summary>
		public void ReqLeavGuild()
		{
			if (!GameManager.PlayerDataPool.IsHaveGuild() || GameManager.PlayerDataPool.IsGuildChief())
			{
				return;
			}
			CG_GUILD_LEAVE_PAK packet = new CG_GUILD_LEAVE_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
		}

		public void ReqApproveGuildMember(ulong approver, int agree, bool isReport = false)
		{
			if (!GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_APPROVE_RESERVE_PAK packet = new CG_GUILD_APPROVE_RESERVE_PAK();
			packet.data.approver = approver;
			packet.data.isAgree = agree;
			packet.data.isReport = isReport ? 1 : 0;
			packet.SendPacket();
		}

		public void ReqChangeGuildMemberJob(ulong approver, int nJobID)
		{
			if (approver == ulong.MaxValue || !GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_JOB_CHANGE_PAK packet = new CG_GUILD_JOB_CHANGE_PAK();
			packet.data.approver = approver;
			packet.data.jobID = nJobID;
			packet.SendPacket();
		}

		/// <summary>
		/// Hands the guild to a member (job 0, the chief); the handover takes effect later.
		/// </summary>
		public void ReqChangeGuildMaster(ulong approver)
		{
			if (!GameManager.PlayerDataPool.IsGuildChief())
			{
				return;
			}
			ReqChangeGuildMemberJob(approver, (int)GuildJob.GUILD_SUPERADMIN_JOB);
		}

		/// <summary>
		/// The chief stops a handover in progress.
		/// </summary>
		public void ReqStopDemise()
		{
			if (GameManager.PlayerDataPool.GuildInfo.GuildNewChiefGuid == ulong.MaxValue)
			{
				return;
			}
			CG_GUILD_STOP_DEMISE_PAK packet = new CG_GUILD_STOP_DEMISE_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
		}

		public void ReqChangeGuildAuthority(int nJob, int nAuthority)
		{
			if (!GameManager.PlayerDataPool.IsGuildChief())
			{
				return;
			}
			CG_GUILD_CHANGE_AUTHORITY_PAK packet = new CG_GUILD_CHANGE_AUTHORITY_PAK();
			packet.data.jobID = nJob;
			packet.data.authority = nAuthority;
			packet.SendPacket();
		}

		/// <summary>
		/// Sets whether the guild takes quick joins; false when the player has no guild.
		/// </summary>
		public bool ReqSetAcceptQuickJoin(bool bAccept)
		{
			if (!GameManager.PlayerDataPool.IsHaveGuild())
			{
				return false;
			}
			CG_GUILD_SET_ACCEPT_QUICKJOIN_PAK packet = new CG_GUILD_SET_ACCEPT_QUICKJOIN_PAK();
			packet.data.isAccept = bAccept ? 1 : 0;
			packet.SendPacket();
			return true;
		}

		/// <summary>
		/// Asks to raise the guild to a level; false when the guild is not at the level below it.
		/// </summary>
		public bool ReqGuildLevelUp(int nNewLevel)
		{
			if (!GameManager.PlayerDataPool.IsHaveGuild() || GameManager.PlayerDataPool.GuildInfo.GuildLevel + 1 != nNewLevel)
			{
				return false;
			}
			CG_GUILD_REQ_LEVELUP_PAK packet = new CG_GUILD_REQ_LEVELUP_PAK();
			packet.SendPacket();
			return true;
		}

		public void ReqGuildWelfare()
		{
			if (!GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_REQ_WELFARE_PAK packet = new CG_GUILD_REQ_WELFARE_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
		}

		public void ReqGuildDigUpTheHatchet(ulong targetGuildGuid, string szTargetGuildName)
		{
			SendGuildDigUpTheHatchet(targetGuildGuid, 0);
		}

		/// <summary>
		/// Declares war on a guild even when it does not agree.
		/// </summary>
		public void ReqForceGuildDigUpTheHatchet(ulong targetGuildGuid, string szTargetGuildName)
		{
			SendGuildDigUpTheHatchet(targetGuildGuid, 1);
		}

		void SendGuildDigUpTheHatchet(ulong targetGuildGuid, int nInitiateType)
		{
			if (targetGuildGuid == ulong.MaxValue || !GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILD_DIG_UP_THE_HATCHET_PAK packet = new CG_GUILD_DIG_UP_THE_HATCHET_PAK();
			packet.data.targetGuildGuid = targetGuildGuid;
			packet.data.initiateType = nInitiateType;
			packet.SendPacket();
		}

		public void ReqGuildWarPractice(ulong targetGuildGuid)
		{
			if (targetGuildGuid == ulong.MaxValue || !GameManager.PlayerDataPool.IsHaveGuild())
			{
				return;
			}
			CG_GUILDWAR_REQ_PRACTICE_PAK packet = new CG_GUILDWAR_REQ_PRACTICE_PAK();
			packet.data.targetGuildGuid = targetGuildGuid;
			packet.SendPacket();
		}

		public void ReqGuildWarStatistic()
		{
			CG_GUILDWAR_REQ_STATISTIC_PAK packet = new CG_GUILDWAR_REQ_STATISTIC_PAK();
			packet.SendPacket();
		}

		#endregion

		#region 直播

		public void ReqLiveShowRoomList()
		{
			CG_LIVESHOW_REQ_LIST_PAK packet = new CG_LIVESHOW_REQ_LIST_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
			m_bNeedRequestLiveShowInfo = false;
			StartCoroutine(ResetLiveShowInfoTime());
		}

		IEnumerator ResetLiveShowInfoTime()
		{
			yield return new WaitForSeconds(5);
			m_bNeedRequestLiveShowInfo = true;
		}

		public void ReqEnterLiveShowRoom(int nRoomId)
		{
			if (nRoomId < 0)
			{
				return;
			}
			CG_LIVESHOW_ENTER_ROOM_PAK packet = new CG_LIVESHOW_ENTER_ROOM_PAK();
			packet.data.roomId = nRoomId;
			packet.SendPacket();
		}

		public void ReqLeaveLiveShowRoom()
		{
			if (GameManager.PlayerDataPool.m_LiveShowRoomInfo == null)
			{
				return;
			}
			CG_LIVESHOW_LEAVE_ROOM_PAK packet = new CG_LIVESHOW_LEAVE_ROOM_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
		}

		#endregion

		#region 聊天室

		// When the chat room info was last asked, -1 never.
		private float m_fLastReqChatRoomInfoTime = -1f;

		public bool NeedRequestChatRoomInfo
		{
			get { return m_fLastReqChatRoomInfoTime < 0 || Time.time - m_fLastReqChatRoomInfoTime >= c_ChatRoomRequestInfoCoolDown; }
		}

		public void ReqChatRoomInfo()
		{
			CG_CHATROOM_REQ_INFO_PAK packet = new CG_CHATROOM_REQ_INFO_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
			m_fLastReqChatRoomInfoTime = Time.time;
		}

		/// <summary>
		/// The player has just entered a chat room: the room window opens.
		/// </summary>
		public void EnterCurChatRoom()
		{
			m_fLastReqChatRoomInfoTime = Time.time;
			UIManager.ShowUI(UIInfo.ChatRoom);
		}

		#endregion

		#region 场景内传送

		// The teleport asked last and when: standing in a teleport asks once, not every frame.
		private int m_nReqTeleportID = -1;
		private float m_fReqTeleportTime = 0f;
		private const float ReqTeleportInterval = 2f;

		public void ReqTeleportInScene(int nTeleportID)
		{
			if (nTeleportID == m_nReqTeleportID && Time.time - m_fReqTeleportTime < ReqTeleportInterval)
			{
				return;
			}
			Games.Table.Tab_TeleportInScene tabTeleport = Games.Table.TableManager.GetTeleportInSceneByID(nTeleportID, 0);
			if (null == tabTeleport || tabTeleport.SceneId != GameManager.RunningScene || m_bDie)
			{
				return;
			}
			m_nReqTeleportID = nTeleportID;
			m_fReqTeleportTime = Time.time;
			CG_TELEPORT_INSCENE_PAK packet = new CG_TELEPORT_INSCENE_PAK();
			packet.data.teleportId = nTeleportID;
			packet.SendPacket();
		}

		#endregion
	}
}
