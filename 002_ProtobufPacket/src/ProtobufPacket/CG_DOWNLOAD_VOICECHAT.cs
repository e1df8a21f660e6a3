/*
 * Holds a voice index, a channel and an optional origin flag as a three-field protobuf message,
 * and moves it to and from bytes with the SilentOrbit ProtocolParser helpers. Every Deserialize
 * overload ends in one of three loops that differ only in where they stop: the end of the stream,
 * a length prefix read from the stream, or a length given by the caller. Each loop assigns fields
 * through the property setters, which set the matching has_ flag. Serialize always writes
 * VoiceIndex and Channel but writes IsVoiceOrigin only if its flag is set.
 * SerializeLengthDelimited puts the byte count of that output in front of it.
 */
namespace ProtobufPacket
{
    [global::System.Serializable]
  public class CG_DOWNLOAD_VOICECHAT
  {
    /// <summary>
    /// Each has_ field starts false and is set only by its property setter; nothing resets it.
    /// </summary>
    private bool  m_isHave_VoiceIndex = false;		
    private int m_VoiceIndex;		
    private bool  m_isHave_Channel = false;		
    private int m_Channel;		
    private bool  m_isHave_IsVoiceOrigin = false;		
    private bool m_IsVoiceOrigin;		

    public CG_DOWNLOAD_VOICECHAT() {}
    /// <summary>
    /// Consumes the stream to its end, so any bytes of a following message would be parsed as
    /// fields of this one.
    /// </summary>
    public static  CG_DOWNLOAD_VOICECHAT Deserialize(global::System.IO.Stream stream)         
    {            
      CG_DOWNLOAD_VOICECHAT instance = new CG_DOWNLOAD_VOICECHAT();
      Deserialize(stream, instance);            
      return instance;        
    }
        public static CG_DOWNLOAD_VOICECHAT DeserializeLengthDelimited(global::System.IO.Stream stream)        
    {            
       CG_DOWNLOAD_VOICECHAT instance = new CG_DOWNLOAD_VOICECHAT();			
       DeserializeLengthDelimited(stream, instance);
       return instance;
    }
    /// <summary>
    /// length is the byte count from the current position; the caller must already have consumed
    /// any prefix.
    /// </summary>
    public static  CG_DOWNLOAD_VOICECHAT  DeserializeLength(global::System.IO.Stream stream, int length)        
    {            
       CG_DOWNLOAD_VOICECHAT instance = new CG_DOWNLOAD_VOICECHAT();			
       DeserializeLength(stream, length, instance);
       return instance;
    }
        public static CG_DOWNLOAD_VOICECHAT Deserialize(byte[] buffer)        
    {            
      CG_DOWNLOAD_VOICECHAT instance = new CG_DOWNLOAD_VOICECHAT();
      using (var ms = new global::System.IO.MemoryStream(buffer))                
        Deserialize(ms, instance);
      return instance;        
    }
    /// <summary>
    /// Fields absent from buffer keep their earlier values and flags in instance.
    /// </summary>
    public static CG_DOWNLOAD_VOICECHAT Deserialize(byte[] buffer, CG_DOWNLOAD_VOICECHAT instance)             
    {            
      using (var ms = new global::System.IO.MemoryStream(buffer))                
        Deserialize(ms, instance);            
      return instance;        
    }

    /// <summary>
    /// Key bytes are (field &lt;&lt; 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3, each
    /// encoded as a varint.
    /// </summary>
    public static CG_DOWNLOAD_VOICECHAT Deserialize(global::System.IO.Stream stream, CG_DOWNLOAD_VOICECHAT instance)         
    {             
      while (true) {                 
        int key = stream.ReadByte(); 
        switch (key)                 {                    
          case -1:                            
            goto done;                 
          // A repeated key overwrites the earlier value, so the last one in the stream wins.
          case 8:                    
            // Read as 64 bits and truncated to int, which undoes the sign extension that Serialize
            // applies to negative values.
            instance.VoiceIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                    
            continue;                  
          case 16:
            instance.Channel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                    
            continue;                  
          case 24:
            // ReadBool decodes the value as a bool. Assigning it sets has_IsVoiceOrigin, so a
            // received false still counts as present.
            instance.IsVoiceOrigin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);                    
            continue;
        }                
	// Keys not matched above, including known fields sent with an unexpected wire type, are
	// decoded in full and then skipped.
	var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);                
	if(keyKey.Field == 0)                    
	  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");                
	global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);             
      }
                     
        done:                        
      return instance;
         
    }
    public static CG_DOWNLOAD_VOICECHAT DeserializeLengthDelimited(global::System.IO.Stream stream, CG_DOWNLOAD_VOICECHAT instance)        
    {            
      // The absolute end is the prefix value plus the position after the prefix; the stream must
      // support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);            
      limit += stream.Position;            
      while (true) {                 
        // Stopping exactly on limit is success; passing it means the last field's data crossed the
        // message boundary.
        if(stream.Position >= limit) {                    
          if(stream.Position == limit)                        
            break;                    
          else                        
            throw new global::System.InvalidOperationException("Read past max limit");                
        }                
        int key = stream.ReadByte();                
        // Reaching the end of the stream before limit means the message is truncated.
        if (key == -1)                    
          throw new global::System.IO.EndOfStreamException();                
        switch (key)                 
        {                    
          case -1:                            
            goto done;                    
          case 8:
            instance.VoiceIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue;                  
          case 16:
            instance.Channel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue;                  
          case 24:
            instance.IsVoiceOrigin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);                         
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
    public static CG_DOWNLOAD_VOICECHAT DeserializeLength(global::System.IO.Stream stream, int length, CG_DOWNLOAD_VOICECHAT instance)        
    {                        
      // The end is stream.Position + length: a length of 0 returns at once, and a negative length
      // throws InvalidOperationException on the first check.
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
            instance.VoiceIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue;                  
          case 16:
            instance.Channel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue;                  
          case 24:
            instance.IsVoiceOrigin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);                         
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
        public static void Serialize(global::System.IO.Stream stream, CG_DOWNLOAD_VOICECHAT instance)        
    {                
      // VoiceIndex and Channel are written even when never set, as 0. VoiceIndex 1, Channel 2 and
      // an unset origin give 08 01 10 02.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.VoiceIndex));
      stream.WriteByte(16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.Channel));
        // The origin flag is optional on the wire. Without its has_ flag nothing is written, and a
        // reader then leaves has_IsVoiceOrigin false.
        if(instance.has_IsVoiceOrigin)
      {
        stream.WriteByte(24);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsVoiceOrigin);
      }
    }
    /// <summary>
    /// Returns the exact serialized bytes, without a length prefix.
    /// </summary>
    public static byte[] SerializeToBytes (CG_DOWNLOAD_VOICECHAT instance)        
   {            
      using (var ms = new global::System.IO.MemoryStream()) {                
         Serialize(ms, instance);                
         return ms.ToArray();            
      }      
   }
   public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_DOWNLOAD_VOICECHAT instance)        
   {                      
      // Serialized into a buffer first because the prefix needs the length; the 08 01 10 02
      // example goes out as 04 08 01 10 02.
      byte[] buffer = CG_DOWNLOAD_VOICECHAT.SerializeToBytes(instance);            
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);            
      stream.Write(buffer, 0, buffer.Length);          
   }
	public bool has_VoiceIndex{
		get{
			return m_isHave_VoiceIndex;
		}
	}
  	
	public int VoiceIndex
  	{
    	get {
      		return m_VoiceIndex;
    	}
    	set {
      		m_VoiceIndex = value;
      		m_isHave_VoiceIndex = true;
    	}
  	}
	
	public bool has_Channel{
		get{
			return m_isHave_Channel;
		}
	}
  	
	public int Channel
  	{
    	get {
      		return m_Channel;
    	}
    	set {
      		m_Channel = value;
      		m_isHave_Channel = true;
    	}
  	}
	
	public bool has_IsVoiceOrigin{
		get{
			return m_isHave_IsVoiceOrigin;
		}
	}
  	
	/// <summary>
	/// Setting false still marks the flag present, so Serialize will then write key 24 with value
	/// 0.
	/// </summary>
	public bool IsVoiceOrigin
  	{
    	get {
      		return m_IsVoiceOrigin;
    	}
    	set {
      		m_IsVoiceOrigin = value;
      		m_isHave_IsVoiceOrigin = true;
    	}
  	}
  }
}
