/*
 * Encodes and decodes a guild list message in protobuf wire format, with each guild column stored
 * as its own repeated field numbered 1 to 8. The Deserialize overloads differ only in where the
 * bytes come from and where reading stops, and all of them end in Read, which fills the eight
 * lists in the order the fields arrive. Serialize writes every entry of one list before it moves
 * to the next, so the wire carries columns rather than rows, and a reader pairs entries only by
 * their position in each list. SerializeToBytes and SerializeLengthDelimited are both built on
 * Serialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, the answer to CG_GUILD_REQ_LIST, dispatched to GC_GUILD_RET_LIST_Handler.ReceivePacket.
	/// Guilds as parallel lists, index i of each list describing the same guild, in the pattern of
	/// GC_FAMILY_RET_LIST; fields as used by GuildList, GuildListController and GuildListItemLogic.
	/// Its id and fields, field numbers too, are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_GUILD_RET_LIST
	{
		/// <summary>
		/// Each list starts out empty, so a fresh instance reads and writes as empty lists. Nothing
		/// here checks that the eight lists have the same length, so index i lines up across them
		/// only if the sender kept them aligned.
		/// </summary>
		private List<ulong> m_guildGuid = new List<ulong>();
		private List<string> m_guildName = new List<string>();
		private List<int> m_guildLevel = new List<int>();
		private List<int> m_guildMemberNum = new List<int>();
		private List<int> m_guildVitality = new List<int>();
		private List<ulong> m_guildChiefGuid = new List<ulong>();
		private List<string> m_guildChiefName = new List<string>();
		private List<int> m_guildChiefProf = new List<int>();

		public static GC_GUILD_RET_LIST Deserialize(Stream stream)
		{
			// A limit of -1 means read until the stream runs out, so the stream must hold this
			// message and nothing after it.
			return Read(stream, -1, new GC_GUILD_RET_LIST());
		}

		public static GC_GUILD_RET_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILD_RET_LIST());
		}

		public static GC_GUILD_RET_LIST DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position: with Position 20 and length 30, Read stops at 50
			// and throws if the last field ends past it.
			return Read(stream, stream.Position + length, new GC_GUILD_RET_LIST());
		}

		public static GC_GUILD_RET_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILD_RET_LIST());
		}

		/// <summary>
		/// Passing an existing instance appends to its lists instead of replacing them, so reusing
		/// one instance across packets piles up guilds unless the caller clears the lists first.
		/// </summary>
		public static GC_GUILD_RET_LIST Deserialize(byte[] buffer, GC_GUILD_RET_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILD_RET_LIST Deserialize(Stream stream, GC_GUILD_RET_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILD_RET_LIST DeserializeLengthDelimited(Stream stream, GC_GUILD_RET_LIST instance)
		{
			// The length prefix is a varint; if it takes one byte at position 0 and holds 40, the
			// body spans positions 1 to 40 and the limit is 41.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILD_RET_LIST DeserializeLength(Stream stream, int length, GC_GUILD_RET_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILD_RET_LIST Read(Stream stream, long limit, GC_GUILD_RET_LIST instance)
		{
			// A caller may have set a list property to null, so each list is recreated before Add
			// is called on it.
			if (instance.guildGuid == null)
				instance.guildGuid = new List<ulong>();
			if (instance.guildName == null)
				instance.guildName = new List<string>();
			if (instance.guildLevel == null)
				instance.guildLevel = new List<int>();
			if (instance.guildMemberNum == null)
				instance.guildMemberNum = new List<int>();
			if (instance.guildVitality == null)
				instance.guildVitality = new List<int>();
			if (instance.guildChiefGuid == null)
				instance.guildChiefGuid = new List<ulong>();
			if (instance.guildChiefName == null)
				instance.guildChiefName = new List<string>();
			if (instance.guildChiefProf == null)
				instance.guildChiefProf = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				// The first key byte is read here rather than inside ReadKey so that a clean end
				// of stream can be told apart from a truncated field.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of input is normal only when there is no limit; with a limit, it
					// means the stream ended before the promised length.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey splits the varint key into a field number and a wire type; for field
				// numbers below 16 the whole key fits in this one byte.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field 0 is not a legal protobuf field number, so a zero key means the reader
					// has lost its place in the stream.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.guildGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.guildName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						// The varint is decoded as 64 bits and cut to int, so a value written from
						// -1 comes back as -1 because Serialize sign-extends it.
						instance.guildLevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.guildMemberNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.guildVitality.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.guildChiefGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.guildChiefName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 8:
						instance.guildChiefProf.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// This is reached only for field numbers outside 1 to 8. SkipKey uses the wire
				// type to step over the value, so unknown fields do not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			// The loop exits once Position reaches limit, so a Position beyond it means the last
			// field ran across the boundary, for example ending at 52 with a limit of 50.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_RET_LIST instance)
		{
			if (instance.guildGuid != null)
			{
				foreach (ulong v in instance.guildGuid)
				{
					// A key byte is (field << 3) | wire type. Here 8 is field 1 with wire type 0
					// (varint); below, 18 is field 2 with type 2 (length-delimited), 24 is field 3
					// as a varint, and so on up to 64 for field 8.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.guildName != null)
			{
				foreach (string v in instance.guildName)
				{
					stream.WriteByte(18);
					// Strings go out as a varint byte count followed by UTF-8 bytes, which
					// ReadString reverses; a null entry in the list makes GetBytes throw.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.guildLevel != null)
			{
				foreach (int v in instance.guildLevel)
				{
					stream.WriteByte(24);
					// Casting a negative int to ulong sign-extends it, so -1 becomes
					// 0xFFFFFFFFFFFFFFFF and takes ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.guildMemberNum != null)
			{
				foreach (int v in instance.guildMemberNum)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.guildVitality != null)
			{
				foreach (int v in instance.guildVitality)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.guildChiefGuid != null)
			{
				foreach (ulong v in instance.guildChiefGuid)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.guildChiefName != null)
			{
				foreach (string v in instance.guildChiefName)
				{
					stream.WriteByte(58);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.guildChiefProf != null)
			{
				foreach (int v in instance.guildChiefProf)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_GUILD_RET_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_RET_LIST instance)
		{
			// The whole message is buffered first because its byte length has to be written as a
			// prefix before the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> guildGuid { get { return m_guildGuid; } set { m_guildGuid = value; } }
		public List<string> guildName { get { return m_guildName; } set { m_guildName = value; } }
		public List<int> guildLevel { get { return m_guildLevel; } set { m_guildLevel = value; } }
		public List<int> guildMemberNum { get { return m_guildMemberNum; } set { m_guildMemberNum = value; } }
		public List<int> guildVitality { get { return m_guildVitality; } set { m_guildVitality = value; } }
		public List<ulong> guildChiefGuid { get { return m_guildChiefGuid; } set { m_guildChiefGuid = value; } }
		public List<string> guildChiefName { get { return m_guildChiefName; } set { m_guildChiefName = value; } }
		public List<int> guildChiefProf { get { return m_guildChiefProf; } set { m_guildChiefProf = value; } }
	}
}
