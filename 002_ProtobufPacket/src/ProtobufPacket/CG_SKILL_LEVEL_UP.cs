/*
 * Encodes and decodes a protobuf message with one optional integer, skillId, as field 1. The
 * Deserialize overloads differ only in source (stream or byte array), target instance and how the
 * end is found, and all of them end in Read. Serialize, SerializeToBytes and
 * SerializeLengthDelimited build on each other in that order. Presence is tracked by a flag that
 * the setter raises, and Serialize writes skillId only when it is raised.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SKILL_LEVEL_UP_PAK carries it to the server. Fields as used by
	/// SkillInfoLogic.
	/// </summary>
	[Serializable]
	public class CG_SKILL_LEVEL_UP
	{
		/// <summary>
		/// Lets an explicitly set skillId of 0 still be sent, while a never-set one is left out.
		/// </summary>
		private bool m_isHave_skillId;
		private int m_skillId;

		public static CG_SKILL_LEVEL_UP Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SKILL_LEVEL_UP());
		}

		public static CG_SKILL_LEVEL_UP DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SKILL_LEVEL_UP());
		}

		public static CG_SKILL_LEVEL_UP DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SKILL_LEVEL_UP());
		}

		public static CG_SKILL_LEVEL_UP Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SKILL_LEVEL_UP());
		}

		public static CG_SKILL_LEVEL_UP Deserialize(byte[] buffer, CG_SKILL_LEVEL_UP instance)
		{
			// The array is read to its end with no length prefix expected, so any bytes after the
			// message are parsed as more fields of it.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SKILL_LEVEL_UP Deserialize(Stream stream, CG_SKILL_LEVEL_UP instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SKILL_LEVEL_UP DeserializeLengthDelimited(Stream stream, CG_SKILL_LEVEL_UP instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SKILL_LEVEL_UP DeserializeLength(Stream stream, int length, CG_SKILL_LEVEL_UP instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SKILL_LEVEL_UP Read(Stream stream, long limit, CG_SKILL_LEVEL_UP instance)
		{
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
						// skillId = 300 arrives as key 08 then varint AC 02: 0x2C + (0x02 << 7) =
						// 44 + 256 = 300.
						instance.skillId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SKILL_LEVEL_UP instance)
		{
			if (instance.has_skillId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.skillId);
			}
		}

		public static byte[] SerializeToBytes(CG_SKILL_LEVEL_UP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written, so an instance with no skillId set gives
				// an empty array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SKILL_LEVEL_UP instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_skillId { get { return m_isHave_skillId; } }
		/// <summary>
		/// The setter is the only place the presence flag is raised, including when Read stores
		/// field 1.
		/// </summary>
		public int skillId { get { return m_skillId; } set { m_skillId = value; m_isHave_skillId = true; } }
	}
}
