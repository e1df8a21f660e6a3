/*
 * Holds one optional text field and converts it to and from protocol buffer wire bytes. Every
 * Deserialize variant runs the same tag loop: a single key byte of 10 reads a UTF-8 string through
 * the setter, and any other key is decoded in full and skipped. The loops differ only in where
 * they stop: at end of stream, at a leading varint length, or at a length the caller gives.
 * Serialize writes the field when the string is non-null, and SerializeLengthDelimited puts the
 * body's byte count in front of it.
 */
namespace ProtobufPacket
{
	
	[global::System.Serializable]
	public class CG_FAMILYUNION_CREATE
	{
		
	public CG_FAMILYUNION_CREATE()
		{
		}
		/// <summary>
		/// Only the familyUnionName setter sets this flag, so it stays false until a value is
		/// assigned or read from a stream; nothing clears it.
		/// </summary>
		private bool m_isHave_familyUnionName;
		private string m_familyUnionName;
		public bool has_familyUnionName
		{
			get{return m_isHave_familyUnionName;}
		}
		public string familyUnionName
		{
			get{return m_familyUnionName;}
			set	{m_familyUnionName = value; m_isHave_familyUnionName=true;}
		}
	
	public static CG_FAMILYUNION_CREATE Deserialize(global::System.IO.Stream stream)
	{
		CG_FAMILYUNION_CREATE instance = new CG_FAMILYUNION_CREATE();
		Deserialize(stream, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_CREATE DeserializeLengthDelimited(global::System.IO.Stream stream)
	{
		CG_FAMILYUNION_CREATE instance = new CG_FAMILYUNION_CREATE();
		DeserializeLengthDelimited(stream, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_CREATE DeserializeLength(global::System.IO.Stream stream, int length)
	{
		CG_FAMILYUNION_CREATE instance = new CG_FAMILYUNION_CREATE();
		DeserializeLength(stream, length, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_CREATE Deserialize(byte[] buffer)
	{
		CG_FAMILYUNION_CREATE instance = new CG_FAMILYUNION_CREATE();
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	/// <summary>
	/// Fills an existing instance, so any field absent from the buffer keeps the value it held
	/// before.
	/// </summary>
	public static CG_FAMILYUNION_CREATE Deserialize(byte[] buffer, CG_FAMILYUNION_CREATE instance)
	{
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
		/// <summary>
		/// Reads until ReadByte returns -1, so everything from the current position to the end of
		/// the stream is treated as one message.
		/// </summary>
		public static CG_FAMILYUNION_CREATE Deserialize(global::System.IO.Stream stream, CG_FAMILYUNION_CREATE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// 10 is (1 << 3) | 2, which is field 1 with the length-delimited wire type; if
					// field 1 appears twice, the later value replaces the earlier one.
					case 10:
						instance.familyUnionName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				
				// Any other key byte, including the first byte of a multi-byte key, lands here;
				// the full key is decoded so that SkipKey can step over the value by its wire
				// type.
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
	
	public static CG_FAMILYUNION_CREATE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_CREATE instance)
		{
			// The prefix is read first, so limit becomes an absolute end position: a prefix of 5
			// read from position 0 moves Position to 1 and sets limit to 6.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly at limit ends the message; being past it means the last
					// field ran over the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Within a declared length, running out of bytes is an error rather than a normal
				// end.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						instance.familyUnionName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				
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

	public static CG_FAMILYUNION_CREATE DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILYUNION_CREATE instance)
		{
			// No prefix is read here; the length is counted from the current Position, so a length
			// of 0 returns the instance unchanged.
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
				switch (keyByte)
				{
					case 10:
						instance.familyUnionName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
				}
				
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
		
		public static void Serialize(global::System.IO.Stream stream, CG_FAMILYUNION_CREATE instance)
		{
			// The null check decides whether the field is written, not has_familyUnionName, so an
			// empty string is still written as key 10 followed by a zero length.
			if(instance.familyUnionName != null)
			{
				stream.WriteByte(10);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream ,global::System.Text.Encoding.UTF8.GetBytes(instance.familyUnionName));
			}
	}
		public static byte[] SerializeToBytes(CG_FAMILYUNION_CREATE instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_CREATE instance)
		{
			byte[] data = SerializeToBytes(instance);
			// A null name gives an empty body, so only the varint length 0 is written.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
