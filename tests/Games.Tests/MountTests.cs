/*
 * Checks the mount window against a two-row MountBase table. The first test picks the second mount
 * by its list item and shows that changing mount is refused while no talisman is in the equipment
 * pack, then caught at the server with the chosen id once one is. The second syncs one collected
 * mount before the window opens and checks which row is greyed. Each test closes the window at its
 * end.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Item;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class MountTests : LoggedInTest
	{
		[Fact]
		public void TheListShowsMountingWithoutATalismanRefusedWithOneSent()
		{
			TestTables.Rows("MountBase",
				TestTables.Row("MountBase", "ID=1", "NAME=Cloud", "ISSHOWINUI=1", "MOUNTSOURCE=shop"),
				TestTables.Row("MountBase", "ID=2", "NAME=Crane", "ISSHOWINUI=2", "MOUNTSOURCE=quest"));
			UIManager.ShowUI(UIInfo.MountRoot);
			RunUntil(() => null != BeautifulMountController.Instance());
			BeautifulMountController window = BeautifulMountController.Instance();
			List<MountNewItem> items = new List<MountNewItem>();
			// Keeps only the items named "0" and "1", the two listed rows; with two table rows the
			// count below must be 2.
			foreach (MountNewItem item in window.m_PageGrid.GetComponentsInChildren<MountNewItem>())
			{
				if (item.name == "0" || item.name == "1")
				{
					items.Add(item);
				}
			}
			Assert.Equal(2, items.Count);
			Assert.Equal("Cloud", window.m_Text_Name.text);
			items[1].OnClickThisItem();
			Assert.Equal("Crane", window.m_Text_Name.text);

			List<CG_MOUNT_MOUNT> mount = Catch<CG_MOUNT_MOUNT>();
			// No talisman is equipped yet, so this change must send no CG_MOUNT_MOUNT.
			window.OnBtnChange();
			Frames();
			Assert.Empty(mount);
			// Puts an item with guid 9100 and item id 15360 in the talisman slot; the wait ends
			// once the player data reports a talisman equipped.
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_EQUIPPACK, (int)EquipPackSlot.Slot_TALISMAN, 9100, 15360));
			RunUntil(() => GameManager.PlayerDataPool.IsEquipedTalisman());
			window.OnBtnChange();
			Caught(mount);
			Assert.Equal(2, mount[0].MountID);
			UIManager.CloseUI(UIInfo.MountRoot);
			// The same slot with item id -1 empties it again, so the talisman does not stay in the
			// shared player data.
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_EQUIPPACK, (int)EquipPackSlot.Slot_TALISMAN, 9100, -1));
		}

		[Fact]
		public void ACollectedMountIsShownOwnedAndOneNotCollectedStaysGreyed()
		{
			TestTables.Rows("MountBase",
				TestTables.Row("MountBase", "ID=1", "NAME=Cloud", "ISSHOWINUI=1", "MOUNTSOURCE=shop"),
				TestTables.Row("MountBase", "ID=2", "NAME=Crane", "ISSHOWINUI=2", "MOUNTSOURCE=quest"));
			GC_SYNC_MOUNTCOLLECT_INFO sync = new GC_SYNC_MOUNTCOLLECT_INFO();
			// One collected mount, id 2, paired by index with a left time of -1; the wait below
			// ends once its collect flag is set.
			sync.mountId.Add(2);
			sync.leftTime.Add(-1);
			Push(sync);
			RunUntil(() => GameManager.PlayerDataPool.m_objMountParam.GetMountCollectFlag(2));
			UIManager.ShowUI(UIInfo.MountRoot);
			RunUntil(() => null != BeautifulMountController.Instance());
			BeautifulMountController window = BeautifulMountController.Instance();
			List<MountNewItem> items = new List<MountNewItem>();
			foreach (MountNewItem item in window.m_PageGrid.GetComponentsInChildren<MountNewItem>())
			{
				if (item.name == "0" || item.name == "1")
				{
					items.Add(item);
				}
			}
			// The owned mount is listed and shown first, without the grey overlay.
			Assert.Equal("Crane", window.m_Text_Name.text);
			// With mount 2 owned and sorted first, item 0 is the owned row without the overlay and
			// item 1 is the uncollected one, still greyed.
			Assert.False(items[0].m_Disable.gameObject.activeSelf);
			Assert.True(items[1].m_Disable.gameObject.activeSelf);
			UIManager.CloseUI(UIInfo.MountRoot);
		}
	}
}
