/*
 * Encodes and decodes a record of one string and one integer in protocol buffer wire format with
 * SilentOrbit's ProtocolParser. All Deserialize overloads end in Read, which stops at the end of
 * the stream, at a given byte length, or at the length from a leading varint prefix. Serialize
 * writes the string when it is non-null and the integer when its has_ flag is set. The setters
 * raise the flags, including when Read assigns decoded values.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_VERIFYCODE_SYNC.
	/// </summary>
	[Serializable]
	public class _VERIFYNODE
	{
		private bool m_isHave_answer;
		private string m_answer;
		private bool m_isHave_rotate;
		private int m_rotate;

		public static _VERIFYNODE Deserialize(Stream stream)
		{
			return Read(stream, -1, new _VERIFYNODE());
		}

		public static _VERIFYNODE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _VERIFYNODE());
		}

		public static _VERIFYNODE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _VERIFYNODE());
		}

		public static _VERIFYNODE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _VERIFYNODE());
		}

		/// <summary>
		/// Merges into the given instance, so a field missing from the buffer keeps its earlier
		/// value.
		/// </summary>
		public static _VERIFYNODE Deserialize(byte[] buffer, _VERIFYNODE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _VERIFYNODE Deserialize(Stream stream, _VERIFYNODE instance)
		{
			return Read(stream, -1, instance);
		}

		public static _VERIFYNODE DeserializeLengthDelimited(Stream stream, _VERIFYNODE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// length counts bytes from the current position, and Read throws EndOfStreamException if
		/// the stream ends before them.
		/// </summary>
		public static _VERIFYNODE DeserializeLength(Stream stream, int length, _VERIFYNODE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _VERIFYNODE Read(Stream stream, long limit, _VERIFYNODE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// With no limit, the end of the stream is the normal end of the record; with a
					// limit, it means the record was cut short.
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
						// ReadString reads a length-prefixed UTF-8 string, which matches how
						// Serialize writes it.
						instance.answer = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						// Negative values arrive as ten-byte varints of the sign-extended value,
						// and the cast back to int restores them.
						instance.rotate = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _VERIFYNODE instance)
		{
			if (instance.answer != null)
			{
				// 10 is field 1 with wire type 2 (length-delimited), that is 1 << 3 | 2. An empty
				// string is still written, as a zero length; null writes nothing.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.answer));
			}
			if (instance.has_rotate)
			{
				// 16 is field 2 with wire type 0 (varint). A rotate set to 0 is still written,
				// because only the flag is checked.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.rotate);
			}
		}

		public static byte[] SerializeToBytes(_VERIFYNODE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _VERIFYNODE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_answer { get { return m_isHave_answer; } }
		public string answer { get { return m_answer; } set { m_answer = value; m_isHave_answer = true; } }
		public bool has_rotate { get { return m_isHave_rotate; } }
		public int rotate { get { return m_rotate; } set { m_rotate = value; m_isHave_rotate = true; } }
	}
}
