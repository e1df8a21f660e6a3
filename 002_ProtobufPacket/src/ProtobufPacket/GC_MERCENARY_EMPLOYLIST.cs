/*
 * Carries thirteen repeated fields, one list per field number 1 to 13, and converts them to and
 * from protobuf bytes. Read first replaces any null list with an empty one, then appends one
 * element per key to the list that key's field number selects. Serialize walks the lists in field
 * order and writes a tag before every element. The lists are handled independently: neither method
 * compares their lengths or pairs elements by index. The Deserialize overloads, SerializeToBytes
 * and SerializeLengthDelimited all funnel into Read and Serialize.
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
	public class GC_MERCENARY_EMPLOYLIST
	{
		/// <summary>
		/// Every list starts empty, so a new instance serializes to zero bytes; the setters can
		/// still replace any list with null.
		/// </summary>
		private List<ulong> m_guid = new List<ulong>();
		private List<string> m_name = new List<string>();
		private List<int> m_level = new List<int>();
		private List<int> m_profession = new List<int>();
		private List<int> m_sex = new List<int>();
		private List<int> m_bodyId = new List<int>();
		private List<int> m_faceId = new List<int>();
		private List<int> m_hairId = new List<int>();
		private List<int> m_weaponId = new List<int>();
		private List<int> m_talismanId = new List<int>();
		private List<int> m_weaponRefineVisual = new List<int>();
		private List<int> m_weaponPolishVisual = new List<int>();
		private List<int> m_bodyColorVisual = new List<int>();

		public static GC_MERCENARY_EMPLOYLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MERCENARY_EMPLOYLIST());
		}

		public static GC_MERCENARY_EMPLOYLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MERCENARY_EMPLOYLIST());
		}

		public static GC_MERCENARY_EMPLOYLIST DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute, the current Position plus length, so the stream must report
			// its position.
			return Read(stream, stream.Position + length, new GC_MERCENARY_EMPLOYLIST());
		}

		public static GC_MERCENARY_EMPLOYLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MERCENARY_EMPLOYLIST());
		}

		public static GC_MERCENARY_EMPLOYLIST Deserialize(byte[] buffer, GC_MERCENARY_EMPLOYLIST instance)
		{
			// The wrapping MemoryStream is disposed when Read returns; the parsed lists hold only
			// copied values.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MERCENARY_EMPLOYLIST Deserialize(Stream stream, GC_MERCENARY_EMPLOYLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MERCENARY_EMPLOYLIST DeserializeLengthDelimited(Stream stream, GC_MERCENARY_EMPLOYLIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// Position is taken after the varint prefix, so the limit covers just the body.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MERCENARY_EMPLOYLIST DeserializeLength(Stream stream, int length, GC_MERCENARY_EMPLOYLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MERCENARY_EMPLOYLIST Read(Stream stream, long limit, GC_MERCENARY_EMPLOYLIST instance)
		{
			// The setters allow null, so each list is restored to empty before any Add; without
			// this a key for a nulled list would throw NullReferenceException.
			if (instance.guid == null)
				instance.guid = new List<ulong>();
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.level == null)
				instance.level = new List<int>();
			if (instance.profession == null)
				instance.profession = new List<int>();
			if (instance.sex == null)
				instance.sex = new List<int>();
			if (instance.bodyId == null)
				instance.bodyId = new List<int>();
			if (instance.faceId == null)
				instance.faceId = new List<int>();
			if (instance.hairId == null)
				instance.hairId = new List<int>();
			if (instance.weaponId == null)
				instance.weaponId = new List<int>();
			if (instance.talismanId == null)
				instance.talismanId = new List<int>();
			if (instance.weaponRefineVisual == null)
				instance.weaponRefineVisual = new List<int>();
			if (instance.weaponPolishVisual == null)
				instance.weaponPolishVisual = new List<int>();
			if (instance.bodyColorVisual == null)
				instance.bodyColorVisual = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Hitting the end of the stream while bytes are still owed to the limit means
					// truncated input.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Elements append in the order their keys appear, so reading into a reused
						// instance extends its existing lists.
						instance.guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Each name arrives as a length-prefixed string and is appended as one
						// element.
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						// The 64-bit varint is cast to int, keeping its low 32 bits, which
						// restores negative values written by Serialize.
						instance.level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.profession.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.sex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.bodyId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.faceId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.hairId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.weaponId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.talismanId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.weaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 12:
						instance.weaponPolishVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.bodyColorVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers above 13 are stepped over by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that ran past the limit leaves Position beyond it and throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MERCENARY_EMPLOYLIST instance)
		{
			// All guid elements are written before any name element, so on the wire the lists are
			// grouped, not interleaved per entry; e.g. guid [9, 10] gives 8, 9, 8, 10.
			if (instance.guid != null)
			{
				foreach (ulong v in instance.guid)
				{
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// Tag 18 is field 2 with wire type 2. Each string becomes its UTF-8 byte count
					// followed by those bytes, and a null entry makes Encoding.UTF8.GetBytes
					// throw.
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.level != null)
			{
				foreach (int v in instance.level)
				{
					stream.WriteByte(24);
					// A negative int is sign-extended to 64 bits and takes ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.profession != null)
			{
				foreach (int v in instance.profession)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.sex != null)
			{
				foreach (int v in instance.sex)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.bodyId != null)
			{
				foreach (int v in instance.bodyId)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.faceId != null)
			{
				foreach (int v in instance.faceId)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.hairId != null)
			{
				foreach (int v in instance.hairId)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.weaponId != null)
			{
				foreach (int v in instance.weaponId)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.talismanId != null)
			{
				foreach (int v in instance.talismanId)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.weaponRefineVisual != null)
			{
				foreach (int v in instance.weaponRefineVisual)
				{
					stream.WriteByte(88);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.weaponPolishVisual != null)
			{
				foreach (int v in instance.weaponPolishVisual)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.bodyColorVisual != null)
			{
				foreach (int v in instance.bodyColorVisual)
				{
					// Tag 104 is field 13 times 8, wire type 0, the last field in the order Read
					// expects.
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_MERCENARY_EMPLOYLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MERCENARY_EMPLOYLIST instance)
		{
			// The whole body is built first so that its byte count can precede it as a varint.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Plain list properties with no presence flag. Assigning null is allowed: Serialize skips
		/// a null list and Read turns it back into an empty one.
		/// </summary>
		public List<ulong> guid { get { return m_guid; } set { m_guid = value; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> level { get { return m_level; } set { m_level = value; } }
		public List<int> profession { get { return m_profession; } set { m_profession = value; } }
		public List<int> sex { get { return m_sex; } set { m_sex = value; } }
		public List<int> bodyId { get { return m_bodyId; } set { m_bodyId = value; } }
		public List<int> faceId { get { return m_faceId; } set { m_faceId = value; } }
		public List<int> hairId { get { return m_hairId; } set { m_hairId = value; } }
		public List<int> weaponId { get { return m_weaponId; } set { m_weaponId = value; } }
		public List<int> talismanId { get { return m_talismanId; } set { m_talismanId = value; } }
		public List<int> weaponRefineVisual { get { return m_weaponRefineVisual; } set { m_weaponRefineVisual = value; } }
		public List<int> weaponPolishVisual { get { return m_weaponPolishVisual; } set { m_weaponPolishVisual = value; } }
		public List<int> bodyColorVisual { get { return m_bodyColorVisual; } set { m_bodyColorVisual = value; } }
	}
}
