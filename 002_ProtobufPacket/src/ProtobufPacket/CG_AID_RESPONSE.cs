/*
 * Holds two optional values, misID and aidGuid, and converts them to and from protocol buffer
 * bytes using the SilentOrbit ProtocolParser. Each property setter also raises a presence flag,
 * and Serialize writes a field only when its flag is set, so an unset field is left out rather
 * than sent as zero. The Deserialize overloads differ only in where the bytes come from and where
 * reading stops, and all of them end in Read, which fills either the given instance or a new one.
 * SerializeToBytes and SerializeLengthDelimited both build on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_AID_RESPONSE_PAK carries it to the server. Fields as used by ChatLinkItem.
	/// </summary>
	[Serializable]
	public class CG_AID_RESPONSE
	{
		/// <summary>
		/// Presence flags are set only by the property setters and never cleared, so an instance
		/// passed back into Deserialize keeps its earlier flags.
		/// </summary>
		private bool m_isHave_misID;
		private int m_misID;
		private bool m_isHave_aidGuid;
		private ulong m_aidGuid;

		public static CG_AID_RESPONSE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_AID_RESPONSE());
		}

		public static CG_AID_RESPONSE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_AID_RESPONSE());
		}

		public static CG_AID_RESPONSE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_AID_RESPONSE());
		}

		public static CG_AID_RESPONSE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_AID_RESPONSE());
		}

		public static CG_AID_RESPONSE Deserialize(byte[] buffer, CG_AID_RESPONSE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_AID_RESPONSE Deserialize(Stream stream, CG_AID_RESPONSE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_AID_RESPONSE DeserializeLengthDelimited(Stream stream, CG_AID_RESPONSE instance)
		{
			// The body length comes first as a varint, and Read then stops exactly that many bytes
			// past the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_AID_RESPONSE DeserializeLength(Stream stream, int length, CG_AID_RESPONSE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_AID_RESPONSE Read(Stream stream, long limit, CG_AID_RESPONSE instance)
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
						// Field 1 is a varint cut to its low 32 bits, so a value sent as
						// 0xFFFFFFFFFFFFFFFF reads back as -1.
						instance.misID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.aidGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_AID_RESPONSE instance)
		{
			if (instance.has_misID)
			{
				// Key byte 8 is field 1 with wire type 0 (varint), computed as 1 << 3 | 0.
				stream.WriteByte(8);
				// A negative misID sign-extends to a 64-bit value and takes ten varint bytes, and
				// the int cast in Read restores it.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.misID);
			}
			if (instance.has_aidGuid)
			{
				// 16 = 2 << 3 | 0, which is field 2 as a varint.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.aidGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_AID_RESPONSE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_AID_RESPONSE instance)
		{
			// The body is built first because its length has to be written ahead of it. With misID
			// 5 alone, the body is 08 05 and the output is 02 08 05.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_misID { get { return m_isHave_misID; } }
		public int misID { get { return m_misID; } set { m_misID = value; m_isHave_misID = true; } }
		public bool has_aidGuid { get { return m_isHave_aidGuid; } }
		public ulong aidGuid { get { return m_aidGuid; } set { m_aidGuid = value; m_isHave_aidGuid = true; } }
	}
}
