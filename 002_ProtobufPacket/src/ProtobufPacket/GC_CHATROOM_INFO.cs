/*
 * Converts a message with six optional scalars (roomId, roomtype, roomname and three counts) and
 * ten repeated fields, numbered 7 to 16, between protocol-buffer bytes and an object. All
 * Deserialize overloads end in Read, which first replaces any null list with an empty one. It then
 * overwrites a scalar, or appends to a list, each time that field's key arrives. Serialize writes
 * the scalars in field order, then every list element under its own key. The ten lists are filled
 * independently, and nothing here checks that their lengths match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHATROOM_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHATROOM_INFO
	{
		private bool m_isHave_roomId;
		private int m_roomId;
		private bool m_isHave_roomtype;
		private int m_roomtype;
		private bool m_isHave_roomname;
		private string m_roomname;
		private bool m_isHave_mHostGiftCount;
		private int m_mHostGiftCount;
		private bool m_isHave_fHostGiftCount;
		private int m_fHostGiftCount;
		private bool m_isHave_sentGift;
		private int m_sentGift;
		/// <summary>
		/// The lists start out empty, but the public setters accept null. Both Read and Serialize
		/// allow for a null list.
		/// </summary>
		private List<ulong> m_guid = new List<ulong>();
		private List<string> m_name = new List<string>();
		private List<int> m_level = new List<int>();
		private List<int> m_prof = new List<int>();
		private List<int> m_sex = new List<int>();
		private List<int> m_combat = new List<int>();
		private List<int> m_giftCount = new List<int>();
		private List<int> m_headId = new List<int>();
		private List<int> m_faceId = new List<int>();
		private List<int> m_teamid = new List<int>();

		public static GC_CHATROOM_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHATROOM_INFO());
		}

		public static GC_CHATROOM_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHATROOM_INFO());
		}

		public static GC_CHATROOM_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHATROOM_INFO());
		}

		public static GC_CHATROOM_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHATROOM_INFO());
		}

		public static GC_CHATROOM_INFO Deserialize(byte[] buffer, GC_CHATROOM_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHATROOM_INFO Deserialize(Stream stream, GC_CHATROOM_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		/// <summary>
		/// The length is counted from just after the varint prefix, so the body is limited to
		/// exactly that many bytes.
		/// </summary>
		public static GC_CHATROOM_INFO DeserializeLengthDelimited(Stream stream, GC_CHATROOM_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// The limit counts from the current Position, so the caller must already have consumed any
		/// framing bytes.
		/// </summary>
		public static GC_CHATROOM_INFO DeserializeLength(Stream stream, int length, GC_CHATROOM_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHATROOM_INFO Read(Stream stream, long limit, GC_CHATROOM_INFO instance)
		{
			// This is needed because a list setter can store null. An instance handed in with a
			// null list would otherwise fail on the first Add for that field.
			if (instance.guid == null)
				instance.guid = new List<ulong>();
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.level == null)
				instance.level = new List<int>();
			if (instance.prof == null)
				instance.prof = new List<int>();
			if (instance.sex == null)
				instance.sex = new List<int>();
			if (instance.combat == null)
				instance.combat = new List<int>();
			if (instance.giftCount == null)
				instance.giftCount = new List<int>();
			if (instance.headId == null)
				instance.headId = new List<int>();
			if (instance.faceId == null)
				instance.faceId = new List<int>();
			if (instance.teamid == null)
				instance.teamid = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first byte and the stream are both passed because a key can span several
				// bytes. The key for field 16 takes two.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Scalars are overwritten, so when field 1 appears twice, the later roomId
						// wins.
						instance.roomId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.roomtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// ReadString consumes a varint byte length and then that many bytes of
						// UTF-8 text.
						instance.roomname = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.mHostGiftCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.fHostGiftCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.sentGift = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						// Each occurrence of field 7 adds one element. Three guid keys give three
						// entries, appended after whatever a reused instance already held. guid
						// keeps the full 64 bits, while the numeric lists below truncate to int.
						instance.guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 9:
						instance.level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.prof.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.sex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 12:
						instance.combat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.giftCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.headId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 15:
						instance.faceId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.teamid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers this switch does not list, including anything above 16, are
				// skipped according to their wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// When the final value runs past the frame, Position ends up beyond the limit and this
			// check fires.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHATROOM_INFO instance)
		{
			// The output follows the same field order as the switch in Read. A scalar other than
			// roomname is written only after its setter has run.
			if (instance.has_roomId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.roomId);
			}
			if (instance.has_roomtype)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.roomtype);
			}
			// Unlike the other scalars, roomname is written whenever it is non-null, whatever
			// has_roomname says. Key 26 means field 3 with wire type 2 (3 << 3 | 2), a
			// length-prefixed string.
			if (instance.roomname != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.roomname));
			}
			if (instance.has_mHostGiftCount)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.mHostGiftCount);
			}
			if (instance.has_fHostGiftCount)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.fHostGiftCount);
			}
			if (instance.has_sentGift)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sentGift);
			}
			// Repeated fields are written unpacked, with one key per element. A guid list holding
			// 1 and 2 becomes 38 01 38 02.
			if (instance.guid != null)
			{
				foreach (ulong v in instance.guid)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// Key 66 means field 8 with wire type 2. A null entry in name makes
					// Encoding.UTF8.GetBytes throw ArgumentNullException.
					stream.WriteByte(66);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.level != null)
			{
				foreach (int v in instance.level)
				{
					stream.WriteByte(72);
					// A negative int widens to a 64-bit two's-complement value, so each one takes
					// ten bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.prof != null)
			{
				foreach (int v in instance.prof)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.sex != null)
			{
				foreach (int v in instance.sex)
				{
					stream.WriteByte(88);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combat != null)
			{
				foreach (int v in instance.combat)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.giftCount != null)
			{
				foreach (int v in instance.giftCount)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.headId != null)
			{
				foreach (int v in instance.headId)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.faceId != null)
			{
				foreach (int v in instance.faceId)
				{
					stream.WriteByte(120);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.teamid != null)
			{
				foreach (int v in instance.teamid)
				{
					// Field 16 gives 16 << 3 = 128, which does not fit in one varint byte. The key
					// is therefore written as the varint 80 01 and not through WriteByte.
					ProtocolParser.WriteUInt32(stream, 128);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_CHATROOM_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHATROOM_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Each has_ property reports whether the matching setter has ever run, and nothing in this
		/// class sets it back to false.
		/// </summary>
		public bool has_roomId { get { return m_isHave_roomId; } }
		public int roomId { get { return m_roomId; } set { m_roomId = value; m_isHave_roomId = true; } }
		public bool has_roomtype { get { return m_isHave_roomtype; } }
		public int roomtype { get { return m_roomtype; } set { m_roomtype = value; m_isHave_roomtype = true; } }
		public bool has_roomname { get { return m_isHave_roomname; } }
		public string roomname { get { return m_roomname; } set { m_roomname = value; m_isHave_roomname = true; } }
		public bool has_mHostGiftCount { get { return m_isHave_mHostGiftCount; } }
		public int mHostGiftCount { get { return m_mHostGiftCount; } set { m_mHostGiftCount = value; m_isHave_mHostGiftCount = true; } }
		public bool has_fHostGiftCount { get { return m_isHave_fHostGiftCount; } }
		public int fHostGiftCount { get { return m_fHostGiftCount; } set { m_fHostGiftCount = value; m_isHave_fHostGiftCount = true; } }
		public bool has_sentGift { get { return m_isHave_sentGift; } }
		public int sentGift { get { return m_sentGift; } set { m_sentGift = value; m_isHave_sentGift = true; } }
		/// <summary>
		/// The lists have no presence flags. An empty list simply contributes no bytes.
		/// </summary>
		public List<ulong> guid { get { return m_guid; } set { m_guid = value; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> level { get { return m_level; } set { m_level = value; } }
		public List<int> prof { get { return m_prof; } set { m_prof = value; } }
		public List<int> sex { get { return m_sex; } set { m_sex = value; } }
		public List<int> combat { get { return m_combat; } set { m_combat = value; } }
		public List<int> giftCount { get { return m_giftCount; } set { m_giftCount = value; } }
		public List<int> headId { get { return m_headId; } set { m_headId = value; } }
		public List<int> faceId { get { return m_faceId; } set { m_faceId = value; } }
		public List<int> teamid { get { return m_teamid; } set { m_teamid = value; } }
	}
}
