/*
 * Carries a client mail, the recipient's 64-bit id and the text, as protocol buffer fields 1 and
 * 2, with the text encoded as UTF-8. Every Deserialize overload funnels into Read, and Serialize
 * writes the fields in number order. The id is written only when its presence flag is set, but the
 * text is written whenever it is non-null, whatever its flag says.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MAIL_SEND_PAK carries it to the server. Fields as used by WriteMailLogic.
	/// </summary>
	[Serializable]
	public class CG_MAIL_SEND
	{
		private bool m_isHave_ReaderGuid;
		private ulong m_ReaderGuid;
		/// <summary>
		/// Set by the Content setter even when the value assigned is null; Serialize checks the
		/// string itself instead of this flag.
		/// </summary>
		private bool m_isHave_Content;
		private string m_Content;

		public static CG_MAIL_SEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MAIL_SEND());
		}

		public static CG_MAIL_SEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MAIL_SEND());
		}

		public static CG_MAIL_SEND DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_MAIL_SEND());
		}

		public static CG_MAIL_SEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MAIL_SEND());
		}

		public static CG_MAIL_SEND Deserialize(byte[] buffer, CG_MAIL_SEND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MAIL_SEND Deserialize(Stream stream, CG_MAIL_SEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MAIL_SEND DeserializeLengthDelimited(Stream stream, CG_MAIL_SEND instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MAIL_SEND DeserializeLength(Stream stream, int length, CG_MAIL_SEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MAIL_SEND Read(Stream stream, long limit, CG_MAIL_SEND instance)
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
						instance.ReaderGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Field 2 is decoded as a string; if field 2 arrives more than once, the
						// last copy is kept.
						instance.Content = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MAIL_SEND instance)
		{
			if (instance.has_ReaderGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.ReaderGuid);
			}
			// An empty string passes this test and is sent as key 18 with a length of zero, so the
			// reader gets Content as empty, not absent.
			if (instance.Content != null)
			{
				// 18 is field 2 with wire type 2, length-delimited, that is 2 << 3 | 2. The length
				// counts UTF-8 bytes, not characters, so any character outside ASCII adds more
				// than one byte.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Content));
			}
		}

		public static byte[] SerializeToBytes(CG_MAIL_SEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MAIL_SEND instance)
		{
			// SerializeToBytes runs first so the prefix can hold the body's byte count.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ReaderGuid { get { return m_isHave_ReaderGuid; } }
		public ulong ReaderGuid { get { return m_ReaderGuid; } set { m_ReaderGuid = value; m_isHave_ReaderGuid = true; } }
		public bool has_Content { get { return m_isHave_Content; } }
		public string Content { get { return m_Content; } set { m_Content = value; m_isHave_Content = true; } }
	}
}
