/*
 * Carries two optional integers, each backed by a value and a presence flag. Read fills them from
 * varint fields 1 and 2 and skips anything else. Serialize writes back only those whose flag is
 * set. The public properties connect the two directions: the setters used by Read are the same
 * ones that arm Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FASHION_CHANGE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FASHION_CHANGE
	{
		/// <summary>
		/// A field stays unset, and is left out of Serialize, until its setter runs.
		/// </summary>
		private bool m_isHave_FashionPart;
		private int m_FashionPart;
		private bool m_isHave_FashionId;
		private int m_FashionId;

		public static GC_FASHION_CHANGE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FASHION_CHANGE());
		}

		public static GC_FASHION_CHANGE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FASHION_CHANGE());
		}

		public static GC_FASHION_CHANGE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_FASHION_CHANGE());
		}

		public static GC_FASHION_CHANGE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FASHION_CHANGE());
		}

		public static GC_FASHION_CHANGE Deserialize(byte[] buffer, GC_FASHION_CHANGE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FASHION_CHANGE Deserialize(Stream stream, GC_FASHION_CHANGE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FASHION_CHANGE DeserializeLengthDelimited(Stream stream, GC_FASHION_CHANGE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// For example, a prefix of 2 read at position 5 takes one byte, so the limit becomes 6
			// + 2 = 8.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FASHION_CHANGE DeserializeLength(Stream stream, int length, GC_FASHION_CHANGE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FASHION_CHANGE Read(Stream stream, long limit, GC_FASHION_CHANGE instance)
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
						// Fields are assigned as they arrive, so a repeated field 1 in the input
						// leaves only the last value.
						instance.FashionPart = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.FashionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only unrecognised field numbers reach here. For example, field 3 is skipped
				// according to its wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// This check fails when a value decoded in the loop ended beyond the limit, leaving
			// Position past it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FASHION_CHANGE instance)
		{
			if (instance.has_FashionPart)
			{
				// Key 8 is field 1 with wire type 0 (varint). Field 2 below uses 16, which is 2 <<
				// 3.
				stream.WriteByte(8);
				// A negative value is sign-extended to 64 bits, so -1 becomes a ten-byte varint on
				// the wire.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionPart);
			}
			if (instance.has_FashionId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionId);
			}
		}

		public static byte[] SerializeToBytes(GC_FASHION_CHANGE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FASHION_CHANGE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_FashionPart { get { return m_isHave_FashionPart; } }
		/// <summary>
		/// Setting the property is the only way to mark the field present. There is no reset apart
		/// from a new instance.
		/// </summary>
		public int FashionPart { get { return m_FashionPart; } set { m_FashionPart = value; m_isHave_FashionPart = true; } }
		public bool has_FashionId { get { return m_isHave_FashionId; } }
		public int FashionId { get { return m_FashionId; } set { m_FashionId = value; m_isHave_FashionId = true; } }
	}
}
