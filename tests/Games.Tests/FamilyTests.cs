using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class FamilyTests : LoggedInTest
	{
		[Fact]
		public void CreatingNeedsItsLevelAndTheFamilyInfoSplitsMembersFromApplicants()
		{
			ulong me = ObjManager.MainPlayer.GUID;
			Push(new GC_TEAM_SYNC_TEAMINFO { teamID = 5, memberGuid = new List<ulong> { me, 201 } });
			// The launcher's placeholder lacks the family page on the family window.
			Child<FamilyViewLogic>(Resources.Load<GameObject>(UIInfo.FamilyRoot.path).GetComponent<FamilyController>().m_MyFamily, "FamilyView");
			// Turns the family feature on in the static game config; it is turned off again once
			// the create has been caught.
			GlobeVar._GameConfig.m_bOpenFamily = true;
			UIManager.ShowUI(UIInfo.FamilyRoot);
			RunUntil(() => null != FamilyViewLogic.Instance());
			FamilyViewLogic view = FamilyViewLogic.Instance();

			// Below level 50 the create is refused; at 50 it asks the server.
			List<CG_FAMILY_CREATE> creates = Catch<CG_FAMILY_CREATE>();
			view.m_FamilyNameInput.value = "Clan";
			// At the role's starting level this click must send nothing; only the click after the
			// level is raised to 50 may reach the server.
			view.OnClickCreateFamily();
			ObjManager.MainPlayer.Level = 50;
			view.m_FamilyNameInput.value = "Clan";
			view.OnClickCreateFamily();
			Caught(creates);
			// Caught returns after the first packet, so ten more frames give any second create
			// time to arrive before Assert.Single checks that there is exactly one.
			Frames();
			GlobeVar._GameConfig.m_bOpenFamily = false;
			Assert.Equal("Clan", Assert.Single(creates).familyName);

			GC_FAMILY_RET_INFO info = new GC_FAMILY_RET_INFO { familyGuid = 500, familyName = "Clan", familyChiefGuid = me, familyNotice = "", familyColor = "" };
			info.memberGuid.AddRange(new ulong[] { me, 1001, 1002 });
			info.memberName.AddRange(new[] { "Tester", "Bob", "Carl" });
			// Jobs run parallel to guids and names. Jobs 0 and 1 keep the player and 1001 among
			// members, while job 5 puts 1002 among the applicants, as the two asserts below
			// expect.
			info.memberJob.AddRange(new[] { 0, 1, 5 });
			Push(info);
			Family family = GameManager.PlayerDataPool.FamilyInfo;
			Assert.Equal(new ulong[] { me, 1001 }, family.FamilyMemberList.Keys);
			Assert.Equal(1002ul, Assert.Single(family.FamilyReserveMemberList).Key);
		}

		[Fact]
		public void TheChiefsFirstSwitchOfAnOpenRecruitmentAsksToCloseIt()
		{
			GC_FAMILY_RET_INFO info = new GC_FAMILY_RET_INFO { familyGuid = 500, familyName = "Clan", familyChiefGuid = ObjManager.MainPlayer.GUID, familyNotice = "", familyColor = "", openRecuit = true };
			info.recuitProfession.AddRange(new[] { true, false, false, false, false });
			Push(info);
			// The recruit page of the family window, built here with its switch wired as the window wires it.
			FamilyRecruitLogic page = Child<FamilyRecruitLogic>(null, "Recruit");
			EventDelegate.Add(page.m_on_off.onChange, page.On_OffChange);
			Frames();

			// As chief with recruitment open, the first flip of the switch must raise the
			// confirmation box within three frames.
			Click(page.m_on_off);
			Frames(3);
			Assert.True(UIManager.IsWindowOpen(UIInfo.MessageBox));
			// Cancelled, the next family info puts the switch back without asking again.
			MessageBoxController.Instance().OnClickCancel();
			Push(info);
			Assert.False(UIManager.IsWindowOpen(UIInfo.MessageBox));
		}

		[Fact]
		public void TheAlliedGuildsMembersLeaveTheOwnFormalCountAlone()
		{
			GC_FAMILY_RET_INFO info = new GC_FAMILY_RET_INFO { familyGuid = 500, familyName = "Clan", familyChiefGuid = ObjManager.MainPlayer.GUID, familyNotice = "", familyColor = "" };
			info.memberGuid.AddRange(new ulong[] { ObjManager.MainPlayer.GUID, 1001 });
			info.memberName.AddRange(new[] { "Tester", "Bob" });
			info.memberJob.AddRange(new[] { 0, 1 });
			Push(info);
			GC_FAMILYUNION_RET_INFO union = new GC_FAMILYUNION_RET_INFO { familyGuid = 600, familyName = "Ally", familyChiefGuid = 2001 };
			union.memberGuid.AddRange(new ulong[] { 2001, 2002 });
			union.memberName.AddRange(new[] { "Dan", "Eve" });
			union.memberJob.AddRange(new[] { 0, 1 });
			Push(union);
			Assert.Equal(2, GameManager.PlayerDataPool.FamilyInfo.FamilyUnionMemberList.Count);
			// Only the player and 1001 are formal members. The ally's two members sit in their own
			// list and must not raise this count to 4.
			Assert.Equal(2, GameManager.PlayerDataPool.FamilyInfo.FormalMemberCount);
		}
	}
}
