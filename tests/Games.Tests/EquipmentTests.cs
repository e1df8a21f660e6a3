/*
 * Builds the equipment upgrade window from its prefab and drives equip and refine through it. A
 * bag sword whose random attribute is 25 against the worn sword's 20 gets tips starting with a
 * green colour tag and showing +25; Equip sends the bag sword's guid; Refine from the worn sword's
 * tips opens the refine page, where a press and a release a frame apart send a refine for the worn
 * guid. Intensity is also used by GemTests for its gem page.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class EquipmentTests : LoggedInTest
	{
		// The equipment upgrade window: the refine and gem pages behind their tabs, other pages blank.
		public static EquipIntensityController Intensity()
		{
			// The loaded prefab itself is changed, so each window ShowUI builds from it afterwards
			// has these pages and tabs.
			EquipIntensityController window = Resources.Load<GameObject>(UIInfo.EquipIntensity.path).GetComponent<EquipIntensityController>();
			EquipRefine refine = Scenes.Page<EquipRefine>(window.gameObject, "RefinePage", Scenes.With("m_RefineItem", typeof(RefineItem)));
			refine.m_RefineItem.SetActive(false);
			GemLogic gem = Scenes.Page<GemLogic>(window.gameObject, "GemPage");
			GameObject[] pages = { refine.gameObject, null, gem.gameObject, null, null, null };
			string[] tabs = { "tabRefine", "tabPurfusion", "tabGem", "tabInherit", "tabPolish", "tabLevelUp" };
			for (int i = 0; i < tabs.Length; i++)
			{
				// Each tab targets the page at its own index; tabs with a null entry get a blank
				// object named after them, so every tab has some target.
				Child<TabButton>(window.m_tabBtnController.gameObject, tabs[i]).targetObject = pages[i] ?? new GameObject(tabs[i] + "Page");
			}
			return window;
		}

		// An equipment update whose item has one random attribute (id, value).
		static GC_UPDATEITEM Equip(int pack, int index, ulong guid, int attrId, int attrVal)
		{
			// DYNAMIC_RANDATTR zeros go first, so the attribute id and value land at indices
			// DYNAMIC_RANDATTR and DYNAMIC_RANDATTR + 1.
			GC_UPDATEITEM p = ItemTests.Update(pack, index, guid, 2002);
			for (int i = 0; i < Games.Item.Item.DYNAMIC_RANDATTR; i++)
			{
				p.item.dynamicdata.Add(0);
			}
			p.item.dynamicdata.Add(attrId);
			p.item.dynamicdata.Add(attrVal);
			return p;
		}

		[Fact]
		public void TipsCompareWithTheWornSwordEquipSendsAndRefineSends()
		{
			TestTables.Rows("CommonItem", ItemTests.Item(2002, "Sword", 1), ItemTests.Item(1001, "RefineStone", 3));
			TestTables.Rows("EquipAttr", TestTables.Row("EquipAttr", "ID=2002", "ATTACK=150", "REFINEID=1", "ISOPENEQUIP=1"));
			TestTables.Rows("RefineLevel", TestTables.Row("RefineLevel", "ID=1", "MAXLEVEL=6", "PROPID=1001"));
			TestTables.Rows("RefineCoinCost", TestTables.Row("RefineCoinCost", "ID=0"));
			// Refining opens at level 7.
			ObjManager.MainPlayer.Level = 60;
			ItemTests.Knapsack();
			Intensity();

			Push(Equip((int)ItemPack.Type.TYPE_EQUIPPACK, (int)EquipPackSlot.Slot_WEAPON, 201, 0, 20));
			Push(Equip((int)ItemPack.Type.TYPE_BACKPACK, 0, 202, 0, 25));
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 1, 203, 1001, 5));
			PlayerData data = GameManager.PlayerDataPool;
			// All three slots must hold their items before the bag window opens.
			RunUntil(() => data.EquipPack.GetItem(0).IsValid() && data.BackPack.GetItem(0).IsValid() && data.BackPack.GetItem(1).IsValid());
			UIManager.ShowUI(UIInfo.Knapsack);
			Frames(2);
			KnapsackWindow.Instance().Click_BackPack_Item(data.BackPack.GetItem(0));
			Frames(2);
			EquipTipsController tips = EquipTipsController.Instance();
			Assert.StartsWith("[00FF00]", tips.m_EquipAttr.m_AttrLabel.text);
			Assert.Contains("+25", tips.m_EquipAttr.m_AttrLabel.text);

			List<CG_EQUIP_ITEM> equip = Catch<CG_EQUIP_ITEM>();
			tips.m_EquipButton.OnClickEquip();
			Caught(equip);
			Assert.Equal(202UL, equip[0].equipguid);

			List<CG_EQUIP_REFINE> refine = Catch<CG_EQUIP_REFINE>();
			EquipTipsController.ShowEquipTooltip(data.EquipPack.GetItem(0), EquipTipsController.ShowType.Equiped);
			RunUntil(() => null != EquipTipsController.Instance());
			EquipTipsController.Instance().m_EquipButton.OnClickRefine();
			Frames(2);
			EquipRefine page = EquipIntensityController.Instance().Refine;
			page.m_ClickAtOnce.SetActive(true);
			page.OnPressRefine();
			Frames(1);
			page.OnReleaseRefine();
			Caught(refine);
			// 201 is the sword pushed into the weapon slot, not the 202 just sent for equipping.
			Assert.Equal(201UL, refine[0].equipguid);
		}
	}
}
