/*
 * Covers three item uses. In the qian kun dai, combining with no stuff sends nothing, while
 * combining after putting two bag stacks sends one make request with their guids and counts. The
 * inherit page, reached from an equipment's tips, shows the item's first random attribute. A batch
 * use of five box keys takes all three bound keys first and only two from the unbound stack.
 */
using System.Collections.Generic;
using Games.Item;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// Items: crafting in the qian kun dai, inheriting between equipments, using box keys.
	public class ItemUseTests : LoggedInTest
	{
		/// <summary>
		/// Puts an item into a bag slot with createtime 1 and the given values appended to its
		/// dynamic data.
		/// </summary>
		void PushItem(int index, ulong guid, int dataId, int count, params int[] dynamic)
		{
			GC_UPDATEITEM packet = ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, index, guid, dataId, count);
			packet.item.createtime = 1;
			packet.item.dynamicdata.AddRange(dynamic);
			Push(packet);
		}

		[Fact]
		public void CombineSendsTheStuffOfTheMatchingFormula()
		{
			TestTables.Rows("CommonItem",
				"4001\tStuffA\tStuffA\t0\t0\tabout StuffA\t3\t2\t2\t0\t0\t10\t1\t1\t-1\t1\t1\t1\t1\t1\t-1",
				"4002\tStuffB\tStuffB\t0\t0\tabout StuffB\t3\t2\t2\t0\t0\t10\t1\t1\t-1\t1\t1\t1\t1\t1\t-1",
				"5001\tProduct\tProduct\t0\t0\tabout Product\t3\t2\t2\t0\t0\t10\t1\t1\t-1\t1\t1\t1\t1\t1\t-1");
			TestTables.Rows("QianKunDaiFormula", "1\tf\t0\t0\t5001\t1\t0\t0\t1\t4001\t2\t4002\t1\t-1\t0\t-1\t0\t-1\t0\t-1\t0\t-1");
			ObjManager.MainPlayer.Level = 60;
			PushItem(8, 401, 4001, 2);
			PushItem(9, 402, 4002, 1);
			List<CG_QIANKUNDAI_MAKE> make = Catch<CG_QIANKUNDAI_MAKE>();
			QianKunDaiController.OpenUI();
			RunUntil(() => null != QianKunDaiController.Instance() && QianKunDaiController.Instance().isActiveAndEnabled);
			QianKunDaiController bag = QianKunDaiController.Instance();

			// This click comes before any stuff is put; the single make caught below shows it sent
			// nothing.
			bag.OnCombineClick();
			bag.PutQianKunDai(GameManager.PlayerDataPool.BackPack.GetItem(8));
			bag.PutQianKunDai(GameManager.PlayerDataPool.BackPack.GetItem(9));
			bag.OnCombineClick();

			Caught(make);
			Assert.Single(make);
			// Guids follow the order the stacks were put; counts 2 and 1 are the whole stacks
			// pushed into slots 8 and 9.
			Assert.Equal(new ulong[] { 401, 402 }, make[0].StuffGuid);
			Assert.Equal(new[] { 2, 1 }, make[0].StuffCount);
			Assert.Equal(1, make[0].MakeCount);
		}

		[Fact]
		public void InheritPageFromTheTipsListsTheEquipmentAttributes()
		{
			TestTables.Rows("CommonItem", "2002\tBronzeSword\tBronzeSword\t0\t0\tabout BronzeSword\t1\t2\t2\t0\t0\t10\t0\t10\t-1\t1\t1\t1\t1\t1\t-1");
			TestTables.Rows("EquipAttr", "2002\te\t0\t0\t0\t0\t0\t0\t0\t0\t0\t150\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t1\t1\t0\t1\t0\t1\t0");
			ObjManager.MainPlayer.Level = 60;
			// The strengthen window's inherit page behind its tab.
			EquipIntensityController window = Resources.Load<GameObject>(UIInfo.EquipIntensity.path).GetComponent<EquipIntensityController>();
			GameObject page = Scenes.Page<EquipInherit>(window.gameObject, "InheritPage").gameObject;
			foreach (string name in new[] { "tabRefine", "tabInherit" })
			{
				// Only the inherit tab gets the page; the refine tab has a null target.
				Child<TabButton>(window.m_tabBtnController.gameObject, name).targetObject = name == "tabInherit" ? page : null;
			}
			// Every second index from DYNAMIC_PERFUSION up to DYNAMIC_RANDATTR gets -1 and the
			// others stay 0, then attribute id 3 with value 25 fills the last two entries.
			int[] dynamic = new int[Item.Item.DYNAMIC_RANDATTR + 2];
			for (int i = Item.Item.DYNAMIC_PERFUSION; i < Item.Item.DYNAMIC_RANDATTR; i += 2)
			{
				dynamic[i] = -1;
			}
			dynamic[Item.Item.DYNAMIC_RANDATTR] = 3;
			dynamic[Item.Item.DYNAMIC_RANDATTR + 1] = 25;
			PushItem(4, 202, 2002, 1, dynamic);

			EquipTipsController.ShowEquipTooltip(GameManager.PlayerDataPool.BackPack.GetItem(4), EquipTipsController.ShowType.UnEquiped);
			Frames(2);
			EquipTipsController.Instance().m_EquipButton.OnClickInherit();
			Frames(2);

			// The page is looked up under the window instance that OnClickInherit left open, not
			// under the prefab.
			EquipInherit inherit = EquipIntensityController.Instance().GetComponentInChildren<EquipInherit>();
			Assert.True(inherit.gameObject.activeInHierarchy);
			Assert.Equal(3, inherit.m_MainAttrs[0].AttrId);
			Assert.EndsWith("+25", inherit.m_MainAttrs[0].m_AttrDesc.text);
		}

		[Fact]
		public void BatchKeyUseTakesTheBoundKeysThenOnlyTheRestFromUnboundOnes()
		{
			TestTables.Rows("CommonItem", ItemTests.Item(6001, "BoxKey", 3), ItemTests.Item(6101, "Box", 3));
			TestTables.Rows("OpenBoxKey", TestTables.Row("OpenBoxKey", "ID=6001", "BOXDATAID=6101"));
			GC_UPDATEITEM bound = ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 0, 601, 6001, 3);
			// Slot 0 holds 3 bound keys, slot 1 holds 4 unbound, 7 in all.
			bound.item.bindflag = true;
			Push(bound);
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 1, 602, 6001, 4));
			RunUntil(() => GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(6001) == 7);
			OpenBoxKeyItem row = Scenes.Page<OpenBoxKeyItem>(Resources.Load<GameObject>(UIInfo.OpenBoxKey.path), "BoxKeyItem");
			row.Init(Games.Table.TableManager.GetOpenBoxKeyByID(6001, 0));

			List<CG_USE_ITEM> used = Catch<CG_USE_ITEM>();
			row.OnClickBatchUseOK(5);
			Caught(used, 2);
			Frames();
			Assert.Equal(new ulong[] { 601, 602 }, new[] { used[0].itemguid, used[1].itemguid });
			// Five keys: all 3 bound from 601, then 5 - 3 = 2 from 602, leaving 2 unbound.
			Assert.Equal(new[] { 3, 2 }, new[] { used[0].itemNum, used[1].itemNum });
		}
	}
}
