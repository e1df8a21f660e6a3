/*
 * Sets up three talismans: one equipped with a casting-vigour entry, and two in the backpack. It
 * then checks the casting page and the quick-equip list. The player is set to level 60, above the
 * 10 given for two of the talismans and below the 99 given for HighTalisman.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class TalismanTests : LoggedInTest
	{
		[Fact]
		public void VigourSyncShowsOnTheCastingPageEquipSendsAndATooHighTalismanIsRefused()
		{
			TestTables.Rows("CommonItem", ItemTests.Item(2009, "JadeTalisman", 1, 9, 10), ItemTests.Item(2010, "RubyTalisman", 1, 9, 10),
				ItemTests.Item(2011, "HighTalisman", 1, 9, 99));
			TestTables.Rows("EquipAttr", TestTables.Row("EquipAttr", "ID=2009", "ISOPENEQUIP=1"), TestTables.Row("EquipAttr", "ID=2010", "ISOPENEQUIP=1"),
				TestTables.Row("EquipAttr", "ID=2011", "ISOPENEQUIP=1"));
			ObjManager.MainPlayer.Level = 60;
			ItemTests.Knapsack();

			GC_SYNC_TALISMANCASTVIGOUR_LIST vigour = new GC_SYNC_TALISMANCASTVIGOUR_LIST();
			vigour.TalismanId.Add(2009);
			vigour.CastingExp.Add(150);
			vigour.CastingLevel.Add(3);
			vigour.IsActive.Add(true);
			Push(vigour);
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_EQUIPPACK, (int)EquipPackSlot.Slot_TALISMAN, 220, 2009));
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 0, 221, 2010));
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 1, 222, 2011));
			PlayerData data = GameManager.PlayerDataPool;
			// Waits until the vigour entry and the last backpack item have both arrived before the
			// page reads them.
			RunUntil(() => null != data.TalismanVigourList.GetTalismanVigourItem(2009) && data.BackPack.GetItem(1).IsValid());

			// The casting page of the talisman window.
			TalismanCastVigourLogic casting = Scenes.Page<TalismanCastVigourLogic>(new GameObject("Talisman"), "Vigour");
			casting.gameObject.SetActive(true);
			// The page shows the equipped talisman 2009 together with its vigour entry's level 3
			// and exp 150.
			Assert.Equal("JadeTalisman", casting.m_TalismanNameLabel.text);
			Assert.Equal("3", casting.m_CastingLevelLabel.text);
			Assert.Equal("150", casting.m_CastingExpLabel.text);

			UIManager.ShowUI(UIInfo.Knapsack);
			Frames(2);
			KnapsackWindow bag = KnapsackWindow.Instance();
			bag.OnOpenTalismanChoosePanel();
			List<FastEquipTalismanItem> list = new List<FastEquipTalismanItem>(bag.m_FastEquipTalismanListRoot.GetComponentsInChildren<FastEquipTalismanItem>());
			// 2009 is already equipped and 2011 is too high, which leaves RubyTalisman as the only
			// entry.
			Assert.Equal("RubyTalisman", Assert.Single(list).m_ItemName.text);
			List<CG_EQUIP_ITEM> equip = Catch<CG_EQUIP_ITEM>();
			list[0].OnClickEquip();
			Caught(equip);
			// Equipping sends the backpack guid 221 that was given to RubyTalisman.
			Assert.Equal(221UL, equip[0].equipguid);
		}
	}
}
