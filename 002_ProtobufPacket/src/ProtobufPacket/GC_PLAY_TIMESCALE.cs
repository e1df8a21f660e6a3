/*
 * Carries two float values, Scale and Duration, between object form and protocol buffers bytes as
 * 32-bit fixed-width fields rather than varints. Read walks the keys, filling a property for field
 * numbers 1 and 2 and skipping all others. Serialize writes a key byte followed by four raw bytes
 * for each field whose has_ flag is set. The size-limited and length-prefixed overloads compute an
 * end position from stream.Position and hand it to Read, which then requires the message to end
 * exactly there.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PLAY_TIMESCALE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PLAY_TIMESCALE
	{
		private bool m_isHave_Scale;
		private float m_Scale;
		private bool m_isHave_Duration;
		private float m_Duration;

		public static GC_PLAY_TIMESCALE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PLAY_TIMESCALE());
		}

		public static GC_PLAY_TIMESCALE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PLAY_TIMESCALE());
		}

		public static GC_PLAY_TIMESCALE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PLAY_TIMESCALE());
		}

		public static GC_PLAY_TIMESCALE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PLAY_TIMESCALE());
		}

		public static GC_PLAY_TIMESCALE Deserialize(byte[] buffer, GC_PLAY_TIMESCALE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PLAY_TIMESCALE Deserialize(Stream stream, GC_PLAY_TIMESCALE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PLAY_TIMESCALE DeserializeLengthDelimited(Stream stream, GC_PLAY_TIMESCALE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PLAY_TIMESCALE DeserializeLength(Stream stream, int length, GC_PLAY_TIMESCALE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PLAY_TIMESCALE Read(Stream stream, long limit, GC_PLAY_TIMESCALE instance)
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
						// BinaryReader.ReadSingle takes four bytes in little-endian order, the
						// layout protobuf uses for fixed32 floats; the reader is never disposed,
						// so the underlying stream stays open.
						instance.Scale = new BinaryReader(stream).ReadSingle();
						continue;
					case 2:
						instance.Duration = new BinaryReader(stream).ReadSingle();
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PLAY_TIMESCALE instance)
		{
			if (instance.has_Scale)
			{
				// 13 is (1 << 3) | 5, field 1 with wire type 5 (32-bit); 21 below is (2 << 3) | 5
				// for field 2.
				stream.WriteByte(13);
				// BinaryWriter writes little-endian, so a Scale of 1.0f becomes 00 00 80 3F and
				// the whole field is five bytes.
				new BinaryWriter(stream).Write(instance.Scale);
			}
			if (instance.has_Duration)
			{
				stream.WriteByte(21);
				new BinaryWriter(stream).Write(instance.Duration);
			}
		}

		public static byte[] SerializeToBytes(GC_PLAY_TIMESCALE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the written bytes, so a message with both fields set yields
				// exactly ten bytes.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PLAY_TIMESCALE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// With both fields set, the output is the prefix byte 10 followed by the ten message
			// bytes.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Scale { get { return m_isHave_Scale; } }
		public float Scale { get { return m_Scale; } set { m_Scale = value; m_isHave_Scale = true; } }
		public bool has_Duration { get { return m_isHave_Duration; } }
		public float Duration { get { return m_Duration; } set { m_Duration = value; m_isHave_Duration = true; } }
	}
}
