/*
 * Drives the soul body window from server updates and checks the attribute it shows, the refine
 * request it sends, the lock state of an attribute, the value ranges for this level and the next,
 * and the combat value shown in another player's soul body tips. Each test writes its own table
 * rows through TestTables, pushes a soul body update or a role view reply, waits for the data or
 * window, and then reads labels or caught packets. Numbers on the labels come from the level row's
 * stats combined with each attribute's own value.
 */
using System.Collections.Generic;
using Games.Item;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class SoulBodyTests : LoggedInTest
	{
		[Fact]
		public void UpdateShowsTheAttributesRefiningWithoutItemsSendsNothingWithItemsSends()
		{
			// MAINATTRTYPE2 is 5 while the other main attribute types stay 0. The second attribute
			// is then expected to read the level row's ATTACK of 20 where the first reads MAXHP.
			TestTables.Rows("SoulBody", TestTables.Row("SoulBody", "ID=1", "MAINATTRTYPE2=5"));
			// Refining a level-1 attribute is expected to cost 3 of item 16000.
			TestTables.Rows("SoulBodyAttrLevel", TestTables.Row("SoulBodyAttrLevel", "ID=1", "LEVELITEMID=16000", "LEVELITEMNUM=3", "MAXHP=100", "ATTACK=20"));
			TestTables.Rows("CommonItem", TestTables.Row("CommonItem", "ID=16000", "NAME=SoulStone", "CLASSID=3", "STALLID=-1"));
			GC_UPDATE_SOULBODY update = new GC_UPDATE_SOULBODY();
			update.index = 0;
			update.soulbody = new _SOULBODY();
			update.soulbody.id = 1;
			update.soulbody.isactive = true;
			for (int i = 0; i < 6; i++)
			{
				// Main attribute values run 7 to 12, one per attribute.
				update.soulbody.attr.Add(new _SOULBODYATTR { isactive = true, level = 1, mainattrvalue = 7 + i, assistattrtype = -1 });
			}
			Push(update);
			RunUntil(() => null != GameManager.PlayerDataPool.GetCurSoulBody());

			SoulBodyController.ShowNormal();
			RunUntil(() => null != SoulBodyController.Instance());
			Frames(2);
			SoulBodyController window = SoulBodyController.Instance();
			// The first attribute is chosen on opening: MaxHP 100 of its level plus its own 7.
			Assert.EndsWith(": 107", window.m_ChooseMainAttrLabel.text);
			window.m_AttrItem[1].OnItemClick();
			// The second attribute shows attack 20 plus its own 8, giving 28, and clicking it
			// makes it the chosen attribute for the refine below.
			Assert.EndsWith(": 28", window.m_ChooseMainAttrLabel.text);

			List<CG_SOULBODY_ZAOHUA> refine = Catch<CG_SOULBODY_ZAOHUA>();
			window.OnZaoHuaClick();
			// Without the stones the refine click is expected to raise a message box. Cancelling
			// it must send nothing.
			MessageBoxController.Instance().OnClickCancel();
			Frames();
			Assert.Empty(refine);
			GC_UPDATEITEM stones = new GC_UPDATEITEM();
			stones.packtype = (int)ItemPack.Type.TYPE_BACKPACK;
			stones.packindex = 0;
			// Three stones in backpack slot 0 meet the level row's cost of 3, so the next click is
			// expected to send the refine directly.
			stones.item = new _ITEM { guid = 9001, dataid = 16000, stackcount = 3 };
			Push(stones);
			RunUntil(() => GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(16000) == 3);
			window.OnZaoHuaClick();
			Caught(refine);
			Assert.Equal(0, refine[0].soulbodyindex);
			// The request names soul body 0 and attribute 1, the one clicked earlier.
			Assert.Equal(1, refine[0].attrindex);
			UIManager.CloseUI(UIInfo.YuanYingRoot);
		}

		[Fact]
		public void ALockedAttributeWithoutAnUnlockRowStillOpensThePanel()
		{
			TestTables.Rows("SoulBody", TestTables.Row("SoulBody", "ID=1"));
			TestTables.Rows("SoulBodyAttrLevel", TestTables.Row("SoulBodyAttrLevel", "ID=1", "MAXHP=100"));
			GC_UPDATE_SOULBODY update = new GC_UPDATE_SOULBODY();
			update.index = 0;
			update.soulbody = new _SOULBODY();
			update.soulbody.id = 1;
			update.soulbody.isactive = true;
			for (int i = 0; i < 6; i++)
			{
				// Only the sixth attribute, index 5, is inactive.
				update.soulbody.attr.Add(new _SOULBODYATTR { isactive = i < 5, level = 1, mainattrvalue = 7, assistattrtype = -1 });
			}
			Push(update);
			RunUntil(() => null != GameManager.PlayerDataPool.GetCurSoulBody());

			SoulBodyController.ShowNormal();
			RunUntil(() => null != SoulBodyController.Instance());
			Frames(2);
			SoulBodyController window = SoulBodyController.Instance();
			// The sixth attribute is locked and the unlock table has no row for it.
			Assert.True(window.m_AttrItem[5].m_LockObject.activeSelf);
			// With no unlock row the label is expected to be empty, not an error. The first
			// attribute still reads 100 plus 7.
			Assert.Equal(string.Empty, window.m_AttrItem[5].m_UnlockLabel.text);
			Assert.EndsWith(": 107", window.m_ChooseMainAttrLabel.text);
			UIManager.CloseUI(UIInfo.YuanYingRoot);
		}

		[Fact]
		public void TheNextLevelRangeUsesTheNextLevelsRandomMaximum()
		{
			// String 8714 formats the range as "{0}~{1}".
			TestTables.Rows("StrDictionary", "8714\tsoul body range\t{0}~{1}");
			TestTables.Rows("SoulBody", TestTables.Row("SoulBody", "ID=1"));
			TestTables.Rows("SoulBodyAttrLevel", TestTables.Row("SoulBodyAttrLevel", "ID=1", "LEVELITEMNUM=3", "RANDOMATTRMAX=0.1", "MAXHP=100"),
				TestTables.Row("SoulBodyAttrLevel", "ID=2", "LEVELITEMNUM=3", "RANDOMATTRMAX=0.5", "MAXHP=200"));
			GC_UPDATE_SOULBODY update = new GC_UPDATE_SOULBODY();
			update.index = 0;
			update.soulbody = new _SOULBODY();
			update.soulbody.id = 1;
			update.soulbody.isactive = true;
			for (int i = 0; i < 6; i++)
			{
				// No main attribute value is set, so the ranges come only from the level rows.
				update.soulbody.attr.Add(new _SOULBODYATTR { isactive = true, level = 1, assistattrtype = -1 });
			}
			Push(update);
			RunUntil(() => null != GameManager.PlayerDataPool.GetCurSoulBody());

			SoulBodyController.ShowNormal();
			RunUntil(() => null != SoulBodyController.Instance());
			Frames(2);
			SoulBodyController window = SoulBodyController.Instance();
			// Level 1 ranges over 100 to 110, level 2 over 200 to 300.
			Assert.Equal("100~110", window.m_ChooseMainRangeLabel.text);
			Assert.Equal("200~300", window.m_ChooseNextMainRangeLabel.text);
			UIManager.CloseUI(UIInfo.YuanYingRoot);
		}

		[Fact]
		public void TipsOfAnotherPlayersSoulBodyRateItsCombatValueByThatPlayersProfession()
		{
			// The other player's profession is picked to differ from the main player's, so a value
			// rated by the main player's profession would not match.
			int other = 1 == ObjManager.MainPlayer.Profession ? 2 : 1;
			TestTables.Rows("StrDictionary", "8719\tsoul body combat\t{0}");
			// Only the other profession has a row, with COMBATVALUEREFIX 200.
			TestTables.Rows("ProfessionConfig_All", TestTables.Row("ProfessionConfig_All", "ID=" + other, "COMBATVALUEREFIX=200"));
			TestTables.Rows("SoulBody", TestTables.Row("SoulBody", "ID=1"));
			TestTables.Rows("SoulBodyAttrLevel", TestTables.Row("SoulBodyAttrLevel", "ID=1", "MAXHP=100"));
			// The test gives no model rows, so the view builds no model of the other player.
			UIManager.ShowUI(UIInfo.ViewOtherPlayerRoot);
			RunUntil(() => null != OtherRoleViewController.Instance());
			OtherRoleViewController.Instance().m_equipInfos = null;
			GC_RET_VIEWOTHERROLEINFO info = new GC_RET_VIEWOTHERROLEINFO { playername = "Other" };
			info.roleviewinfo = new _ROLEVIEWINFO { Level = 40, profession = other };
			_SOULBODY soulbody = new _SOULBODY { id = 1, isactive = true };
			soulbody.attr.Add(new _SOULBODYATTR { isactive = true, level = 1, assistattrtype = -1 });
			info.SoulBody.Add(soulbody);
			Push(info);

			// The soul body switch in the shared game config is turned on only around the click
			// and turned off again at once, so it does not stay on for later tests.
			Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenSoulBody = true;
			OtherRoleViewController.Instance().OnSoulBodyClick();
			Games.GlobeDefine.GlobeVar._GameConfig.m_IsOpenSoulBody = false;
			RunUntil(() => null != SoulBodyTipsController.Instance());
			// MaxHP 100 at 0.2 a point is 20, doubled by the other player's profession.
			Assert.Equal("40", SoulBodyTipsController.Instance().m_CombatValueLabel.text);
		}
	}
}
