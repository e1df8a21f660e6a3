using System.Collections.Generic;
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
			window.OnBtnChange();
			Frames();
			Assert.Empty(mount);
			Push(ItemTests.Update(1, 9, 9100, 15360));
			RunUntil(() => GameManager.PlayerDataPool.IsEquipedTalisman());
			window.OnBtnChange();
			Caught(mount);
			Assert.Equal(2, mount[0].MountID);
			UIManager.CloseUI(UIInfo.MountRoot);
			Push(ItemTests.Update(1, 9, 9100, -1));
		}
	}
}
