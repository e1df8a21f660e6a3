/*
 * Tests that the player's stone list follows the server's sync, add and delete packets. It then
 * checks that choosing a stone in the stone window and clicking use sends that stone's id.
 * Finally, an in-scene teleport request is only sent when the teleport lies in the current scene.
 */
using System.Collections.Generic;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class TransStoneTests : LoggedInTest
	{
		[Fact]
		public void TheStoneListFollowsTheServerAStoneIsUsedAndAnotherScenesTeleportIsRefused()
		{
			TestTables.Rows("TransStoneData",
				TestTables.Row("TransStoneData", "ID=1", "FAKEOBJID=-1", "NAME=Fox", "GETDESC=get fox", "SHOWSORT=1"),
				TestTables.Row("TransStoneData", "ID=2", "FAKEOBJID=-1", "NAME=Crane", "GETDESC=get crane", "SHOWSORT=2"));
			// Teleport 6 stands in scene 4, not this scene 3.
			TestTables.Rows("TeleportInScene", "5\tt\t10\t10\t40\t40\t3", "6\tt\t10\t10\t40\t40\t4");

			// The sync replaces the list with stones 1 and 2 and marks stone 1 as current.
			GC_TRANSSTONE_SYNC sync = new GC_TRANSSTONE_SYNC { CurTransStone = 1 };
			sync.TransStone.Add(new _TRANSSTONE { DataId = 1, Deadline = -1 });
			sync.TransStone.Add(new _TRANSSTONE { DataId = 2, Deadline = -1 });
			Push(sync);
			Push(new GC_TRANSSTONE_ADD { TransStone = new _TRANSSTONE { DataId = 3, Deadline = -1 } });
			Games.TransStone.TransStoneInfo stones = GameManager.PlayerDataPool.PlayerTransStone;
			Assert.True(stones.IsHaveTransStone(3));
			// Deleting stone 3 leaves exactly the two synced stones, in their synced order.
			Push(new GC_TRANSSTONE_DEL { TransStoneId = 3, CurTransStone = 1 });
			Assert.Equal(new[] { 1, 2 }, stones.TransStoneList.ConvertAll(s => s.DataId));

			// The stone window, built here (no UIInfo path or window field leads to it); its item click, then use.
			TransStoneWindow window = Child<TransStoneWindow>(null, "TransStoneWindow");
			List<CG_TRANSSTONE_USE> used = Catch<CG_TRANSSTONE_USE>();
			// The item click selects stone 2, which the use click then sends.
			window.HandleTransStoneItemClick(2);
			window.OnUseClick();
			Caught(used);
			Assert.Equal(2, used[0].TransStoneId);

			List<CG_TELEPORT_INSCENE> teleports = Catch<CG_TELEPORT_INSCENE>();
			// Teleport 6 is refused because it lies in another scene, so only the request for
			// teleport 5 reaches the caught list.
			ObjManager.MainPlayer.ReqTeleportInScene(6);
			ObjManager.MainPlayer.ReqTeleportInScene(5);
			Caught(teleports);
			Frames();
			Assert.Equal(5, Assert.Single(teleports).teleportId);
		}
	}
}
