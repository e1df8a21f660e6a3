/*
 * Converts a message holding one optional integer, roomId (field 1), between protocol-buffer bytes
 * and an object. The Deserialize overloads either read to end of stream or stop at a byte limit
 * that is given directly or read from a varint prefix, and all of them run Read. Serialize writes
 * roomId only when its presence flag is set, and SerializeLengthDelimited prefixes the body with
 * its size.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHATROOM_RET_DESTROY_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHATROOM_RET_DESTROY
	{
		/// <summary>
		/// Set only by the roomId setter. It separates an unassigned roomId from one explicitly set
		/// to 0, which is written as 08 00.
		/// </summary>
		private bool m_isHave_roomId;
		private int m_roomId;

		public static GC_CHATROOM_RET_DESTROY Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHATROOM_RET_DESTROY());
		}

		public static GC_CHATROOM_RET_DESTROY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHATROOM_RET_DESTROY());
		}

		public static GC_CHATROOM_RET_DESTROY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHATROOM_RET_DESTROY());
		}

		public static GC_CHATROOM_RET_DESTROY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHATROOM_RET_DESTROY());
		}

		/// <summary>
		/// The MemoryStream covers the whole buffer and is disposed after Read returns, so the
		/// entire array is treated as one message.
		/// </summary>
		public static GC_CHATROOM_RET_DESTROY Deserialize(byte[] buffer, GC_CHATROOM_RET_DESTROY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHATROOM_RET_DESTROY Deserialize(Stream stream, GC_CHATROOM_RET_DESTROY instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHATROOM_RET_DESTROY DeserializeLengthDelimited(Stream stream, GC_CHATROOM_RET_DESTROY instance)
		{
			// The limit is Position after the prefix plus the decoded length. With a prefix of 02
			// the body is the next two bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHATROOM_RET_DESTROY DeserializeLength(Stream stream, int length, GC_CHATROOM_RET_DESTROY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHATROOM_RET_DESTROY Read(Stream stream, long limit, GC_CHATROOM_RET_DESTROY instance)
		{
			// When a limit is set, the loop stops once Position reaches it. Reading one byte past
			// it is caught by the check below.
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
						instance.roomId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped according to their wire type, so they do not
				// stop the decode.
				ProtocolParser.SkipKey(stream, key);
			}
			// This fires when the last value crossed the limit, so a message that overran its
			// frame is never returned.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHATROOM_RET_DESTROY instance)
		{
			if (instance.has_roomId)
			{
				stream.WriteByte(8);
				// Key 8 means field 1 with wire type 0. roomId = 5 encodes as 08 05.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.roomId);
			}
		}

		public static byte[] SerializeToBytes(GC_CHATROOM_RET_DESTROY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHATROOM_RET_DESTROY instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length is written as a varint of the body size, which is 2 for roomId = 5.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_roomId { get { return m_isHave_roomId; } }
		public int roomId { get { return m_roomId; } set { m_roomId = value; m_isHave_roomId = true; } }
	}
}
