/*
 * Tests the title page of the role view against a title sync from the server. The sync sets the
 * player's current title, and the page then lists system titles before user-defined ones,
 * formatting each user-defined name with its synced content. Selecting an item and clicking change
 * sends one change packet with that title's id. A remove click sends an unequip packet, but once a
 * broadcast has cleared the current title to -1, a second remove click sends nothing.
 */
using System.Collections.Generic;
using Games.LogicObj;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class TitleTests : LoggedInTest
	{
		[Fact]
		public void TitleSyncFillsTheListChangeSendsAndRemovingNoneIsRefused()
		{
			TestTables.Rows("TitleType", "1\tt1\tBattle\tBattle titles\t1", "2\tt2\tSocial\tSocial titles\t2");
			TestTables.Rows("TitleData", "10\td\t0\t1\tHero\tA hero\t1\t[FF0000]\t-1\t-1\t-1", "11\td\t1\t2\t{0}'s friend\tA friend\t1\t[00FF00]\t-1\t-1\t-1");
			Obj_MainPlayer player = ObjManager.MainPlayer;
			GC_SYNC_TITLEINFO sync = new GC_SYNC_TITLEINFO();
			sync.SystemTitleId.Add(10);
			sync.SystemCreateTime.Add(1000);
			sync.UserDefTitleId.Add(11);
			sync.UserDefCreateTime.Add(2000);
			sync.UserDefContent.Add("Bob");
			sync.CurTitleId = 10;
			Push(sync);
			// The page's label is checked against title 10, so the sync has to reach the player
			// before the window opens.
			RunUntil(() => player.CurTitleId == 10);

			// The title page of the role view.
			TitleWindow window = Scenes.Page<TitleWindow>(new GameObject("RoleView"), "TitleWindow", Scenes.With("m_TitleItem", typeof(TitleItem)), Scenes.With("m_TitleAttrItem", typeof(TitleAttrItem)));
			window.gameObject.SetActive(true);
			Frames(2);
			Assert.Equal("Hero", window.m_CurTitleLabel.text);
			List<TitleItem> items = new List<TitleItem>(window.m_TitleTable.GetComponentsInChildren<TitleItem>());
			Assert.Equal(new[] { 10, 11 }, items.ConvertAll(i => i.TitleId));
			// The name "{0}'s friend" is filled with the synced content "Bob"; EndsWith lets any
			// text placed before the name still pass.
			Assert.EndsWith("Bob's friend", items[1].m_NameLabel.text);

			List<CG_CHANGE_TITLE> change = Catch<CG_CHANGE_TITLE>();
			// The item click selects title 11, and the change click then sends that selection.
			window.HandleTitleItemClick(items[1]);
			window.OnChangeTitleClick();
			Caught(change);
			Assert.Equal(11, change[0].TitleId);

			List<CG_TITLE_UNEQUIP> remove = Catch<CG_TITLE_UNEQUIP>();
			window.OnRemoveTitleClick();
			Caught(remove);
			GC_BROADCAST_CURTITLE off = new GC_BROADCAST_CURTITLE();
			off.PlayerGuid = player.GUID;
			off.TitleId = -1;
			off.TitleUserDef = "";
			Push(off);
			RunUntil(() => player.CurTitleId == -1);
			// The broadcast has set the current title to -1, so this click must add no second
			// unequip packet to the caught list.
			window.OnRemoveTitleClick();
			Frames();
			Assert.Single(remove);
		}
	}
}
