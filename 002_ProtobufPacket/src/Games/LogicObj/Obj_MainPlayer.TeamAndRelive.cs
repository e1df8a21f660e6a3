/*
 * Holds the main player's social, death/relive, sword team, team, team-follow and auto-team logic,
 * mostly as thin senders over shared state in GameManager.PlayerDataPool. Most request methods
 * check local state, show a centre notice or return silently on failure, then build a packet, fill
 * its data and call SendPacket. Confirmation flows open an OK/Cancel box whose OK callback checks
 * the state again before sending, because the state can change while the box is open.
 * System.UInt64.MaxValue is treated as "no guid" throughout. Two flags throttle sword team
 * requests and are re-enabled by coroutines, and UpdateAutoTeam counts down two PlayerDataPool
 * counters that trigger the mercenary, copy-scene and big-world prompts.
 */
using UnityEngine;
using System.Collections;
using System.Security;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;

using Games.GlobeDefine;
using Games.Table;
using Games.Item;

namespace Games.LogicObj
{
	public partial class Obj_MainPlayer:Obj_Player
	{
		/// <summary>
		/// Resolves a head picture URL: the player's own guid reads SelfRelationData; any other
		/// guid is checked in recent contacts first, then in friends, and the first list that
		/// contains it decides the result. Returns an empty string when neither list has it.
		/// </summary>
		public string TryGetPlayerHeadPicName(ulong playerGuid)
		{
			if (playerGuid == base.GUID)
			{
				return GameManager.PlayerDataPool.SelfRelationData.PersonalLHPUrl;
			}
			else
			{
				// If the guid is listed here but its info comes back null, the method returns
				// empty without ever consulting FriendList.
				if (GameManager.PlayerDataPool.RecentContactList.IsExist(playerGuid))
				{
					Relation relationInfo = GameManager.PlayerDataPool.RecentContactList.GetTargetFriendInfo(playerGuid);
					if (relationInfo != null)
					{
						return relationInfo.PersonalLHPUrl;
					}
					else
					{
						return string.Empty;
					}
				}

				if (GameManager.PlayerDataPool.FriendList.IsExist(playerGuid))
				{
					Relation relationInfo = GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(playerGuid);
					if (relationInfo != null)
					{
						return relationInfo.PersonalLHPUrl;
					}
					else
					{
						return string.Empty;
					}
				}

				return string.Empty;
			}
		}

		#region 社会系统

		/// <summary>
		/// The team number and leader flag are kept in fields because only relationInfo is passed
		/// through to the load callback as its param.
		/// </summary>
		private void ShowSpacePanelOutSide(Relation relationInfo, int teamNum = -1, bool isTeamLeader = false)
		{
			m_outsideShowSpacePanelIsTeamLeader = isTeamLeader;
			m_outsideShowSpacePanelTeamNum = teamNum;
			UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoadedForSpace, relationInfo);
		}
		
		/// <summary>
		/// Runs as the load callback for SocialRoot and does nothing on failure. Otherwise it opens
		/// the relation view, sets the entry type to viewing another player's space and refreshes
		/// the panel. RelationToFriend is assigned only after that refresh, and only when param
		/// really is a Relation.
		/// </summary>
		public void OnSocialLoadedForSpace(bool bSuccess, object param)
		{
			if (!bSuccess)
			{
				return;
			}
			if (SocialRootController.Instance() != null)
			{
				SocialRootController.Instance().OpenRelation();
				SocialRootController.EnterRelationType = SocialRootController.RELATION_ENTER_TYPE.RELATION_VIEW_OTHERPERSONALSPACE;
				SocialRootController.Instance().UpdateRelationPanel();
				
				Relation relationInfo = param as Relation;
				if (relationInfo != null)
				{
					SocialRootController.RelationToFriend = relationInfo;
				}
			}
		}

		#endregion

		#region 死亡和复活

		/// <summary>
		/// 进入尸体状态
		/// </summary>
		/// <returns></returns>
		public override bool OnCorpse()
		{
			//主角不需要坐下的动作
			base.OnCorpse();

			// Popups are closed before the relive panel is shown; when there is no UIManager
			// instance, only the ShowUI call runs.
			if (UIManager.Instance())
			{
				UIManager.Instance().CloseAllPopUI(false);
			}
			UIManager.ShowUI(UIInfo.ReliveRoot);

			return true;
		}

		/// <summary>
		/// 进入死亡状态
		/// </summary>
		/// <returns></returns>
		public override bool OnDie()
		{
			// Returns false with no side effects unless Die is already set, so the state change
			// and every UI step below run only for a dead player.
			if ( !Die )
			{
				return false;
			}
		
			//切换状态
			base.OnDie();

			// 自动战斗的寻路
			if(null != GameManager.AutoSearch)
			{
				GameManager.AutoSearch.Stop();
			}

			// The navigation agent is destroyed on death; OnRelife calls InitNavAgent to create a
			// new one when NavAgent is null.
			if (null != NavAgent)
			{
			    Destroy(NavAgent);	
			}

			if (UIManager.Instance())
			{
				UIManager.Instance().CloseAllPopUI(false);
			}
			UIManager.ShowUI(UIInfo.ReliveRoot);
			if(JoyStickController.Instance() != null)
			{
				JoyStickController.Instance().ReleaseJoyStick();
			}
			// The death position is stored for OnRelife, which may build an auto-search path back
			// to it.
			m_DiePos = this.Position;            
			BreakCollect();
			return true;
		}

		/// <summary>
		/// 进入复活（活着）状态
		/// </summary>
		/// <returns></returns>
		public override bool OnRelife()
		{

			// 重回常态
			base.OnRelife();
            
			if ( null == NavAgent )
			{
				InitNavAgent( );
			}
            
			UIManager.CloseUI( UIInfo.ReliveRoot );

			// With auto combat on, builds a path to the x and z of m_DiePos in the running scene,
			// unless IsPointAroundMoHuaShouShen reports that point. Nothing happens if AutoSearch
			// is null.
			if ( IsOpenAutoCombat( ) && !IsPointAroundMoHuaShouShen(m_DiePos) )
			{
				AutoSearchPoint me = new AutoSearchPoint( GameManager.RunningScene, m_DiePos.x, m_DiePos.z, false, 0);
				if ( GameManager.AutoSearch != null )
				{
					GameManager.AutoSearch.BuildPath(me);     
				}
			}

			// One-shot flag: it is cleared before the death notice is shown, so the notice appears
			// once for each time the flag is set.
			if (DeathNoticeController.ShowAfterDeath)
			{
				DeathNoticeController.ShowAfterDeath = false;
				UIManager.ShowUI(UIInfo.DeathNoticeRoot);
			}
			
			return true;
		}

		#endregion

		#region 剑灵

		public bool NeedRequestSwordTeamInfo
		{
			get
			{
				return m_bNeedRequestSwordTeamInfo;
			}
			set
			{
				m_bNeedRequestSwordTeamInfo = value;
			}
		}

		public bool NeedRequestSwordTeamList
		{
			get
			{
				return m_bNeedRequestSwordTeamList;
			}
			set
			{
				m_bNeedRequestSwordTeamList = value;
			}
		}

		public void ReqInviteSwordTeam(ulong playerGuid)
		{
			CG_SWORDTEAM_INVITE_PAK packet = new CG_SWORDTEAM_INVITE_PAK();
			packet.data.invitedGuid = playerGuid;
			packet.SendPacket();
		}
		/// <summary>
		/// Sends the list request, then throttles it: NeedRequestSwordTeamList turns false and a
		/// coroutine sets it back to true after 30 seconds. Each call starts its own coroutine, so
		/// the earliest pending one re-enables the flag.
		/// </summary>
		public void ReqSwordTeamList()
		{
			CG_SWORDTEAM_REQ_LIST_PAK packet = new CG_SWORDTEAM_REQ_LIST_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
			JustRequestSwordTeamList();
		}
		public void JustRequestSwordTeamList()
		{
			m_bNeedRequestSwordTeamList = false;
			StartCoroutine(ResetSwordTeamListTime());
		}
		/// <summary>
		/// Runs as a coroutine on this component, so the reset relies on this object staying active
		/// for the full 30 seconds.
		/// </summary>
		System.Collections.IEnumerator ResetSwordTeamListTime()
		{
			yield return new WaitForSeconds(30);
			m_bNeedRequestSwordTeamList = true;
		}

		/// <summary>
		/// Same throttling pattern as the list request, but with a 5 second window;
		/// ReqOtherSwordTeamInfo changes neither flag.
		/// </summary>
		public void ReqSwordTeamInfo()
		{
			CG_SWORDTEAM_REQ_INFO_PAK packet = new CG_SWORDTEAM_REQ_INFO_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
			JustRequestSwordTeamInfo();
		}
		/// <summary>
		/// With no argument, System.UInt64.MaxValue is sent as the target guid unchanged.
		/// </summary>
		public void ReqOtherSwordTeamInfo(ulong tarSwordTeamGuid = System.UInt64.MaxValue)
		{
			CG_SWORDTEAM_REQ_OTHERINFO_PAK packet = new CG_SWORDTEAM_REQ_OTHERINFO_PAK();
			packet.data.requester = GUID;
			packet.data.tarSwordTeamGuid = tarSwordTeamGuid;
			packet.SendPacket();
		}
		public void JustRequestSwordTeamInfo()
		{
			m_bNeedRequestSwordTeamInfo = false;
			StartCoroutine(ResetSwordTeamInfoTime());
		}
		System.Collections.IEnumerator ResetSwordTeamInfoTime()
		{
			yield return new WaitForSeconds(5);
			m_bNeedRequestSwordTeamInfo = true;
		}

		/// <summary>
		/// The checks run in this order: feature switch, non-empty name, measured name length of at
		/// most 12, level of at least 75, and being in a team. The first failing check shows its
		/// notice and stops. For example, a 13-unit name at level 80 gets notice 7072 before the
		/// level is checked. After sending, the create window closes without waiting for a reply.
		/// </summary>
		public void ReqCreateSwordTeam(string swordteamName)
		{
			if (!GlobeVar._GameConfig.m_bOpenSwordTeam)
			{
				Utils.CentreNotice(7113);//剑灵系统尚未开启
				return;
			}

			if (swordteamName.Length <= 0)
			{
				Utils.CentreNotice(7071);// 剑灵名称不能为空！
				return;
			}
			if (Utils.GetUIStringProbableLength(swordteamName) > 12)
			{
				Utils.CentreNotice(7072);// 剑灵名称超出长度限制！
				return;
			}
			if (this.Level < 75)
			{
				Utils.CentreNotice(7109);// 玩家等级需达到 {0} 级才能创建剑灵。
				return;
			}
			if (!GameManager.PlayerDataPool.IsHaveTeam())
			{
				Utils.CentreNotice(7090);// 玩家当前没有队伍不能创建剑灵
				return;
			}

			CG_SWORDTEAM_CREATE_PAK packet = new CG_SWORDTEAM_CREATE_PAK();
			packet.data.swordteamName = swordteamName;
			packet.SendPacket();
            if (SwordTeamCreateLogic.Instance() != null)
            {
                SwordTeamCreateLogic.Instance().OnCloseWindow();
            }
		}
		/// <summary>
		/// Does nothing without a sword team; otherwise it asks for confirmation, and the actual
		/// leave packet is sent from MsgBoxLeaveSwordTeamOK.
		/// </summary>
		public void ReqLeavSwordTeam()
		{
			if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid == System.UInt64.MaxValue)
			{
				return;
			}

			MessageBoxController.OpenOKCancelBox(
				StrDictionary.GetClientDictionaryString("#{7085}", GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamName),
				string.Empty,
				MsgBoxLeaveSwordTeamOK,
				null,
				MessageBoxController.PASSWORD.INVALID);
		}
		/// <summary>
		/// Checks the membership again because the player may have lost their sword team while the
		/// box was open.
		/// </summary>
		void MsgBoxLeaveSwordTeamOK()
		{
			if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid == System.UInt64.MaxValue)
			{
				return;
			}

			CG_SWORDTEAM_LEAVE_PAK packet = new CG_SWORDTEAM_LEAVE_PAK();
			packet.data.requester = GUID;
			packet.SendPacket();
		}
		/// <summary>
		/// Checks in order: level, then existing sword team (each shows a notice), then the
		/// sentinel guid, which returns silently; this is the default when no argument is given.
		/// </summary>
		public void ReqJoinSwordTeam(ulong swordteamGuid = System.UInt64.MaxValue)
		{
			if (Level < 75)
			{
				Utils.CentreNotice(7102);
				return;
			}
			
			if (GameManager.PlayerDataPool.IsHaveSwordTeam())
			{
				Utils.CentreNotice(7104);
				return;
			}

			if (swordteamGuid == System.UInt64.MaxValue)
			{
				return;
			}

			CG_SWORDTEAM_JOIN_PAK packet = new CG_SWORDTEAM_JOIN_PAK();
			if (packet != null)
			{
				packet.data.swordteamGuid = swordteamGuid;

				if (swordteamGuid != System.UInt64.MaxValue)
				{
					packet.SendPacket();
				}
			}
		}
		/// <summary>
		/// The wait notice 7089 is shown right after sending and does not depend on any reply.
		/// </summary>
		public void ReqJoinOtherPlayerSwordTeam(ulong PlayerGuid, string strPlayerName)
		{
			if (PlayerGuid == System.UInt64.MaxValue)
			{
				return;
			}

			if (Level < 75)
			{
				Utils.CentreNotice(7102); // 等级不够，不能加入剑灵。
				return;
			}

			if (GameManager.PlayerDataPool.IsHaveSwordTeam())
			{
				Utils.CentreNotice(7104); // 玩家已经拥有剑灵，不能再申请加入其他人的剑灵。
				return;
			}

			CG_SWORDTEAM_JOIN_OTHERPLAYER_PAK packet = new CG_SWORDTEAM_JOIN_OTHERPLAYER_PAK();
			if (packet != null)
			{
				packet.data.userGuid = PlayerGuid;
				packet.data.userName = strPlayerName;
				packet.SendPacket();
			}
			Utils.CentreNotice(7089);// 剑灵入队请求已发送，请耐心等待回复。
		}
		/// <summary>
		/// Sends only when the player's own entry in SwordTeamMemberList exists and has Job 0; any
		/// other case returns silently with no notice.
		/// </summary>
		public void ReqKickSwordTeamMember(ulong kickedGuid)
		{
			if (kickedGuid == System.UInt64.MaxValue)
			{
				return;
			}

			if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid == System.UInt64.MaxValue)
			{
				return;
			}

			SwordTeamMember member = null;
			if (!GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamMemberList.TryGetValue(GUID, out member))
			{
				return;
			}
			if (member.Job != 0)
			{
				return;
			}

			CG_SWORDTEAM_KICK_PAK packet = new CG_SWORDTEAM_KICK_PAK();
			packet.data.kicked = kickedGuid;
			packet.SendPacket();
		}
		/// <summary>
		/// agree is passed through unchanged as the packet's isAgree value; only the chief
		/// (IsSwordTeamChief) may send it.
		/// </summary>
		public void ReqApproveSwordTeamMember(ulong approver, int agree)
		{
			if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid == System.UInt64.MaxValue)
			{
				return;
			}

			if (!GameManager.PlayerDataPool.IsSwordTeamChief())
			{
				Utils.CentreNotice(707);
				return;
			}

			CG_SWORDTEAM_APPROVE_RESERVE_PAK packet = new CG_SWORDTEAM_APPROVE_RESERVE_PAK();
			packet.data.approver = approver;
			packet.data.isAgree = agree;
			packet.SendPacket();
		}
		/// <summary>
		/// Validates the team, chief, approver and membership, then caches approver in
		/// m_CacheChangeMasterGuid for the confirmation box. OK sends a job change with jobID 0 for
		/// the cached guid, and both OK and Cancel reset the cache to MaxValue.
		/// </summary>
		public void ReqChangeSwordTeamMaster(ulong approver)
		{
			SwordTeam swordteam = GameManager.PlayerDataPool.SwordTeamInfo;
			if (swordteam == null)
			{
				return;
			}

			if (swordteam.SwordTeamGuid == System.UInt64.MaxValue)
			{
				return;
			}

			if (swordteam.SwordTeamChiefGuid != GUID)
			{
				Utils.CentreNotice(707);
				return;
			}

			if (approver == System.UInt64.MaxValue)
			{
				return;
			}

			SwordTeamMember member = null;
			if (!swordteam.SwordTeamMemberList.TryGetValue(approver, out member))
			{
				return;
			}

			m_CacheChangeMasterGuid = approver;

			MessageBoxController.OpenOKCancelBox(
				StrDictionary.GetClientDictionaryString("#{7107}", member.MemberName),
				string.Empty,
				MsgBoxChangeSwordTeamMasterOK,
				MsgBoxChangeSwordTeamMasterCancel,
				MessageBoxController.PASSWORD.INVALID);
		}
		/// <summary>
		/// Checks the team and chief again at click time; an early return leaves
		/// m_CacheChangeMasterGuid set until the next request or Cancel.
		/// </summary>
		void MsgBoxChangeSwordTeamMasterOK()
		{
			if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamGuid == System.UInt64.MaxValue
				|| m_CacheChangeMasterGuid == System.UInt64.MaxValue)
			{
				return;
			}

			if (GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamChiefGuid != GUID)
			{
				Utils.CentreNotice(707);
				return;
			}

			CG_SWORDTEAM_JOB_CHANGE_PAK packet = new CG_SWORDTEAM_JOB_CHANGE_PAK();
			packet.data.approver = m_CacheChangeMasterGuid;
			packet.data.jobID = 0;
			packet.SendPacket();
			m_CacheChangeMasterGuid = System.UInt64.MaxValue;
		}
		void MsgBoxChangeSwordTeamMasterCancel()
		{
			m_CacheChangeMasterGuid = System.UInt64.MaxValue;
		}

		#endregion

		#region 队伍

		/// <summary>
		/// The leader is whoever sits at index 0 of TeamInfo; a TeamID of -1 means the player has
		/// no team.
		/// </summary>
		public bool IsTeamLeader()
		{
			if (GameManager.PlayerDataPool.TeamInfo.TeamID == -1)
			{
				return false;
			}
			if (GUID == GameManager.PlayerDataPool.TeamInfo.GetTeamMember(0).Guid)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same test as the overload above, for any guid; the sentinel guid always returns false.
		/// </summary>
		public bool IsTeamLeader(ulong guid)
		{
			if (GameManager.PlayerDataPool.TeamInfo.TeamID == -1 || guid == System.UInt64.MaxValue)
			{
				return false;
			}
			if (guid == GameManager.PlayerDataPool.TeamInfo.GetTeamMember(0).Guid)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Blocks only when the player is in a team that is already full. Otherwise the packet
		/// carries the current target id and level range from PlayerDataPool along with inviteType.
		/// </summary>
		public void ReqInviteTeam(ulong playerGuid, int inviteType = 0)
		{
			if (GameManager.PlayerDataPool.IsHaveTeam() && GameManager.PlayerDataPool.TeamInfo.IsFull())
			{
				Utils.CentreNotice(48);
				return;
			}

			CG_REQ_TEAM_INVITE_PAK packet = new CG_REQ_TEAM_INVITE_PAK();
			packet.data.guid = playerGuid;
			packet.data.targetId = GameManager.PlayerDataPool.SelectTargetId;
			packet.data.minLv = GameManager.PlayerDataPool.TargetMinLv;
			packet.data.maxLv = GameManager.PlayerDataPool.TargetMaxLv;
			packet.data.invitetype = inviteType;
			packet.SendPacket();
        }
		public void ReqJoinTeam(ulong teamMemberGuid)
		{
			CG_REQ_TEAM_JOIN_PAK packet = new CG_REQ_TEAM_JOIN_PAK();
			packet.data.teamMemberGuid = teamMemberGuid;
			packet.SendPacket();
		}
		/// <summary>
		/// Always sends result 1; this method has no way to send a refusal.
		/// </summary>
		public void ReqAllowJoin(ulong m_RequesterGuid)
		{
			CG_JOIN_TEAM_REQUEST_RESULT_PAK packet = new CG_JOIN_TEAM_REQUEST_RESULT_PAK();
			packet.data.requesterGuid = m_RequesterGuid;
			packet.data.result = 1;
			packet.SendPacket();
		}
		public void ReqCleanList()
		{
			CG_CLEAN_TEAM_APPLICANTLIST_PAK packet = new CG_CLEAN_TEAM_APPLICANTLIST_PAK();
			packet.SendPacket();
		}
		/// <summary>
		/// Only the message text differs; both boxes use LeaveTeamOk and the empty LeaveTeamCancel.
		/// </summary>
		public void ReqLeaveTeam()
		{
			// 只要还雇佣了佣兵就是二次确认框
			if (PVPData.MercenaryEmployedList.Count > 0)
			{
                MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(1519),
                    string.Empty,
                    LeaveTeamOk,
					LeaveTeamCancel, MessageBoxController.PASSWORD.INVALID);
			}
			else
			{
				MessageBoxController.OpenOKCancelBox( StrDictionary.GetDicByID( 5241 ),
                    string.Empty, LeaveTeamOk, LeaveTeamCancel, MessageBoxController.PASSWORD.INVALID);
			}
		}
		/// <summary>
		/// TeamID is read when OK is clicked, not when the box was opened.
		/// </summary>
		void LeaveTeamOk()
		{
			CG_REQ_TEAM_LEAVE_PAK packet = new CG_REQ_TEAM_LEAVE_PAK();
			packet.data.teamID = GameManager.PlayerDataPool.TeamInfo.TeamID;
			packet.SendPacket();
		}
		void LeaveTeamCancel()
		{ }
		public void ReqKickTeamMember(ulong teamMemberGuid)
		{
			if (teamMemberGuid == System.UInt64.MaxValue)
			{
				return;
			}
			
			CG_REQ_TEAM_KICK_MEMBER_PAK packet = new CG_REQ_TEAM_KICK_MEMBER_PAK();
			packet.data.teamMemberGuid = teamMemberGuid;
			packet.SendPacket();
		}
		public void ReqChangeTeamLeader(ulong teamMemberGuid)
		{
			if (teamMemberGuid == System.UInt64.MaxValue)
			{
				return;
			}
			
			CG_REQ_TEAM_CHANGE_LEADER_PAK packet = new CG_REQ_TEAM_CHANGE_LEADER_PAK();
			packet.data.teamMemberGuid = teamMemberGuid;
			packet.SendPacket();
		}
		/// <summary>
		/// Local cleanup after leaving a team. TeamInfo is cleaned first, so every UI refresh below
		/// runs after the team data is cleared. The team chat red dot is reset, and
		/// HandleUpdateNewChatRed called, only if it was set.
		/// </summary>
		public void LeaveTeam()
		{
			GameManager.PlayerDataPool.TeamInfo.CleanUp();
			if (TeamList.Instance() != null)
			{
				TeamList.Instance().ClearTeamListUI();
			}
			if (GameManager.PlayerDataPool.ChatHistory.NewChat_Team)
			{
				GameManager.PlayerDataPool.ChatHistory.NewChat_Team = false;
				GameManager.PlayerDataPool.HandleUpdateNewChatRed();
			}
			if (ChatInfoController.Instance() != null)
			{
				ChatInfoController.Instance().UpdateTabShow("Team");
			}
			if (ChatFrameController.Instance() != null)
			{
				ChatFrameController.Instance().UpdateVoiceBtnShow();
			}
			if (LeftInfoController.Instance() != null)
			{
				LeftInfoController.Instance().UpdateRedFlagShow();
			}
			// 刷新自动寻路显示
			if (AutoCombatFlagController.Instance() != null)
			{
				AutoCombatFlagController.Instance().UpdateSingleFlag();
			}
		}
		#endregion
		#region teamFollow
		/// <summary>
		/// State lives in PlayerDataPool rather than on this object; setting it to true also breaks
		/// auto combat, while setting it to false has no side effect.
		/// </summary>
		public override bool IsInTeamFollow
		{
			set
			{
				GameManager.PlayerDataPool.IsInTeamFollow = value;
				if (GameManager.PlayerDataPool.IsInTeamFollow)
				{
					BreakAutoCombatState(true);
				}
			}
			get
			{
				return GameManager.PlayerDataPool.IsInTeamFollow;
			}
		}
		/// <summary>
		/// Does nothing if already following; otherwise asks to follow and breaks any collect in
		/// progress.
		/// </summary>
		public void AskTeamFollow()
		{
			if (IsInTeamFollow)
			{
				return;
			}
			CG_ASK_FOLLOW_PAK packet = new CG_ASK_FOLLOW_PAK();
			packet.SendPacket();
			if (ObjManager.MainPlayer != null)
			{
				ObjManager.MainPlayer.BreakCollect();
			}
		}
		public void ReqTeamFollow(ulong playerGuid)
		{
			if (playerGuid == System.UInt64.MaxValue)
			{
				return;
			}
			CG_TEAM_INVITEFOLLOW_PAK packet = new CG_TEAM_INVITEFOLLOW_PAK();
			packet.data.memberGuid = playerGuid;
			packet.SendPacket();
		}
		/// <summary>
		/// Sends the quit request only while following; the local flag is not changed here.
		/// </summary>
		public void AskLeaveTeamFollow()
		{
			if (!IsInTeamFollow)
			{
				return;
			}
			CG_ASK_QUITFOLLOW_PAK packet = new CG_ASK_QUITFOLLOW_PAK();
			packet.SendPacket();
		}
		/// <summary>
		/// Sends the summon request with no local checks and breaks any collect in progress, like
		/// AskTeamFollow.
		/// </summary>
		public void ReqCallMember()
		{
			CG_TEAM_CALLMEMBER_PAK packet = new CG_TEAM_CALLMEMBER_PAK();
			packet.SendPacket();
			if (ObjManager.MainPlayer != null)
			{
				ObjManager.MainPlayer.BreakCollect();
			}
		}
		#endregion
		#region 好友
		/// <summary>
		/// Goes through every slot of the member array, skipping invalid slots, the player's own
		/// guid and guids already in FriendList. It sends one RETTYPE_TRYADD request for each
		/// remaining member.
		/// </summary>
		public void ReqAddFriendToTeam()
		{
			TeamMember[] teamMember = GameManager.PlayerDataPool.TeamInfo.teamMember;
			for ( int i = 0; i < teamMember.Length; ++i )
			{			
				if ( teamMember[i].IsValid() )
				{
					ulong memberGUID = teamMember[i].Guid;
					if ( memberGUID != base.GUID && !GameManager.PlayerDataPool.FriendList.IsExist( memberGUID ) )
					{
						ReqAddFriend( memberGUID, AddFrienType.RETTYPE_TRYADD );
					}
				}
			}
		}
		#endregion
		#region 自动组队
		public delegate void DelWaitLeaveTransStone(object param);

        /// <summary>
        /// Each call ticks two counters down by one. When AutoTeamCD drops from 1 to 0, the
        /// mercenary prompt is shown unless the copy-scene prompt was shown instead, and then both
        /// countdowns restart. When BigWorldCpySceneWait reaches 0, a missing platform row returns
        /// before the wait is reset, so that branch stays idle until something else resets it.
        /// </summary>
        private void UpdateAutoTeam()
        {
            if (GameManager.PlayerDataPool.AutoTeamCD > 0)
            {
                --GameManager.PlayerDataPool.AutoTeamCD;
                if (GameManager.PlayerDataPool.AutoTeamCD <= 0)
                {
                    GameManager.PlayerDataPool.AutoTeamCD = 0;
                    if (!IsAutoCallMisCopyScene())
                    {
                        GuYongUI();
                    }
                    GameManager.PlayerDataPool.StartAutoTeamCountDown();
                    GameManager.PlayerDataPool.ResetBigWorldCopySceneWait();
                }
            }

            //过一段时间尝试连接外网
            if (GameManager.PlayerDataPool.BigWorldCpySceneWait > 0)
            {
                --GameManager.PlayerDataPool.BigWorldCpySceneWait;

                if (GameManager.PlayerDataPool.BigWorldCpySceneWait <= 0)
                {
                    Tab_TeamPlatform tabinfo = Team.GetTeamPlatfInfo(
                        GameManager.PlayerDataPool.AutoTeamTargetId);
                    if (tabinfo == null)
                    {
                        return;
                    }

                    // The big-world prompt needs a big-world connection, the config switch and a
                    // scene that can load in the big world; the wait is reset either way.
                    if (GameManager.IsConnectBW && GlobeVar._GameConfig.m_IsOpenBigWorldCopyScene && IsSceneValidInBigWorld(tabinfo.SceneID))
                    {
                        MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(7004), string.Empty,
                                                          AgreeConnectBW, 
                                                          DisagreeConnectBW, MessageBoxController.PASSWORD.INVALID);
                    }
                    GameManager.PlayerDataPool.ResetBigWorldCopySceneWait();
                }
            }

        }

        /// <summary>
        /// Acts as a predicate with a side effect: it returns true only after opening the
        /// copy-scene prompt, which is what suppresses the mercenary prompt in UpdateAutoTeam.
        /// </summary>
        bool IsAutoCallMisCopyScene()
        {
            if (!GameManager.PlayerDataPool.AutoTeamState)
            {
                return false;
            }

            if (!MisConstVal.IsSpecialMisCopySceneTeamTargetId(GameManager.PlayerDataPool.AutoTeamTargetId))
            {
                return false;
            }

            MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(5728), string.Empty,
                                                  OnSingleCallMisCopyScene,
                                                  null, MessageBoxController.PASSWORD.INVALID);
            return true;
        }

        // 玩家点确认召唤副本怪物.
        void OnSingleCallMisCopyScene()
        {
            Tab_TeamPlatform tabinfo = Team.GetTeamPlatfInfo(
            GameManager.PlayerDataPool.AutoTeamTargetId);
            if (tabinfo == null)
            {
                return;
            }

            // Opens the target's scene with grade 0 and mode 1 when in a team, otherwise mode 0,
            // and then ends auto-teaming.
            CG_OPEN_COPYSCENE_PAK packet = new CG_OPEN_COPYSCENE_PAK();
            packet.data.SceneID = tabinfo.SceneID;
            packet.data.Grade = 0;
            packet.data.Mode = (GameManager.PlayerDataPool.IsHaveTeam()) ? 1 : 0;
            packet.SendPacket();

            AutoTeamData.EndAutoTeam();
        }

        /// <summary>
        /// True only when the scene class row exists and its IsBigWorldLoad is positive.
        /// </summary>
        bool IsSceneValidInBigWorld(int SceneID)
        {
            Tab_SceneClass xTabInfo = Table.TableManager.GetSceneClassByID(SceneID, 0);
            if (xTabInfo != null && xTabInfo.IsBigWorldLoad > 0)
            {
                return true;
            }

            return false;
        }

		/// <summary>
		/// Shows the mercenary prompt only when auto-team is on, the platform row exists, the team
		/// has fewer than 3 members, mercenary uses remain and the row allows mercenaries
		/// (CanMercenary equals 1).
		/// </summary>
		void GuYongUI()
		{
			if (!GameManager.PlayerDataPool.AutoTeamState)
			{
				return;
			}
			
			Tab_TeamPlatform tabinfo = Team.GetTeamPlatfInfo(
				GameManager.PlayerDataPool.AutoTeamTargetId);
			if (tabinfo == null)
			{
				return;
			}
			
			if (GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount()
				>= 3)
			{
				return;
			}

			if (PVPData.MercenaryTimesLeft <= 0)
			{
				return;
			}

			if (tabinfo.CanMercenary != 1)
			{
				return;
			}

			MessageBoxController.OpenOKCancelBox(StrDictionary.GetDicByID(1866), string.Empty,
				                                 AgreeGuYong, 
				                                 DisagreeGuYong, MessageBoxController.PASSWORD.INVALID);
		}
        /// <summary>
        /// Ends the current auto-team and restarts it in the big world with the row's scene and
        /// grade and the pool's level range. If the row is missing, auto-teaming ends with no
        /// restart.
        /// </summary>
        void AgreeConnectBW()
        {
            AutoTeamData.EndAutoTeam();

            // 重新组队
            Tab_TeamPlatform tabinfo = Team.GetTeamPlatfInfo(
            GameManager.PlayerDataPool.AutoTeamTargetId);
            if (tabinfo != null)
            {
                AutoTeamData.BeginAutoTeam_BW(tabinfo.SceneID,
                   tabinfo.Grade,
                   GameManager.PlayerDataPool.TargetMinLv,
                   GameManager.PlayerDataPool.TargetMaxLv,
                   GameManager.PlayerDataPool.AutoTeamTargetId);
            }
        }

        void DisagreeConnectBW()
        {
        }
		/// <summary>
		/// Checks the state again at click time and also skips when a mercenary window is already
		/// open or the team's target differs from the auto-team target.
		/// </summary>
		void AgreeGuYong()
		{
			if (!GameManager.PlayerDataPool.AutoTeamState)
			{
				return;
			}
			
			if (GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount()
				>= 3)
			{
				return;
			}
			
			if (MercenaryWindow.Instance() != null)
			{
				return;
			}

			int targetId = GameManager.PlayerDataPool.AutoTeamTargetId;
			if (GameManager.PlayerDataPool.IsHaveTeam()
				&& targetId != GameManager.PlayerDataPool.TeamInfo.TargetId)
			{
				return;
			}

			Tab_TeamPlatform tabinfo = Team.GetTeamPlatfInfo(targetId);
			if (tabinfo == null || 1 != tabinfo.CanMercenary)
			{
				return;
			}
			
			// With a team, its own level range is used; without one, 1 and Team.GetMaxLevel are
			// the starting values passed through Team.GetLv along with the row's MinLevel and
			// IsAll.
			int minLv = 1;
			int maxLv = Team.GetMaxLevel();
			
			if (GameManager.PlayerDataPool.IsHaveTeam())
			{
				minLv = GameManager.PlayerDataPool.TeamInfo.MinLevel;
				maxLv = GameManager.PlayerDataPool.TeamInfo.MaxLevel;
			}
			else
			{
				minLv = Team.GetLv(targetId, minLv,
				                           tabinfo.MinLevel, true, tabinfo.IsAll == 1);
				maxLv = Team.GetLv(targetId, maxLv,
				                           tabinfo.MinLevel, false, tabinfo.IsAll == 1);
			}
			
			CG_MERCENARY_LIST_REQ_PAK xTagPacket = new CG_MERCENARY_LIST_REQ_PAK();
			xTagPacket.data.sceneclass = tabinfo.SceneID;
			xTagPacket.data.diffcult = tabinfo.Grade;
			xTagPacket.data.targetId = targetId;
			xTagPacket.data.minLv = minLv;
			xTagPacket.data.maxLv = maxLv;
			xTagPacket.SendPacket();
		}

		void DisagreeGuYong()
		{
		}

		#endregion

    }
}
