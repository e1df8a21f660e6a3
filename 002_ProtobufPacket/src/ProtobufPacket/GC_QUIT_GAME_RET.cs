/*
 * Holds three optional fields, an integer quittype, a string bigworldip and an integer
 * bigworldport, and converts them to and from protobuf fields 1 to 3. Every Deserialize overload
 * ends in Read, which stores each recognised field as it appears and skips any other field.
 * Serialize writes the integers only when their presence flags are set and writes the string
 * whenever it is non-null. SerializeLengthDelimited prefixes the resulting bytes with their count.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_QUIT_GAME_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_QUIT_GAME_RET
	{
		/// <summary>
		/// Each value has a flag that its setter sets and nothing clears. The flag is what
		/// separates "not received" from a received 0.
		/// </summary>
		private bool m_isHave_quittype;
		private int m_quittype;
		private bool m_isHave_bigworldip;
		private string m_bigworldip;
		private bool m_isHave_bigworldport;
		private int m_bigworldport;

		public static GC_QUIT_GAME_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_QUIT_GAME_RET());
		}

		public static GC_QUIT_GAME_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_QUIT_GAME_RET());
		}

		public static GC_QUIT_GAME_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_QUIT_GAME_RET());
		}

		public static GC_QUIT_GAME_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_QUIT_GAME_RET());
		}

		public static GC_QUIT_GAME_RET Deserialize(byte[] buffer, GC_QUIT_GAME_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_QUIT_GAME_RET Deserialize(Stream stream, GC_QUIT_GAME_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_QUIT_GAME_RET DeserializeLengthDelimited(Stream stream, GC_QUIT_GAME_RET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_QUIT_GAME_RET DeserializeLength(Stream stream, int length, GC_QUIT_GAME_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_QUIT_GAME_RET Read(Stream stream, long limit, GC_QUIT_GAME_RET instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// -1 from ReadByte means end of stream. That is a normal finish when reading
				// without a limit, but inside a length-delimited block it means the promised bytes
				// are missing, so it throws.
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
						instance.quittype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Field 2 is length-delimited: ReadString takes a varint byte count and
						// then decodes that many bytes as UTF-8.
						instance.bigworldip = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.bigworldport = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// The loop exits only once Position reaches or passes limit. Ending anywhere but
			// exactly on it means the last field ran past the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_QUIT_GAME_RET instance)
		{
			if (instance.has_quittype)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.quittype);
			}
			// The string is tested for null rather than through has_bigworldip, so a null assigned
			// via the setter marks the field present but writes nothing.
			if (instance.bigworldip != null)
			{
				stream.WriteByte(18);
				// 18 is field 2 with wire type 2. WriteBytes emits the UTF-8 byte count as a
				// varint before the bytes, which matches ReadString on the way back.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.bigworldip));
			}
			if (instance.has_bigworldport)
			{
				// 24 is field 3 as a varint. For bigworldport = 8000 the bytes are 24, 0xC0, 0x3E:
				// 8000 mod 128 = 64 with the continuation bit added, then 8000 / 128 = 62.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bigworldport);
			}
		}

		public static byte[] SerializeToBytes(GC_QUIT_GAME_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_QUIT_GAME_RET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_quittype { get { return m_isHave_quittype; } }
		public int quittype { get { return m_quittype; } set { m_quittype = value; m_isHave_quittype = true; } }
		public bool has_bigworldip { get { return m_isHave_bigworldip; } }
		public string bigworldip { get { return m_bigworldip; } set { m_bigworldip = value; m_isHave_bigworldip = true; } }
		public bool has_bigworldport { get { return m_isHave_bigworldport; } }
		public int bigworldport { get { return m_bigworldport; } set { m_bigworldport = value; m_isHave_bigworldport = true; } }
	}
}
