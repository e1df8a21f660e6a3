/*
 * Converts a protobuf message holding a single optional string (field 1) to and from bytes. Each
 * Deserialize overload calls Read, which stops at the end of the stream when the limit is -1, or
 * at an exact position when a length is given or read from a varint prefix. Serialize writes the
 * string as UTF-8 with a length prefix only when it is non-null. SerializeLengthDelimited adds a
 * prefix for the whole message.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_LANTERN_EXAM_RANK_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_LANTERN_EXAM_RANK
	{
		private bool m_isHave_charname;
		private string m_charname;

		public static GC_SYNC_LANTERN_EXAM_RANK Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_LANTERN_EXAM_RANK());
		}

		public static GC_SYNC_LANTERN_EXAM_RANK DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_LANTERN_EXAM_RANK());
		}

		public static GC_SYNC_LANTERN_EXAM_RANK DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_LANTERN_EXAM_RANK());
		}

		public static GC_SYNC_LANTERN_EXAM_RANK Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_LANTERN_EXAM_RANK());
		}

		public static GC_SYNC_LANTERN_EXAM_RANK Deserialize(byte[] buffer, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_LANTERN_EXAM_RANK Deserialize(Stream stream, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_LANTERN_EXAM_RANK DeserializeLengthDelimited(Stream stream, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			// The prefix gives only the body length, so it is added to the position reached after
			// reading the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_LANTERN_EXAM_RANK DeserializeLength(Stream stream, int length, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_LANTERN_EXAM_RANK Read(Stream stream, long limit, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Inside a length-limited read, an early end of data means the message is
					// truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A later field-1 occurrence overwrites an earlier one, so only the last
						// string in the data is kept.
						instance.charname = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// If a string's declared length carries the read past the limit, the loop ends beyond
			// it and this check throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			// This checks for null, not has_charname, so assigning null marks the field as present
			// but it is still not written.
			if (instance.charname != null)
			{
				// 10 is the key for field 1 with length-delimited wire type ((1 << 3) | 2);
				// WriteBytes then writes the byte count and the UTF-8 bytes.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.charname));
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_LANTERN_EXAM_RANK instance)
		{
			// The body is serialized into a buffer first because its length has to come before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_charname { get { return m_isHave_charname; } }
		public string charname { get { return m_charname; } set { m_charname = value; m_isHave_charname = true; } }
	}
}
