/*
 * Encodes and decodes a message with one optional integer, lefttimes, and seven repeated fields
 * kept as separate lists: ulong guids, UTF-8 names and five integer lists. Every Deserialize
 * overload ends in Read and every serialize path ends in Serialize. Serialize writes lefttimes
 * only when its flag is set, then writes each list element under its own key, one field after
 * another. The lists look like columns of one table, but nothing here compares their lengths, so
 * entries at the same index line up only if the writer kept them in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by PVPData.
	/// </summary>
	[Serializable]
	public class GC_MERCENARY_LIST_RES
	{
		/// <summary>
		/// Set by the lefttimes setter, including during Read, and never cleared afterwards.
		/// </summary>
		private bool m_isHave_lefttimes;
		private int m_lefttimes;
		/// <summary>
		/// The lists start empty rather than null, but the public setters accept null, and both
		/// Read and Serialize allow for that.
		/// </summary>
		private List<ulong> m_guid = new List<ulong>();
		private List<string> m_name = new List<string>();
		private List<int> m_source = new List<int>();
		private List<int> m_cost = new List<int>();
		private List<int> m_profession = new List<int>();
		private List<int> m_level = new List<int>();
		private List<int> m_combat = new List<int>();

		public static GC_MERCENARY_LIST_RES Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MERCENARY_LIST_RES());
		}

		public static GC_MERCENARY_LIST_RES DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MERCENARY_LIST_RES());
		}

		public static GC_MERCENARY_LIST_RES DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MERCENARY_LIST_RES());
		}

		public static GC_MERCENARY_LIST_RES Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MERCENARY_LIST_RES());
		}

		public static GC_MERCENARY_LIST_RES Deserialize(byte[] buffer, GC_MERCENARY_LIST_RES instance)
		{
			// The MemoryStream is disposed once Read returns. Read starts at offset 0 and
			// continues to the end of the array.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MERCENARY_LIST_RES Deserialize(Stream stream, GC_MERCENARY_LIST_RES instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MERCENARY_LIST_RES DeserializeLengthDelimited(Stream stream, GC_MERCENARY_LIST_RES instance)
		{
			// The prefix is read as a varint. The limit then becomes the position just after the
			// prefix plus that many bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MERCENARY_LIST_RES DeserializeLength(Stream stream, int length, GC_MERCENARY_LIST_RES instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MERCENARY_LIST_RES Read(Stream stream, long limit, GC_MERCENARY_LIST_RES instance)
		{
			// A caller may have set any list to null, so Read puts an empty list back before the
			// Add calls below can run.
			if (instance.guid == null)
				instance.guid = new List<ulong>();
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.source == null)
				instance.source = new List<int>();
			if (instance.cost == null)
				instance.cost = new List<int>();
			if (instance.profession == null)
				instance.profession = new List<int>();
			if (instance.level == null)
				instance.level = new List<int>();
			if (instance.combat == null)
				instance.combat = new List<int>();
			// With no limit, Position is never consulted, because the || short-circuits.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Under a limit, reaching the end of the stream early means the body was
					// truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is not allowed in protocol buffers, so meeting it means
						// the reader has lost its place in the bytes.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each occurrence overwrites lefttimes and sets its flag, so the last
						// value in the stream is the one kept.
						instance.lefttimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// guid keeps the full 64-bit varint. The integer fields below cast to int
						// and keep only the low 32 bits.
						instance.guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						// Values are appended in the order they arrive, so a message split into
						// two parts yields the entries from both.
						instance.source.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.cost.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.profession.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.combat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Fields 9 and above, or any other field number not handled above, are passed over
				// according to their wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// This catches a final value that ran past the limit and left Position beyond it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MERCENARY_LIST_RES instance)
		{
			if (instance.has_lefttimes)
			{
				// Key 8 is field 1 with wire type 0. An unset lefttimes produces no bytes at all,
				// so it cannot be told apart from a missing field.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.lefttimes);
			}
			if (instance.guid != null)
			{
				foreach (ulong v in instance.guid)
				{
					// Key 16 is field 2 with wire type 0. Each element carries its own key, so a
					// list of three guids writes three keys.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// Key 26 is field 3 with wire type 2 (length-delimited). A null entry in name
					// makes Encoding.UTF8.GetBytes throw ArgumentNullException.
					stream.WriteByte(26);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.source != null)
			{
				foreach (int v in instance.source)
				{
					stream.WriteByte(32);
					// A negative int such as -1 is widened to 2^64 - 1 and written as ten bytes.
					// Read's (int) cast turns it back into -1.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.cost != null)
			{
				foreach (int v in instance.cost)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.profession != null)
			{
				foreach (int v in instance.profession)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.level != null)
			{
				foreach (int v in instance.level)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combat != null)
			{
				foreach (int v in instance.combat)
				{
					stream.WriteByte(64);
					// Key 64 is field 8 with wire type 0. That is the last field number the reader
					// recognises.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_MERCENARY_LIST_RES instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MERCENARY_LIST_RES instance)
		{
			// The body is buffered so its byte count can be written as the prefix before the body
			// itself.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_lefttimes { get { return m_isHave_lefttimes; } }
		public int lefttimes { get { return m_lefttimes; } set { m_lefttimes = value; m_isHave_lefttimes = true; } }
		/// <summary>
		/// Assigning null here is allowed. Serialize then writes no guid entries, and Read replaces
		/// the null with an empty list.
		/// </summary>
		public List<ulong> guid { get { return m_guid; } set { m_guid = value; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> source { get { return m_source; } set { m_source = value; } }
		public List<int> cost { get { return m_cost; } set { m_cost = value; } }
		public List<int> profession { get { return m_profession; } set { m_profession = value; } }
		public List<int> level { get { return m_level; } set { m_level = value; } }
		public List<int> combat { get { return m_combat; } set { m_combat = value; } }
	}
}
