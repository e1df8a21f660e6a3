/*
 * Converts a protocol-buffers message of seven repeated fields plus one optional integer, nextwar,
 * to and from this class. Read appends one element per occurrence of fields 1 to 7 and sets
 * nextwar from field 8. Serialize writes every list element under its own key, then writes nextwar
 * only if has_nextwar is set. The lists are filled independently, and neither direction checks
 * that their lengths match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILDWAR_RET_LIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILDWAR_RET_LIST
	{
		/// <summary>
		/// This is the one ulong list: guild ids are written and read as raw 64-bit varints, with
		/// no cast.
		/// </summary>
		private List<ulong> m_guildguid = new List<ulong>();
		private List<string> m_guildname = new List<string>();
		private List<int> m_group = new List<int>();
		private List<int> m_rank = new List<int>();
		private List<int> m_combatvalue = new List<int>();
		private List<int> m_winpercent = new List<int>();
		private List<int> m_score = new List<int>();
		/// <summary>
		/// Raised only by the nextwar setter. It stays false on a fresh instance even though
		/// m_nextwar reads as 0.
		/// </summary>
		private bool m_isHave_nextwar;
		private int m_nextwar;

		public static GC_GUILDWAR_RET_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILDWAR_RET_LIST());
		}

		public static GC_GUILDWAR_RET_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILDWAR_RET_LIST());
		}

		public static GC_GUILDWAR_RET_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILDWAR_RET_LIST());
		}

		public static GC_GUILDWAR_RET_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILDWAR_RET_LIST());
		}

		public static GC_GUILDWAR_RET_LIST Deserialize(byte[] buffer, GC_GUILDWAR_RET_LIST instance)
		{
			// Decodes the whole array. The wrapping MemoryStream is disposed when Read returns.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILDWAR_RET_LIST Deserialize(Stream stream, GC_GUILDWAR_RET_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILDWAR_RET_LIST DeserializeLengthDelimited(Stream stream, GC_GUILDWAR_RET_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILDWAR_RET_LIST DeserializeLength(Stream stream, int length, GC_GUILDWAR_RET_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILDWAR_RET_LIST Read(Stream stream, long limit, GC_GUILDWAR_RET_LIST instance)
		{
			// Setters accept null, so missing lists are recreated before any Add. Existing lists
			// are kept and appended to.
			if (instance.guildguid == null)
				instance.guildguid = new List<ulong>();
			if (instance.guildname == null)
				instance.guildname = new List<string>();
			if (instance.group == null)
				instance.group = new List<int>();
			if (instance.rank == null)
				instance.rank = new List<int>();
			if (instance.combatvalue == null)
				instance.combatvalue = new List<int>();
			if (instance.winpercent == null)
				instance.winpercent = new List<int>();
			if (instance.score == null)
				instance.score = new List<int>();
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
						// An unsigned id goes straight through, so values above int.MaxValue
						// survive the round trip unchanged.
						instance.guildguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Field 2 is length-delimited: a varint byte count, then the string's
						// bytes.
						instance.guildname.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						instance.group.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.rank.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.combatvalue.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.winpercent.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.score.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						// If field 8 repeats, the last value is kept. The cast keeps the low 32
						// bits of the varint.
						instance.nextwar = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields numbered above 8 are skipped, so their presence does not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			// Triggered when the final value crosses the limit instead of ending on it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILDWAR_RET_LIST instance)
		{
			if (instance.guildguid != null)
			{
				foreach (ulong v in instance.guildguid)
				{
					// A key byte is field << 3 | wire type: 8 for field 1 varint, 18 = (2 << 3) |
					// 2 for the name strings, and 24 to 64 in steps of 8 for varint fields 3 to 8.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.guildname != null)
			{
				foreach (string v in instance.guildname)
				{
					stream.WriteByte(18);
					// Entries must be non-null, because Encoding.UTF8.GetBytes throws on null.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.group != null)
			{
				foreach (int v in instance.group)
				{
					stream.WriteByte(24);
					// (ulong)v sign-extends, so a negative value such as -2 is sent as a ten-byte
					// varint and reads back as -2.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.rank != null)
			{
				foreach (int v in instance.rank)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combatvalue != null)
			{
				foreach (int v in instance.combatvalue)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.winpercent != null)
			{
				foreach (int v in instance.winpercent)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.score != null)
			{
				foreach (int v in instance.score)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			// Example: guildguid [7], with everything else empty and nextwar 2, gives 08 07 40 02.
			if (instance.has_nextwar)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nextwar);
			}
		}

		public static byte[] SerializeToBytes(GC_GUILDWAR_RET_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILDWAR_RET_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The varint prefix is the body size, so the example body above is preceded by 04.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> guildguid { get { return m_guildguid; } set { m_guildguid = value; } }
		public List<string> guildname { get { return m_guildname; } set { m_guildname = value; } }
		public List<int> group { get { return m_group; } set { m_group = value; } }
		public List<int> rank { get { return m_rank; } set { m_rank = value; } }
		public List<int> combatvalue { get { return m_combatvalue; } set { m_combatvalue = value; } }
		public List<int> winpercent { get { return m_winpercent; } set { m_winpercent = value; } }
		public List<int> score { get { return m_score; } set { m_score = value; } }
		public bool has_nextwar { get { return m_isHave_nextwar; } }
		public int nextwar { get { return m_nextwar; } set { m_nextwar = value; m_isHave_nextwar = true; } }
	}
}
