/*
 * Reads and writes a protobuf message of three optional varint fields: fellowguid as number 1 and
 * itemguid as number 2, both unsigned 64-bit, and skillid as number 3, a signed int. Decoding
 * funnels through Read with either no limit or an absolute end position. Encoding funnels through
 * Serialize, and the two byte-oriented wrappers only buffer or length-prefix its output. A field
 * is written only when its setter has been called.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FELLOW_LEVELUP_SKILL_PAK carries it to the server. Fields as used by
	/// PetWindow_Skill.
	/// </summary>
	[Serializable]
	public class CG_FELLOW_LEVELUP_SKILL
	{
		private bool m_isHave_fellowguid;
		private ulong m_fellowguid;
		private bool m_isHave_itemguid;
		private ulong m_itemguid;
		private bool m_isHave_skillid;
		private int m_skillid;

		public static CG_FELLOW_LEVELUP_SKILL Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FELLOW_LEVELUP_SKILL());
		}

		public static CG_FELLOW_LEVELUP_SKILL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FELLOW_LEVELUP_SKILL());
		}

		public static CG_FELLOW_LEVELUP_SKILL DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FELLOW_LEVELUP_SKILL());
		}

		public static CG_FELLOW_LEVELUP_SKILL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FELLOW_LEVELUP_SKILL());
		}

		public static CG_FELLOW_LEVELUP_SKILL Deserialize(byte[] buffer, CG_FELLOW_LEVELUP_SKILL instance)
		{
			// Decoding into a supplied instance leaves its earlier value for any field not present
			// in the buffer.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FELLOW_LEVELUP_SKILL Deserialize(Stream stream, CG_FELLOW_LEVELUP_SKILL instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FELLOW_LEVELUP_SKILL DeserializeLengthDelimited(Stream stream, CG_FELLOW_LEVELUP_SKILL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FELLOW_LEVELUP_SKILL DeserializeLength(Stream stream, int length, CG_FELLOW_LEVELUP_SKILL instance)
		{
			// The caller supplies the length, and Read must end exactly at Position plus length or
			// it throws.
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FELLOW_LEVELUP_SKILL Read(Stream stream, long limit, CG_FELLOW_LEVELUP_SKILL instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit, reaching the end of the stream before it means the declared
					// length exceeded the data.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// A zero field number cannot come from a valid key, so decoding stops
						// here.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.fellowguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.itemguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// A repeated field 3 overwrites, so the last skillid in the stream is
						// kept.
						instance.skillid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers other than 0 to 3; SkipKey consumes their value
				// by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FELLOW_LEVELUP_SKILL instance)
		{
			if (instance.has_fellowguid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.fellowguid);
			}
			if (instance.has_itemguid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.itemguid);
			}
			if (instance.has_skillid)
			{
				// Serialize always emits fields in the order 1, 2, 3; itemguid 2 set alone would
				// give just 10 02.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.skillid);
			}
		}

		public static byte[] SerializeToBytes(CG_FELLOW_LEVELUP_SKILL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FELLOW_LEVELUP_SKILL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_fellowguid { get { return m_isHave_fellowguid; } }
		public ulong fellowguid { get { return m_fellowguid; } set { m_fellowguid = value; m_isHave_fellowguid = true; } }
		public bool has_itemguid { get { return m_isHave_itemguid; } }
		public ulong itemguid { get { return m_itemguid; } set { m_itemguid = value; m_isHave_itemguid = true; } }
		public bool has_skillid { get { return m_isHave_skillid; } }
		/// <summary>
		/// Each setter raises its flag even for 0, so an explicit 0 is written as a key followed by
		/// a 00 byte.
		/// </summary>
		public int skillid { get { return m_skillid; } set { m_skillid = value; m_isHave_skillid = true; } }
	}
}
