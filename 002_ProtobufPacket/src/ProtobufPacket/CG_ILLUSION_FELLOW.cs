/*
 * Reads and writes a three-field protobuf message holding one int and two ulong values, using
 * hand-coded wire-format tags. The overloads that create an instance pass it to either the
 * read-to-end loop or the length-bounded loop. Both loops switch on the tag byte and hand unknown
 * tags to ProtocolParser to be skipped. Serialize writes every field every time, and the
 * length-delimited writer and reader form a matching pair.
 */
#region Using Directives
using System.IO;
#endregion
namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_ILLUSION_FELLOW
	{
		#region implicit field members
		/// <summary>
		/// Each m_isHave_ flag starts false and is set only by the matching property setter, which
		/// deserialization also goes through; nothing clears it.
		/// </summary>
		private bool m_isHave_illusionType = false;
		private int m_illusionType;
		private bool m_isHave_mainFellowGuid = false;
		private ulong m_mainFellowGuid;
		private bool m_isHave_materialGuid = false;
		private ulong m_materialGuid;
		#endregion
		#region constructors
		public CG_ILLUSION_FELLOW() { }
		#endregion
		#region Deserialize methods
		public static CG_ILLUSION_FELLOW Deserialize(global::System.IO.Stream stream)
		{
			
			CG_ILLUSION_FELLOW instance = new CG_ILLUSION_FELLOW();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_ILLUSION_FELLOW DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_ILLUSION_FELLOW instance = new CG_ILLUSION_FELLOW();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_ILLUSION_FELLOW DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_ILLUSION_FELLOW instance = new CG_ILLUSION_FELLOW();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The MemoryStream wraps exactly the buffer, so the read-to-end loop stops at the buffer's
		/// last byte.
		/// </summary>
		public static CG_ILLUSION_FELLOW Deserialize(byte[] buffer)
		{
			CG_ILLUSION_FELLOW instance = new CG_ILLUSION_FELLOW();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_ILLUSION_FELLOW Deserialize(byte[] buffer, CG_ILLUSION_FELLOW instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads tags until ReadByte returns -1, so it consumes the whole remaining stream; a
		/// message inside a larger stream needs DeserializeLength instead. A field that appears
		/// twice keeps its last value.
		/// </summary>
		public static CG_ILLUSION_FELLOW Deserialize(Stream stream, CG_ILLUSION_FELLOW instance)
		{
			while (true)
			{
				var bsrv = stream.ReadByte();
				if (bsrv == -1)
					break;
				
				switch (bsrv)
				{
		            // A tag is (field << 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3 as
		            // varints; matching a single byte works because these tags fit in one varint
		            // byte.
		            case 8:
		                // The varint is read as 64 bits and truncated to int, so -1, written as
		                // 0xFFFFFFFFFFFFFFFF, comes back as -1.
		                instance.illusionType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 16:
		                instance.mainFellowGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 24:
		                instance.materialGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
					default:
						// Other tags, including multi-byte ones, are decoded from the byte already
						// read and skipped by wire type; field 0 never occurs in valid protobuf,
						// so it means the stream is misaligned.
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)bsrv, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static CG_ILLUSION_FELLOW DeserializeLengthDelimited(Stream stream, CG_ILLUSION_FELLOW instance)
		{
			// Reads the varint byte count written by SerializeLengthDelimited and limits the body
			// read to that count.
			var length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static CG_ILLUSION_FELLOW DeserializeLength(Stream stream, int length, CG_ILLUSION_FELLOW instance)
		{
			// Needs a stream that reports Position. With Position 5 and length 7 the loop stops at
			// 12, and a field whose bytes run past 12 raises the read-past-limit error.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				//inline ReadByte
				var bsrv = stream.ReadByte();
				// Reaching end of stream before the limit means the body was shorter than its
				// length prefix.
				if (bsrv == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (bsrv)
				{
		            case 8:
		                instance.illusionType = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 16:
		                instance.mainFellowGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 24:
		                instance.materialGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
					default:
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)bsrv, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		#endregion
		#region Serialize methods
		/// <summary>
		/// Writes all three fields even when their has_ flag is false, so unset fields go out as 0
		/// and a reader then sees them as set.
		/// </summary>
		public static void Serialize(Stream stream, CG_ILLUSION_FELLOW instance)
		{
			/// <summary>
		    /// int32 illusionType          		    = 1;
		    /// </summary>
		    stream.WriteByte(0x08); 
		    // The int is sign-extended to a ulong, so negative values take ten varint bytes.
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.illusionType); 
    
		    /// <summary>
		    /// uint64 mainFellowGuid       		    = 2;
		    /// </summary>
		    stream.WriteByte(0x10);
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.mainFellowGuid);
    
		    /// <summary>
		    /// uint64 materialGuid       		        = 3;
		    /// </summary>
		    stream.WriteByte(0x18);
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.materialGuid);
		}
		
		public static byte[] SerializeToBytes(CG_ILLUSION_FELLOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the written bytes, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ILLUSION_FELLOW instance)
		{
			// The body is serialized first so that its length can be written before it;
			// DeserializeLengthDelimited reads this layout.
			byte[] buffer = SerializeToBytes(instance); 
			uint length = (uint)buffer.Length; 
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length); 
			stream.Write(buffer, 0, buffer.Length); 
		}
		#endregion
		#region Properties

		/// <summary>
		/// True once illusionType has been assigned, either by a setter call or by a parsed field.
		/// </summary>
		public bool has_illusionType
		{
			get { return m_isHave_illusionType; }
		}
		
		public int illusionType
		{
			get { return m_illusionType; }
		    set 
		    { 
		        m_illusionType = value;
		        m_isHave_illusionType = true;
		    }
		}

		public bool has_mainFellowGuid
		{
			get { return m_isHave_mainFellowGuid; }
		}
		
		public ulong mainFellowGuid
		{
			get { return m_mainFellowGuid; }
		    set 
		    { 
		        m_mainFellowGuid = value;
		        m_isHave_mainFellowGuid = true;
		    }
		}

		public bool has_materialGuid
		{
			get { return m_isHave_materialGuid; }
		}
		
		public ulong materialGuid
		{
			get { return m_materialGuid; }
		    set 
		    { 
		        m_materialGuid = value;
		        m_isHave_materialGuid = true;
		    }
		}
		#endregion
	}
	
}
