/*
 * Represents a message with no fields and converts it to and from protocol buffer bytes. Every
 * Deserialize variant walks the input, decoding each key and skipping its value, so the returned
 * instance is left as it was. The variants differ only in where they stop: at end of stream, at a
 * leading varint length, or at a length the caller gives. Serialize writes nothing, so
 * SerializeToBytes returns an empty array.
 */
namespace ProtobufPacket
{
	
	[global::System.Serializable]
	public class CG_FAMILYUNION_LEAVE
	{
		
	public CG_FAMILYUNION_LEAVE()
		{
		}
	
	public static CG_FAMILYUNION_LEAVE Deserialize(global::System.IO.Stream stream)
	{
		CG_FAMILYUNION_LEAVE instance = new CG_FAMILYUNION_LEAVE();
		Deserialize(stream, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_LEAVE DeserializeLengthDelimited(global::System.IO.Stream stream)
	{
		CG_FAMILYUNION_LEAVE instance = new CG_FAMILYUNION_LEAVE();
		DeserializeLengthDelimited(stream, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_LEAVE DeserializeLength(global::System.IO.Stream stream, int length)
	{
		CG_FAMILYUNION_LEAVE instance = new CG_FAMILYUNION_LEAVE();
		DeserializeLength(stream, length, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_LEAVE Deserialize(byte[] buffer)
	{
		CG_FAMILYUNION_LEAVE instance = new CG_FAMILYUNION_LEAVE();
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	public static CG_FAMILYUNION_LEAVE Deserialize(byte[] buffer, CG_FAMILYUNION_LEAVE instance)
	{
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
		/// <summary>
		/// There are no known fields, so this loop has no single-byte fast path: every key goes
		/// through ReadKey and SkipKey until ReadByte returns -1.
		/// </summary>
		public static CG_FAMILYUNION_LEAVE Deserialize(global::System.IO.Stream stream, CG_FAMILYUNION_LEAVE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					// Field number 0 is not valid in protocol buffers, so it points to corrupt or
					// misaligned input.
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;

		}
	
	public static CG_FAMILYUNION_LEAVE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_LEAVE instance)
		{
			// For an empty message the prefix is 0, so limit equals Position and the loop exits
			// before reading any key.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Reaching end of stream before limit throws instead of ending quietly.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;
		}

	public static CG_FAMILYUNION_LEAVE DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILYUNION_LEAVE instance)
		{
			// A negative length puts endPosition behind the current Position, so the first check
			// throws InvalidOperationException.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;

		}
		
		/// <summary>
		/// There are no fields to write, so the body is always empty.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_FAMILYUNION_LEAVE instance)
		{
	}
		public static byte[] SerializeToBytes(CG_FAMILYUNION_LEAVE instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_LEAVE instance)
		{
			byte[] data = SerializeToBytes(instance);
			// data.Length is 0 here, so this writes the single byte 0 and then an empty write.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
