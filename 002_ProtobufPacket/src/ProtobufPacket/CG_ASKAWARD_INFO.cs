/*
 * Defines a message type with no fields. Every deserialize path reads keys from the stream and
 * skips each field's value, so the returned instance carries no data, and serialization writes
 * zero bytes. The overloads without an instance create a new object and delegate to the overloads
 * that take one. The byte-array overloads wrap the buffer in a MemoryStream. The length-delimited
 * forms read or write the body's byte count, as a varint via ProtocolParser's UInt32 helpers,
 * ahead of the body.
 */
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{	
	[global::System.Serializable]
	public class CG_ASKAWARD_INFO
	{


		public CG_ASKAWARD_INFO()
		{

		}

		// Deserialize methods

		public static CG_ASKAWARD_INFO Deserialize(global::System.IO.Stream stream)
		{
			CG_ASKAWARD_INFO instance = new CG_ASKAWARD_INFO();
			Deserialize(stream, instance);
			return instance;
		}

		public static CG_ASKAWARD_INFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_ASKAWARD_INFO instance = new CG_ASKAWARD_INFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_ASKAWARD_INFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_ASKAWARD_INFO instance = new CG_ASKAWARD_INFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_ASKAWARD_INFO Deserialize(byte[] buffer)
		{
			CG_ASKAWARD_INFO instance = new CG_ASKAWARD_INFO();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_ASKAWARD_INFO Deserialize(byte[] buffer, CG_ASKAWARD_INFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte returns -1, so the whole remainder of the stream is consumed as one
		/// message. A key with field number 0 is rejected because protobuf field numbers start at
		/// 1.
		/// </summary>
		public static CG_ASKAWARD_INFO Deserialize(global::System.IO.Stream stream, CG_ASKAWARD_INFO instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static CG_ASKAWARD_INFO DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ASKAWARD_INFO instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static CG_ASKAWARD_INFO DeserializeLength(global::System.IO.Stream stream, int length, CG_ASKAWARD_INFO instance)
		{
			// Needs a stream that reports Position. The loop stops exactly at Position == start +
			// length. If skipping a field carries the position beyond that, it throws instead, and
			// a stream that ends early throws EndOfStreamException.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
                    {
						break;
                    }
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		/// <summary>
		/// Writes nothing, so SerializeToBytes returns an empty array and SerializeLengthDelimited
		/// emits only a length prefix of 0.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_ASKAWARD_INFO instance)
		{
        }

		public static byte[] SerializeToBytes(CG_ASKAWARD_INFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ASKAWARD_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
