/*
 * Converts a message carrying two optional 64-bit identifiers, groomGuid (field 1) and bridgeGuid
 * (field 2), between protocol-buffer bytes and an object. Every Deserialize overload ends in Read,
 * which overwrites a property each time its key appears and skips any other field. Serialize
 * writes only the properties whose setters have run. The length-delimited pair frames the body
 * with a varint byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHATROOM_INVIT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHATROOM_INVIT
	{
		/// <summary>
		/// Each presence flag is set by the matching setter and read by Serialize. An identifier
		/// that was never assigned is omitted, even though it reads back as 0.
		/// </summary>
		private bool m_isHave_groomGuid;
		private ulong m_groomGuid;
		private bool m_isHave_bridgeGuid;
		private ulong m_bridgeGuid;

		public static GC_CHATROOM_INVIT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHATROOM_INVIT());
		}

		public static GC_CHATROOM_INVIT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHATROOM_INVIT());
		}

		public static GC_CHATROOM_INVIT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHATROOM_INVIT());
		}

		public static GC_CHATROOM_INVIT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHATROOM_INVIT());
		}

		public static GC_CHATROOM_INVIT Deserialize(byte[] buffer, GC_CHATROOM_INVIT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHATROOM_INVIT Deserialize(Stream stream, GC_CHATROOM_INVIT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHATROOM_INVIT DeserializeLengthDelimited(Stream stream, GC_CHATROOM_INVIT instance)
		{
			// The prefix is decoded as an unsigned varint, and the body ends that many bytes after
			// the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHATROOM_INVIT DeserializeLength(Stream stream, int length, GC_CHATROOM_INVIT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHATROOM_INVIT Read(Stream stream, long limit, GC_CHATROOM_INVIT instance)
		{
			// With a negative limit, Position is never evaluated. Only ReadByte returning -1 ends
			// the loop.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The value is stored as a ulong with no cast, so the whole 64-bit range
						// survives. If field 1 repeats, the later value replaces the earlier one.
						instance.groomGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.bridgeGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This rejects a final value that runs past the declared frame, for example a
			// truncated varint whose continuation bytes spill over the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHATROOM_INVIT instance)
		{
			if (instance.has_groomGuid)
			{
				// Key 8 means field 1 as a varint. groomGuid = 300 is encoded as 08 AC 02: the low
				// seven bits, 0x2C, carry the continuation bit, and the remaining value 2 follows.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.groomGuid);
			}
			if (instance.has_bridgeGuid)
			{
				// Key 16 means field 2 with wire type 0 (2 << 3 | 0).
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.bridgeGuid);
			}
		}

		public static byte[] SerializeToBytes(GC_CHATROOM_INVIT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHATROOM_INVIT instance)
		{
			// The body is serialized to bytes first so that its length can be written as the
			// prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_groomGuid { get { return m_isHave_groomGuid; } }
		public ulong groomGuid { get { return m_groomGuid; } set { m_groomGuid = value; m_isHave_groomGuid = true; } }
		public bool has_bridgeGuid { get { return m_isHave_bridgeGuid; } }
		public ulong bridgeGuid { get { return m_bridgeGuid; } set { m_bridgeGuid = value; m_isHave_bridgeGuid = true; } }
	}
}
