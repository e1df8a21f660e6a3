/*
 * Carries five repeated integer lists and one optional integer, isSkillLevelUp, and converts them
 * to and from protocol buffer bytes. Every Deserialize overload reaches Read. Read first replaces
 * any null list, then appends each decoded element to the list chosen by its field number.
 * Serialize writes every list element as its own key-value pair, in field order 1 to 5, and then
 * writes field 6 only if its setter has run. Because Read appends, passing a reused instance to
 * Deserialize adds to what its lists already hold.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYN_SKILLINFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYN_SKILLINFO
	{
		/// <summary>
		/// The lists start empty, but the setters accept null; Read and Serialize both handle a
		/// null list.
		/// </summary>
		private List<int> m_skillindex = new List<int>();
		private List<int> m_skillid = new List<int>();
		private List<int> m_CDTime = new List<int>();
		private List<int> m_skillAddPoint = new List<int>();
		private List<int> m_skillLayer = new List<int>();
		/// <summary>
		/// The isSkillLevelUp setter raises this flag and nothing lowers it. It decides whether
		/// field 6 is written.
		/// </summary>
		private bool m_isHave_isSkillLevelUp;
		private int m_isSkillLevelUp;

		public static GC_SYN_SKILLINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYN_SKILLINFO());
		}

		public static GC_SYN_SKILLINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYN_SKILLINFO());
		}

		public static GC_SYN_SKILLINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYN_SKILLINFO());
		}

		public static GC_SYN_SKILLINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYN_SKILLINFO());
		}

		public static GC_SYN_SKILLINFO Deserialize(byte[] buffer, GC_SYN_SKILLINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYN_SKILLINFO Deserialize(Stream stream, GC_SYN_SKILLINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYN_SKILLINFO DeserializeLengthDelimited(Stream stream, GC_SYN_SKILLINFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYN_SKILLINFO DeserializeLength(Stream stream, int length, GC_SYN_SKILLINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYN_SKILLINFO Read(Stream stream, long limit, GC_SYN_SKILLINFO instance)
		{
			// Restores any list a caller set to null, so the Add calls below cannot hit a null
			// reference.
			if (instance.skillindex == null)
				instance.skillindex = new List<int>();
			if (instance.skillid == null)
				instance.skillid = new List<int>();
			if (instance.CDTime == null)
				instance.CDTime = new List<int>();
			if (instance.skillAddPoint == null)
				instance.skillAddPoint = new List<int>();
			if (instance.skillLayer == null)
				instance.skillLayer = new List<int>();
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
						// Each value arrives as a 64-bit varint and is narrowed to int by keeping
						// its low 32 bits. A negative number written by Serialize therefore comes
						// back unchanged.
						instance.skillindex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.skillid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.CDTime.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.skillAddPoint.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.skillLayer.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						// Unlike the lists, field 6 is singular: a later occurrence overwrites the
						// earlier value.
						instance.isSkillLevelUp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers above 6 are skipped according to their wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A skipped field that ran past the limit leaves Position beyond it and triggers this
			// exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYN_SKILLINFO instance)
		{
			if (instance.skillindex != null)
			{
				// Each element gets its own key (unpacked encoding), and an empty list writes
				// nothing. For skillindex [1, 2] the output is 08 01 08 02.
				foreach (int v in instance.skillindex)
				{
					stream.WriteByte(8);
					// Casting a negative int to ulong sign-extends it, so -1 is written as ten
					// varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.skillid != null)
			{
				foreach (int v in instance.skillid)
				{
					// The keys 16, 24, 32, 40 and 48 used here and below are fields 2 through 6
					// shifted left by three, with varint wire type 0.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.CDTime != null)
			{
				foreach (int v in instance.CDTime)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.skillAddPoint != null)
			{
				foreach (int v in instance.skillAddPoint)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.skillLayer != null)
			{
				foreach (int v in instance.skillLayer)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_isSkillLevelUp)
			{
				// Field 6 is written only once its setter has run. A value of 0 that was set is
				// still sent, while an untouched field is left out.
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isSkillLevelUp);
			}
		}

		public static byte[] SerializeToBytes(GC_SYN_SKILLINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYN_SKILLINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The payload is built in memory first so its length can be written ahead of it as a
			// varint.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> skillindex { get { return m_skillindex; } set { m_skillindex = value; } }
		public List<int> skillid { get { return m_skillid; } set { m_skillid = value; } }
		public List<int> CDTime { get { return m_CDTime; } set { m_CDTime = value; } }
		public List<int> skillAddPoint { get { return m_skillAddPoint; } set { m_skillAddPoint = value; } }
		public List<int> skillLayer { get { return m_skillLayer; } set { m_skillLayer = value; } }
		public bool has_isSkillLevelUp { get { return m_isHave_isSkillLevelUp; } }
		public int isSkillLevelUp { get { return m_isSkillLevelUp; } set { m_isSkillLevelUp = value; m_isHave_isSkillLevelUp = true; } }
	}
}
