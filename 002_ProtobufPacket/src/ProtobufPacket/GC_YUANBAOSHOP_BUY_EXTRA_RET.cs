/*
 * Encodes and decodes a three-field reply in protocol buffer wire format: extraOptionType, ret and
 * extraOptionId, numbered 1 to 3, all int varints. Read walks the stream key by key and routes
 * each known field to its property setter, which also sets the matching presence flag. Serialize
 * checks the flags in field order and writes only the fields that are present. The
 * length-delimited overloads pair with each other, one reading and one writing a varint byte count
 * before the body.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_YUANBAOSHOP_BUY_EXTRA_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_YUANBAOSHOP_BUY_EXTRA_RET
	{
		/// <summary>
		/// Each int is paired with a flag like this one so that a field sent as 0 can be told apart
		/// from a field not sent at all.
		/// </summary>
		private bool m_isHave_extraOptionType;
		private int m_extraOptionType;
		private bool m_isHave_ret;
		private int m_ret;
		private bool m_isHave_extraOptionId;
		private int m_extraOptionId;

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_YUANBAOSHOP_BUY_EXTRA_RET());
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_YUANBAOSHOP_BUY_EXTRA_RET());
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_YUANBAOSHOP_BUY_EXTRA_RET());
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_YUANBAOSHOP_BUY_EXTRA_RET());
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET Deserialize(byte[] buffer, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET Deserialize(Stream stream, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET DeserializeLengthDelimited(Stream stream, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_YUANBAOSHOP_BUY_EXTRA_RET DeserializeLength(Stream stream, int length, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			// The caller supplies the byte count, so no prefix is read; the limit is counted from
			// the stream position at the time of the call.
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_YUANBAOSHOP_BUY_EXTRA_RET Read(Stream stream, long limit, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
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
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Fields may arrive in any order and more than once. Each assignment
						// overwrites the last, so the final occurrence of a field wins.
						instance.extraOptionType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.ret = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.extraOptionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// A field 4 varint, for example, is consumed here and leaves every property and
				// flag unchanged.
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last field ran past the limit, for example a varint whose bytes
			// cross the end of the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			if (instance.has_extraOptionType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.extraOptionType);
			}
			if (instance.has_ret)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ret);
			}
			if (instance.has_extraOptionId)
			{
				// 24 is (3 << 3) | 0, field 3 as a varint. A negative extraOptionId becomes a
				// ten-byte varint after the cast to ulong.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.extraOptionId);
			}
		}

		public static byte[] SerializeToBytes(GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_YUANBAOSHOP_BUY_EXTRA_RET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_extraOptionType { get { return m_isHave_extraOptionType; } }
		public int extraOptionType { get { return m_extraOptionType; } set { m_extraOptionType = value; m_isHave_extraOptionType = true; } }
		public bool has_ret { get { return m_isHave_ret; } }
		public int ret { get { return m_ret; } set { m_ret = value; m_isHave_ret = true; } }
		public bool has_extraOptionId { get { return m_isHave_extraOptionId; } }
		public int extraOptionId { get { return m_extraOptionId; } set { m_extraOptionId = value; m_isHave_extraOptionId = true; } }
	}
}
