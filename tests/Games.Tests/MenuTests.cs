using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class MenuTests : LoggedInTest
	{
		[Fact]
		public void ActivityNoticesReachTheRollNoticeAndALevelLockedButtonIsRefusedWithItsNotice()
		{
			TestTables.Rows("StrDictionary", "3762\tt\tLocked at your level");
			// The guild button unlocks at 50 (the launcher's locks unlock at 0); the scene opened both notices.
			Resources.Load<GameObject>(UIInfo.MenuBar.path).GetComponent<MenuBarController>().m_FuncBtnLock[(int)MenuBarController.BtnLockIndex.Guild].m_UnlockLevel = 50;
			UIManager.ShowUI(UIInfo.MenuBar);
			RunUntil(() => null != RollNotice.Instance() && null != CentreNoticeController.Instance() && null != MenuBarController.Instance());

			// The first notice rolls at once; the second waits in its priority's list.
			Push(new GC_ACTIVITYNOTICE { strNotice = "Server restarts at 5", priority = 1 });
			Push(new GC_ACTIVITYNOTICE { strNotice = "Boss appears", priority = 0 });
			Assert.Equal("Server restarts at 5", RollNotice.Instance().objNoticeLables.text);
			Assert.Equal(new[] { "Boss appears" }, GameManager.PlayerDataPool.RollNoticeList0);

			MenuBarController.Instance().OnGuildClick();
			Frames();
			Assert.Equal("Locked at your level", CentreNoticeController.Instance().m_NoticeLabel[1].text);
		}
	}
}
