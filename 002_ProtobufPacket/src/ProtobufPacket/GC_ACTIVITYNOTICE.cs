/*
 * Holds a notice text and a priority number and converts them to and from the Protocol Buffers
 * wire format. The Deserialize overloads pick a stream and an optional byte limit and pass them to
 * Read, which sets each property as its field arrives. Serialize writes the text first and then
 * the priority, leaving out whichever is absent.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ACTIVITYNOTICE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_ACTIVITYNOTICE
	{
		/// <summary>
		/// This flag is raised by the setter, but Serialize tests strNotice for null instead, so
		/// the flag does not affect output.
		/// </summary>
		private bool m_isHave_strNotice;
		private string m_strNotice;
		private bool m_isHave_priority;
		private int m_priority;

		public static GC_ACTIVITYNOTICE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ACTIVITYNOTICE());
		}

		public static GC_ACTIVITYNOTICE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ACTIVITYNOTICE());
		}

		public static GC_ACTIVITYNOTICE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ACTIVITYNOTICE());
		}

		public static GC_ACTIVITYNOTICE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ACTIVITYNOTICE());
		}

		public static GC_ACTIVITYNOTICE Deserialize(byte[] buffer, GC_ACTIVITYNOTICE instance)
		{
			// With no limit, Read stops at the end of the buffer, and any field the buffer lacks
			// keeps the instance's existing value.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ACTIVITYNOTICE Deserialize(Stream stream, GC_ACTIVITYNOTICE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ACTIVITYNOTICE DeserializeLengthDelimited(Stream stream, GC_ACTIVITYNOTICE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ACTIVITYNOTICE DeserializeLength(Stream stream, int length, GC_ACTIVITYNOTICE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ACTIVITYNOTICE Read(Stream stream, long limit, GC_ACTIVITYNOTICE instance)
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
						// A string arrives as a varint byte count followed by that many bytes,
						// which ReadString decodes. A repeated field 1 replaces the earlier text.
						instance.strNotice = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.priority = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached after a bounded read. It throws if the last value ran past the limit instead
			// of ending exactly on it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ACTIVITYNOTICE instance)
		{
			if (instance.strNotice != null)
			{
				// 10 is field 1 with wire type 2, that is 1 × 8 + 2, the length-prefixed form used
				// for strings.
				stream.WriteByte(10);
				// The prefix written here counts UTF-8 bytes, not characters, so text with
				// multi-byte characters gets a prefix larger than its character count.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.strNotice));
			}
			if (instance.has_priority)
			{
				// Presence decides, not value. A priority explicitly set to 0 is still written, as
				// 16 00.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.priority);
			}
		}

		public static byte[] SerializeToBytes(GC_ACTIVITYNOTICE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ACTIVITYNOTICE instance)
		{
			// The whole body is built in memory first so that its byte count can be written as the
			// prefix before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_strNotice { get { return m_isHave_strNotice; } }
		public string strNotice { get { return m_strNotice; } set { m_strNotice = value; m_isHave_strNotice = true; } }
		public bool has_priority { get { return m_isHave_priority; } }
		public int priority { get { return m_priority; } set { m_priority = value; m_isHave_priority = true; } }
	}
}
