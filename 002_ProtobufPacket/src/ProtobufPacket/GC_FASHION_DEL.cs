/*
 * Carries a single optional integer id with a presence flag. Read sets it from varint field 1, and
 * any other field is skipped. Serialize writes it only when the flag is set, so an instance whose
 * id was never assigned serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FASHION_DEL_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FASHION_DEL
	{
		/// <summary>
		/// FashionId is present only after its setter runs. A default instance reports
		/// has_FashionId as false even though the value is 0.
		/// </summary>
		private bool m_isHave_FashionId;
		private int m_FashionId;

		public static GC_FASHION_DEL Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FASHION_DEL());
		}

		public static GC_FASHION_DEL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FASHION_DEL());
		}

		public static GC_FASHION_DEL DeserializeLength(Stream stream, int length)
		{
			// The limit is Position + length, so the stream must already be positioned at the body
			// start.
			return Read(stream, stream.Position + length, new GC_FASHION_DEL());
		}

		public static GC_FASHION_DEL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FASHION_DEL());
		}

		public static GC_FASHION_DEL Deserialize(byte[] buffer, GC_FASHION_DEL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FASHION_DEL Deserialize(Stream stream, GC_FASHION_DEL instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FASHION_DEL DeserializeLengthDelimited(Stream stream, GC_FASHION_DEL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FASHION_DEL DeserializeLength(Stream stream, int length, GC_FASHION_DEL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FASHION_DEL Read(Stream stream, long limit, GC_FASHION_DEL instance)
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
						// Reading through the property sets the presence flag, so a decoded
						// message always reports the id as present when field 1 appeared.
						instance.FashionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers other than 1 are passed to SkipKey, which advances over their
				// value.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			// Returns the same instance it was given, so callers that pass one in can ignore the
			// result.
			return instance;
		}

		public static void Serialize(Stream stream, GC_FASHION_DEL instance)
		{
			if (instance.has_FashionId)
			{
				// For example, FashionId 300 is written as the key byte 8 and then varint 172, 2,
				// since 300 = 44 + 2 × 128.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionId);
			}
		}

		public static byte[] SerializeToBytes(GC_FASHION_DEL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FASHION_DEL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_FashionId { get { return m_isHave_FashionId; } }
		/// <summary>
		/// Assigning 0 still marks the id present, and it will be written.
		/// </summary>
		public int FashionId { get { return m_FashionId; } set { m_FashionId = value; m_isHave_FashionId = true; } }
	}
}
