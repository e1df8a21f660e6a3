/*
 * Converts a client request with one string field, phoneTail, to and from protobuf wire format via
 * the SilentOrbit ProtocolParser. Read assigns field 1 through the setter, while Serialize decides
 * by whether the string is non-null rather than by has_phoneTail. The other overloads route byte
 * arrays, explicit lengths and length prefixes into those two methods.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_REVIEWBINDPHONEBONUS_PAK carries it to the server. Fields as used by
	/// PlatformListener.
	/// </summary>
	[Serializable]
	public class CG_ASK_REVIEWBINDPHONEBONUS
	{
		/// <summary>
		/// Set by the phoneTail setter even when the value assigned is null, so it can be true
		/// while Serialize writes nothing.
		/// </summary>
		private bool m_isHave_phoneTail;
		private string m_phoneTail;

		public static CG_ASK_REVIEWBINDPHONEBONUS Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_REVIEWBINDPHONEBONUS());
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_REVIEWBINDPHONEBONUS());
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ASK_REVIEWBINDPHONEBONUS());
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_REVIEWBINDPHONEBONUS());
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS Deserialize(byte[] buffer, CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS Deserialize(Stream stream, CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS DeserializeLengthDelimited(Stream stream, CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit is measured from after the prefix: a prefix of 6 read from position 0
			// gives a limit of 7.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_REVIEWBINDPHONEBONUS DeserializeLength(Stream stream, int length, CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_REVIEWBINDPHONEBONUS Read(Stream stream, long limit, CG_ASK_REVIEWBINDPHONEBONUS instance)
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
						// Read as a length-prefixed UTF-8 string; a second field 1 replaces the
						// first.
						instance.phoneTail = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Fails when the string's declared length carried the read past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			// An unset phoneTail is null by default, so it is skipped without consulting the flag.
			if (instance.phoneTail != null)
			{
				// Key 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2.
				stream.WriteByte(10);
				// The string is encoded as UTF-8 and written with its byte count first, so a
				// character beyond ASCII adds more than one byte.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.phoneTail));
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_REVIEWBINDPHONEBONUS instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_phoneTail { get { return m_isHave_phoneTail; } }
		public string phoneTail { get { return m_phoneTail; } set { m_phoneTail = value; m_isHave_phoneTail = true; } }
	}
}
