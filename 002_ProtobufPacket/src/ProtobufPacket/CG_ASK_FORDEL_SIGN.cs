/*
 * Encodes and decodes a request made of a string at field 1 and an integer at field 2. Decoding
 * enters Read from any Deserialize overload. Read stores field 1 as a string and field 2 as a
 * varint integer, using the setters so the presence flags follow what was read. Encoding decides
 * whether field 1 is present by a null check and field 2 by its has_ flag, then writes them in
 * field order.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_FORDEL_SIGN_PAK carries it to the server. Fields as used by
	/// PersonalSpace.
	/// </summary>
	[Serializable]
	public class CG_ASK_FORDEL_SIGN
	{
		/// <summary>
		/// Set by the fileId setter; Serialize does not consult it and checks fileId != null
		/// instead.
		/// </summary>
		private bool m_isHave_fileId;
		private string m_fileId;
		private bool m_isHave_reqSignType;
		private int m_reqSignType;

		public static CG_ASK_FORDEL_SIGN Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_FORDEL_SIGN());
		}

		public static CG_ASK_FORDEL_SIGN DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_FORDEL_SIGN());
		}

		public static CG_ASK_FORDEL_SIGN DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ASK_FORDEL_SIGN());
		}

		public static CG_ASK_FORDEL_SIGN Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_FORDEL_SIGN());
		}

		public static CG_ASK_FORDEL_SIGN Deserialize(byte[] buffer, CG_ASK_FORDEL_SIGN instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_FORDEL_SIGN Deserialize(Stream stream, CG_ASK_FORDEL_SIGN instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_FORDEL_SIGN DeserializeLengthDelimited(Stream stream, CG_ASK_FORDEL_SIGN instance)
		{
			// The prefix is read as an unsigned varint and widened to long before it is added to
			// Position.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_FORDEL_SIGN DeserializeLength(Stream stream, int length, CG_ASK_FORDEL_SIGN instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_FORDEL_SIGN Read(Stream stream, long limit, CG_ASK_FORDEL_SIGN instance)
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
						// ReadString reads a byte length, then that many bytes, as UTF-8.
						instance.fileId = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.reqSignType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A string whose declared length crosses the limit leaves Position past it and ends
			// here in an exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_FORDEL_SIGN instance)
		{
			if (instance.fileId != null)
			{
				// 10 = 1 << 3 | 2 is field 1 with length-delimited wire type; a four-character
				// ASCII id is written as 10, 4, then its four bytes.
				stream.WriteByte(10);
				// The length counts UTF-8 bytes, not characters, so for a non-ASCII id the prefix
				// value exceeds the string's Length.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.fileId));
			}
			if (instance.has_reqSignType)
			{
				// 16 = 2 << 3 | 0 is field 2 as a varint.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.reqSignType);
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_FORDEL_SIGN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_FORDEL_SIGN instance)
		{
			// The prefix is the whole body size, counting the key bytes as well as the values.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_fileId { get { return m_isHave_fileId; } }
		public string fileId { get { return m_fileId; } set { m_fileId = value; m_isHave_fileId = true; } }
		public bool has_reqSignType { get { return m_isHave_reqSignType; } }
		public int reqSignType { get { return m_reqSignType; } set { m_reqSignType = value; m_isHave_reqSignType = true; } }
	}
}
