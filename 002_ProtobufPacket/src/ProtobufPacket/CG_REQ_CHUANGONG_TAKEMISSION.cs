/*
 * Converts a two-field client request to and from protocol buffer bytes: a 64-bit unsigned
 * ownerGuid and an int needRec, each guarded by a presence flag that its setter raises. Serialize
 * writes the flagged fields as a key byte plus a varint, and Read maps field numbers back to the
 * setters. All Deserialize overloads are routed through Read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_CHUANGONG_TAKEMISSION_PAK carries it to the server. Fields as used by
	/// ChuanGongMissionView.
	/// </summary>
	[Serializable]
	public class CG_REQ_CHUANGONG_TAKEMISSION
	{
		private bool m_isHave_ownerGuid;
		/// <summary>
		/// Kept as ulong end to end, so unlike the int fields it needs no cast when read or
		/// written.
		/// </summary>
		private ulong m_ownerGuid;
		private bool m_isHave_needRec;
		private int m_needRec;

		public static CG_REQ_CHUANGONG_TAKEMISSION Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_CHUANGONG_TAKEMISSION());
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_CHUANGONG_TAKEMISSION());
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REQ_CHUANGONG_TAKEMISSION());
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_CHUANGONG_TAKEMISSION());
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION Deserialize(byte[] buffer, CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION Deserialize(Stream stream, CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION DeserializeLengthDelimited(Stream stream, CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_CHUANGONG_TAKEMISSION DeserializeLength(Stream stream, int length, CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_CHUANGONG_TAKEMISSION Read(Stream stream, long limit, CG_REQ_CHUANGONG_TAKEMISSION instance)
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
						// Read into the full 64 bits with no truncation; if the field repeats, the
						// last occurrence wins.
						instance.ownerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The cast keeps only the low 32 bits, so a negative needRec that was
						// written sign-extended comes back as itself.
						instance.needRec = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			if (instance.has_ownerGuid)
			{
				stream.WriteByte(8);
				// A varint carries 7 bits per byte, so an ownerGuid of 127 needs one byte and
				// values up to ulong.MaxValue need ten.
				ProtocolParser.WriteUInt64(stream, instance.ownerGuid);
			}
			if (instance.has_needRec)
			{
				stream.WriteByte(16);
				// 16 is field 2 as a varint; a negative needRec is sign-extended by the cast to
				// ulong and takes ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.needRec);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_CHUANGONG_TAKEMISSION instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is built in memory first because its length must come before it; a message
			// holding only ownerGuid 1 gives 02 08 01.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// False until ownerGuid is assigned; Serialize skips the field while it is false.
		/// </summary>
		public bool has_ownerGuid { get { return m_isHave_ownerGuid; } }
		public ulong ownerGuid { get { return m_ownerGuid; } set { m_ownerGuid = value; m_isHave_ownerGuid = true; } }
		public bool has_needRec { get { return m_isHave_needRec; } }
		public int needRec { get { return m_needRec; } set { m_needRec = value; m_isHave_needRec = true; } }
	}
}
