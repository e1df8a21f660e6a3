/*
 * Three tests of friends and personal chat, run on a logged-in role. They push friend, blacklist,
 * apprentice, chat and personal-space packets, drive RelationController and the message box
 * through their own methods, and check the friend list, the chat history, notices and the
 * CG_ADDFRIEND and CG_DELFRIEND packets caught at the server. The Space helper builds the
 * personal-space answer that opens a player's space.
 */
using System.Collections.Generic;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class FriendTests : LoggedInTest
	{
		[Fact]
		public void FriendsFillTheListBlacklistedChatIsDroppedAndAddingAsksTheServer()
		{
			Push(new GC_ADDFRIEND { guid = 201, Name = "Alice", Level = 20 });
			Push(new GC_ADDFRIEND { guid = 202, Name = "Bob", Level = 30 });
			RelationList friends = GameManager.PlayerDataPool.FriendList;
			Assert.Equal(2, friends.GetRelationNum());
			Assert.Equal("Alice", friends.GetTargetFriendInfo(201).Name);
			Assert.Equal(30, friends.GetTargetFriendInfo(202).Level);

			Push(new GC_ADDBLACKLIST { guid = 301, Name = "Troll", Level = 5 });
			Push(new GC_CHAT { Channel = (int)GC_CHAT.CHANNELTYPE.CHANNEL_WORLD, SenderGuid = 301, SenderName = "Troll", Content = "spam" });
			List<Games.Chat.ChatItem> world;
			GameManager.PlayerDataPool.ChatHistory.HistoryInfo.TryGetValue("World", out world);
			// The world history may hold no list at all, so both an absent list and a list without
			// the blacklisted sender's line count as dropped.
			Assert.True(null == world || !world.Exists(c => c.Content == "spam"));

			// An existing friend is refused; a new one is asked of the server.
			List<CG_ADDFRIEND> sent = Catch<CG_ADDFRIEND>();
			ObjManager.MainPlayer.ReqAddFriend(201);
			ObjManager.MainPlayer.ReqAddFriend(401);
			Caught(sent);
			Frames();
			// Only 401 may arrive: the request for 201, already a friend, must not reach the
			// server within the extra frames.
			Assert.Equal(401ul, Assert.Single(sent).guid);
		}

		[Fact]
		public void RemovingAFriendFromTheirSpaceAsksFirstAndTheAnswerClosesTheSpaceButAnApprenticeIsRefused()
		{
			// Each row is an id, a name and a text, so ids 235 and 4832 supply the two texts the
			// asserts below compare against.
			TestTables.Rows("StrDictionary", "235\tdel friend\tRemove a close friend?", "4832\tdel pupil\tNot your apprentice");
			Push(new GC_ADDFRIEND { guid = 201, Name = "Alice" });
			Push(new GC_ADDFRIEND { guid = 202, Name = "Bob" });
			GC_MASTER_SYNC sync = new GC_MASTER_SYNC();
			// Marks Bob (202) as the player's apprentice, which makes his removal from his space
			// refused with notice 4832.
			sync.ApprenticeGUID.Add(202);
			Push(sync);
			List<CG_DELFRIEND> dels = Catch<CG_DELFRIEND>();

			// The server's answer about a player (their relation points too) opens the social window on their space.
			Push(Space(202, "Bob", 0));
			RunUntil(() => null != RelationController.Instance() && RelationController.Instance().m_OtherPersonalSpace.gameObject.activeSelf);
			RelationController page = RelationController.Instance();
			page.OnDelFriendBtnClicked();
			Frames();
			Assert.Equal("Not your apprentice", CentreNoticeController.Instance().m_NoticeLabel[1].text);

			// Alice has 900 points: the box asks first, OK asks the server, and its answer removes her and closes her space.
			Push(Space(201, "Alice", 900));
			page.OnDelFriendBtnClicked();
			RunUntil(() => UIManager.IsWindowOpen(UIInfo.MessageBox));
			Assert.Equal("Remove a close friend?", MessageBoxController.Instance().m_LabelText.text);
			MessageBoxController.Instance().OnClickOK();
			Caught(dels);
			Assert.Equal(201ul, Assert.Single(dels).guid);
			Push(new GC_DELFRIEND { guid = 201 });
			Assert.False(GameManager.PlayerDataPool.FriendList.IsExist(201));
			// The removal answer must also hide the open space that showed Alice.
			Assert.False(page.m_OtherPersonalSpace.gameObject.activeSelf);
		}

		[Fact]
		public void APersonalMessageFromAnotherPlayerLeavesTheOpenChatsHeaderOnItsPartner()
		{
			Push(new GC_ADDFRIEND { guid = 201, Name = "Alice", Prof = 1 });
			UIManager.ShowUI(UIInfo.SocialRoot);
			RunUntil(() => null != RelationController.Instance());
			RelationController.Instance().OpenChat(GameManager.PlayerDataPool.FriendList.GetTargetFriendInfo(201));
			FriendChatLogic chat = RelationController.Instance().m_FriendChat;

			Push(new GC_CHAT_PERSONAL { SenderGuid = 202, SenderName = "Bob", SenderProfession = 2, ReciverGuid = ObjManager.MainPlayer.GUID, Content = "hi" });
			// A message from Bob (202) must leave the header on Alice, with her profession 1 icon,
			// rather than switching it to the sender.
			Assert.Equal("Alice", chat.m_TargetPlayerName.text);
			Assert.Equal(Utils.GetProfessionIconName(1), chat.m_PlayerProfession.spriteName);
		}

		/// <summary>
		/// Builds the server's personal-space answer for a player, with the given relation points
		/// and all other text fields empty.
		/// </summary>
		static GC_PLAYER_PERSONALSPACEINFO_RET Space(ulong guid, string name, uint points)
		{
			return new GC_PLAYER_PERSONALSPACEINFO_RET { guid = guid, Name = name, RelationPoint = points, TextSign = "", LittleHeadPicName = "", Birthday = "", PersonalLocation = "" };
		}
	}
}
