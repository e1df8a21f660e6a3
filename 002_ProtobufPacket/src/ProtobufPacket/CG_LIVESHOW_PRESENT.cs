/*
 * Packs an int presentID into field 1 of a protocol buffer message and unpacks it again. All
 * Deserialize overloads end in Read, which consumes key/value pairs until the end of the stream or
 * a byte limit. Read keeps field 1, skips other field numbers and rejects field 0. Serialize
 * writes the key byte and varint only when presentID has been assigned, and the other writers wrap
 * it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LIVESHOW_PRESENT_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_LIVESHOW_PRESENT
	{
		private bool m_isHave_presentID;
		private int m_presentID;

		public static CG_LIVESHOW_PRESENT Deserialize(Stream stream)
		{
			// Reads to the end of the stream, so any bytes after the message would be parsed as
			// more of its fields. Use a length-limited variant when more data follows.
			return Read(stream, -1, new CG_LIVESHOW_PRESENT());
		}

		public static CG_LIVESHOW_PRESENT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LIVESHOW_PRESENT());
		}

		public static CG_LIVESHOW_PRESENT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_LIVESHOW_PRESENT());
		}

		public static CG_LIVESHOW_PRESENT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LIVESHOW_PRESENT());
		}

		public static CG_LIVESHOW_PRESENT Deserialize(byte[] buffer, CG_LIVESHOW_PRESENT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LIVESHOW_PRESENT Deserialize(Stream stream, CG_LIVESHOW_PRESENT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LIVESHOW_PRESENT DeserializeLengthDelimited(Stream stream, CG_LIVESHOW_PRESENT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LIVESHOW_PRESENT DeserializeLength(Stream stream, int length, CG_LIVESHOW_PRESENT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LIVESHOW_PRESENT Read(Stream stream, long limit, CG_LIVESHOW_PRESENT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// ReadByte returns -1 at the end of the stream. Without a limit that is the normal
				// finish, and an empty stream yields an instance with nothing set.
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
						// A second field 1 in the input replaces the first, so the last value
						// wins.
						instance.presentID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field number is skipped according to its wire type, so input carrying
				// fields this class does not know still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LIVESHOW_PRESENT instance)
		{
			if (instance.has_presentID)
			{
				stream.WriteByte(8);
				// Example: presentID 7 becomes 08 07.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.presentID);
			}
		}

		public static byte[] SerializeToBytes(CG_LIVESHOW_PRESENT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LIVESHOW_PRESENT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_presentID { get { return m_isHave_presentID; } }
		public int presentID { get { return m_presentID; } set { m_presentID = value; m_isHave_presentID = true; } }
	}
}
