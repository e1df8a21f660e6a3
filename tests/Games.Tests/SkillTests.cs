using System.Collections.Generic;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class SkillTests : JobTest
	{
		[Fact]
		public void ACoolDownReachesItsSkillOnlyAndLevellingUpNeedsPoints()
		{
			Rows("SkillBase", "SkillEx", "SkillLevelUp", "CoolDownTimeInfo");

			GC_SYN_SKILLINFO skills = new GC_SYN_SKILLINFO();
			skills.skillindex.AddRange(new[] { 0, 1 });
			skills.skillid.AddRange(new[] { 1000, 2000 });
			skills.CDTime.AddRange(new[] { 0, 0 });
			skills.skillAddPoint.AddRange(new[] { 0, 0 });
			skills.skillLayer.AddRange(new[] { 1, 1 });
			Push(skills);
			Push(new GC_CDTIME_UPDATE { CDTimeId = 7, CDTime = 2500 });
			MainPlayerSkillStruct[] own = GameManager.PlayerDataPool.MainPlayerSkillList;
			Assert.InRange(own[0].CDTime, 1, 2500);
			Assert.Equal(0, own[1].CDTime);

			// The skill page as the window (the launcher's placeholder has the root and no page).
			Prefab<SkillInfoLogic>(UIInfo.SkillRoot.path);
			UIManager.ShowUI(UIInfo.SkillRoot);
			RunUntil(() => null != UIControllerBase<SkillInfoLogic>.Instance());
			SkillInfoLogic window = UIControllerBase<SkillInfoLogic>.Instance();
			window.m_SkillInfoItemLogic[0].OnItemClick();
			List<CG_SKILL_LEVEL_UP> levelUps = Catch<CG_SKILL_LEVEL_UP>();
			window.ClickLevelUpSkillBt();
			Push(new GC_SYN_ATTR { skillPoint = 2 });
			window.ClickLevelUpSkillBt();
			Caught(levelUps);
			Frames();
			Assert.Equal(1000, Assert.Single(levelUps).skillId);
		}
	}
}
