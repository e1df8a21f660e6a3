/*
 * Carries three optional integers: an id, an index and a third value, each with a presence flag.
 * Read maps varint fields 1, 2 and 3 onto them and skips any other field number. Serialize emits
 * only the flagged ones, in ascending field order. Passing an existing instance to a Deserialize
 * overload overwrites only the fields present in the input and leaves the rest as they were.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FASHION_COLOR_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FASHION_COLOR
	{
		/// <summary>
		/// These are value/flag pairs. The flag, not the value, decides whether a field is written.
		/// </summary>
		private bool m_isHave_FashionId;
		private int m_FashionId;
		private bool m_isHave_ColorIndex;
		private int m_ColorIndex;
		private bool m_isHave_EffectVisual;
		private int m_EffectVisual;

		public static GC_FASHION_COLOR Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FASHION_COLOR());
		}

		public static GC_FASHION_COLOR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FASHION_COLOR());
		}

		public static GC_FASHION_COLOR DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FASHION_COLOR());
		}

		public static GC_FASHION_COLOR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FASHION_COLOR());
		}

		/// <summary>
		/// Reads the whole buffer as one message, because the -1 limit stops only at end of data.
		/// </summary>
		public static GC_FASHION_COLOR Deserialize(byte[] buffer, GC_FASHION_COLOR instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FASHION_COLOR Deserialize(Stream stream, GC_FASHION_COLOR instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FASHION_COLOR DeserializeLengthDelimited(Stream stream, GC_FASHION_COLOR instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is read as a 32-bit varint and widened to long before being added to
			// Position.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FASHION_COLOR DeserializeLength(Stream stream, int length, GC_FASHION_COLOR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FASHION_COLOR Read(Stream stream, long limit, GC_FASHION_COLOR instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// For an unbounded read, running out of bytes before a key is the normal way the
				// loop ends.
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
						instance.FashionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.ColorIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// The 64-bit decode is cut to int, so only the low 32 bits survive.
						instance.EffectVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FASHION_COLOR instance)
		{
			// A field that was never set is left out entirely rather than written as 0.
			if (instance.has_FashionId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionId);
			}
			if (instance.has_ColorIndex)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ColorIndex);
			}
			if (instance.has_EffectVisual)
			{
				// 24 = 3 << 3 | 0 marks field 3 as a varint.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.EffectVisual);
			}
		}

		public static byte[] SerializeToBytes(GC_FASHION_COLOR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FASHION_COLOR instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// The prefix and the body go to the same stream, with the prefix first, matching what
			// DeserializeLengthDelimited expects.
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_FashionId { get { return m_isHave_FashionId; } }
		public int FashionId { get { return m_FashionId; } set { m_FashionId = value; m_isHave_FashionId = true; } }
		public bool has_ColorIndex { get { return m_isHave_ColorIndex; } }
		/// <summary>
		/// The setter both stores the value and flips the flag, so 0 is still serialized once
		/// assigned.
		/// </summary>
		public int ColorIndex { get { return m_ColorIndex; } set { m_ColorIndex = value; m_isHave_ColorIndex = true; } }
		public bool has_EffectVisual { get { return m_isHave_EffectVisual; } }
		public int EffectVisual { get { return m_EffectVisual; } set { m_EffectVisual = value; m_isHave_EffectVisual = true; } }
	}
}
