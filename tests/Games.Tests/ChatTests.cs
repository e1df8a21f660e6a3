/*
 * Checks chat in three ways: pushed GC_CHAT messages are filed in the player's history under their
 * channel's name in arrival order and appear as rows of the open window; the send button sends
 * nothing for empty input and one world-channel CG_CHAT for text; and a history locked before the
 * window hides still shows, on reopening, what came meanwhile. A team link built from two ints
 * asks to join the single GUID they form.
 */
using System.Collections.Generic;
using Games.Chat;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class ChatTests : LoggedInTest
	{
		static GC_CHAT World(string text)
		{
			return new GC_CHAT { Channel = (int)GC_CHAT.CHANNELTYPE.CHANNEL_WORLD, SenderGuid = 201, SenderName = "Alice", Content = text };
		}

		/// <summary>
		/// Counts matching rows rather than testing for one, so a message added twice would make
		/// the asserts of exactly one fail.
		/// </summary>
		static int Rows(ChatInfoController window, string text)
		{
			int n = 0;
			foreach (Transform row in window.m_NormalItemTable.transform)
			{
				if (row.GetComponent<ChatInfoItem>().m_ContentLabel.text == text) n++;
			}
			return n;
		}

		[Fact]
		public void MessagesLandInTheirChannelsAndTheWindowSendsOnTheWorldChannel()
		{
			Push(World("hello one"));
			Push(World("hello two"));
			Push(new GC_CHAT { Channel = (int)GC_CHAT.CHANNELTYPE.CHANNEL_TEAM, SenderGuid = 202, SenderName = "Bob", Content = "team msg" });
			Dictionary<string, List<ChatItem>> history = GameManager.PlayerDataPool.ChatHistory.HistoryInfo;
			Assert.Equal(new[] { "hello one", "hello two" }, history["World"].ConvertAll(c => c.Content));
			Assert.Equal("team msg", Assert.Single(history["Team"]).Content);

			// The launcher's placeholder lacks what this window needs: its channel tabs and row template.
			ChatInfoController prefab = Resources.Load<GameObject>(UIInfo.ChatInfo.path).GetComponent<ChatInfoController>();
			// The tabs and row template go on the loaded prefab, not on a shown window, so the
			// instance ShowUI builds afterwards starts with them.
			foreach (string tab in new[] { "tabchannel02-World", "tabchannel05-Team" })
			{
				Child<TabButton>(prefab.m_ChannelTabCtrl.gameObject, tab);
			}
			prefab.m_ChatItem = Scenes.Page<ChatInfoItem>(prefab.gameObject, "ChatItem").gameObject;

			UIManager.ShowUI(UIInfo.ChatInfo);
			RunUntil(() => null != ChatInfoController.Instance());
			ChatInfoController window = ChatInfoController.Instance();
			Push(World("hello three"));
			Assert.Equal(1, Rows(window, "hello three"));

			List<CG_CHAT> sent = Catch<CG_CHAT>();
			window.m_ChatInput.value = "";
			// Empty input goes first; the single caught message below shows that this click sent
			// nothing.
			window.OnSendBtnClick();
			window.m_ChatInput.value = "hi all";
			window.OnSendBtnClick();
			Caught(sent);
			Frames();
			CG_CHAT chat = Assert.Single(sent);
			Assert.Equal("hi all", chat.Content);
			Assert.Equal((int)GC_CHAT.CHANNELTYPE.CHANNEL_WORLD, chat.Channel);
		}

		[Fact]
		public void AHistoryLockedWhenTheWindowHidesShowsTheMessagesOfMeanwhileOnReopen()
		{
			ChatInfoController prefab = Resources.Load<GameObject>(UIInfo.ChatInfo.path).GetComponent<ChatInfoController>();
			Child<TabButton>(prefab.m_ChannelTabCtrl.gameObject, "tabchannel02-World");
			prefab.m_ChatItem = Scenes.Page<ChatInfoItem>(prefab.gameObject, "ChatItem").gameObject;
			UIManager.ShowUI(UIInfo.ChatInfo);
			RunUntil(() => null != ChatInfoController.Instance());
			ChatInfoController window = ChatInfoController.Instance();

			// The player scrolled up, then the window hid; a message came while it was hidden.
			window.LockChatInfo();
			UIManager.Instance().CloseAllPopUI(false);
			Push(World("while hidden"));
			UIManager.ShowUI(UIInfo.ChatInfo);
			RunUntil(() => null != ChatInfoController.Instance());
			// The reference taken before hiding is queried, so the reopened window is the same
			// instance and its table must hold the message once.
			Assert.Equal(1, Rows(window, "while hidden"));
		}

		[Fact]
		public void ATeamLinkAsksToJoinTheGuidItCarries()
		{
			// The GUID 0x1FFFFFFFB comes as the ints 1 and -5 (its low word has the top bit set).
			ChatLinkItem link = new GameObject("Link").AddComponent<ChatLinkItem>();
			link.m_LinkBtn = new GameObject("LinkBtn");
			link.m_LinkBtnCut = new GameObject("LinkBtnCut");
			// As an unsigned word -5 is 0xFFFFFFFB; with 1 as the high word the pair makes
			// 0x1FFFFFFFB, the teamMemberGuid asserted below.
			link.Init((int)GC_CHAT.LINKTYPE.LINK_TEAM, (int)GC_CHAT.CHANNELTYPE.CHANNEL_WORLD, new List<int> { 1, -5 });

			List<CG_REQ_TEAM_JOIN> joins = Catch<CG_REQ_TEAM_JOIN>();
			link.OnBtnClick();
			Caught(joins);
			Assert.Equal(0x1FFFFFFFBUL, joins[0].teamMemberGuid);
		}
	}
}
