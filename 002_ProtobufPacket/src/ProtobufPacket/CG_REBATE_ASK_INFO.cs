/*
 * Encodes and decodes a one-field request message in protocol buffer wire format using the
 * SilentOrbit ProtocolParser helpers. Every public Deserialize overload passes the stream to the
 * private Read loop. The overloads differ only in where reading stops: at the end of the stream,
 * after a caller-given length, or after a varint length prefix that is read first. Serialize
 * writes the type field only after its setter has run, and the byte-array and length-prefixed
 * writers both build on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REBATE_ASK_INFO_PAK carries it to the server. Fields as used by RebateData.
	/// Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class CG_REBATE_ASK_INFO
	{
		/// <summary>
		/// Set by the type setter and never cleared, so once type is assigned, even to 0, Serialize
		/// emits it.
		/// </summary>
		private bool m_isHave_type;
		private int m_type;

		public static CG_REBATE_ASK_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REBATE_ASK_INFO());
		}

		public static CG_REBATE_ASK_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REBATE_ASK_INFO());
		}

		public static CG_REBATE_ASK_INFO DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position counted from the current Position, so with
			// Position 10 and length 4, Read must stop exactly at 14.
			return Read(stream, stream.Position + length, new CG_REBATE_ASK_INFO());
		}

		public static CG_REBATE_ASK_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REBATE_ASK_INFO());
		}

		public static CG_REBATE_ASK_INFO Deserialize(byte[] buffer, CG_REBATE_ASK_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REBATE_ASK_INFO Deserialize(Stream stream, CG_REBATE_ASK_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REBATE_ASK_INFO DeserializeLengthDelimited(Stream stream, CG_REBATE_ASK_INFO instance)
		{
			// The prefix is a varint, so a 300-byte body is preceded by bytes 0xAC 0x02. The
			// stream must allow reading Position.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REBATE_ASK_INFO DeserializeLength(Stream stream, int length, CG_REBATE_ASK_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REBATE_ASK_INFO Read(Stream stream, long limit, CG_REBATE_ASK_INFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream is a normal finish for an unbounded read, but it means truncated
				// data when a limit was given.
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
						// A later occurrence of field 1 overwrites an earlier one. The varint is
						// read as 64 bits and narrowed to int, so a negative type written as ten
						// bytes comes back as the same int.
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a value that ran past the limit, since the loop only compares Position with
			// the limit between fields.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REBATE_ASK_INFO instance)
		{
			if (instance.has_type)
			{
				// Key byte 8 is field 1 with wire type 0 (1 << 3 | 0). A negative type is
				// sign-extended to ulong, so -1 takes ten varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
		}

		public static byte[] SerializeToBytes(CG_REBATE_ASK_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REBATE_ASK_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
	}
}
