/*
 * Pushes team syncs into a logged-in session and checks the team window's member rows, the invite
 * and leave requests, and the server's own leave. A whole-team sync sets the team and its members,
 * and a member sync fills one slot by index. GC_TEAM_LEAVE clears the team.
 */
using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class TeamTests : LoggedInTest
	{
		[Fact]
		public void SyncsFillTheTeamWindowLeavingAsksTheServerAndAFullTeamInvitesNoOne()
		{
			ulong me = ObjManager.MainPlayer.GUID;
			Push(new GC_TEAM_SYNC_TEAMINFO { teamID = 5, memberGuid = new List<ulong> { me, 201 }, memberName = new List<string> { "Tester", "Alice" }, memberLevel = new List<int> { 10, 20 } });
			// Index 2 is the third slot, after the two members of the first sync.
			Push(new GC_TEAM_SYNC_MEMBERINFO { index = 2, memberGuid = 202, memberName = "Bob", memberLevel = 33 });

			// The launcher's placeholder lacks the team window's first tab.
			TeamController prefab = Resources.Load<GameObject>(UIInfo.Team.path).GetComponent<TeamController>();
			Child<TabButton>(prefab.m_TabController.gameObject, "MyTeam").targetObject = prefab.myTeamWin.gameObject;
			UIManager.ShowUI(UIInfo.Team);
			RunUntil(() => null != MyTeamController.Instance());
			List<string> rows = new List<string>();
			foreach (TeamMemberItem row in MyTeamController.Instance().m_MemberItems)
			{
				// Unused member rows are hidden, so only the active ones are counted.
				if (row.gameObject.activeSelf) rows.Add(row.LabelName.text);
			}
			Assert.Equal(new[] { "Tester", "Alice", "Bob" }, rows);

			// A full team invites no one; leaving, once the box is answered, asks the server.
			List<CG_REQ_TEAM_INVITE> invites = Catch<CG_REQ_TEAM_INVITE>();
			List<CG_REQ_TEAM_LEAVE> leaves = Catch<CG_REQ_TEAM_LEAVE>();
			// Five members fill the team, so the invite below sends nothing.
			Push(new GC_TEAM_SYNC_TEAMINFO { teamID = 5, memberGuid = new List<ulong> { me, 201, 202, 203, 204 }, memberName = new List<string> { "Tester", "Alice", "Bob", "Carl", "Dora" } });
			ObjManager.MainPlayer.ReqInviteTeam(401);
			ObjManager.MainPlayer.ReqLeaveTeam();
			Frames(3);
			// Leaving first asks for confirmation, and only OK sends the packet with the current
			// team id, 5.
			MessageBoxController.Instance().OnClickOK();
			Caught(leaves);
			Assert.Equal(5, leaves[0].teamID);
			Assert.Empty(invites);
		}

		[Fact]
		public void TheServersLeaveLeavesThePlayerWithoutATeam()
		{
			ulong me = ObjManager.MainPlayer.GUID;
			Push(new GC_TEAM_SYNC_TEAMINFO { teamID = 7, memberGuid = new List<ulong> { me, 201, 202 }, memberName = new List<string> { "Tester", "Alice", "Bob" } });
			Assert.Equal(3, GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount());

			Push(new GC_TEAM_LEAVE());
			Assert.False(GameManager.PlayerDataPool.IsHaveTeam());
			Assert.Equal(0, GameManager.PlayerDataPool.TeamInfo.GetTeamMemberCount());
		}
	}
}
