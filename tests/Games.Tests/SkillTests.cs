/*
 * Checks the skill data a login sync builds and the skill window's level-up button. The two skills
 * of profession 4 use cool-down ids 7 and 8, and an update for id 7 must touch only the skill that
 * uses it. The skill window opens once its prefab has been given the missing tab and page. The
 * level-up button is then pressed once without points and once with them.
 */
using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class SkillTests : LoggedInTest
	{
		[Fact]
		public void ACoolDownReachesItsSkillOnlyAndLevellingUpNeedsPoints()
		{
			// Profession 4: the role LoggedInTest creates.
			TestTables.Rows("SkillBase",
				TestTables.Row("SkillBase", "ID=100", "NAME=SwordRain", "PROFESSIONID=4"),
				TestTables.Row("SkillBase", "ID=200", "NAME=Thunder", "PROFESSIONID=4"));
			TestTables.Rows("SkillEx",
				TestTables.Row("SkillEx", "ID=1000", "SKILLBASEID=100", "CDTIMEID=7"),
				TestTables.Row("SkillEx", "ID=1001", "SKILLBASEID=100", "SKILLLEV=1", "CDTIMEID=7"),
				TestTables.Row("SkillEx", "ID=2000", "SKILLBASEID=200", "CDTIMEID=8"));
			TestTables.Rows("SkillLevelUp",
				TestTables.Row("SkillLevelUp", "ID=1000", "NEXTSKILLID=1001", "MUTEXID=-1", "MAXLEVBEFORESAMSARA=5"),
				TestTables.Row("SkillLevelUp", "ID=1001", "NEXTSKILLID=-1", "MUTEXID=-1", "MAXLEVBEFORESAMSARA=5"));
			TestTables.Rows("CoolDownTimeInfo", "7\tt\t3000", "8\tt\t1000");

			GC_SYN_SKILLINFO skills = new GC_SYN_SKILLINFO();
			skills.skillindex.AddRange(new[] { 0, 1 });
			skills.skillid.AddRange(new[] { 1000, 2000 });
			skills.CDTime.AddRange(new[] { 0, 0 });
			skills.skillAddPoint.AddRange(new[] { 0, 0 });
			skills.skillLayer.AddRange(new[] { 1, 1 });
			Push(skills);
			Push(new GC_CDTIME_UPDATE { CDTimeId = 7, CDTime = 2500 });
			MainPlayerSkillStruct[] own = GameManager.PlayerDataPool.MainPlayerSkillList;
			// The range allows the 2500 ms to tick down between the push and the check.
			Assert.InRange(own[0].CDTime, 1, 2500);
			Assert.Equal(0, own[1].CDTime);

			// The launcher's placeholder lacks the skill tab and its page.
			SkillRootLogic prefab = Resources.Load<GameObject>(UIInfo.SkillRoot.path).GetComponent<SkillRootLogic>();
			Child<TabButton>(prefab.m_TabContronller.gameObject, SkillRootLogic.TAB_SKILL).targetObject = Scenes.Page<SkillInfoLogic>(prefab.gameObject, "SkillInfo").gameObject;
			UIManager.ShowUI(UIInfo.SkillRoot);
			RunUntil(() => null != UIControllerBase<SkillInfoLogic>.Instance());
			SkillInfoLogic window = UIControllerBase<SkillInfoLogic>.Instance();
			window.m_SkillInfoItemLogic[0].OnItemClick();
			List<CG_SKILL_LEVEL_UP> levelUps = Catch<CG_SKILL_LEVEL_UP>();
			// There are no skill points yet, so this press sends nothing.
			window.ClickLevelUpSkillBt();
			Push(new GC_SYN_ATTR { skillPoint = 2 });
			window.ClickLevelUpSkillBt();
			Caught(levelUps);
			Frames();
			// Only the press made after the points arrived was sent. It names the current skill
			// row 1000, whose level-up row leads to 1001.
			Assert.Equal(1000, Assert.Single(levelUps).skillId);
		}
	}
}
