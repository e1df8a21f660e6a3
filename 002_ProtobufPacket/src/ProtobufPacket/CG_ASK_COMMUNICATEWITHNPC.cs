/*
 * Carries one integer, objid, as a protobuf message with a single varint field numbered 1, and
 * converts it to and from bytes with the SilentOrbit ProtocolParser helpers. Each static
 * Deserialize overload either wraps a byte array in a memory stream or creates an instance. It
 * then runs one of three read loops, which differ only in where they stop: the end of the stream,
 * a length prefix read from the stream, or a length given by the caller. Serialize writes the
 * field. SerializeToBytes and SerializeLengthDelimited build on it, and the latter writes the byte
 * count first so DeserializeLengthDelimited can find the end. The objid setter also raises the
 * has_objid flag, and nothing here clears it.
 */
namespace ProtobufPacket
{
    [global::System.Serializable]
  public class CG_ASK_COMMUNICATEWITHNPC
  {
    /// <summary>
    /// Becomes true on the first objid assignment, including one made by a read loop, and then
    /// stays true; a fresh instance reports false.
    /// </summary>
    private bool  m_isHave_objid = false;		
    private int m_objid;		

    public CG_ASK_COMMUNICATEWITHNPC() {}
    /// <summary>
    /// Reads until the stream ends, so the stream must hold this message and nothing after it.
    /// </summary>
    public static  CG_ASK_COMMUNICATEWITHNPC Deserialize(global::System.IO.Stream stream)         
    {            
      CG_ASK_COMMUNICATEWITHNPC instance = new CG_ASK_COMMUNICATEWITHNPC();
      Deserialize(stream, instance);            
      return instance;        
    }
        public static CG_ASK_COMMUNICATEWITHNPC DeserializeLengthDelimited(global::System.IO.Stream stream)        
    {            
       CG_ASK_COMMUNICATEWITHNPC instance = new CG_ASK_COMMUNICATEWITHNPC();			
       DeserializeLengthDelimited(stream, instance);
       return instance;
    }
    /// <summary>
    /// length counts bytes from the current stream position; no prefix is read here.
    /// </summary>
    public static  CG_ASK_COMMUNICATEWITHNPC  DeserializeLength(global::System.IO.Stream stream, int length)        
    {            
       CG_ASK_COMMUNICATEWITHNPC instance = new CG_ASK_COMMUNICATEWITHNPC();			
       DeserializeLength(stream, length, instance);
       return instance;
    }
        /// <summary>
        /// The memory stream is disposed after reading, and the caller's array is only read.
        /// </summary>
        public static CG_ASK_COMMUNICATEWITHNPC Deserialize(byte[] buffer)        
    {            
      CG_ASK_COMMUNICATEWITHNPC instance = new CG_ASK_COMMUNICATEWITHNPC();
      using (var ms = new global::System.IO.MemoryStream(buffer))                
        Deserialize(ms, instance);
      return instance;        
    }
    /// <summary>
    /// Fields missing from buffer keep whatever values and has_ flags instance already had, so
    /// reusing an instance can mix old and new data.
    /// </summary>
    public static CG_ASK_COMMUNICATEWITHNPC Deserialize(byte[] buffer, CG_ASK_COMMUNICATEWITHNPC instance)             
    {            
      using (var ms = new global::System.IO.MemoryStream(buffer))                
        Deserialize(ms, instance);            
      return instance;        
    }

    /// <summary>
    /// Takes one key byte per pass and dispatches on it; 8 is field 1 with the varint wire type, (1
    /// &lt;&lt; 3) | 0.
    /// </summary>
    public static CG_ASK_COMMUNICATEWITHNPC Deserialize(global::System.IO.Stream stream, CG_ASK_COMMUNICATEWITHNPC instance)         
    {             
      while (true) {                 
        // ReadByte returning -1 means the end of the stream, which is the only normal exit from
        // this loop.
        int key = stream.ReadByte(); 
        switch (key)                 {                    
          case -1:                            
            goto done;                 
          case 8:                    
            // The varint is read as 64 bits and truncated to int, so bytes AC 02 give 300, and a
            // negative objid that Serialize wrote as ten bytes comes back unchanged because only
            // the low 32 bits are kept.
            instance.objid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                    
            continue;
        }                
	// Any other byte starts an unknown or differently typed key; a field 1 sent as fixed64 (key 9)
	// lands here and is skipped, not stored. ReadKey is given the byte already consumed so it can
	// finish a multi-byte key.
	var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);                
	// Field number 0 cannot occur in a valid message, so seeing it means reading has lost its
	// alignment.
	if(keyKey.Field == 0)                    
	  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");                
	global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);             
      }
                     
        done:                        
      return instance;
         
    }
    public static CG_ASK_COMMUNICATEWITHNPC DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_COMMUNICATEWITHNPC instance)        
    {            
      // limit becomes the absolute end offset: the prefix value plus the position just after the
      // prefix. A prefix of 3 that ends at position 10 gives 13. The stream must support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);            
      limit += stream.Position;            
      while (true) {                 
        // Landing exactly on limit ends the message; moving past it means the last field overran
        // the prefixed size.
        if(stream.Position >= limit) {                    
          if(stream.Position == limit)                        
            break;                    
          else                        
            throw new global::System.InvalidOperationException("Read past max limit");                
        }                
        int key = stream.ReadByte();                
        // Inside the limit, reaching the end of the stream means the data is truncated.
        if (key == -1)                    
          throw new global::System.IO.EndOfStreamException();                
        switch (key)                 
        {                    
          case -1:                            
            goto done;                    
          case 8:
            instance.objid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue; 
        }                    
          
        var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);                
        if(keyKey.Field == 0)                    
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");                
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);            
      }                         
      done:                        
      return instance;        
    }
    public static CG_ASK_COMMUNICATEWITHNPC DeserializeLength(global::System.IO.Stream stream, int length, CG_ASK_COMMUNICATEWITHNPC instance)        
    {                        
      // Works like DeserializeLengthDelimited, but the end comes from length: 0 returns instance
      // unchanged, and a negative value throws on the first check.
      long limit = stream.Position + length;            
      while (true) {                 
        if(stream.Position >= limit) {                    
          if(stream.Position == limit)                        
            break;                    
          else                        
            throw new global::System.InvalidOperationException("Read past max limit");                
        }                
        int key = stream.ReadByte();                
        if (key == -1)                    
          throw new global::System.IO.EndOfStreamException();                
        switch (key)                 {                    
          case -1:                            
            goto done;                    
          case 8:
            instance.objid = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue;                    
        }                    
          
        var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);                
        if(keyKey.Field == 0)                    
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");                
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);            
      }                         
      done:                        
      return instance;        
    }
        /// <summary>
        /// Writes field 1 even if objid was never set, so such an instance sends 08 00. The int is
        /// sign-extended to ulong, so -1 becomes a ten-byte varint.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, CG_ASK_COMMUNICATEWITHNPC instance)        
    {                
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.objid));
    }
    /// <summary>
    /// Buffers the output in a memory stream so the result is an array of exactly the serialized
    /// size.
    /// </summary>
    public static byte[] SerializeToBytes (CG_ASK_COMMUNICATEWITHNPC instance)        
   {            
      using (var ms = new global::System.IO.MemoryStream()) {                
         Serialize(ms, instance);                
         return ms.ToArray();            
      }      
   }
   /// <summary>
   /// The message is buffered first because its byte count must come before it; objid 5 gives 08
   /// 05, which goes out as 02 08 05.
   /// </summary>
   public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_COMMUNICATEWITHNPC instance)        
   {                      
      byte[] buffer = CG_ASK_COMMUNICATEWITHNPC.SerializeToBytes(instance);            
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);            
      stream.Write(buffer, 0, buffer.Length);          
   }
	public bool has_objid{
		get{
			return m_isHave_objid;
		}
	}
  	
	/// <summary>
	/// Any assignment, even of 0, marks objid as present.
	/// </summary>
	public int objid
  	{
    	get {
      		return m_objid;
    	}
    	set {
      		m_objid = value;
      		m_isHave_objid = true;
    	}
  	}
  }
}
