/*
 * Tests ItemPack on its own, without a logged-in game: Put fills a slot in place through GetItem,
 * with guid 100 plus the slot index, and the checks cover counts per data id, an emptied slot, an
 * out-of-range index and sorting.
 */
using Games.Item;
using Xunit;
using GameItem = Games.Item.Item;

namespace Games.Tests
{
	public class DataTests
	{
		static void Put(ItemPack pack, int index, int dataId, int count)
		{
			GameItem item = pack.GetItem(index);
			item.DataID = dataId;
			item.Guid = (ulong)(100 + index);
			item.StackCount = count;
		}

		[Fact]
		public void PackCountsOneDataIdAcrossEveryStack()
		{
			ItemPack pack = new ItemPack(5);
			Put(pack, 0, 801, 3);
			Put(pack, 1, 22102, 1);
			Put(pack, 3, 801, 4);

			// 801 sits in slots 0 and 3 with 3 and 4 units, so 3 + 4 = 7; 25012 was never put.
			Assert.Equal(7, pack.GetItemCountByDataId(801));
			Assert.Equal(1, pack.GetItemCountByDataId(22102));
			Assert.Equal(0, pack.GetItemCountByDataId(25012));
		}

		[Fact]
		public void EmptiedSlotNoLongerCountsAndOutsideIndexGivesNull()
		{
			ItemPack pack = new ItemPack(2);
			Put(pack, 0, 801, 3);
			Put(pack, 1, 801, 2);

			pack.GetItem(0).CleanUp();

			Assert.False(pack.GetItem(0).IsValid());
			Assert.Equal(ulong.MaxValue, pack.GetItem(0).Guid);
			Assert.Equal(2, pack.GetItemCountByDataId(801));
			Assert.Null(pack.GetItem(2));
		}

		[Fact]
		public void SortedListOrdersByDataIdKeepsSlotOrderAndSkipsEmptySlots()
		{
			ItemPack pack = new ItemPack(5);
			Put(pack, 0, 900, 1);
			Put(pack, 2, 801, 1);
			Put(pack, 3, 900, 2);
			Put(pack, 4, 801, 5);

			var sorted = pack.GetSortedList();

			// The 801 stacks in slots 2 and 4 come first, then the 900 stacks in slots 0 and 3;
			// slot 1 was never filled and is the one empty slot.
			Assert.Equal(new ulong[] { 102, 104, 100, 103 }, sorted.ConvertAll(i => i.Guid).ToArray());
			Assert.Equal(1, pack.GetEmptySize());
		}
	}
}
