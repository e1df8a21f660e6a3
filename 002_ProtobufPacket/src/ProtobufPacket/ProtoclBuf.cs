/*
 * Defines five protocol-buffer message classes that read and write the standard protobuf wire
 * format through the SilentOrbit ProtocolParser helpers. Each class offers the same entry points:
 * the overloads that create an instance and the byte-array overloads all lead into one of three
 * stream loops. Those loops differ only in where they stop: at end of stream, at a varint length
 * prefix read from the stream, or at a byte count the caller gives. Known fields are matched by
 * their single key byte, and every other key is decoded with ReadKey and passed over with SkipKey.
 * Serialize writes fields in field-number order, and SerializeToBytes and SerializeLengthDelimited
 * build on it.
 */
namespace ProtobufPacket
{


	/// <summary>
	/// Message with no fields. Every reader skips whatever fields arrive, and the writer produces
	/// zero bytes, so the object carries meaning only through its type.
	/// </summary>
	[global::System.Serializable]
	public  class CG_ASK_FAMILYRECORD
	{
		public CG_ASK_FAMILYRECORD() {}

		/// <summary>
		/// Reads into a fresh instance until the stream ends, so the stream must hold exactly this
		/// one message and nothing after it.
		/// </summary>
		public static CG_ASK_FAMILYRECORD Deserialize(global::System.IO.Stream stream)
		{
			CG_ASK_FAMILYRECORD instance = new CG_ASK_FAMILYRECORD();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_ASK_FAMILYRECORD DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_ASK_FAMILYRECORD instance = new CG_ASK_FAMILYRECORD();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The length is used as given: no prefix is read, and reading stops once that many bytes
		/// past the current position are consumed.
		/// </summary>
		public static CG_ASK_FAMILYRECORD DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_ASK_FAMILYRECORD instance = new CG_ASK_FAMILYRECORD();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// Wraps the buffer in a MemoryStream that is disposed after reading. An empty array gives
		/// a default instance because the first ReadByte returns -1.
		/// </summary>
		public static CG_ASK_FAMILYRECORD Deserialize(byte[] buffer)
		{
			CG_ASK_FAMILYRECORD instance = new CG_ASK_FAMILYRECORD();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Fills the caller's instance instead of a new one and returns that same reference.
		/// </summary>
		public static CG_ASK_FAMILYRECORD Deserialize(byte[] buffer, CG_ASK_FAMILYRECORD instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// The loop ends cleanly only when ReadByte returns -1 where a key would start. Running out
		/// of data partway through a field is left to the ProtocolParser calls.
		/// </summary>
		public static CG_ASK_FAMILYRECORD Deserialize(global::System.IO.Stream stream, CG_ASK_FAMILYRECORD instance) 
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				
				// ReadKey receives the byte already consumed plus the stream, so keys longer than
				// one varint byte are still decoded. With no known fields, SkipKey then consumes
				// each value according to its wire type.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is not valid in the protobuf format, so a zero here usually means
				// the reader has lost alignment with the data.
				if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}

		public static CG_ASK_FAMILYRECORD DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_FAMILYRECORD instance)
		{
			// The varint prefix is read before Position is sampled, so endPosition covers only the
			// body. Example: a prefix 05 read at position 10 leaves Position at 11 and endPosition
			// at 16. The stream must support Position.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long endPosition = length + stream.Position;
			while (true)
			{
				// Landing exactly on endPosition ends the message. Going beyond it means a value
				// ran past the declared length, which throws instead of reading into whatever
				// follows.
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
		
				// Inside a bounded message, end of stream before endPosition means the data is
				// truncated, so this throws where the unbounded loop would simply stop.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}

		public static CG_ASK_FAMILYRECORD DeserializeLength(global::System.IO.Stream stream, int length, CG_ASK_FAMILYRECORD instance)
		{
			// Same bounded loop as the length-delimited reader, with the end taken from the given
			// length. A length of 0 returns at once without reading anything.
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
				if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		



		/// <summary>
		/// Writes nothing because the message has no fields, so SerializeToBytes returns an empty
		/// array.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_ASK_FAMILYRECORD instance)
		{
		}
		
		public static byte[] SerializeToBytes(CG_ASK_FAMILYRECORD instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Prefixes the body with its byte count as a varint. For this empty message the output is
		/// the single byte 00, which DeserializeLengthDelimited reads back as length 0.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_FAMILYRECORD instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
	}
	

	/// <summary>
	/// Holds a repeated field 1 of _FAMILYRECORD messages, each element written as its own
	/// length-delimited entry.
	/// </summary>
	[global::System.Serializable]
	public  class GC_RET_FAMILYRECORD
	{
		public GC_RET_FAMILYRECORD() {}
		
		/// <summary>
		/// Only the familyRecord setter raises this flag. The readers add elements to the existing
		/// list, which leaves it false.
		/// </summary>
		private bool m_isHave_familyRecord = false;
		/// <summary>
		/// Starts as an empty list, so readers and writers can use it directly unless a caller
		/// assigns null.
		/// </summary>
		private global::System.Collections.Generic.List<global::ProtobufPacket._FAMILYRECORD> m_familyRecord = new global::System.Collections.Generic.List<global::ProtobufPacket._FAMILYRECORD>();
		
		public bool has_familyRecord
		{
			get{ return m_isHave_familyRecord; }
		}
		
		/// <summary>
		/// The setter stores the reference it is given, so later changes to the caller's list show
		/// up in this message.
		/// </summary>
		public global::System.Collections.Generic.List<global::ProtobufPacket._FAMILYRECORD> familyRecord
		{
			get { return this.m_familyRecord; }
			set 
			{ 
				m_familyRecord = value;
				m_isHave_familyRecord = true; 
			}
		}
		
		 
		
		public static GC_RET_FAMILYRECORD Deserialize(global::System.IO.Stream stream)
		{
			GC_RET_FAMILYRECORD instance = new GC_RET_FAMILYRECORD();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GC_RET_FAMILYRECORD DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GC_RET_FAMILYRECORD instance = new GC_RET_FAMILYRECORD();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GC_RET_FAMILYRECORD DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GC_RET_FAMILYRECORD instance = new GC_RET_FAMILYRECORD();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GC_RET_FAMILYRECORD Deserialize(byte[] buffer)
		{
			GC_RET_FAMILYRECORD instance = new GC_RET_FAMILYRECORD();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static GC_RET_FAMILYRECORD Deserialize(byte[] buffer, GC_RET_FAMILYRECORD instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Elements are appended. Deserializing into an instance that already holds records adds to
		/// them rather than replacing them.
		/// </summary>
		public static GC_RET_FAMILYRECORD Deserialize(global::System.IO.Stream stream, GC_RET_FAMILYRECORD instance) 
		{
			// Replaces the list only when a caller has assigned null. Going through the setter
			// here also raises has_familyRecord.
			if(instance.familyRecord == null)
				instance.familyRecord = new global::System.Collections.Generic.List<global::ProtobufPacket._FAMILYRECORD>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key byte 10 is (1 << 3) | 2, meaning field 1 with wire type 2
					// (length-delimited). After the key the stream sits at the element's length
					// prefix, which is where _FAMILYRECORD.DeserializeLengthDelimited is handed
					// the stream.
					case 10:
						instance.familyRecord.Add( global::ProtobufPacket._FAMILYRECORD.DeserializeLengthDelimited(stream));
						continue;
					
					// Every other key byte is decoded in full and its value skipped. This includes
					// a field-1 key with a different wire type, so fields this class does not know
					// are passed over.
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static GC_RET_FAMILYRECORD DeserializeLengthDelimited(global::System.IO.Stream stream, GC_RET_FAMILYRECORD instance)
		{
			if(instance.familyRecord == null)
				instance.familyRecord = new global::System.Collections.Generic.List<global::ProtobufPacket._FAMILYRECORD>();
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long endPosition = length + stream.Position;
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
					
					// Same per-element read as the unbounded loop. Each nested record must finish
					// by endPosition, or the next bound check throws.
					case 10:
						instance.familyRecord.Add( global::ProtobufPacket._FAMILYRECORD.DeserializeLengthDelimited(stream));
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static GC_RET_FAMILYRECORD DeserializeLength(global::System.IO.Stream stream, int length, GC_RET_FAMILYRECORD instance)
		{
			if(instance.familyRecord == null)
				instance.familyRecord = new global::System.Collections.Generic.List<global::ProtobufPacket._FAMILYRECORD>();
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
						// Same per-element read. Here the bound comes from the caller's length
						// rather than from a prefix.
						instance.familyRecord.Add( global::ProtobufPacket._FAMILYRECORD.DeserializeLengthDelimited(stream));
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		

		public static void Serialize(global::System.IO.Stream stream, GC_RET_FAMILYRECORD instance)
		{
			
			// A null list and an empty list both write nothing, and both decode back to an empty
			// list.
			if(instance.familyRecord != null)
			{
				foreach(var element in instance.familyRecord)
				{
					// Each element gets its own key byte 10 and its own length prefix, matching
					// what the read side expects.
					stream.WriteByte((byte)10);
					using (var ms = new global::System.IO.MemoryStream())
					{
						// The element goes into a scratch stream first, because its byte length
						// must be written before its bytes.
						global::ProtobufPacket._FAMILYRECORD.Serialize(ms, element);
						uint packedSize = (uint)ms.Length;
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, packedSize);
						// GetBuffer returns the stream's internal array, which can be longer than
						// the data, so only packedSize bytes are copied.
						stream.Write(ms.GetBuffer(), 0, (int)packedSize);
					}	
				}
			}
		}
		
		/// <summary>
		/// Returns the bare field sequence with no outer length. It pairs with Deserialize(byte[]),
		/// not with DeserializeLengthDelimited.
		/// </summary>
		public static byte[] SerializeToBytes(GC_RET_FAMILYRECORD instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_RET_FAMILYRECORD instance)
		{
			// The whole body is built first because its length has to be written before it.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
	}
	

	/// <summary>
	/// Another message with no fields. Reads skip all content and Serialize writes nothing.
	/// </summary>
	[global::System.Serializable]
	public  class GC_TIANQI_USE
	{
		public GC_TIANQI_USE() {}

		public static GC_TIANQI_USE Deserialize(global::System.IO.Stream stream)
		{
			GC_TIANQI_USE instance = new GC_TIANQI_USE();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GC_TIANQI_USE DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GC_TIANQI_USE instance = new GC_TIANQI_USE();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GC_TIANQI_USE DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GC_TIANQI_USE instance = new GC_TIANQI_USE();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GC_TIANQI_USE Deserialize(byte[] buffer)
		{
			GC_TIANQI_USE instance = new GC_TIANQI_USE();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static GC_TIANQI_USE Deserialize(byte[] buffer, GC_TIANQI_USE instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Fields in the stream are consumed and discarded, so the returned instance carries
		/// nothing from the stream.
		/// </summary>
		public static GC_TIANQI_USE Deserialize(global::System.IO.Stream stream, GC_TIANQI_USE instance) 
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}

		/// <summary>
		/// Still requires a valid length prefix. A non-empty body is walked field by field so the
		/// stream stays aligned for whatever follows.
		/// </summary>
		public static GC_TIANQI_USE DeserializeLengthDelimited(global::System.IO.Stream stream, GC_TIANQI_USE instance)
		{
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long endPosition = length + stream.Position;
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
				if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}

		public static GC_TIANQI_USE DeserializeLength(global::System.IO.Stream stream, int length, GC_TIANQI_USE instance)
		{
			// A negative length puts endPosition behind the current position, so the first check
			// throws before any read.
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
				if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;
		}
		



		/// <summary>
		/// Empty body, so SerializeLengthDelimited emits only the length byte 00.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, GC_TIANQI_USE instance)
		{
		}
		
		public static byte[] SerializeToBytes(GC_TIANQI_USE instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_TIANQI_USE instance)
		{
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
	}
	

	/// <summary>
	/// Two int fields sent as varints: soulbodyindex as field 1 and attrindex as field 2.
	/// </summary>
	[global::System.Serializable]
	public  class CG_SOULBODY_ZAOHUA
	{
		public CG_SOULBODY_ZAOHUA() {}
		
		/// <summary>
		/// Presence flags for the two ints. They become true whenever a setter runs, including
		/// during deserialization when the field appears.
		/// </summary>
		private bool m_isHave_soulbodyindex = false;
		private int m_soulbodyindex;
		private bool m_isHave_attrindex = false;
		private int m_attrindex;
		
		public bool has_soulbodyindex
		{
			get{ return m_isHave_soulbodyindex; }
		}
		
		public int soulbodyindex
		{
			get { return this.m_soulbodyindex; }
			set 
			{ 
				m_soulbodyindex = value;
				m_isHave_soulbodyindex = true; 
			}
		}
		
		public bool has_attrindex
		{
			get{ return m_isHave_attrindex; }
		}
		
		public int attrindex
		{
			get { return this.m_attrindex; }
			set 
			{ 
				m_attrindex = value;
				m_isHave_attrindex = true; 
			}
		}
		
		 
		
		public static CG_SOULBODY_ZAOHUA Deserialize(global::System.IO.Stream stream)
		{
			CG_SOULBODY_ZAOHUA instance = new CG_SOULBODY_ZAOHUA();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_ZAOHUA DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_SOULBODY_ZAOHUA instance = new CG_SOULBODY_ZAOHUA();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_ZAOHUA DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_SOULBODY_ZAOHUA instance = new CG_SOULBODY_ZAOHUA();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static CG_SOULBODY_ZAOHUA Deserialize(byte[] buffer)
		{
			CG_SOULBODY_ZAOHUA instance = new CG_SOULBODY_ZAOHUA();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_SOULBODY_ZAOHUA Deserialize(byte[] buffer, CG_SOULBODY_ZAOHUA instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Fields may arrive in any order. A field that appears twice overwrites the earlier value,
		/// so the last one wins.
		/// </summary>
		public static CG_SOULBODY_ZAOHUA Deserialize(global::System.IO.Stream stream, CG_SOULBODY_ZAOHUA instance) 
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					// Key 8 is field 1 with wire type 0 (varint). The 64-bit value is cast to int,
					// keeping its low 32 bits, which restores a negative number that was written
					// sign-extended.
					case 8:
						instance.soulbodyindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 16 is field 2, also a varint.
					case 16:
						instance.attrindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		/// <summary>
		/// A field missing from the body leaves its has_ flag false and its value 0.
		/// </summary>
		public static CG_SOULBODY_ZAOHUA DeserializeLengthDelimited(global::System.IO.Stream stream, CG_SOULBODY_ZAOHUA instance)
		{
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long endPosition = length + stream.Position;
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
					
					case 8:
						instance.soulbodyindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.attrindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static CG_SOULBODY_ZAOHUA DeserializeLength(global::System.IO.Stream stream, int length, CG_SOULBODY_ZAOHUA instance)
		{
			// Bounded by the caller's length. A varint that runs past endPosition is caught on the
			// next pass and throws.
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
					
					case 8:
						instance.soulbodyindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.attrindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		

		/// <summary>
		/// Both fields are written every time, whatever their has_ flags say, so an unset field
		/// goes out as 0 and reads back as present. Example: soulbodyindex 3 and attrindex 300 give
		/// the bytes 08 03 10 AC 02.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_SOULBODY_ZAOHUA instance)
		{
			
			stream.WriteByte((byte)8);
			// Casting a negative int to ulong sign-extends it, so -1 becomes a ten-byte varint
			// instead of five bytes.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.soulbodyindex);
			
			stream.WriteByte((byte)16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.attrindex);
		}
		
		public static byte[] SerializeToBytes(CG_SOULBODY_ZAOHUA instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_SOULBODY_ZAOHUA instance)
		{
			// For the example above this writes 05 and then the five body bytes.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
	}
	

	/// <summary>
	/// One int in field 1 plus a repeated int list in field 2. The list is written as one key-value
	/// pair per element.
	/// </summary>
	[global::System.Serializable]
	public  class CG_SOULBODY_GUIJIE
	{
		public CG_SOULBODY_GUIJIE() {}
		
		private bool m_isHave_soulbodyindex = false;
		private int m_soulbodyindex;
		/// <summary>
		/// As with has_familyRecord, this rises only through the lockindex setter, not when
		/// elements are added.
		/// </summary>
		private bool m_isHave_lockindex = false;
		private global::System.Collections.Generic.List<int> m_lockindex = new global::System.Collections.Generic.List<int>();
		
		public bool has_soulbodyindex
		{
			get{ return m_isHave_soulbodyindex; }
		}
		
		public int soulbodyindex
		{
			get { return this.m_soulbodyindex; }
			set 
			{ 
				m_soulbodyindex = value;
				m_isHave_soulbodyindex = true; 
			}
		}
		
		public bool has_lockindex
		{
			get{ return m_isHave_lockindex; }
		}
		
		public global::System.Collections.Generic.List<int> lockindex
		{
			get { return this.m_lockindex; }
			set 
			{ 
				m_lockindex = value;
				m_isHave_lockindex = true; 
			}
		}
		
		 
		
		public static CG_SOULBODY_GUIJIE Deserialize(global::System.IO.Stream stream)
		{
			CG_SOULBODY_GUIJIE instance = new CG_SOULBODY_GUIJIE();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_SOULBODY_GUIJIE instance = new CG_SOULBODY_GUIJIE();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_SOULBODY_GUIJIE instance = new CG_SOULBODY_GUIJIE();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE Deserialize(byte[] buffer)
		{
			CG_SOULBODY_GUIJIE instance = new CG_SOULBODY_GUIJIE();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE Deserialize(byte[] buffer, CG_SOULBODY_GUIJIE instance)
		{
			using(var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Calling this on the same instance again accumulates lockindex values, while
		/// soulbodyindex is overwritten.
		/// </summary>
		public static CG_SOULBODY_GUIJIE Deserialize(global::System.IO.Stream stream, CG_SOULBODY_GUIJIE instance) 
		{
			if(instance.lockindex == null)
				instance.lockindex = new global::System.Collections.Generic.List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					
					case 8:
						instance.soulbodyindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					// Each key 16 adds one element, keeping wire order. Only this unpacked form is
					// matched: a packed list would come under key 18 (field 2, wire type 2) and be
					// skipped as an unknown field.
					case 16:
						instance.lockindex.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static CG_SOULBODY_GUIJIE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_SOULBODY_GUIJIE instance)
		{
			if(instance.lockindex == null)
				instance.lockindex = new global::System.Collections.Generic.List<int>();
			// Bound is taken from the prefix, so the list can grow only from elements inside this
			// message.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long endPosition = length + stream.Position;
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
					
					case 8:
						instance.soulbodyindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.lockindex.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static CG_SOULBODY_GUIJIE DeserializeLength(global::System.IO.Stream stream, int length, CG_SOULBODY_GUIJIE instance)
		{
			if(instance.lockindex == null)
				instance.lockindex = new global::System.Collections.Generic.List<int>();
			// Elements here are limited to the caller's byte count, so trailing bytes stay unread
			// for the caller.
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
					
					case 8:
						instance.soulbodyindex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.lockindex.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
					
					default:
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0) throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		

		public static void Serialize(global::System.IO.Stream stream, CG_SOULBODY_GUIJIE instance)
		{
			
			// soulbodyindex is written even when unset, while the list contributes nothing when it
			// is null or empty.
			stream.WriteByte((byte)8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.soulbodyindex);
			
			
			if(instance.lockindex != null)
			{
				foreach(var element in instance.lockindex)
				{
					// Example: lockindex [2, 5] writes 10 02 10 05 after the field-1 pair.
					stream.WriteByte((byte)16);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)element);
				}
			}
		}
		
		public static byte[] SerializeToBytes(CG_SOULBODY_GUIJIE instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_SOULBODY_GUIJIE instance)
		{
			// The prefix counts bytes, not list elements. For soulbodyindex 1 and lockindex [2,
			// 5], the body 08 01 10 02 10 05 is 6 bytes, so 06 precedes it.
			var data = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
	}
		
		
}
