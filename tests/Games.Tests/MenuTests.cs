using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class MenuTests : JobTest
	{
		[Fact]
		public void ActivityNoticesReachTheRollNoticeAndALevelLockedButtonIsRefusedWithItsNotice()
		{
			Rows("StrDictionary");
			// The launcher's placeholder lacks the button locks (one per BtnLockIndex); the scene opened both notices.
			MenuBarController menu = Prefab<MenuBarController>(UIInfo.MenuBar.path);
			menu.m_FuncBtnLock = new FuncBtnLock[(int)MenuBarController.BtnLockIndex.Max];
			for (int i = 0; i < menu.m_FuncBtnLock.Length; i++)
			{
				menu.m_FuncBtnLock[i] = Child<FuncBtnLock>(menu.gameObject, "Lock" + i);
			}
			menu.m_FuncBtnLock[(int)MenuBarController.BtnLockIndex.Guild].m_UnlockLevel = 50;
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
