/*
 * Holds item helpers used across the tests and one bag test. Item builds a CommonItem row by
 * column name, Update builds a GC_UPDATEITEM for one slot, and Knapsack puts the bag page with its
 * tabs into the bag window's prefab. The test fills the bag, reads its size label, uses a potion
 * and stores from the warehouse, where an item with CANSTORAGE 0 is refused.
 */
using System.Collections.Generic;
using Games.Item;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class ItemTests : LoggedInTest
	{
		// A CommonItem row: class 1 is equipment, 2 gems, 3 other items.
		public static string Item(int id, string name, int cls, int sub = 0, int level = 1, int canStorage = 1)
		{
			return TestTables.Row("CommonItem", "ID=" + id, "NAME=" + name, "CLASSID=" + cls, "SUBCLASSID=" + sub, "LEVEL=" + level,
				"PROFESSION=-1", "CANSTORAGE=" + canStorage, "CANUSE=1", "STALLID=-1");
		}

		// The server's message that slot index of pack (0 bag, 1 worn equipment) holds this item.
		public static GC_UPDATEITEM Update(int pack, int index, ulong guid, int dataId, int count = 1)
		{
			GC_UPDATEITEM p = new GC_UPDATEITEM();
			p.packtype = pack;
			p.packindex = index;
			p.item = new _ITEM();
			p.item.guid = guid;
			p.item.dataid = dataId;
			p.item.stackcount = count;
			return p;
		}

		// The bag: the bag page in the bag window's prefab, with its five page tabs.
		public static KnapsackWindow Knapsack()
		{
			UnityEngine.GameObject root = UnityEngine.Resources.Load<UnityEngine.GameObject>(UIInfo.Knapsack.path);
			KnapsackWindow bag = Scenes.Page<KnapsackWindow>(root, "KnapsackWindow");
			bag.m_ChangeTalismanPanel.SetActive(false);
			for (int i = 1; i <= 5; i++)
			{
				Child<TabButton>(bag.m_BackPackPageController.gameObject, "ListButton0" + i);
			}
			bag.gameObject.SetActive(true);
			return bag;
		}

		[Fact]
		public void BagFillsAndShowsTheCountUseSendsAndUnstorableIsRefused()
		{
			TestTables.Rows("CommonItem", Item(1001, "Potion", 3), Item(2001, "Sword", 1, 0, 1, 0));
			TestTables.Rows("StrDictionary", "110\tbag size\t{0}/{1}");
			Knapsack();

			Push(Update((int)ItemPack.Type.TYPE_BACKPACK, 0, 101, 1001, 5));
			Push(Update((int)ItemPack.Type.TYPE_BACKPACK, 1, 102, 1001, 2));
			Push(Update((int)ItemPack.Type.TYPE_BACKPACK, 2, 103, 2001));
			PlayerData data = GameManager.PlayerDataPool;
			// Slots 0 and 1 hold 5 and 2 potions, so the wait ends at 7 and with the sword in slot
			// 2.
			RunUntil(() => data.BackPack.GetItemCountByDataId(1001) == 7 && data.BackPack.GetItem(2).IsValid());
			UIManager.ShowUI(UIInfo.Knapsack);
			Frames();
			// Three filled slots give 3, put into the 110 string's {0}/{1} with the pack size.
			Assert.Equal("3/" + data.BackPack.ContainerSize, KnapsackWindow.Instance().m_BackPackSize.text);

			List<CG_USE_ITEM> used = Catch<CG_USE_ITEM>();
			KnapsackWindow.Instance().Click_BackPack_Item(data.BackPack.GetItem(0));
			Frames(2);
			ItemTipsController.Instance().m_ItemButton.OnClickUse();
			Caught(used);
			Assert.Equal(101UL, used[0].itemguid);

			List<CG_PUT_ITEM_STORAGEPACK> put = Catch<CG_PUT_ITEM_STORAGEPACK>();
			UIManager.ShowUI(UIInfo.WareHouse);
			Frames(2);
			WareHouseWindow.Instance().OnClickBackPackItem(data.BackPack.GetItem(2));
			// The unstorable sword is clicked first; the single message after one more frame shows
			// only the potion in slot 1 was stored.
			WareHouseWindow.Instance().OnClickBackPackItem(data.BackPack.GetItem(1));
			Caught(put);
			Frames();
			Assert.Single(put);
			Assert.Equal(102UL, put[0].guid);
		}
	}
}
