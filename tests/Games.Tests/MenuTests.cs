using Games.Table;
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
			Placeholders.MainPlayer();
			TableRows.Add(TableManager.GetStrDictionary(), Tab_StrDictionary.SerializableTable, "3762\td\tLocked at your level");
			// TEMPORARY placeholders until the launcher builds them (the scene opens both notices).
			Placeholders.Window<RollNotice>(UIInfo.RollNotice.path);
			CentreNoticeController centre = Placeholders.Window<CentreNoticeController>(UIInfo.CentreNotice.path);
			centre.m_Notice = new[] { centre.m_Notice[0], centre.m_Notice[1] };
			centre.m_NoticeLabel = new[] { centre.m_NoticeLabel[0], centre.m_NoticeLabel[1] };
			MenuBarController menu = Placeholders.Window<MenuBarController>(UIInfo.MenuBar.path);
			menu.m_FuncBtnLock = new FuncBtnLock[(int)MenuBarController.BtnLockIndex.Max];
			for (int i = 0; i < menu.m_FuncBtnLock.Length; i++)
			{
				menu.m_FuncBtnLock[i] = Placeholders.Child<FuncBtnLock>(menu.gameObject, "Lock" + i);
			}
			menu.m_FuncBtnLock[(int)MenuBarController.BtnLockIndex.Guild].m_UnlockLevel = 50;
			UIManager.ShowUI(UIInfo.RollNotice);
			UIManager.ShowUI(UIInfo.CentreNotice);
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
