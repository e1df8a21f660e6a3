/*
 * Converts a message with three optional varint fields (a 64-bit Guid, and DataId and Exp as ints)
 * between protobuf wire bytes and this object. Every Deserialize overload funnels into Read and
 * differs only in the limit it passes: a negative limit reads until the stream ends, any other
 * limit is Position plus a length that must be met exactly. Serialize writes only the fields whose
 * has_ flag is set, and SerializeToBytes and SerializeLengthDelimited build on it. The flags are
 * set only by the property setters, so a decoded field counts as present even when its value is
 * zero.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PSYCHIC_PIECE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PSYCHIC_PIECE
	{
		/// <summary>
		/// Each m_isHave_ flag records whether its value was ever assigned; nothing clears it, so
		/// once set the field is written by every later Serialize.
		/// </summary>
		private bool m_isHave_Guid;
		private ulong m_Guid;
		private bool m_isHave_DataId;
		private int m_DataId;
		private bool m_isHave_Exp;
		private int m_Exp;

		public static GC_PSYCHIC_PIECE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PSYCHIC_PIECE());
		}

		public static GC_PSYCHIC_PIECE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PSYCHIC_PIECE());
		}

		public static GC_PSYCHIC_PIECE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PSYCHIC_PIECE());
		}

		public static GC_PSYCHIC_PIECE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PSYCHIC_PIECE());
		}

		public static GC_PSYCHIC_PIECE Deserialize(byte[] buffer, GC_PSYCHIC_PIECE instance)
		{
			// The MemoryStream ends where the buffer ends, so Read with a negative limit stops
			// there; an empty buffer returns the instance unchanged.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PSYCHIC_PIECE Deserialize(Stream stream, GC_PSYCHIC_PIECE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PSYCHIC_PIECE DeserializeLengthDelimited(Stream stream, GC_PSYCHIC_PIECE instance)
		{
			// The prefix is a varint byte count, as written by SerializeLengthDelimited; the body
			// must end exactly at Position plus that count.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PSYCHIC_PIECE DeserializeLength(Stream stream, int length, GC_PSYCHIC_PIECE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PSYCHIC_PIECE Read(Stream stream, long limit, GC_PSYCHIC_PIECE instance)
		{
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
				// A second occurrence of a field overwrites the earlier value, so the last one
				// wins.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.Guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.DataId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// The varint is read as 64 bits and truncated to int: a value written from
						// -1 comes back as -1, while 4294967296 becomes 0.
						instance.Exp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PSYCHIC_PIECE instance)
		{
			if (instance.has_Guid)
			{
				// 8 is the key for field 1 with varint wire type (1 << 3 | 0); 16 and 24 below are
				// fields 2 and 3 built the same way.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.Guid);
			}
			if (instance.has_DataId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.DataId);
			}
			if (instance.has_Exp)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Exp);
			}
		}

		public static byte[] SerializeToBytes(GC_PSYCHIC_PIECE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PSYCHIC_PIECE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Guid { get { return m_isHave_Guid; } }
		public ulong Guid { get { return m_Guid; } set { m_Guid = value; m_isHave_Guid = true; } }
		public bool has_DataId { get { return m_isHave_DataId; } }
		public int DataId { get { return m_DataId; } set { m_DataId = value; m_isHave_DataId = true; } }
		public bool has_Exp { get { return m_isHave_Exp; } }
		public int Exp { get { return m_Exp; } set { m_Exp = value; m_isHave_Exp = true; } }
	}
}
