/*
 * Holds two optional text fields, a guild name and a guild notice, and converts them to and from
 * the protocol buffer wire format using SilentOrbit's ProtocolParser. Every public Deserialize
 * overload ends in Read; the overloads differ only in where the bytes come from and whether a byte
 * bound applies. Serialize writes each non-null string as a length-delimited UTF-8 field, and the
 * byte-array and length-prefixed writers are built on it. The only state is the pair of presence
 * flags, which the property setters raise and nothing in the class lowers.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GUILD_CREATE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.SkillsAndFamily.
	/// </summary>
	[Serializable]
	public class CG_GUILD_CREATE
	{
		/// <summary>
		/// Presence flag for guildName. Only the guildName setter raises it, so a reused instance
		/// keeps it true once any value has been assigned.
		/// </summary>
		private bool m_isHave_guildName;
		private string m_guildName;
		private bool m_isHave_guildNotice;
		private string m_guildNotice;

		public static CG_GUILD_CREATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GUILD_CREATE());
		}

		public static CG_GUILD_CREATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_GUILD_CREATE());
		}

		public static CG_GUILD_CREATE DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute stream position. Starting at Position 5 with length 12,
			// Read must stop at exactly 17.
			return Read(stream, stream.Position + length, new CG_GUILD_CREATE());
		}

		public static CG_GUILD_CREATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GUILD_CREATE());
		}

		public static CG_GUILD_CREATE Deserialize(byte[] buffer, CG_GUILD_CREATE instance)
		{
			// With no limit, the whole buffer is parsed as one message, so every byte in it must
			// belong to this message.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GUILD_CREATE Deserialize(Stream stream, CG_GUILD_CREATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GUILD_CREATE DeserializeLengthDelimited(Stream stream, CG_GUILD_CREATE instance)
		{
			// The prefix counts only the body, so the bound is measured from the position after
			// the prefix bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GUILD_CREATE DeserializeLength(Stream stream, int length, CG_GUILD_CREATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GUILD_CREATE Read(Stream stream, long limit, CG_GUILD_CREATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// ReadByte returns -1 at end of stream. An unbounded read treats that as the
				// normal finish; a bounded read treats it as truncation.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first key byte was already consumed to detect end of stream, so it is handed
				// to ReadKey rather than re-read.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// If field 1 appears more than once, each read overwrites the last, so the
						// final name in the stream wins.
						instance.guildName = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.guildNotice = ProtocolParser.ReadString(stream);
						continue;
				}
				// Field numbers other than 1 and 2 are stepped over by SkipKey according to their
				// wire type, so extra fields do not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last field ran beyond the bound, for example a string whose
			// declared length crossed the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILD_CREATE instance)
		{
			// This tests for null, not has_guildName. An empty string is still written as key 10
			// with length 0, while a null name is omitted even though its flag is set.
			if (instance.guildName != null)
			{
				// 10 is (field 1 << 3) | wire type 2, a length-delimited key. The name "ab" goes
				// out as 10, 2, 97, 98.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.guildName));
			}
			if (instance.guildNotice != null)
			{
				// 18 is (field 2 << 3) | wire type 2.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.guildNotice));
			}
		}

		public static byte[] SerializeToBytes(CG_GUILD_CREATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the written bytes. An instance with both strings null
				// yields an empty array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_CREATE instance)
		{
			// The body is built fully first because its length must be written before it and is
			// only known afterwards.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guildName { get { return m_isHave_guildName; } }
		/// <summary>
		/// Assigning any value, null included, marks the field present.
		/// </summary>
		public string guildName { get { return m_guildName; } set { m_guildName = value; m_isHave_guildName = true; } }
		public bool has_guildNotice { get { return m_isHave_guildNotice; } }
		public string guildNotice { get { return m_guildNotice; } set { m_guildNotice = value; m_isHave_guildNotice = true; } }
	}
}
