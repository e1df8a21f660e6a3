/*
 * Reads and writes a four-field protobuf message: a nested _GDGPacketCheckData, two int values and
 * an optional byte array. The overloads that create an instance pass it to a loop that either
 * reads to end of stream or stops at a byte limit. Each loop switches on the tag byte and skips
 * unknown tags through ProtocolParser. Serialize requires check data, writes it behind a length
 * prefix, writes both ints and adds data only when it is not null. The length-delimited writer and
 * reader share a varint byte-count prefix.
 */
#region Using Directives
using System.IO;
#endregion
namespace ProtobufPacket
{
	[global::System.Serializable]
	public class GD_SAVE_OVERSEASORDER
	{
		#region implicit field members
		/// <summary>
		/// Presence flags are set by the property setters, including during parsing, and are never
		/// reset.
		/// </summary>
		private bool m_isHave_checkdata = false;
		private _GDGPacketCheckData m_checkdata;
		private bool m_isHave_count = false;
		private int m_count;
		private bool m_isHave_datasize = false;
		private int m_datasize;
		private bool m_isHave_data = false;
		private byte[] m_data;
		#endregion
		#region constructors
		public GD_SAVE_OVERSEASORDER() { }
		#endregion
		#region Deserialize methods
		public static GD_SAVE_OVERSEASORDER Deserialize(global::System.IO.Stream stream)
		{
			
			GD_SAVE_OVERSEASORDER instance = new GD_SAVE_OVERSEASORDER();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GD_SAVE_OVERSEASORDER DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GD_SAVE_OVERSEASORDER instance = new GD_SAVE_OVERSEASORDER();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GD_SAVE_OVERSEASORDER DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GD_SAVE_OVERSEASORDER instance = new GD_SAVE_OVERSEASORDER();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GD_SAVE_OVERSEASORDER Deserialize(byte[] buffer)
		{
			GD_SAVE_OVERSEASORDER instance = new GD_SAVE_OVERSEASORDER();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Parses into an existing instance, so fields missing from the buffer keep their earlier
		/// values.
		/// </summary>
		public static GD_SAVE_OVERSEASORDER Deserialize(byte[] buffer, GD_SAVE_OVERSEASORDER instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only when ReadByte returns -1, so everything left in the stream is treated as this
		/// message.
		/// </summary>
		public static GD_SAVE_OVERSEASORDER Deserialize(Stream stream, GD_SAVE_OVERSEASORDER instance)
		{
			while (true)
			{
				var bsrv = stream.ReadByte();
				if (bsrv == -1)
					break;
				
				switch (bsrv)
				{
		            // Tag 10 is field 1, length-delimited; a repeated occurrence merges into the
		            // check data already present.
		            case 10:
		                if(instance.checkdata == null)
		                    instance.checkdata = _GDGPacketCheckData.DeserializeLengthDelimited(stream);
		                else
		                    _GDGPacketCheckData.DeserializeLengthDelimited(stream, instance.checkdata);
		                continue;
		            // Tags 16 and 24 are fields 2 and 3 as varints, truncated from 64 bits to int.
		            case 16:
		                instance.count = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 24:
		                instance.datasize = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            // Tag 34 is field 4, length-delimited ((4 << 3) | 2). A varint under field 4
		            // would arrive as tag 32 instead, reach the default branch and be skipped.
		            case 34:
		                instance.data = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);
		                continue;
					default:
						// Unknown tags are decoded from the byte already read and skipped; a field
						// number of 0 means the reader has lost its place.
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)bsrv, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static GD_SAVE_OVERSEASORDER DeserializeLengthDelimited(Stream stream, GD_SAVE_OVERSEASORDER instance)
		{
			var length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static GD_SAVE_OVERSEASORDER DeserializeLength(Stream stream, int length, GD_SAVE_OVERSEASORDER instance)
		{
			// Needs a stream that reports Position; the loop must end exactly at Position +
			// length, and overshooting throws.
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
				// A stream that ends before the limit is shorter than its length prefix claims.
				if (bsrv == -1)
					throw new global::System.IO.EndOfStreamException();

				switch (bsrv)
				{
		            case 10:
		                if(instance.checkdata == null)
		                    instance.checkdata = _GDGPacketCheckData.DeserializeLengthDelimited(stream);
		                else
		                    _GDGPacketCheckData.DeserializeLengthDelimited(stream, instance.checkdata);
		                continue;
		            case 16:
		                instance.count = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 24:
		                instance.datasize = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 34:
		                instance.data = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);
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
		public static void Serialize(Stream stream, GD_SAVE_OVERSEASORDER instance)
		{
			// Nothing is written when checkdata is null, because the check comes first.
			if(instance.checkdata == null)
				throw new global::System.ArgumentNullException("checkdata", "Required by proto specification.");
		    /// <summary>
		    /// _GDGPacketCheckData checkdata   = 1;
		    /// </summary>
		    stream.WriteByte(0x0A);
		    // A scratch stream measures the nested message so that its length can be written
		    // before its bytes.
		    using (System.IO.MemoryStream msint__checkdata = new System.IO.MemoryStream())
		    {
		        _GDGPacketCheckData.Serialize(msint__checkdata, instance.checkdata);
		        uint sizeint__checkdata = (uint)msint__checkdata.Length;
		        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeint__checkdata);
		        // Only sizeint__checkdata bytes of the backing array are copied, since GetBuffer
		        // can return unused capacity past the data.
		        stream.Write(msint__checkdata.GetBuffer(), 0, (int)sizeint__checkdata);
		    }
		    /// <summary>
		    /// int32 count                     = 2;
		    /// </summary>
		    stream.WriteByte(0x10);
		    // count and datasize are written even when never set; datasize is written as stored,
		    // not taken from data.Length.
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.count);
		    /// <summary>
		    /// int32 datasize                  = 3;
		    /// </summary>
		    stream.WriteByte(0x18);
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.datasize);
		    // When data is null the field is omitted, so a reader of the output sees has_data as
		    // false.
		    if(instance.data != null)
		    {
		        /// <summary>
		        /// bytes data                      = 4;
		        /// </summary>
		        stream.WriteByte(0x22);
		        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, instance.data);
		    }
		}
		
		public static byte[] SerializeToBytes(GD_SAVE_OVERSEASORDER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GD_SAVE_OVERSEASORDER instance)
		{
			// Serializing the body first gives its exact length for the prefix that
			// DeserializeLengthDelimited reads.
			byte[] buffer = SerializeToBytes(instance); 
			uint length = (uint)buffer.Length; 
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length); 
			stream.Write(buffer, 0, buffer.Length); 
		}
		#endregion
		#region Properties

		/// <summary>
		/// True once checkdata has been assigned, whether by a caller or by parsing.
		/// </summary>
		public bool has_checkdata
		{
			get { return m_isHave_checkdata; }
		}
		
		public _GDGPacketCheckData checkdata
		{
			get { return m_checkdata; }
		    set 
		    { 
		        m_checkdata = value;
		        m_isHave_checkdata = true;
		    }
		}

		public bool has_count
		{
			get { return m_isHave_count; }
		}
		
		public int count
		{
			get { return m_count; }
		    set 
		    { 
		        m_count = value;
		        m_isHave_count = true;
		    }
		}

		public bool has_datasize
		{
			get { return m_isHave_datasize; }
		}
		
		public int datasize
		{
			get { return m_datasize; }
		    set 
		    { 
		        m_datasize = value;
		        m_isHave_datasize = true;
		    }
		}

		public bool has_data
		{
			get { return m_isHave_data; }
		}
		
		/// <summary>
		/// The setter stores the array reference as given and marks data as present.
		/// </summary>
		public byte[] data
		{
			get { return m_data; }
		    set 
		    { 
		        m_data = value;
		        m_isHave_data = true;
		    }
		}
		#endregion
	}
	
}
