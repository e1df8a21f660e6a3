/*
 * Reads and writes a one-field server message holding an optional skill id in protocol buffer wire
 * format. The has-flag beside the id is raised by its setter and decides whether Serialize writes
 * anything; when it is unset the body is empty. Every deserialize overload goes through Read,
 * which reads either to the end of the stream or to an explicit byte limit.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by Obj_MainPlayer.SkillsAndFamily.
	/// </summary>
	[Serializable]
	public class GC_RET_USE_SKILL
	{
		/// <summary>
		/// False until skillId is assigned, including when Read assigns it.
		/// </summary>
		private bool m_isHave_skillId;
		private int m_skillId;

		public static GC_RET_USE_SKILL Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_RET_USE_SKILL());
		}

		public static GC_RET_USE_SKILL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_RET_USE_SKILL());
		}

		public static GC_RET_USE_SKILL DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_RET_USE_SKILL());
		}

		public static GC_RET_USE_SKILL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_RET_USE_SKILL());
		}

		public static GC_RET_USE_SKILL Deserialize(byte[] buffer, GC_RET_USE_SKILL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_RET_USE_SKILL Deserialize(Stream stream, GC_RET_USE_SKILL instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_RET_USE_SKILL DeserializeLengthDelimited(Stream stream, GC_RET_USE_SKILL instance)
		{
			// For the bytes 02 08 05 the prefix gives length 2, the limit is Position + 2, and
			// Read sets skillId to 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_RET_USE_SKILL DeserializeLength(Stream stream, int length, GC_RET_USE_SKILL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_RET_USE_SKILL Read(Stream stream, long limit, GC_RET_USE_SKILL instance)
		{
			// Position is read only when a limit is set, because the || short-circuits on a
			// negative limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The byte already read is the key's first byte and is passed to ReadKey rather
				// than read again.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The setter raises has_skillId. The 64-bit varint is cast to int, so a
						// negative id written by Serialize round-trips.
						instance.skillId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped by wire type, so extra fields do not stop the
				// read.
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a field that ended past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_RET_USE_SKILL instance)
		{
			if (instance.has_skillId)
			{
				// 8 is field 1 with wire type 0. With no id set the output is empty, and
				// SerializeLengthDelimited then writes only a 0 prefix.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.skillId);
			}
		}

		public static byte[] SerializeToBytes(GC_RET_USE_SKILL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_RET_USE_SKILL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_skillId { get { return m_isHave_skillId; } }
		public int skillId { get { return m_skillId; } set { m_skillId = value; m_isHave_skillId = true; } }
	}
}
