/*
 * Converts a client request of three signed 32-bit values to and from protobuf wire format with
 * the SilentOrbit ProtocolParser. Read decodes keys until the stream ends or a given limit is
 * reached, assigning each known field through its setter. Serialize emits fields 1 to 3 in order,
 * only those whose presence flag is set. The other overloads adapt byte arrays, explicit lengths
 * and length prefixes to these two methods.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_PAYACT_PAK carries it to the server. Fields as used by ChengZhangItem,
	/// ChengZhangItem_Fei.
	/// </summary>
	[Serializable]
	public class CG_ASK_PAYACT
	{
		/// <summary>
		/// Set only by the prizeType setter and never cleared here, so a decoded or assigned 0 is
		/// still serialized, while an untouched field is omitted.
		/// </summary>
		private bool m_isHave_prizeType;
		private int m_prizeType;
		private bool m_isHave_prizeParam1;
		private int m_prizeParam1;
		private bool m_isHave_prizeParam2;
		private int m_prizeParam2;

		public static CG_ASK_PAYACT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_PAYACT());
		}

		public static CG_ASK_PAYACT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_PAYACT());
		}

		public static CG_ASK_PAYACT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ASK_PAYACT());
		}

		public static CG_ASK_PAYACT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_PAYACT());
		}

		public static CG_ASK_PAYACT Deserialize(byte[] buffer, CG_ASK_PAYACT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_PAYACT Deserialize(Stream stream, CG_ASK_PAYACT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_PAYACT DeserializeLengthDelimited(Stream stream, CG_ASK_PAYACT instance)
		{
			// Prefix and body are read in that order; a prefix of 4 read at position 0 leaves the
			// stream at 1, giving a limit of 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_PAYACT DeserializeLength(Stream stream, int length, CG_ASK_PAYACT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_PAYACT Read(Stream stream, long limit, CG_ASK_PAYACT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes is a normal end only in read-to-end mode; with a limit
					// it means the message was cut short.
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
						// Truncation to int keeps the low 32 bits, which restores negative values
						// that Serialize wrote sign-extended.
						instance.prizeType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.prizeParam1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.prizeParam2 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unrecognised field numbers have their value consumed by wire type so the next
				// key lines up.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_PAYACT instance)
		{
			if (instance.has_prizeType)
			{
				// 8, 16 and 24 are the keys for fields 1, 2 and 3 with varint wire type, each
				// field number shifted left by three.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.prizeType);
			}
			if (instance.has_prizeParam1)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.prizeParam1);
			}
			if (instance.has_prizeParam2)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.prizeParam2);
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_PAYACT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_PAYACT instance)
		{
			// The body is built in a temporary array so its length is known before the prefix is
			// written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_prizeType { get { return m_isHave_prizeType; } }
		public int prizeType { get { return m_prizeType; } set { m_prizeType = value; m_isHave_prizeType = true; } }
		public bool has_prizeParam1 { get { return m_isHave_prizeParam1; } }
		public int prizeParam1 { get { return m_prizeParam1; } set { m_prizeParam1 = value; m_isHave_prizeParam1 = true; } }
		public bool has_prizeParam2 { get { return m_isHave_prizeParam2; } }
		public int prizeParam2 { get { return m_prizeParam2; } set { m_prizeParam2 = value; m_isHave_prizeParam2 = true; } }
	}
}
