/*
 * Carries a message of an int, two strings and a 64-bit id, with wire conversion through
 * SilentOrbit's ProtocolParser. Deserialize overloads select a byte source and an end limit, then
 * hand off to Read, which assigns each recognised field through its property; Serialize writes the
 * fields back out in ascending number order, and the length-delimited pair wraps that body in a
 * varint byte count.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BARRAGE_RECV_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_BARRAGE_RECV
	{
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_speaker;
		/// <summary>
		/// The string presence flags are set by the setters, yet Serialize tests for null instead,
		/// so assigning null raises has_speaker while nothing is written.
		/// </summary>
		private string m_speaker;
		private bool m_isHave_content;
		private string m_content;
		private bool m_isHave_speakerGuid;
		private ulong m_speakerGuid;

		public static GC_BARRAGE_RECV Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BARRAGE_RECV());
		}

		public static GC_BARRAGE_RECV DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BARRAGE_RECV());
		}

		public static GC_BARRAGE_RECV DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_BARRAGE_RECV());
		}

		public static GC_BARRAGE_RECV Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BARRAGE_RECV());
		}

		public static GC_BARRAGE_RECV Deserialize(byte[] buffer, GC_BARRAGE_RECV instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BARRAGE_RECV Deserialize(Stream stream, GC_BARRAGE_RECV instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BARRAGE_RECV DeserializeLengthDelimited(Stream stream, GC_BARRAGE_RECV instance)
		{
			// The varint length prefix sets the end of the body; with a prefix of 6 read leaving
			// Position at 1, Read must finish at 7.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BARRAGE_RECV DeserializeLength(Stream stream, int length, GC_BARRAGE_RECV instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BARRAGE_RECV Read(Stream stream, long limit, GC_BARRAGE_RECV instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes ends an unbounded read normally but, inside a bounded read,
				// means the body is shorter than its prefix claimed.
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
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Strings arrive length-delimited: a varint byte count, then that many
						// UTF-8 bytes.
						instance.speaker = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.content = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// The id is stored as the full ulong with no cast, so all 64 bits survive.
						instance.speakerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BARRAGE_RECV instance)
		{
			if (instance.has_type)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.speaker != null)
			{
				// Tag 18 is field 2 with wire type 2 (length-delimited), so a speaker of "hi"
				// writes as 12 02 68 69.
				stream.WriteByte(18);
				// The prefix counts UTF-8 bytes, not characters, so a non-ASCII character adds two
				// to four bytes.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.speaker));
			}
			if (instance.content != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.content));
			}
			if (instance.has_speakerGuid)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.speakerGuid);
			}
		}

		public static byte[] SerializeToBytes(GC_BARRAGE_RECV instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BARRAGE_RECV instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// The length is written before the body, which is why the body is built in memory
			// first.
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_speaker { get { return m_isHave_speaker; } }
		public string speaker { get { return m_speaker; } set { m_speaker = value; m_isHave_speaker = true; } }
		public bool has_content { get { return m_isHave_content; } }
		public string content { get { return m_content; } set { m_content = value; m_isHave_content = true; } }
		public bool has_speakerGuid { get { return m_isHave_speakerGuid; } }
		public ulong speakerGuid { get { return m_speakerGuid; } set { m_speakerGuid = value; m_isHave_speakerGuid = true; } }
	}
}
