using System.Collections.Generic;
using Games.Table;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class SkillTests : LoggedInTest
	{
		[Fact]
		public void ACoolDownReachesItsSkillOnlyAndLevellingUpNeedsPoints()
		{
			Placeholders.MainPlayer();
			string profession = "PROFESSIONID=" + ObjManager.MainPlayer.Profession;
			TableRows.Add(TableManager.GetSkillBase(), Tab_SkillBase.SerializableTable,
				TableRows.Row("SkillBase", "ID=100", "NAME=SwordRain", profession),
				TableRows.Row("SkillBase", "ID=200", "NAME=Thunder", profession));
			TableRows.Add(TableManager.GetSkillEx(), Tab_SkillEx.SerializableTable,
				TableRows.Row("SkillEx", "ID=1000", "SKILLBASEID=100", "CDTIMEID=7"),
				TableRows.Row("SkillEx", "ID=1001", "SKILLBASEID=100", "SKILLLEV=1", "CDTIMEID=7"),
				TableRows.Row("SkillEx", "ID=2000", "SKILLBASEID=200", "CDTIMEID=8"));
			TableRows.Add(TableManager.GetSkillLevelUp(), Tab_SkillLevelUp.SerializableTable,
				TableRows.Row("SkillLevelUp", "ID=1000", "NEXTSKILLID=1001", "MUTEXID=-1", "MAXLEVBEFORESAMSARA=5"),
				TableRows.Row("SkillLevelUp", "ID=1001", "NEXTSKILLID=-1", "MUTEXID=-1", "MAXLEVBEFORESAMSARA=5"));
			TableRows.Add(TableManager.GetCoolDownTimeInfo(), Tab_CoolDownTimeInfo.SerializableTable,
				TableRows.Row("CoolDownTimeInfo", "ID=7", "CDTIME=3000"),
				TableRows.Row("CoolDownTimeInfo", "ID=8", "CDTIME=1000"));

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

			// TEMPORARY placeholder until the launcher builds it.
			Placeholders.Window<SkillInfoLogic>(UIInfo.SkillRoot.path);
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
