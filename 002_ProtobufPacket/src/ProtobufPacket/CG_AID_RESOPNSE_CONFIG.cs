/*
 * Holds a message of two signed ints and two 64-bit ids and converts it to and from protocol
 * buffer bytes. All four fields are varints. Each Deserialize overload calls Read, which assigns
 * through the setters so decoded fields get their presence flags. Serialize writes only flagged
 * fields, in field-number order, so an instance with nothing set encodes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_AID_RESOPNSE_CONFIG_PAK carries it to the server. Fields as used by
	/// GC_AID_RESOPNSE_CONFIG_Handler.
	/// </summary>
	[Serializable]
	public class CG_AID_RESOPNSE_CONFIG
	{
		/// <summary>
		/// Any assignment, even of 0, raises the matching flag; nothing lowers it.
		/// </summary>
		private bool m_isHave_ret;
		private int m_ret;
		private bool m_isHave_misID;
		private int m_misID;
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_memguid;
		private ulong m_memguid;

		public static CG_AID_RESOPNSE_CONFIG Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_AID_RESOPNSE_CONFIG());
		}

		public static CG_AID_RESOPNSE_CONFIG DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_AID_RESOPNSE_CONFIG());
		}

		public static CG_AID_RESOPNSE_CONFIG DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_AID_RESOPNSE_CONFIG());
		}

		public static CG_AID_RESOPNSE_CONFIG Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_AID_RESOPNSE_CONFIG());
		}

		/// <summary>
		/// Merges into the passed instance: fields not in the buffer keep their earlier values.
		/// </summary>
		public static CG_AID_RESOPNSE_CONFIG Deserialize(byte[] buffer, CG_AID_RESOPNSE_CONFIG instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_AID_RESOPNSE_CONFIG Deserialize(Stream stream, CG_AID_RESOPNSE_CONFIG instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_AID_RESOPNSE_CONFIG DeserializeLengthDelimited(Stream stream, CG_AID_RESOPNSE_CONFIG instance)
		{
			// The varint length sets an absolute end at Position plus length, and Read must stop
			// exactly there.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_AID_RESOPNSE_CONFIG DeserializeLength(Stream stream, int length, CG_AID_RESOPNSE_CONFIG instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_AID_RESOPNSE_CONFIG Read(Stream stream, long limit, CG_AID_RESOPNSE_CONFIG instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// End of stream is a clean finish only when no limit was given.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field 0 is not a valid number and indicates misaligned or corrupt input.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The two int fields keep the low 32 bits of a 64-bit varint, so negative
						// values round-trip.
						instance.ret = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.misID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// memguid is read as a full 64-bit value; if field 4 repeats, the later
						// value wins.
						instance.memguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers are skipped by wire type rather than rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that started inside the limit but ended past it makes Position overshoot and
			// is caught here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_AID_RESOPNSE_CONFIG instance)
		{
			if (instance.has_ret)
			{
				// The ulong cast sign-extends a negative ret, producing a ten-byte varint after
				// tag 8.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ret);
			}
			if (instance.has_misID)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.misID);
			}
			if (instance.has_guid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_memguid)
			{
				// Tag 32 is field 4 (4 times 8, varint); memguid 1 is written as 32, 1.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.memguid);
			}
		}

		public static byte[] SerializeToBytes(CG_AID_RESOPNSE_CONFIG instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns just the written bytes, which is empty when no flag is set.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_AID_RESOPNSE_CONFIG instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length must precede the body, so the body is built first; an empty message
			// yields the single prefix byte 0.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// An unset ret reads as 0, the same as an assigned 0; only has_ret distinguishes them.
		/// </summary>
		public bool has_ret { get { return m_isHave_ret; } }
		public int ret { get { return m_ret; } set { m_ret = value; m_isHave_ret = true; } }
		public bool has_misID { get { return m_isHave_misID; } }
		public int misID { get { return m_misID; } set { m_misID = value; m_isHave_misID = true; } }
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_memguid { get { return m_isHave_memguid; } }
		public ulong memguid { get { return m_memguid; } set { m_memguid = value; m_isHave_memguid = true; } }
	}
}
