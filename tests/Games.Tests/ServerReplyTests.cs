/*
 * Pushes server replies to a logged-in client and checks that they land in the player's data pools
 * and in the open windows for guilds, sword teams, master and pupil, missions, chuan gong and
 * other roles' views. Each test builds a reply, hands it in with Push, and waits with RunUntil for
 * a visible result before asserting more. Tests that expect the client to answer call Catch for
 * that packet kind before the triggering action, then call Caught after it and read the list.
 * Where the launcher's placeholder prefab lacks a page or rows, the test adds them through Child
 * or Scenes.Page before the window is shown.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Mission;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// Server replies pushed after the login reach their handlers and show in the data or window.
	public class GuildReplyTests : LoggedInTest
	{
		[Fact]
		public void GuildInfoAuthorityAndDragonListReachTheGuildAndItsDragonWindow()
		{
			// Guid 1101 is both the chief and the first member. The job list makes 1101 an admin
			// and 1102 a reserve, which the counts below expect to split one into each list.
			GC_GUILD_RET_INFO info = new GC_GUILD_RET_INFO { guildGuid = 700, guildName = "Wolves", guildChiefGuid = 1101 };
			info.memberGuid.AddRange(new ulong[] { 1101, 1102 });
			info.memberName.AddRange(new[] { "Dan", "Eve" });
			info.memberJob.AddRange(new[] { (int)GuildJob.GUILD_ADMIN_JOB, (int)GuildJob.GUILD_RESERVE_JOB });
			Push(info);
			Guild guild = GameManager.PlayerDataPool.GuildInfo;
			RunUntil(() => "Wolves" == guild.GuildName);
			Assert.Equal(1, guild.GuildMemberList.Count);
			Assert.Equal(1, guild.GuildReserveMemberList.Count);

			GC_GUILD_UPDATE_AUTHORITY authority = new GC_GUILD_UPDATE_AUTHORITY();
			authority.authority.Add(5);
			Push(authority);
			// The authority list holds one value, read back as the int at index 0.
			RunUntil(() => 5 == guild.GetAuthorityIntValue(0));

			// The dragon window asks for its list on opening; the reply fills its own guild's row.
			List<CG_GUILD_ASK_DRAGON_LIST> asks = Catch<CG_GUILD_ASK_DRAGON_LIST>();
			UIManager.ShowUI(UIInfo.GuildDragon);
			Caught(asks);
			GC_GUILD_RET_DRAGON_LIST list = new GC_GUILD_RET_DRAGON_LIST { nState = 1 };
			// nPlace is 0 and the window is expected to show "1", so the place label counts from
			// one. The combat value 9000 is shown as is.
			list.selfItem.Add(new _GUILD_DRAGON_LIST_ITEM { nType = (int)GuildZhulongLogic.EDragonType.EDT_ICE, nGuildGuid = 700, szGuildName = "Wolves", nPlace = 0, nGuildCombatValue = 9000 });
			Push(list);
			GuildZhulongLogic dragon = GuildZhulongLogic.Instance();
			RunUntil(() => "Wolves" == dragon.m_SelfName.text);
			Assert.Equal("1", dragon.m_SelfPlace.text);
			Assert.Equal("9000", dragon.m_SelfCombatValue.text);

			// Info for no guild (guid ulong.MaxValue) leaves the player without one.
			Push(new GC_GUILD_RET_INFO { guildGuid = ulong.MaxValue, guildName = "Gone" });
			// The guild's member list is expected to be emptied as well, not only the have-guild
			// flag cleared.
			RunUntil(() => !GameManager.PlayerDataPool.IsHaveGuild());
			Assert.Equal(0, guild.GuildMemberList.Count);
		}

		[Fact]
		public void GuildListAnswerShowsItsGuildsAsRowsOfTheOpenGuildList()
		{
			// The launcher's placeholder holds no rows in the list.
			GuildListController prefab = Resources.Load<GameObject>(UIInfo.GuildListRoot.path).GetComponent<GuildListController>();
			// Three rows are added to the prefab's wrap content, one more than the reply's guilds.
			// The final assertion expects exactly two name/chief pairs, in reply order.
			for (int i = 0; i < 3; i++) Child<GuildListItemLogic>(prefab.m_WrapController.m_WrapContent.gameObject, "Item" + i);
			List<CG_GUILD_REQ_LIST> asks = Catch<CG_GUILD_REQ_LIST>();
			UIManager.ShowUI(UIInfo.GuildListRoot);
			Caught(asks);

			GC_GUILD_RET_LIST list = new GC_GUILD_RET_LIST();
			list.guildGuid.AddRange(new ulong[] { 801, 802 });
			list.guildName.AddRange(new[] { "Wolves", "Bears" });
			list.guildChiefName.AddRange(new[] { "Dan", "Eve" });
			// The rows are read right after Push with no frames run, so the list is expected to be
			// filled as the reply is handled.
			Push(list);
			List<string> rows = new List<string>();
			foreach (GuildListItemLogic row in GuildListController.Instance().GetComponentsInChildren<GuildListItemLogic>())
			{
				rows.Add(row.m_GuildNameLabel.text + "/" + row.m_ChiefNameLabel.text);
			}
			Assert.Equal(new[] { "Wolves/Dan", "Bears/Eve" }, rows);
		}

		[Fact]
		public void GuildRewardTipOpensTheClosedRewardWindowOnTheGuildList()
		{
			// One guild award row and two player award rows, so a grid built from the guild table
			// is expected to hold one child.
			TestTables.Rows("GuildStuffFightGuildAward", TestTables.Row("GuildStuffFightGuildAward", "ID=1"));
			TestTables.Rows("GuildStuffFightPlayerAward", TestTables.Row("GuildStuffFightPlayerAward", "ID=1"), TestTables.Row("GuildStuffFightPlayerAward", "ID=2"));
			// The reward window of the finish view, not shown yet, with its two tabs.
			GuildStuffFightRewardWindow reward = Scenes.Page<GuildStuffFightRewardWindow>(null, "Reward");
			Child<TabButton>(reward.m_tabController.gameObject, "PersonReward");
			Child<TabButton>(reward.m_tabController.gameObject, "GuildReward");
			reward.objRewardItem = Scenes.Page<GuildStuffFightRewardItem>(null, "Item").gameObject;

			// Index 0 is expected to highlight the GuildReward tab, the second tab added above.
			// Two frames run before the tab and the grid are read.
			reward.ShowReward(0);
			Frames(2);
			Assert.Equal("GuildReward", reward.m_tabController.GetHighlightTab().name);
			Assert.Equal(1, reward.objRewardGrid.transform.childCount);
		}

		[Fact]
		public void PersonalRewardShowsBoundYuanbaoGoldAndSilverByTheirOwnIcons()
		{
			// The three currencies are set to nonzero values, and the icons are expected in the
			// fixed order bound yuanbao, gold, silver.
			TestTables.Rows("GuildStuffFightPlayerAward", TestTables.Row("GuildStuffFightPlayerAward", "ID=1", "BINDYUANBAO=50", "GOLD=7", "SILVER=3"));
			GuildStuffFightRewardItem item = Scenes.Page<GuildStuffFightRewardItem>(null, "Item");
			// The lookup is by ID 1 and a second argument of 0.
			item.InitSelfRewardItem(Games.Table.TableManager.GetGuildStuffFightPlayerAwardByID(1, 0));
			Assert.Equal(new[] { "bangdingyuanbao", "jinbi", "yinbi" }, System.Array.ConvertAll(item.itemIcons, icon => icon.m_Icon.spriteName));
		}
	}

	public class SwordTeamReplyTests : LoggedInTest
	{
		[Fact]
		public void OwnTeamInfoSwitchesTheOpenWindowAndAnotherTeamOpensTheTargetWindow()
		{
			// The player has no team yet, so the opened window is expected to show its create
			// view.
			SwordTeamController.OpenSwordTeamUI();
			Frames(2);
			SwordTeamController window = SwordTeamController.Instance();
			Assert.True(window.m_MySwordTeamCreat.activeSelf);

			GC_SWORDTEAM_RET_INFO info = new GC_SWORDTEAM_RET_INFO { swordteamGuid = 900, swordteamName = "Blades", swordteamChiefGuid = 1201, swordteamScore = 321 };
			info.memberGuid.AddRange(new ulong[] { 1201, 1202 });
			info.memberName.AddRange(new[] { "Fay", "Gil" });
			Push(info);
			RunUntil(() => "Blades" == GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamName);
			Assert.Equal(2, GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamMemberList.Count);
			Assert.True(window.m_MySwordTeam.activeSelf);
			Assert.False(window.m_MySwordTeamCreat.activeSelf);

			GC_SWORDTEAM_RET_OTHERINFO other = new GC_SWORDTEAM_RET_OTHERINFO { swordteamGuid = 901, swordteamName = "Arrows", swordteamChiefGuid = 1301 };
			other.memberGuid.AddRange(new ulong[] { 1301, 1302 });
			other.memberName.AddRange(new[] { "Ann", "Ben" });
			// Info about another team opens the target window. The player's own team name must
			// stay "Blades", so the handler is expected to keep this reply apart from the player's
			// own team data.
			Push(other);
			RunUntil(() => UIManager.IsWindowOpen(UIInfo.SwordTeamTargetRoot));
			SwordTeamTargetViewLogic target = SwordTeamTargetViewLogic.Instance();
			Assert.Equal("Ann", target.m_SwordTeamMember[0].m_Names.text);
			Assert.Equal("Blades", GameManager.PlayerDataPool.SwordTeamInfo.SwordTeamName);

			GC_SWORDTEAM_RET_LIST list = new GC_SWORDTEAM_RET_LIST();
			list.swordteamGuid.AddRange(new ulong[] { 900, 901 });
			list.swordteamName.AddRange(new[] { "Blades", "Arrows" });
			Push(list);
			// The list reply fills the list pool with two entries, counted separately from the
			// player's own team.
			RunUntil(() => 2 == GameManager.PlayerDataPool.swordteamList.SwordTeamInfoList.Count);

			// Info for no team (guid ulong.MaxValue) takes the open window back to the create view.
			Push(new GC_SWORDTEAM_RET_INFO { swordteamGuid = ulong.MaxValue });
			RunUntil(() => window.m_MySwordTeamCreat.activeSelf);
			Assert.False(window.m_MySwordTeam.activeSelf);
		}
	}

	public class MasterReplyTests : LoggedInTest
	{
		[Fact]
		public void MasterSyncKeepsThePupilsAndAMakeRequestAsksThePlayer()
		{
			// Two apprentices and a master guid are synced. The checks read them back through
			// MasterData's count and its per-guid queries.
			GC_MASTER_SYNC sync = new GC_MASTER_SYNC { CurMasterPoint = 120, MasterGUID = 1400 };
			sync.ApprenticeGUID.AddRange(new ulong[] { 1301, 1302 });
			Push(sync);
			RunUntil(() => 2 == MasterData.GetApprenticeCount());
			Assert.True(MasterData.IsMyApprentice(1302));
			Assert.True(MasterData.IsMyMaster(1400));

			// A make request with no text is ignored (the reply after it has arrived, and no box is up);
			// with text it asks, and OK agrees at the server.
			Push(new GC_MASTER_PROCESS { Type = (int)MasterData.Master_Process.Master_Process_Make, Content = "" });
			// This reply is pushed after the empty request, so waiting on its effect shows the
			// empty request has been handled before the check that no message box is open.
			Push(new GC_MASTER_PROAPPRENTICE_ADD { ApprenticeGuid = 1302, ProIndex = 0 });
			RunUntil(() => MasterData.IsMyProApprentice(1302));
			Assert.False(UIManager.IsWindowOpen(UIInfo.MessageBox));
			// Catching starts before the request with text, so the agreement sent on OK is
			// collected.
			List<CG_MASTER_PROCESS> answers = Catch<CG_MASTER_PROCESS>();
			Push(new GC_MASTER_PROCESS { Type = (int)MasterData.Master_Process.Master_Process_Make, Content = "Take me as pupil?" });
			RunUntil(() => UIManager.IsWindowOpen(UIInfo.MessageBox));
			Assert.Equal("Take me as pupil?", MessageBoxController.Instance().m_LabelText.text);
			MessageBoxController.Instance().OnClickOK();
			Caught(answers);
			// A make request is answered with the agree type, not the make type it came with.
			Assert.Equal((int)MasterData.Master_Process.Master_Process_Agree, answers[0].Type);
		}

		[Fact]
		public void CandidatesListFillsTheFindMasterPageThroughItsTagFilter()
		{
			// The launcher's placeholder lacks the find-master tab and page on the master window.
			MasterRootLogic master = Resources.Load<GameObject>(UIInfo.MasterRoot.path).GetComponent<MasterRootLogic>();
			// The page's item resource is set to the candidate item type, so each list entry
			// becomes a FindMasterAndPupilItemLogic whose name label the rows lambda reads.
			FindMasterAndPupilLogic page = Scenes.Page<FindMasterAndPupilLogic>(master.gameObject, "FindMasterPage", Scenes.With("m_ListItemRes", typeof(FindMasterAndPupilItemLogic)));
			Child<TabButton>(master.m_TabController.gameObject, "FindMaster").targetObject = page.gameObject;
			// The saved tab name makes the window open on the added FindMaster tab, whose target
			// is the page built above.
			MasterRootLogic.SavedTabName = "FindMaster";
			UIManager.ShowUI(UIInfo.MasterRoot);
			RunUntil(() => null != FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns());
			FindMasterAndPupilLogic find = FindMasterAndPupilLogic.GetFindMasterAndPupilLogicIns();
			System.Func<string[]> rows = () => System.Array.ConvertAll(find.m_ListRoot.GetComponentsInChildren<FindMasterAndPupilItemLogic>(), item => item.m_PlayerName.text);

			GC_MASTERPUPILLBLIST_RET list = new GC_MASTERPUPILLBLIST_RET();
			list.lbItems.AddRange(new[] { Candidate("Ann", 7, 9), Candidate("Ben", 9), Candidate("Cid", 7) });
			Push(list);
			// No frames run after Push, so the candidates are expected on the page in reply order
			// as soon as the reply is handled.
			Assert.Equal(new[] { "Ann", "Ben", "Cid" }, rows());

			// Tag 7 chosen keeps the two who carry it.
			find.OnFilterValueChanged(true, 7);
			Frames();
			Assert.Equal(new[] { "Ann", "Cid" }, rows());
		}

		static _MASTERPUPILLBITEM Candidate(string name, params int[] tags)
		{
			// Empty strings for guild and head picture keep those fields set. The tags become the
			// candidate's label list.
			return new _MASTERPUPILLBITEM { playerName = name, playerGuildName = "", playerHeadPicName = "", masterpupilLbs = new List<int>(tags) };
		}
	}

	public class MissionReplyTests : LoggedInTest
	{
		[Fact]
		public void MissionSyncAndAcceptFillTheMissionList()
		{
			GC_MISSION_SYNC_LIST sync = new GC_MISSION_SYNC_LIST();
			sync.nMisID.AddRange(new[] { 10, 12 });
			sync.yState.AddRange(new[] { (int)MISSTATE.MISSTATE_ACCEPTED, (int)MISSTATE.MISSTATE_COMPLETED });
			sync.yQuality.AddRange(new[] { 0, 0 });
			sync.yFlag.AddRange(new[] { 0, 0 });
			sync.tAcptTime.AddRange(new long[] { 100, 200 });
			// Sixteen parameters for two missions, with only index 11 set to 5. The assertion
			// expects it as mission 12's parameter 3, which matches eight parameters per mission
			// (1 × 8 + 3 = 11).
			for (int i = 0; i < 16; i++) sync.nParam.Add(i == 11 ? 5 : 0);
			// The done flags are filled with 128 zeros.
			for (int i = 0; i < 128; i++) sync.DoneFlag.Add(0);
			Push(sync);
			RunUntil(() => MissionManager.IsHaveMis(10));
			Assert.Equal(MISSTATE.MISSTATE_COMPLETED, MissionManager.GetMisState(12));
			Assert.Equal(5, MissionManager.GetMisParam(12, 3));

			// An accept for no mission (id -1) is not kept; the one after it is.
			Push(new GC_MISSION_ACCEPT_RET { nMisID = -1, yState = (int)MISSTATE.MISSTATE_ACCEPTED });
			// Waiting for mission 14 shows the -1 accept before it was handled, so the check that
			// -1 was not kept cannot pass early.
			Push(new GC_MISSION_ACCEPT_RET { nMisID = 14, yState = (int)MISSTATE.MISSTATE_ACCEPTED });
			RunUntil(() => MissionManager.IsHaveMis(14));
			Assert.Equal(MISSTATE.MISSTATE_ACCEPTED, MissionManager.GetMisState(14));
			Assert.False(MissionManager.IsHaveMis(-1));
		}

		[Fact]
		public void ASecondChuanGongInfoRedrawsTheOpenOrderBoard()
		{
			// The launcher's placeholder lacks the order board on the chuan gong window.
			Child<ChuanGongMissionView>(Resources.Load<GameObject>(UIInfo.ChuanGongRoot.path), "ChuanGongMissionView");
			// The reward 300 is expected in the pool's random mission info before the window
			// opens.
			GC_CHUANGONG_INFO info = new GC_CHUANGONG_INFO { TotalMissionWildExp = 1000, RandomOwnerGuid = 7777, RandomReward = 300 };
			Push(info);
			RunUntil(() => 300 == GameManager.PlayerDataPool.ChuangongInfo.RandomMissionInfo.Reward);
			ChuanGongRootLogic.ShowChuanGongUI();
			RunUntil(() => null != ChuanGongMissionView.Instance());
			ChuanGongMissionView view = ChuanGongMissionView.Instance();
			Assert.Equal("300", view.m_CompleteReward.text);
			// The same packet object is pushed again with only the reward changed, and the already
			// open order board is expected to redraw to 999 without being reopened.
			info.RandomReward = 999;
			Push(info);
			RunUntil(() => "999" == view.m_CompleteReward.text);
			// The window is closed so it is not left open after the test.
			UIManager.CloseUI(UIInfo.ChuanGongRoot);
		}
	}

	public class OtherRoleReplyTests : LoggedInTest
	{
		[Fact]
		public void AnotherRolesInfoOpensTheViewWindowFilledFromIt()
		{
			GC_RET_VIEWOTHERROLEINFO info = new GC_RET_VIEWOTHERROLEINFO { playername = "Other" };
			info.roleviewinfo = new _ROLEVIEWINFO { Level = 40, profession = 1, CurHp = 500, MaxHp = 1000, defense = 77 };
			Push(info);
			RunUntil(() => UIManager.IsWindowOpen(UIInfo.ViewOtherPlayerRoot));
			OtherRoleViewController view = OtherRoleViewController.Instance();
			// Label 0 is expected to join current and max HP as "500/1000", and label 3 to show
			// defense.
			Assert.Equal("500/1000", view.m_AttrInfos.m_CombatAttrValueLable[0].text);
			Assert.Equal("77", view.m_AttrInfos.m_CombatAttrValueLable[3].text);
		}

		[Fact]
		public void ViewingASecondRoleShowsItsHairAndWeaponPolishOnThePreview()
		{
			TestTables.Rows("ProfessionConfig_FakeObject", TestTables.Row("ProfessionConfig_FakeObject", "ID=1", "PLAYERFAKEOBJID1=7"));
			TestTables.Rows("FakeObject", TestTables.Row("FakeObject", "ID=7"));
			// Hair ids 30 and 31 map to models 301 and 311 through the AVATARMODELID_MALE2 column.
			// Weapon polish 40 and 41 map to effects 401 and 411 through TIANYIN1. Profession 1's
			// fake object is 7.
			TestTables.Rows("ItemVisual", TestTables.Row("ItemVisual", "ID=30", "AVATARMODELID_MALE2=301"), TestTables.Row("ItemVisual", "ID=31", "AVATARMODELID_MALE2=311"));
			TestTables.Rows("EffectVisual", TestTables.Row("EffectVisual", "ID=40", "TIANYIN1=401"), TestTables.Row("EffectVisual", "ID=41", "TIANYIN1=411"));
			GC_RET_VIEWOTHERROLEINFO info = new GC_RET_VIEWOTHERROLEINFO { playername = "Other", HairId = 30, WeaponPolishVisual = 40 };
			info.roleviewinfo = new _ROLEVIEWINFO { Level = 40, profession = 1 };
			Push(info);
			RunUntil(() => UIManager.IsWindowOpen(UIInfo.ViewOtherPlayerRoot));
			OtherRoleEquipsLogic equips = OtherRoleViewController.Instance().m_equipInfos;
			RunUntil(() => null != equips.m_FakeObjSpin.target);
			// The preview is captured once. The later checks read this same object, so a second
			// view is expected to update it rather than build another.
			Obj_Fake preview = equips.m_FakeObjSpin.target.GetComponent<Obj_Fake>();
			Assert.Equal(301, preview.FakeAvatar.HairId);
			Assert.Equal(401, preview.FakeAvatar.WeaponPolishEffect_RHand);

			info.playername = "Second";
			info.HairId = 31;
			info.WeaponPolishVisual = 41;
			// The same packet object is pushed again with a new name, hair and polish. Waiting on
			// the name label makes sure the second view is shown before its hair and polish are
			// checked.
			Push(info);
			RunUntil(() => "Second" == equips.m_PlayerName.text);
			Assert.Equal(311, preview.FakeAvatar.HairId);
			Assert.Equal(411, preview.FakeAvatar.WeaponPolishEffect_RHand);
		}
	}
}
