/*
 * Holds one guild dragon list record and converts it to and from protobuf wire format. Fields 1
 * and 4 to 6 are ints and field 2 a 64-bit id, all sent as varints, and field 3 is a UTF-8 string.
 * All Deserialize overloads route into Read with -1 for an unbounded read, or with an absolute end
 * position of the current position plus a length. Each setter raises a has_ flag that Serialize
 * checks before writing that field, except szGuildName, which is written whenever it is non-null.
 * Reading into an existing instance changes only the fields found in the stream.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_GUILD_RET_DRAGON_LIST. Fields as used by GuildZhulongLogic,
	/// GuildZhulongOhterItem.
	/// </summary>
	[Serializable]
	public class _GUILD_DRAGON_LIST_ITEM
	{
		/// <summary>
		/// Every m_isHave_ flag is raised only by its property setter, so it marks an assigned
		/// value, including 0, and nothing resets it.
		/// </summary>
		private bool m_isHave_nType;
		private int m_nType;
		private bool m_isHave_nGuildGuid;
		private ulong m_nGuildGuid;
		private bool m_isHave_szGuildName;
		private string m_szGuildName;
		private bool m_isHave_nPlace;
		private int m_nPlace;
		private bool m_isHave_nGuildCombatValue;
		private int m_nGuildCombatValue;
		private bool m_isHave_nGuildDragonValue;
		private int m_nGuildDragonValue;

		public static _GUILD_DRAGON_LIST_ITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new _GUILD_DRAGON_LIST_ITEM());
		}

		public static _GUILD_DRAGON_LIST_ITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _GUILD_DRAGON_LIST_ITEM());
		}

		public static _GUILD_DRAGON_LIST_ITEM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _GUILD_DRAGON_LIST_ITEM());
		}

		public static _GUILD_DRAGON_LIST_ITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _GUILD_DRAGON_LIST_ITEM());
		}

		public static _GUILD_DRAGON_LIST_ITEM Deserialize(byte[] buffer, _GUILD_DRAGON_LIST_ITEM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _GUILD_DRAGON_LIST_ITEM Deserialize(Stream stream, _GUILD_DRAGON_LIST_ITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static _GUILD_DRAGON_LIST_ITEM DeserializeLengthDelimited(Stream stream, _GUILD_DRAGON_LIST_ITEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _GUILD_DRAGON_LIST_ITEM DeserializeLength(Stream stream, int length, _GUILD_DRAGON_LIST_ITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _GUILD_DRAGON_LIST_ITEM Read(Stream stream, long limit, _GUILD_DRAGON_LIST_ITEM instance)
		{
			// The read is unbounded when limit is negative; otherwise it stops once the position
			// reaches the limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// A missing byte is a clean end only in unbounded mode; under a limit it means
					// the message was truncated.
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
						// Ints arrive as 64-bit varints and are cast down: a value Serialize wrote
						// from -5 comes back as -5 because the low 32 bits are kept.
						instance.nType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.nGuildGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.szGuildName = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.nPlace = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.nGuildCombatValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.nGuildDragonValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers with no case fall through to here, and their values are skipped by
				// wire type so the stream stays positioned on the next key.
				ProtocolParser.SkipKey(stream, key);
			}
			// The last value can carry the position past the limit, so an exact match is required
			// after the loop.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _GUILD_DRAGON_LIST_ITEM instance)
		{
			if (instance.has_nType)
			{
				// Keys are field number times 8 plus wire type: 8 and 16 are fields 1 and 2 as
				// varints, 26 is field 3 length-delimited (24 + 2), and 32 to 48 are fields 4 to 6
				// as varints.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nType);
			}
			if (instance.has_nGuildGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.nGuildGuid);
			}
			// This is checked against null, not has_szGuildName, so assigning null raises the flag
			// but writes no field.
			if (instance.szGuildName != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.szGuildName));
			}
			if (instance.has_nPlace)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nPlace);
			}
			if (instance.has_nGuildCombatValue)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nGuildCombatValue);
			}
			if (instance.has_nGuildDragonValue)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nGuildDragonValue);
			}
		}

		public static byte[] SerializeToBytes(_GUILD_DRAGON_LIST_ITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _GUILD_DRAGON_LIST_ITEM instance)
		{
			// Serializing into a separate buffer gives the body length, which must precede the
			// body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_nType { get { return m_isHave_nType; } }
		public int nType { get { return m_nType; } set { m_nType = value; m_isHave_nType = true; } }
		public bool has_nGuildGuid { get { return m_isHave_nGuildGuid; } }
		public ulong nGuildGuid { get { return m_nGuildGuid; } set { m_nGuildGuid = value; m_isHave_nGuildGuid = true; } }
		public bool has_szGuildName { get { return m_isHave_szGuildName; } }
		public string szGuildName { get { return m_szGuildName; } set { m_szGuildName = value; m_isHave_szGuildName = true; } }
		public bool has_nPlace { get { return m_isHave_nPlace; } }
		public int nPlace { get { return m_nPlace; } set { m_nPlace = value; m_isHave_nPlace = true; } }
		public bool has_nGuildCombatValue { get { return m_isHave_nGuildCombatValue; } }
		public int nGuildCombatValue { get { return m_nGuildCombatValue; } set { m_nGuildCombatValue = value; m_isHave_nGuildCombatValue = true; } }
		public bool has_nGuildDragonValue { get { return m_isHave_nGuildDragonValue; } }
		public int nGuildDragonValue { get { return m_nGuildDragonValue; } set { m_nGuildDragonValue = value; m_isHave_nGuildDragonValue = true; } }
	}
}
