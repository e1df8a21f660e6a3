/*
 * Converts a 64-bit target guild id and a guild name string to and from protocol buffer bytes. All
 * Deserialize overloads end in Read, which fills the instance field by field through the property
 * setters. Serialize writes the id when its presence flag is set and the name when it is non-null.
 * The name's flag therefore plays no part in writing: a name assigned null counts as present but
 * is omitted.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILD_ASK_DIG_UP_THE_HATCHET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILD_ASK_DIG_UP_THE_HATCHET
	{
		/// <summary>
		/// Only the targetGuildGuid setter sets this flag, and Serialize reads it to decide whether
		/// to write field 1, so an assigned id of 0 is still sent.
		/// </summary>
		private bool m_isHave_targetGuildGuid;
		private ulong m_targetGuildGuid;
		private bool m_isHave_targetGuildName;
		private string m_targetGuildName;

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILD_ASK_DIG_UP_THE_HATCHET());
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILD_ASK_DIG_UP_THE_HATCHET());
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILD_ASK_DIG_UP_THE_HATCHET());
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILD_ASK_DIG_UP_THE_HATCHET());
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET Deserialize(byte[] buffer, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			// The MemoryStream wraps the caller's array, and Read with limit -1 consumes it to its
			// end.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET Deserialize(Stream stream, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET DeserializeLengthDelimited(Stream stream, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			// Example: a prefix of 12 read from Position 0 leaves Position at 1, so Read must stop
			// exactly at 13.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILD_ASK_DIG_UP_THE_HATCHET DeserializeLength(Stream stream, int length, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILD_ASK_DIG_UP_THE_HATCHET Read(Stream stream, long limit, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit set, running out of bytes at a key means the message was cut
					// short, unlike the unlimited case, which simply ends.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The guid is kept as the full unsigned 64-bit varint, with no cast.
						instance.targetGuildGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadString reads a byte count and then that many UTF-8 bytes; a second
						// field 2 in the same input replaces the first.
						instance.targetGuildName = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A string or id that extends beyond the limit leaves Position past it, and the read
			// fails here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			if (instance.has_targetGuildGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.targetGuildGuid);
			}
			if (instance.targetGuildName != null)
			{
				// 18 is field 2 with wire type 2 (2 << 3 | 2), the length-delimited type used for
				// strings.
				stream.WriteByte(18);
				// WriteBytes puts the UTF-8 byte count before the bytes, so the length counts
				// bytes, not characters: "é" takes 2.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.targetGuildName));
			}
		}

		public static byte[] SerializeToBytes(GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_ASK_DIG_UP_THE_HATCHET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_targetGuildGuid { get { return m_isHave_targetGuildGuid; } }
		public ulong targetGuildGuid { get { return m_targetGuildGuid; } set { m_targetGuildGuid = value; m_isHave_targetGuildGuid = true; } }
		public bool has_targetGuildName { get { return m_isHave_targetGuildName; } }
		public string targetGuildName { get { return m_targetGuildName; } set { m_targetGuildName = value; m_isHave_targetGuildName = true; } }
	}
}
