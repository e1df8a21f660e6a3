/*
 * Reads and writes a protocol-buffers message holding one optional count, practicenum in field 1,
 * and five repeated fields, 2 to 6, kept as independent lists. Deserialize overloads choose the
 * end point and pass an instance to Read, which sets practicenum through its setter and appends
 * list elements. Serialize writes practicenum only when has_practicenum is set, then writes each
 * list element under its own key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILDWAR_RET_PRACTICE_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILDWAR_RET_PRACTICE_INFO
	{
		/// <summary>
		/// False until the setter runs, so an explicit practicenum of 0 is still sent while one
		/// never assigned is not.
		/// </summary>
		private bool m_isHave_practicenum;
		private int m_practicenum;
		/// <summary>
		/// Each list grows only from its own field; Read and Serialize never compare their lengths.
		/// </summary>
		private List<ulong> m_guildguid = new List<ulong>();
		private List<string> m_guildname = new List<string>();
		private List<int> m_combatvalue = new List<int>();
		private List<int> m_winpercent = new List<int>();
		private List<int> m_state = new List<int>();

		public static GC_GUILDWAR_RET_PRACTICE_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILDWAR_RET_PRACTICE_INFO());
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO DeserializeLengthDelimited(Stream stream)
		{
			// Reads the varint length itself, so the stream must be positioned at the prefix, not
			// at the body.
			return DeserializeLengthDelimited(stream, new GC_GUILDWAR_RET_PRACTICE_INFO());
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO DeserializeLength(Stream stream, int length)
		{
			// The end is Position plus length, so reading must start exactly at the message body.
			return Read(stream, stream.Position + length, new GC_GUILDWAR_RET_PRACTICE_INFO());
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILDWAR_RET_PRACTICE_INFO());
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO Deserialize(byte[] buffer, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO Deserialize(Stream stream, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO DeserializeLengthDelimited(Stream stream, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILDWAR_RET_PRACTICE_INFO DeserializeLength(Stream stream, int length, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILDWAR_RET_PRACTICE_INFO Read(Stream stream, long limit, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			// Lists nulled through the setters are recreated. Lists that already hold items keep
			// them and grow.
			if (instance.guildguid == null)
				instance.guildguid = new List<ulong>();
			if (instance.guildname == null)
				instance.guildname = new List<string>();
			if (instance.combatvalue == null)
				instance.combatvalue = new List<int>();
			if (instance.winpercent == null)
				instance.winpercent = new List<int>();
			if (instance.state == null)
				instance.state = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// At end of input, an unbounded read simply stops, but a bounded one throws
				// because bytes promised by the limit are missing.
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
						// The last occurrence wins, and has_practicenum becomes true even when the
						// value is 0.
						instance.practicenum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Unsigned ids are stored as read, without narrowing.
						instance.guildguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.guildname.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						instance.combatvalue.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.winpercent.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						// Keeps the low 32 bits of the varint, so negatives written by Serialize
						// come back intact.
						instance.state.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			if (instance.has_practicenum)
			{
				// A key byte is field << 3 | wire type: 8 for practicenum, 16 for guild ids, 26 =
				// (3 << 3) | 2 for names, and 32, 40 and 48 for the varint lists.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.practicenum);
			}
			if (instance.guildguid != null)
			{
				foreach (ulong v in instance.guildguid)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.guildname != null)
			{
				foreach (string v in instance.guildname)
				{
					stream.WriteByte(26);
					// Each name must be non-null, because Encoding.UTF8.GetBytes throws on null.
					// An empty string writes just 1A 00.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.combatvalue != null)
			{
				foreach (int v in instance.combatvalue)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.winpercent != null)
			{
				foreach (int v in instance.winpercent)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.state != null)
			{
				foreach (int v in instance.state)
				{
					stream.WriteByte(48);
					// Example: practicenum 1 and state [2] give 08 01 30 02.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILDWAR_RET_PRACTICE_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// For that example the length prefix is 04, giving 04 08 01 30 02 in total.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Has no setter: the flag is raised only by assigning practicenum.
		/// </summary>
		public bool has_practicenum { get { return m_isHave_practicenum; } }
		public int practicenum { get { return m_practicenum; } set { m_practicenum = value; m_isHave_practicenum = true; } }
		public List<ulong> guildguid { get { return m_guildguid; } set { m_guildguid = value; } }
		public List<string> guildname { get { return m_guildname; } set { m_guildname = value; } }
		public List<int> combatvalue { get { return m_combatvalue; } set { m_combatvalue = value; } }
		public List<int> winpercent { get { return m_winpercent; } set { m_winpercent = value; } }
		public List<int> state { get { return m_state; } set { m_state = value; } }
	}
}
