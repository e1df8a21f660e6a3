/*
 * Converts a two-field server message, a signed int code and a 64-bit owner id, between protobuf
 * bytes and an object. Every Deserialize overload reaches Read, which assigns through the setters
 * so decoded fields get their presence flags. Serialize writes only the flagged fields, in
 * field-number order. The length-delimited methods add or read a varint byte-count prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHUANGONG_COMMITMISSION_CONFIRM_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHUANGONG_COMMITMISSION_CONFIRM
	{
		/// <summary>
		/// The flags are raised only by the setters and gate Serialize, so a field never assigned
		/// stays off the wire while one set to 0 is written.
		/// </summary>
		private bool m_isHave_requesterSignCode;
		private int m_requesterSignCode;
		private bool m_isHave_ownerGuid;
		private ulong m_ownerGuid;

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: from Position 40 with length 6, Read must end exactly at 46.
			return Read(stream, stream.Position + length, new GC_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHUANGONG_COMMITMISSION_CONFIRM());
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(byte[] buffer, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM Deserialize(Stream stream, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLengthDelimited(Stream stream, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			// The varint prefix gives the body length. Adding it to the position just past the
			// prefix bounds the Read.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHUANGONG_COMMITMISSION_CONFIRM DeserializeLength(Stream stream, int length, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHUANGONG_COMMITMISSION_CONFIRM Read(Stream stream, long limit, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes between fields ends an unbounded read quietly; a
					// bounded read treats it as truncated data.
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
						// The code arrives as a 64-bit varint and is truncated to int, which
						// restores negative codes that Serialize wrote sign-extended.
						instance.requesterSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.ownerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			if (instance.has_requesterSignCode)
			{
				// Key 8 is field 1 with wire type 0 (1 << 3 | 0). A negative code is sign-extended
				// and costs ten varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.requesterSignCode);
			}
			if (instance.has_ownerGuid)
			{
				// Key 16 is field 2 with wire type 0, and the ulong goes out without conversion.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.ownerGuid);
			}
		}

		public static byte[] SerializeToBytes(GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHUANGONG_COMMITMISSION_CONFIRM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is serialized first so that its length can be written ahead of it.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_requesterSignCode { get { return m_isHave_requesterSignCode; } }
		/// <summary>
		/// Setting either property raises its flag, and no member clears it, including when
		/// Deserialize reuses the instance.
		/// </summary>
		public int requesterSignCode { get { return m_requesterSignCode; } set { m_requesterSignCode = value; m_isHave_requesterSignCode = true; } }
		public bool has_ownerGuid { get { return m_isHave_ownerGuid; } }
		public ulong ownerGuid { get { return m_ownerGuid; } set { m_ownerGuid = value; m_isHave_ownerGuid = true; } }
	}
}
