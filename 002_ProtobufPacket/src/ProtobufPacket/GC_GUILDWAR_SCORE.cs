/*
 * Converts two integer scores to and from protocol buffer bytes. Every Deserialize overload ends
 * in Read, either with no limit (-1) or with an absolute end position. Serialize writes a score
 * only if its setter has been called. Each setter raises its m_isHave flag, so a score assigned 0
 * is still written, while a score never assigned is left out.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILDWAR_SCORE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILDWAR_SCORE
	{
		/// <summary>
		/// Only the redscore setter sets this flag, and nothing clears it, so it stays true after
		/// the first assignment, whether by the caller or by Read.
		/// </summary>
		private bool m_isHave_redscore;
		private int m_redscore;
		private bool m_isHave_bluescore;
		private int m_bluescore;

		public static GC_GUILDWAR_SCORE Deserialize(Stream stream)
		{
			// A limit of -1 means Read continues until the stream ends, so the stream must hold
			// this message and nothing after it.
			return Read(stream, -1, new GC_GUILDWAR_SCORE());
		}

		public static GC_GUILDWAR_SCORE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILDWAR_SCORE());
		}

		public static GC_GUILDWAR_SCORE DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: with Position at 10 and length 4, Read stops at 14 and throws
			// if a field runs past it.
			return Read(stream, stream.Position + length, new GC_GUILDWAR_SCORE());
		}

		public static GC_GUILDWAR_SCORE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILDWAR_SCORE());
		}

		public static GC_GUILDWAR_SCORE Deserialize(byte[] buffer, GC_GUILDWAR_SCORE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILDWAR_SCORE Deserialize(Stream stream, GC_GUILDWAR_SCORE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILDWAR_SCORE DeserializeLengthDelimited(Stream stream, GC_GUILDWAR_SCORE instance)
		{
			// The varint length prefix is consumed first, so the limit counts from the byte just
			// after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILDWAR_SCORE DeserializeLength(Stream stream, int length, GC_GUILDWAR_SCORE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILDWAR_SCORE Read(Stream stream, long limit, GC_GUILDWAR_SCORE instance)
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
				// ReadKey completes the varint key that starts with this byte and splits it into
				// field number and wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field numbers start at 1 in this format, so a zero here means the bytes
						// are not a valid message.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A negative int was written as a 64-bit varint, and this cast undoes it:
						// -1 arrives as 0xFFFFFFFFFFFFFFFF and truncates back to -1.
						instance.redscore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.bluescore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any field number other than 1 or 2 lands here and is skipped according to its
				// wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// If the last value ran past the limit, Position overshoots it and the message is
			// rejected.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILDWAR_SCORE instance)
		{
			if (instance.has_redscore)
			{
				// 8 is field 1 with wire type 0 (1 << 3 | 0); it is below 128, so a single byte is
				// a complete varint key.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.redscore);
			}
			if (instance.has_bluescore)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bluescore);
			}
		}

		public static byte[] SerializeToBytes(GC_GUILDWAR_SCORE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILDWAR_SCORE instance)
		{
			// Serializing into a buffer first gives the byte count that must be written as a
			// prefix ahead of the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_redscore { get { return m_isHave_redscore; } }
		public int redscore { get { return m_redscore; } set { m_redscore = value; m_isHave_redscore = true; } }
		public bool has_bluescore { get { return m_isHave_bluescore; } }
		public int bluescore { get { return m_bluescore; } set { m_bluescore = value; m_isHave_bluescore = true; } }
	}
}
