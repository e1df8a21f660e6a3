/*
 * Holds three optional integers, type, startTime and endTime, as protobuf varint fields 1 to 3,
 * each with a presence flag set by its setter. Every Deserialize overload ends in Read, with
 * either -1 for reading to end of stream or an absolute limit derived from a length. Read
 * overwrites any field that appears again and skips unknown fields. Serialize emits only the
 * flagged fields, in field-number order. SerializeLengthDelimited builds the body in memory and
 * then writes its size ahead of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REBATE_RANKCONFIG_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REBATE_RANKCONFIG
	{
		/// <summary>
		/// Presence flags are set by the matching setters, including by Read. They never return to
		/// false, so clear one by using a new instance.
		/// </summary>
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_startTime;
		private int m_startTime;
		private bool m_isHave_endTime;
		private int m_endTime;
		/// <summary>
		/// The unbounded read: it consumes fields until ReadByte returns -1, so the stream should
		/// contain exactly one message.
		/// </summary>
		public static GC_REBATE_RANKCONFIG Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REBATE_RANKCONFIG());
		}

		public static GC_REBATE_RANKCONFIG DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REBATE_RANKCONFIG());
		}

		/// <summary>
		/// Reads exactly length bytes from the current position. Fewer bytes before end of stream
		/// throws EndOfStreamException; a field crossing the boundary throws
		/// InvalidOperationException.
		/// </summary>
		public static GC_REBATE_RANKCONFIG DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_REBATE_RANKCONFIG());
		}

		public static GC_REBATE_RANKCONFIG Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REBATE_RANKCONFIG());
		}

		public static GC_REBATE_RANKCONFIG Deserialize(byte[] buffer, GC_REBATE_RANKCONFIG instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REBATE_RANKCONFIG Deserialize(Stream stream, GC_REBATE_RANKCONFIG instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REBATE_RANKCONFIG DeserializeLengthDelimited(Stream stream, GC_REBATE_RANKCONFIG instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REBATE_RANKCONFIG DeserializeLength(Stream stream, int length, GC_REBATE_RANKCONFIG instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REBATE_RANKCONFIG Read(Stream stream, long limit, GC_REBATE_RANKCONFIG instance)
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
						// Field number 0 is never valid in protobuf, so a zero key means the
						// stream is misaligned or corrupt, and parsing stops.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The 64-bit varint is cast down to int, keeping the low 32 bits: a wire
						// value of 4294967301 (2^32 + 5) becomes 5.
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.startTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.endTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field number lands here. SkipKey uses the wire type carried in the key
				// to pass over the value, so extra fields from the sender do not break this
				// reader.
				ProtocolParser.SkipKey(stream, key);
			}
			// Landing past limit means a value read ran beyond the block's declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REBATE_RANKCONFIG instance)
		{
			if (instance.has_type)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_startTime)
			{
				// 16 is (2 << 3) | 0, field 2 as a varint; 24 below is field 3. Unflagged fields
				// produce no bytes at all.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.startTime);
			}
			if (instance.has_endTime)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.endTime);
			}
		}

		public static byte[] SerializeToBytes(GC_REBATE_RANKCONFIG instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REBATE_RANKCONFIG instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_startTime { get { return m_isHave_startTime; } }
		public int startTime { get { return m_startTime; } set { m_startTime = value; m_isHave_startTime = true; } }
		public bool has_endTime { get { return m_isHave_endTime; } }
		public int endTime { get { return m_endTime; } set { m_endTime = value; m_isHave_endTime = true; } }
	}
}
