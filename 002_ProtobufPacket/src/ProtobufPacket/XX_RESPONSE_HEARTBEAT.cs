/*
 * Defines a heartbeat message with no fields of its own, plus static helpers that move it into and
 * out of protocol buffer bytes. Every Deserialize overload funnels into Read. Read walks the keys
 * until the stream or a byte limit ends and skips each one, so the instance comes back exactly as
 * it went in. Serialize writes nothing. As a result, SerializeToBytes yields an empty array and
 * SerializeLengthDelimited emits only a zero length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Heartbeat message, exchanged in both directions to keep the connection alive. Fields as used by
	/// XX_REQUEST_HEARTBEAT_Handler, XX_RESPONSE_HEARTBEAT_Handler.
	/// </summary>
	[Serializable]
	public class XX_RESPONSE_HEARTBEAT
	{
		public static XX_RESPONSE_HEARTBEAT Deserialize(Stream stream)
		{
			return Read(stream, -1, new XX_RESPONSE_HEARTBEAT());
		}

		public static XX_RESPONSE_HEARTBEAT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new XX_RESPONSE_HEARTBEAT());
		}

		public static XX_RESPONSE_HEARTBEAT DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute stream position, so the stream must support Position. A
			// length of 0 reads nothing and returns a fresh instance, because Position is already
			// equal to the limit.
			return Read(stream, stream.Position + length, new XX_RESPONSE_HEARTBEAT());
		}

		public static XX_RESPONSE_HEARTBEAT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new XX_RESPONSE_HEARTBEAT());
		}

		public static XX_RESPONSE_HEARTBEAT Deserialize(byte[] buffer, XX_RESPONSE_HEARTBEAT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static XX_RESPONSE_HEARTBEAT Deserialize(Stream stream, XX_RESPONSE_HEARTBEAT instance)
		{
			return Read(stream, -1, instance);
		}

		public static XX_RESPONSE_HEARTBEAT DeserializeLengthDelimited(Stream stream, XX_RESPONSE_HEARTBEAT instance)
		{
			// The prefix is a varint. The body must then end exactly at Position + length, or Read
			// throws.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static XX_RESPONSE_HEARTBEAT DeserializeLength(Stream stream, int length, XX_RESPONSE_HEARTBEAT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static XX_RESPONSE_HEARTBEAT Read(Stream stream, long limit, XX_RESPONSE_HEARTBEAT instance)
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
					// A key byte of 0, such as zero padding, decodes to field 0 and aborts the
					// read here instead of being skipped.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				// Every other field is skipped whole, using the wire type carried in its key.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, XX_RESPONSE_HEARTBEAT instance)
		{
		}

		public static byte[] SerializeToBytes(XX_RESPONSE_HEARTBEAT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, XX_RESPONSE_HEARTBEAT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// For the empty body this writes the single varint byte 0, so the whole message on the
			// wire is one byte.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
