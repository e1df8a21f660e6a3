/*
 * Tests the protobuf message classes alone, with no client or server. A rank reply survives a
 * round trip with extreme guids, a non-ASCII name and an empty one; unknown fields of the listed
 * wire types are skipped while only fields read are flagged present; cut input throws
 * EndOfStreamException; and the id enums hold distinct values in range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class ProtocolTests
	{
		static GSF_PLAYER_RANKDATA Player(ulong guid, int point, string name)
		{
			return new GSF_PLAYER_RANKDATA { playerGuid = guid, point = point, playerName = name };
		}

		[Fact]
		public void RankReplyComesBackWithTheSameValues()
		{
			var sent = new GC_GSF_RETRANK { curPage = 2, totalPage = 9, rankType = 1, selfRankIndex = -1 };
			// ulong.MaxValue tests the top of the guid range and the empty name a zero-length
			// string; both must come back unchanged.
			sent.playerRankData = new List<GSF_PLAYER_RANKDATA> { Player(ulong.MaxValue, 300, "剑仙"), Player(5, 0, "") };
			sent.selfPlayerRankData = Player(1UL << 40, 12, "me");

			var got = GC_GSF_RETRANK.Deserialize(GC_GSF_RETRANK.SerializeToBytes(sent));

			Assert.Equal(new[] { 2, 9, 1, -1 }, new[] { got.curPage, got.totalPage, got.rankType, got.selfRankIndex });
			Assert.Equal(2, got.playerRankData.Count);
			Assert.Equal(ulong.MaxValue, got.playerRankData[0].playerGuid);
			Assert.Equal(300, got.playerRankData[0].point);
			Assert.Equal("剑仙", got.playerRankData[0].playerName);
			Assert.Equal("", got.playerRankData[1].playerName);
			Assert.Equal(1UL << 40, got.selfPlayerRankData.playerGuid);
			Assert.Equal("me", got.selfPlayerRankData.playerName);
			// selfGuildRankData was never set, so it reads back as null, not as an empty message.
			Assert.Null(got.selfGuildRankData);
		}

		[Fact]
		public void UnknownFieldsAreSkippedAndOnlyPresentFieldsAreFlagged()
		{
			byte[] data = {
				0xA0, 0x06, 0xAC, 0x02,                    // field 100, varint 300 (two-byte key)
				0x49, 1, 2, 3, 4, 5, 6, 7, 8,              // field 9, fixed64
				0x52, 3, 0x61, 0x62, 0x63,                 // field 10, length-delimited
				0x5D, 1, 2, 3, 4,                          // field 11, fixed32
				0x63, 0x68, 0x01, 0x64,                    // field 12, group holding field 13
				48, 7,                                     // field 6 (selfRankIndex) = 7
			};

			var got = GC_GSF_RETRANK.Deserialize(data);

			// Field 6 comes after every skipped field, so reading 7 proves each skip left the
			// reader at the next key.
			Assert.Equal(7, got.selfRankIndex);
			Assert.True(got.has_selfRankIndex);
			Assert.False(got.has_curPage);
			Assert.False(got.has_selfPlayerRankData);
		}

		[Fact]
		public void TruncatedMessageFails()
		{
			var sent = new GC_GSF_RETRANK { selfPlayerRankData = Player(3, 4, "name") };
			byte[] data = GC_GSF_RETRANK.SerializeToBytes(sent);

			// Cutting two bytes ends the stream inside the nested rank data; the second input is
			// key 8 with a varint byte 0x80 whose continuation bit asks for a byte that is not
			// there.
			Assert.Throws<EndOfStreamException>(() => GC_GSF_RETRANK.Deserialize(new MemoryStream(data, 0, data.Length - 2)));
			Assert.Throws<EndOfStreamException>(() => GC_GSF_RETRANK.Deserialize(new byte[] { 8, 0x80 }));
		}

		[Fact]
		public void MessageIdsAreDistinctAndClearOfTheLiteralOnes()
		{
			// The server tells messages apart by id alone; 938-1034 are MessagePacket.cs's own.
			int[] ids = Enum.GetValues(typeof(MessageID.CG)).Cast<int>()
				.Concat(Enum.GetValues(typeof(MessageID.GC)).Cast<int>())
				.Concat(Enum.GetValues(typeof(MessageID.XX)).Cast<int>()).ToArray();

			// A distinct count equal to the total means no value repeats across the three enums;
			// ids above short.MaxValue would not fit the short id packets are sent with.
			Assert.Equal(ids.Length, ids.Distinct().Count());
			Assert.DoesNotContain(ids, id => id > short.MaxValue || (id >= 938 && id <= 1034));
		}
	}
}
