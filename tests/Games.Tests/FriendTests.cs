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
			Assert.True(null == world || !world.Exists(c => c.Content == "spam"));

			// An existing friend is refused; a new one is asked of the server.
			List<CG_ADDFRIEND> sent = Catch<CG_ADDFRIEND>();
			ObjManager.MainPlayer.ReqAddFriend(201);
			ObjManager.MainPlayer.ReqAddFriend(401);
			Caught(sent);
			Frames();
			Assert.Equal(401ul, Assert.Single(sent).guid);
		}
	}
}
