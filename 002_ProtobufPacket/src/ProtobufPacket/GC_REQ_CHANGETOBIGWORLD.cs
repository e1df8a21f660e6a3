/*
 * Reads and writes a request to change to the big world that carries a single optional int,
 * reqType, as protobuf field 1. All deserialize entry points pass a stream, a limit and a target
 * instance to Read, which loops over keys until the limit or the end of the stream. Serialize
 * emits field 1 only when has_reqType is set. The length-delimited variants add or consume a
 * varint byte-count prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REQ_CHANGETOBIGWORLD_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REQ_CHANGETOBIGWORLD
	{
		private bool m_isHave_reqType;
		private int m_reqType;

		public static GC_REQ_CHANGETOBIGWORLD Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REQ_CHANGETOBIGWORLD());
		}

		public static GC_REQ_CHANGETOBIGWORLD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REQ_CHANGETOBIGWORLD());
		}

		public static GC_REQ_CHANGETOBIGWORLD DeserializeLength(Stream stream, int length)
		{
			// Position is read before parsing begins, so the stream must support Position.
			return Read(stream, stream.Position + length, new GC_REQ_CHANGETOBIGWORLD());
		}

		public static GC_REQ_CHANGETOBIGWORLD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REQ_CHANGETOBIGWORLD());
		}

		public static GC_REQ_CHANGETOBIGWORLD Deserialize(byte[] buffer, GC_REQ_CHANGETOBIGWORLD instance)
		{
			// The whole buffer is parsed, and the temporary stream is disposed afterwards.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REQ_CHANGETOBIGWORLD Deserialize(Stream stream, GC_REQ_CHANGETOBIGWORLD instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REQ_CHANGETOBIGWORLD DeserializeLengthDelimited(Stream stream, GC_REQ_CHANGETOBIGWORLD instance)
		{
			// The prefix gives the body size. A prefix of 0 gives an empty message with
			// has_reqType false.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REQ_CHANGETOBIGWORLD DeserializeLength(Stream stream, int length, GC_REQ_CHANGETOBIGWORLD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REQ_CHANGETOBIGWORLD Read(Stream stream, long limit, GC_REQ_CHANGETOBIGWORLD instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Hitting the end of the stream before the limit is an error, not an early
					// finish.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each field-1 occurrence replaces reqType. The cast keeps the low 32 bits
						// of the varint.
						instance.reqType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Other field numbers are consumed and dropped without changing the instance.
				ProtocolParser.SkipKey(stream, key);
			}
			// The position must land exactly on the limit. Overshooting it inside a field raises
			// this error.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REQ_CHANGETOBIGWORLD instance)
		{
			// With the flag unset, the message body is empty.
			if (instance.has_reqType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.reqType);
			}
		}

		public static byte[] SerializeToBytes(GC_REQ_CHANGETOBIGWORLD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REQ_CHANGETOBIGWORLD instance)
		{
			// With reqType 1, the body is 08 01 and the output is 02 08 01.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_reqType { get { return m_isHave_reqType; } }
		/// <summary>
		/// Assigning reqType is the only way to make Serialize emit it.
		/// </summary>
		public int reqType { get { return m_reqType; } set { m_reqType = value; m_isHave_reqType = true; } }
	}
}
