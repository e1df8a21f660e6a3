/*
 * Checks the gem page of the equipment upgrade window: a pushed GC_UPDATE_GEM_INFO places a gem in
 * the ring's first hole, and putting a gem sends nothing until a gem from the bag is chosen, then
 * one CG_PUT_GEM with that item and the ring slot.
 */
using System.Collections.Generic;
using Games.Item;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class GemTests : LoggedInTest
	{
		[Fact]
		public void GemInfoFillsTheSlotsPutWithoutGemIsRefusedAndWithOneSends()
		{
			TestTables.Rows("CommonItem", ItemTests.Item(3001, "RubyGem", 2, 3));
			TestTables.Rows("GemAttr", TestTables.Row("GemAttr", "ID=3001", "NAME=RubyGem", "LEVEL=1", "BASECLASS=1", "ATTRCLASS=1", "ATTACK=50"));
			string[] open = new string[4];
			for (int i = 0; i < open.Length; i++)
			{
				open[i] = TestTables.Row("GemOpenLimit", "ID=" + (i + 1), "RINGOPENLEVEL=1");
			}
			TestTables.Rows("GemOpenLimit", open);
			EquipmentTests.Intensity();
			int ring = GemLogic.GetEquipPackSlot((int)GemLogic.UIIndex.RING);

			GC_UPDATE_GEM_INFO info = new GC_UPDATE_GEM_INFO();
			for (int i = 0; i < 44; i++)
			{
				// The 44 entries run four per equipment slot, so entry ring * 4 is the ring's
				// first hole; for a ring slot of 2 that would be entry 8.
				info.gemid.Add(i == ring * 4 ? 3001 : -1);
				info.gemslotlevel.Add(0);
			}
			Push(info);
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 0, 301, 3001, 4));
			PlayerData data = GameManager.PlayerDataPool;
			RunUntil(() => data.GemData.GetGemId(ring, 0) == 3001 && data.BackPack.GetItem(0).IsValid());
			Assert.Equal(-1, data.GemData.GetGemId(ring, 1));

			data.mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_GEM;
			data.mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_MAIN;
			data.mEIEquip = null;
			data.mEIParam1 = ring;
			data.mEIParam2 = 1;
			UIManager.ShowUI(UIInfo.EquipIntensity);
			Frames(2);
			GemLogic page = GemLogic.Instance();
			Assert.Contains("RubyGem", page.m_GemNameLabel[0].text);

			List<CG_PUT_GEM> put = Catch<CG_PUT_GEM>();
			page.OnClickPutGem();
			page.OnClickGemItem(data.BackPack.GetItem(0));
			// The first click has no gem chosen; the single message after another frame shows only
			// the second click sent.
			page.OnClickPutGem();
			Caught(put);
			Frames();
			Assert.Single(put);
			Assert.Equal(301UL, put[0].itemguid);
			Assert.Equal(ring, put[0].equipslot);
		}
	}
}
