/*
 * Holds one server update made of four integer fields and one text field, and converts it to and
 * from protocol buffer bytes through SilentOrbit's ProtocolParser. Every Deserialize overload ends
 * in the private Read loop. The overloads differ only in where Read stops: at stream end, after a
 * caller-given length, or after a varint length prefix. Serialize writes the set fields in order 1
 * to 5, each as a one-byte tag followed by its value. It uses the has_ flags for the four integers
 * and a null check for the text. SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_TITLE_Handler.ReceivePacket. Fields as used by
	/// GameTitle.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_TITLE
	{
		/// <summary>
		/// Presence flag for TitleClass that stays false until the setter runs, so a new or partly
		/// read instance leaves the field out of Serialize; the other m_isHave_ fields follow the
		/// same rule.
		/// </summary>
		private bool m_isHave_TitleClass;
		private int m_TitleClass;
		private bool m_isHave_TitleIndex;
		private int m_TitleIndex;
		private bool m_isHave_TitleId;
		private int m_TitleId;
		private bool m_isHave_CreateTime;
		private int m_CreateTime;
		private bool m_isHave_UserDefContent;
		private string m_UserDefContent;

		public static GC_UPDATE_TITLE Deserialize(Stream stream)
		{
			// A negative limit treats everything left in the stream as this one message, so
			// nothing else may follow it in the stream.
			return Read(stream, -1, new GC_UPDATE_TITLE());
		}

		public static GC_UPDATE_TITLE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_TITLE());
		}

		public static GC_UPDATE_TITLE DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: starting at Position 10 with length 5, Read must finish at
			// exactly 15 or it throws.
			return Read(stream, stream.Position + length, new GC_UPDATE_TITLE());
		}

		public static GC_UPDATE_TITLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_TITLE());
		}

		/// <summary>
		/// Reading into an existing instance overwrites only the fields present in the bytes;
		/// absent fields keep their earlier values and has_ flags.
		/// </summary>
		public static GC_UPDATE_TITLE Deserialize(byte[] buffer, GC_UPDATE_TITLE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_TITLE Deserialize(Stream stream, GC_UPDATE_TITLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_TITLE DeserializeLengthDelimited(Stream stream, GC_UPDATE_TITLE instance)
		{
			// The prefix is a varint; a two-byte body arrives as 02 followed by those bytes, which
			// is the form SerializeLengthDelimited writes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_TITLE DeserializeLength(Stream stream, int length, GC_UPDATE_TITLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_TITLE Read(Stream stream, long limit, GC_UPDATE_TITLE instance)
		{
			// When the limit is negative the condition short-circuits, so Read never needs the
			// stream's Position and only end of stream ends the loop.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream is the normal finish for an unbounded read, but inside a bounded
				// message it means the data was cut short.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first key byte has already been consumed, so it is passed in for the key to
				// be decoded from it together with any following bytes.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is never valid in protocol buffers, so a zero key points
						// to misaligned or corrupt input.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Varints are read as 64-bit and truncated to int, which keeps the low 32
						// bits; a negative value that Serialize sign-extended, such as -1,
						// therefore comes back unchanged.
						instance.TitleClass = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.TitleIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.TitleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.CreateTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.UserDefContent = ProtocolParser.ReadString(stream);
						continue;
				}
				// Reached only for field numbers the switch does not handle; SkipKey steps over
				// the value by its wire type so that later fields still line up.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that runs past the limit leaves Position beyond it, and this check reports
			// that as an error.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_TITLE instance)
		{
			if (instance.has_TitleClass)
			{
				// Tag 8 is field 1 with wire type 0 (varint), and 16, 24 and 32 below are fields 2
				// to 4 in the same way; one WriteByte is enough because these field numbers fit in
				// a single key byte.
				stream.WriteByte(8);
				// Casting an int to ulong sign-extends under the default unchecked context, so a
				// negative value takes the full ten varint bytes, while TitleClass = 3 encodes as
				// just 08 03.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TitleClass);
			}
			if (instance.has_TitleIndex)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TitleIndex);
			}
			if (instance.has_TitleId)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TitleId);
			}
			if (instance.has_CreateTime)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CreateTime);
			}
			// The text is written whenever it is non-null, whatever has_UserDefContent says; tag
			// 42 is field 5 with wire type 2, followed by a varint byte count and the UTF-8 bytes.
			if (instance.UserDefContent != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.UserDefContent));
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_TITLE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_TITLE instance)
		{
			// The whole body is built first because its length has to be written before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_TitleClass { get { return m_isHave_TitleClass; } }
		/// <summary>
		/// Assigning any value, including 0, marks the field present, so it is then serialized
		/// explicitly.
		/// </summary>
		public int TitleClass { get { return m_TitleClass; } set { m_TitleClass = value; m_isHave_TitleClass = true; } }
		public bool has_TitleIndex { get { return m_isHave_TitleIndex; } }
		public int TitleIndex { get { return m_TitleIndex; } set { m_TitleIndex = value; m_isHave_TitleIndex = true; } }
		public bool has_TitleId { get { return m_isHave_TitleId; } }
		public int TitleId { get { return m_TitleId; } set { m_TitleId = value; m_isHave_TitleId = true; } }
		public bool has_CreateTime { get { return m_isHave_CreateTime; } }
		public int CreateTime { get { return m_CreateTime; } set { m_CreateTime = value; m_isHave_CreateTime = true; } }
		public bool has_UserDefContent { get { return m_isHave_UserDefContent; } }
		public string UserDefContent { get { return m_UserDefContent; } set { m_UserDefContent = value; m_isHave_UserDefContent = true; } }
	}
}
