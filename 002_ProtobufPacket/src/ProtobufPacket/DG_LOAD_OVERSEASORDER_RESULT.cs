/*
 * Reads and writes a five-field protobuf message: a nested _GDGPacketCheckData, three int values
 * and an optional byte array. The overloads that create an instance pass it to the read-to-end or
 * length-bounded loops. These loops switch on the tag byte, merge repeated check data into one
 * object and skip unknown fields through ProtocolParser. Serialize refuses a message without check
 * data and writes the nested message behind its own length prefix. It writes the ints whether or
 * not they are set and leaves data out when it is null. The length-delimited reader and writer
 * pair up on a varint byte count before the body.
 */
#region Using Directives
using System.IO;
#endregion
namespace ProtobufPacket
{
	[global::System.Serializable]
	public class DG_LOAD_OVERSEASORDER_RESULT
	{
		#region implicit field members
		/// <summary>
		/// Each presence flag is set by its property setter and never cleared; because the setter
		/// accepts null, has_checkdata can be true while checkdata is null.
		/// </summary>
		private bool m_isHave_checkdata = false;
		private _GDGPacketCheckData m_checkdata;
		private bool m_isHave_loadresult = false;
		private int m_loadresult;
		private bool m_isHave_count = false;
		private int m_count;
		private bool m_isHave_datasize = false;
		private int m_datasize;
		private bool m_isHave_data = false;
		/// <summary>
		/// The data setter stores the array reference as given.
		/// </summary>
		private byte[] m_data;
		#endregion
		#region constructors
		public DG_LOAD_OVERSEASORDER_RESULT() { }
		#endregion
		#region Deserialize methods
		public static DG_LOAD_OVERSEASORDER_RESULT Deserialize(global::System.IO.Stream stream)
		{
			
			DG_LOAD_OVERSEASORDER_RESULT instance = new DG_LOAD_OVERSEASORDER_RESULT();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static DG_LOAD_OVERSEASORDER_RESULT DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			DG_LOAD_OVERSEASORDER_RESULT instance = new DG_LOAD_OVERSEASORDER_RESULT();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static DG_LOAD_OVERSEASORDER_RESULT DeserializeLength(global::System.IO.Stream stream, int length)
		{
			DG_LOAD_OVERSEASORDER_RESULT instance = new DG_LOAD_OVERSEASORDER_RESULT();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static DG_LOAD_OVERSEASORDER_RESULT Deserialize(byte[] buffer)
		{
			DG_LOAD_OVERSEASORDER_RESULT instance = new DG_LOAD_OVERSEASORDER_RESULT();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Fills an instance the caller supplies, so fields absent from the buffer keep the values
		/// already there.
		/// </summary>
		public static DG_LOAD_OVERSEASORDER_RESULT Deserialize(byte[] buffer, DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Consumes the stream to its end, so it suits a stream that holds exactly one message.
		/// </summary>
		public static DG_LOAD_OVERSEASORDER_RESULT Deserialize(Stream stream, DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			while (true)
			{
				var bsrv = stream.ReadByte();
				if (bsrv == -1)
					break;
				
				switch (bsrv)
				{
		            // Tag 10 is field 1 with wire type 2 (length-delimited). When check data
		            // already exists, a second occurrence is merged into the existing object
		            // instead of replacing it.
		            case 10:
		                if(instance.checkdata == null)
		                    instance.checkdata = _GDGPacketCheckData.DeserializeLengthDelimited(stream);
		                else
		                    _GDGPacketCheckData.DeserializeLengthDelimited(stream, instance.checkdata);
		                continue;
		            // Tags 16, 24 and 32 are fields 2, 3 and 4 as varints; each is read as 64 bits
		            // and truncated to int.
		            case 16:
		                instance.loadresult = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 24:
		                instance.count = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 32:
		                instance.datasize = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            // Tag 42 is field 5, length-delimited, read as a byte array by ReadBytes.
		            case 42:
		                instance.data = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);
		                continue;
					default:
						// Any other tag is decoded from the byte already read and skipped
						// according to its wire type; field 0 cannot occur in valid protobuf.
						var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)bsrv, stream);
						if(key.Field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static DG_LOAD_OVERSEASORDER_RESULT DeserializeLengthDelimited(Stream stream, DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			var length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		/// <summary>
		/// Limits parsing to length bytes from the current Position, so the stream must support
		/// Position; nested check data read here is further limited by its own prefix inside this
		/// range.
		/// </summary>
		public static DG_LOAD_OVERSEASORDER_RESULT DeserializeLength(Stream stream, int length, DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				// Going past the limit means a field's encoded bytes crossed the declared end of
				// the message.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				//inline ReadByte
				var bsrv = stream.ReadByte();
				// End of stream before the limit means the body was shorter than its declared
				// length.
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
		                instance.loadresult = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 24:
		                instance.count = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 32:
		                instance.datasize = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 42:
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
		public static void Serialize(Stream stream, DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			// The check runs before any byte is written, so a rejected message leaves the output
			// stream untouched.
			if(instance.checkdata == null)
				throw new global::System.ArgumentNullException("checkdata", "Required by proto specification.");
		    /// <summary>
		    /// _GDGPacketCheckData checkdata   = 1;
		    /// </summary>
		    stream.WriteByte(0x0A);
		    // The nested message goes to a scratch stream first because its byte count must be
		    // written before it.
		    using (System.IO.MemoryStream msint__checkdata = new System.IO.MemoryStream())
		    {
		        _GDGPacketCheckData.Serialize(msint__checkdata, instance.checkdata);
		        uint sizeint__checkdata = (uint)msint__checkdata.Length;
		        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, sizeint__checkdata);
		        // GetBuffer returns the scratch stream's whole backing array, which can be longer
		        // than the data, so only sizeint__checkdata bytes are copied.
		        stream.Write(msint__checkdata.GetBuffer(), 0, (int)sizeint__checkdata);
		    }
		    /// <summary>
		    /// int32 loadresult                = 2;
		    /// </summary>
		    stream.WriteByte(0x10);
		    // loadresult, count and datasize are written even when unset, each sign-extended to 64
		    // bits; count and datasize go out as stored and are not computed from data.
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.loadresult);
		    /// <summary>
		    /// int32 count                     = 3;
		    /// </summary>
		    stream.WriteByte(0x18);
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.count);
		    /// <summary>
		    /// int32 datasize                  = 4;
		    /// </summary>
		    stream.WriteByte(0x20);
		    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.datasize);
		    // A null data array is left out, so a reader of the output sees has_data as false.
		    if(instance.data != null)
		    {
		        /// <summary>
		        /// bytes data                      = 5;
		        /// </summary>
		        stream.WriteByte(0x2A);
		        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, instance.data);
		    }
		}
		
		public static byte[] SerializeToBytes(DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, DG_LOAD_OVERSEASORDER_RESULT instance)
		{
			// The whole body is built first, so a missing checkdata throws before the length
			// prefix reaches the stream.
			byte[] buffer = SerializeToBytes(instance); 
			uint length = (uint)buffer.Length; 
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length); 
			stream.Write(buffer, 0, buffer.Length); 
		}
		#endregion
		#region Properties

		/// <summary>
		/// True once checkdata has been assigned, even if the assigned value was null.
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

		public bool has_loadresult
		{
			get { return m_isHave_loadresult; }
		}
		
		public int loadresult
		{
			get { return m_loadresult; }
		    set 
		    { 
		        m_loadresult = value;
		        m_isHave_loadresult = true;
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
