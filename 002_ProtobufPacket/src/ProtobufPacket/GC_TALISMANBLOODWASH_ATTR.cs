/*
 * Carries two optional integers, bloodwashret (field 1) and bloodposition (field 2), each with its
 * own presence flag, and converts them to and from protocol buffer bytes. Read accepts the fields
 * in any order and sets them through their setters, which raises the matching flags. Serialize
 * writes field 1 before field 2 and skips any field whose setter never ran. The two fields are
 * independent, so either one can be present without the other.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TALISMANBLOODWASH_ATTR_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TALISMANBLOODWASH_ATTR
	{
		/// <summary>
		/// Each presence flag is raised only by its own setter and is never cleared.
		/// </summary>
		private bool m_isHave_bloodwashret;
		private int m_bloodwashret;
		private bool m_isHave_bloodposition;
		private int m_bloodposition;

		public static GC_TALISMANBLOODWASH_ATTR Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TALISMANBLOODWASH_ATTR());
		}

		public static GC_TALISMANBLOODWASH_ATTR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TALISMANBLOODWASH_ATTR());
		}

		public static GC_TALISMANBLOODWASH_ATTR DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TALISMANBLOODWASH_ATTR());
		}

		public static GC_TALISMANBLOODWASH_ATTR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TALISMANBLOODWASH_ATTR());
		}

		public static GC_TALISMANBLOODWASH_ATTR Deserialize(byte[] buffer, GC_TALISMANBLOODWASH_ATTR instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TALISMANBLOODWASH_ATTR Deserialize(Stream stream, GC_TALISMANBLOODWASH_ATTR instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TALISMANBLOODWASH_ATTR DeserializeLengthDelimited(Stream stream, GC_TALISMANBLOODWASH_ATTR instance)
		{
			// Reads a varint length prefix, then limits Read to exactly that many bytes after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TALISMANBLOODWASH_ATTR DeserializeLength(Stream stream, int length, GC_TALISMANBLOODWASH_ATTR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TALISMANBLOODWASH_ATTR Read(Stream stream, long limit, GC_TALISMANBLOODWASH_ATTR instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// If the bytes run out inside a bounded message, this throws instead of
					// returning a partial instance.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Both values are 64-bit varints narrowed to their low 32 bits. A repeated
						// field overwrites the earlier value.
						instance.bloodwashret = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.bloodposition = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field number is skipped by its wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A Position past the limit means a skipped field extended beyond it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TALISMANBLOODWASH_ATTR instance)
		{
			if (instance.has_bloodwashret)
			{
				// Keys 8 and 16 are fields 1 and 2 with varint wire type. bloodwashret 3 with
				// bloodposition 300 gives 08 03 10 AC 02. Here 300 becomes 0xAC (its low seven
				// bits, 0x2C, plus the continuation bit) followed by 0x02.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bloodwashret);
			}
			if (instance.has_bloodposition)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bloodposition);
			}
		}

		public static byte[] SerializeToBytes(GC_TALISMANBLOODWASH_ATTR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TALISMANBLOODWASH_ATTR instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length goes first as a varint, so the five-byte payload above becomes 05 08 03
			// 10 AC 02.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_bloodwashret { get { return m_isHave_bloodwashret; } }
		public int bloodwashret { get { return m_bloodwashret; } set { m_bloodwashret = value; m_isHave_bloodwashret = true; } }
		public bool has_bloodposition { get { return m_isHave_bloodposition; } }
		public int bloodposition { get { return m_bloodposition; } set { m_bloodposition = value; m_isHave_bloodposition = true; } }
	}
}
