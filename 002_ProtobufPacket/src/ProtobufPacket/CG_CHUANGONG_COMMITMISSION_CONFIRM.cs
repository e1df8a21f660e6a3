/*
 * Carries three values as a protocol-buffer message: the ulong ownerGuid in field 1 and the int
 * requesterSignCode and isConfirm in fields 2 and 3, all encoded as varints. The Deserialize
 * overloads all fill an instance through Read. Serialize writes each field only when its setter
 * has raised the matching has_ flag. SerializeToBytes and SerializeLengthDelimited produce the
 * byte and length-prefixed forms from Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK carries it to the server. Fields as used
	/// by GC_CHUANGONG_COMMITMISSION_CONFIRM_Handler.
	/// </summary>
	[Serializable]
	public class CG_CHUANGONG_COMMITMISSION_CONFIRM
	{
		/// <summary>
		/// Each has_ flag is raised only by the paired setter; the flags stay raised even if the
		/// value is set back to 0.
		/// </summary>
		private bool m_isHave_ownerGuid;
		private ulong m_ownerGuid;
		private bool m_isHave_requesterSignCode;
		private int m_requesterSignCode;
		private bool m_isHave_isConfirm;
		private int m_isConfirm;

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(byte[] buffer, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(Stream stream, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLengthDelimited(Stream stream, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			// The length is read as a varint, and the limit becomes Position plus that length; a
			// prefix of 4 leaves four body bytes to read.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLength(Stream stream, int length, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CHUANGONG_COMMITMISSION_CONFIRM Read(Stream stream, long limit, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			// Without a limit, the loop runs until ReadByte reports end of stream; with one, it
			// runs until Position reaches the limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first byte is handed on to ReadKey, which yields the field number used
				// below.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The ulong is kept without a cast, so guids above the int range survive.
						instance.ownerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Fields 2 and 3 are cast from the 64-bit varint to int, keeping the low
						// 32 bits, so negative values round-trip.
						instance.requesterSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.isConfirm = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that overran the bound, or a bound beyond the data, ends in an exception
			// rather than a partial result.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			if (instance.has_ownerGuid)
			{
				// Key 8 is (1 << 3) | 0; ownerGuid 1 writes 08 01.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.ownerGuid);
			}
			if (instance.has_requesterSignCode)
			{
				stream.WriteByte(16);
				// Key 16 is field 2 with varint wire type; requesterSignCode 7 writes 10 07.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.requesterSignCode);
			}
			if (instance.has_isConfirm)
			{
				stream.WriteByte(24);
				// Key 24 is field 3; isConfirm 1 writes 18 01, and an isConfirm set to 0 still
				// writes 18 00 because only the flag is checked.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isConfirm);
			}
		}

		public static byte[] SerializeToBytes(CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix lets a reader use a DeserializeLengthDelimited overload to stop at the
			// message's last byte.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ownerGuid { get { return m_isHave_ownerGuid; } }
		public ulong ownerGuid { get { return m_ownerGuid; } set { m_ownerGuid = value; m_isHave_ownerGuid = true; } }
		public bool has_requesterSignCode { get { return m_isHave_requesterSignCode; } }
		public int requesterSignCode { get { return m_requesterSignCode; } set { m_requesterSignCode = value; m_isHave_requesterSignCode = true; } }
		public bool has_isConfirm { get { return m_isHave_isConfirm; } }
		public int isConfirm { get { return m_isConfirm; } set { m_isConfirm = value; m_isHave_isConfirm = true; } }
	}
}
