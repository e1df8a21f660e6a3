/*
 * Encodes and decodes a protobuf message with no fields of its own. Each deserialize entry point
 * creates or receives an instance, reads every key in the input and skips it, so the returned
 * object carries nothing from the bytes. The three decoding loops differ only in where they stop:
 * at the end of the stream, at a varint length prefix, or at a length the caller passes in.
 * Serialize writes nothing, so SerializeToBytes returns an empty array and
 * SerializeLengthDelimited emits only a zero length prefix.
 */
namespace ProtobufPacket
{
	using System;
	
	using SilentOrbit.ProtocolBuffers;
	
	[Serializable]
	public class CG_START_YAOSHOUTUXI
	{
		public CG_START_YAOSHOUTUXI(){}

		public static CG_START_YAOSHOUTUXI Deserialize(System.IO.Stream stream)
		{
			var instance = new CG_START_YAOSHOUTUXI();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_START_YAOSHOUTUXI DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new CG_START_YAOSHOUTUXI();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_START_YAOSHOUTUXI DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new CG_START_YAOSHOUTUXI();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static CG_START_YAOSHOUTUXI Deserialize(byte[] buffer)
		{
			var instance = new CG_START_YAOSHOUTUXI();
			using(var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_START_YAOSHOUTUXI Deserialize(byte[] buffer, CG_START_YAOSHOUTUXI instance)
		{
			using(var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Consumes the stream to its end, so the stream should hold exactly one message. Unknown
		/// keys are skipped, and a key with field number 0 aborts with an exception.
		/// </summary>
		public static CG_START_YAOSHOUTUXI Deserialize(System.IO.Stream stream, CG_START_YAOSHOUTUXI instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				
				// ReadKey receives the first byte, which has already been read, so it can finish a
				// key that spans more than one varint byte.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if(field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
	
		public static CG_START_YAOSHOUTUXI DeserializeLengthDelimited(System.IO.Stream stream, CG_START_YAOSHOUTUXI instance)
		{
			// The prefix is a varint. limit is an absolute position, so the stream must report
			// Position, as a MemoryStream does.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if(field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			// When the last value runs past the declared length, Position ends beyond limit, and
			// this check rejects the input instead of accepting bytes from whatever follows.
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");

			return instance;
		}
		
		public static CG_START_YAOSHOUTUXI DeserializeLength(System.IO.Stream stream, int length, CG_START_YAOSHOUTUXI instance)
		{
			// Uses the same bounded loop as the length-delimited form, but the byte count comes
			// from the caller and is not read from the stream.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if(field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");

			return instance;
		}

		public static void Serialize(System.IO.Stream stream, CG_START_YAOSHOUTUXI instance)
		{
		}
		
		public static byte[] SerializeToBytes(CG_START_YAOSHOUTUXI instance)
		{
			using(var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// With the empty Serialize, data.Length is 0, so the output is a single varint byte 0.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, CG_START_YAOSHOUTUXI instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
