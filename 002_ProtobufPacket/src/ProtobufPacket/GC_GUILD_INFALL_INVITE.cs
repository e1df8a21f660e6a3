/*
 * Converts a message holding an inviter name string and an integer nData to and from protocol
 * buffer bytes. The Deserialize overloads route into Read, which loops over keys until the stream
 * ends or a given end position is reached. Read assigns through the setters, so the presence flags
 * reflect what was read. Serialize writes the name if it is non-null and nData if its flag is set,
 * in the order field 1, then field 2.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILD_INFALL_INVITE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILD_INFALL_INVITE
	{
		/// <summary>
		/// The InviterName setter raises this flag even when the value assigned is null; Serialize
		/// ignores the flag and tests the string itself.
		/// </summary>
		private bool m_isHave_InviterName;
		private string m_InviterName;
		private bool m_isHave_nData;
		private int m_nData;

		public static GC_GUILD_INFALL_INVITE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILD_INFALL_INVITE());
		}

		public static GC_GUILD_INFALL_INVITE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILD_INFALL_INVITE());
		}

		public static GC_GUILD_INFALL_INVITE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILD_INFALL_INVITE());
		}

		public static GC_GUILD_INFALL_INVITE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILD_INFALL_INVITE());
		}

		public static GC_GUILD_INFALL_INVITE Deserialize(byte[] buffer, GC_GUILD_INFALL_INVITE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILD_INFALL_INVITE Deserialize(Stream stream, GC_GUILD_INFALL_INVITE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILD_INFALL_INVITE DeserializeLengthDelimited(Stream stream, GC_GUILD_INFALL_INVITE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit counts from after the length prefix, so a prefix of 0 gives an empty
			// message with both flags false.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILD_INFALL_INVITE DeserializeLength(Stream stream, int length, GC_GUILD_INFALL_INVITE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILD_INFALL_INVITE Read(Stream stream, long limit, GC_GUILD_INFALL_INVITE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// The bytes ended before the limit set by a length prefix or length argument,
					// so the message is incomplete.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Field 1 is length-delimited: ReadString reads its byte count and then
						// decodes that many bytes as UTF-8.
						instance.InviterName = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						// The (int) cast keeps the low 32 bits, which restores a negative value
						// written through the (ulong) cast in Serialize.
						instance.nData = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_INFALL_INVITE instance)
		{
			if (instance.InviterName != null)
			{
				// 10 is field 1 with wire type 2 (1 << 3 | 2).
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.InviterName));
			}
			if (instance.has_nData)
			{
				stream.WriteByte(16);
				// Casting a negative int to ulong sign-extends it, so -5 becomes
				// 0xFFFFFFFFFFFFFFFB and is written as a 10-byte varint.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nData);
			}
		}

		public static byte[] SerializeToBytes(GC_GUILD_INFALL_INVITE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_INFALL_INVITE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is a varint, so a body under 128 bytes needs one prefix byte.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_InviterName { get { return m_isHave_InviterName; } }
		public string InviterName { get { return m_InviterName; } set { m_InviterName = value; m_isHave_InviterName = true; } }
		public bool has_nData { get { return m_isHave_nData; } }
		public int nData { get { return m_nData; } set { m_nData = value; m_isHave_nData = true; } }
	}
}
