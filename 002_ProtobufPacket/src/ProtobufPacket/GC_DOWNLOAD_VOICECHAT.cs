/*
 * Carries a voice index and a raw voice payload as a protobuf message with a varint field 1 and a
 * length-delimited byte field 2, converted through the SilentOrbit ProtocolParser helpers. Each
 * Deserialize overload either wraps a byte array or allocates an instance. It then runs a loop
 * that stops at the end of the stream, at a length prefix, or at a length given by the caller. The
 * loop stores fields through setters that raise the has_ flags. Serialize writes VoiceIndex and
 * then requires a non-null VoiceChat, throwing otherwise. SerializeToBytes and
 * SerializeLengthDelimited build on Serialize, and the latter puts the byte count first.
 */
namespace ProtobufPacket
{
    [global::System.Serializable]
  public class GC_DOWNLOAD_VOICECHAT
  {
    private bool  m_isHave_VoiceIndex = false;		
    private int m_VoiceIndex;		
    private bool  m_isHave_VoiceChat = false;		
    /// <summary>
    /// The setter stores the array reference as given, so later changes to the caller's array show
    /// up here and in anything serialized afterwards.
    /// </summary>
    private byte[] m_VoiceChat;		

    public GC_DOWNLOAD_VOICECHAT() {}
    /// <summary>
    /// Reads to the end of the stream, so the stream must contain exactly one message.
    /// </summary>
    public static  GC_DOWNLOAD_VOICECHAT Deserialize(global::System.IO.Stream stream)         
    {            
      GC_DOWNLOAD_VOICECHAT instance = new GC_DOWNLOAD_VOICECHAT();
      Deserialize(stream, instance);            
      return instance;        
    }
        public static GC_DOWNLOAD_VOICECHAT DeserializeLengthDelimited(global::System.IO.Stream stream)        
    {            
       GC_DOWNLOAD_VOICECHAT instance = new GC_DOWNLOAD_VOICECHAT();			
       DeserializeLengthDelimited(stream, instance);
       return instance;
    }
    public static  GC_DOWNLOAD_VOICECHAT  DeserializeLength(global::System.IO.Stream stream, int length)        
    {            
       GC_DOWNLOAD_VOICECHAT instance = new GC_DOWNLOAD_VOICECHAT();			
       DeserializeLength(stream, length, instance);
       return instance;
    }
        public static GC_DOWNLOAD_VOICECHAT Deserialize(byte[] buffer)        
    {            
      GC_DOWNLOAD_VOICECHAT instance = new GC_DOWNLOAD_VOICECHAT();
      using (var ms = new global::System.IO.MemoryStream(buffer))                
        Deserialize(ms, instance);
      return instance;        
    }
    /// <summary>
    /// Fields not in buffer keep instance's earlier values, including an older VoiceChat array.
    /// </summary>
    public static GC_DOWNLOAD_VOICECHAT Deserialize(byte[] buffer, GC_DOWNLOAD_VOICECHAT instance)             
    {            
      using (var ms = new global::System.IO.MemoryStream(buffer))                
        Deserialize(ms, instance);            
      return instance;        
    }

    /// <summary>
    /// Key 8 is field 1 as a varint; key 18 is (2 &lt;&lt; 3) | 2, which is field 2 with the
    /// length-delimited wire type.
    /// </summary>
    public static GC_DOWNLOAD_VOICECHAT Deserialize(global::System.IO.Stream stream, GC_DOWNLOAD_VOICECHAT instance)         
    {             
      while (true) {                 
        int key = stream.ReadByte(); 
        switch (key)                 {                    
          case -1:                            
            goto done;                 
          case 8:                    
            instance.VoiceIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                    
            continue;                  
          case 18:
            // ReadBytes reads a length and then that many bytes, so after key 18 the bytes 03 01
            // 02 03 give a three-byte array.
            instance.VoiceChat = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);                    
            continue;
        }                
	// Anything else, including field 2 sent with another wire type, is read as a full key and
	// skipped.
	var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);                
	if(keyKey.Field == 0)                    
	  throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");                
	global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);             
      }
                     
        done:                        
      return instance;
         
    }
    public static GC_DOWNLOAD_VOICECHAT DeserializeLengthDelimited(global::System.IO.Stream stream, GC_DOWNLOAD_VOICECHAT instance)        
    {            
      // The end offset is the prefix value plus the position after the prefix, and a VoiceChat
      // payload inside the message must end within it.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);            
      limit += stream.Position;            
      while (true) {                 
        // Ending exactly at limit is success; overshooting means a byte field's length ran past
        // the end of the message.
        if(stream.Position >= limit) {                    
          if(stream.Position == limit)                        
            break;                    
          else                        
            throw new global::System.InvalidOperationException("Read past max limit");                
        }                
        int key = stream.ReadByte();                
        // Reaching the end of the data before limit means the message is truncated.
        if (key == -1)                    
          throw new global::System.IO.EndOfStreamException();                
        switch (key)                 
        {                    
          case -1:                            
            goto done;                    
          case 8:
            instance.VoiceIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);                         
            continue;                  
          case 18:
            instance.VoiceChat = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);                         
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
    public static GC_DOWNLOAD_VOICECHAT DeserializeLength(global::System.IO.Stream stream, int length, GC_DOWNLOAD_VOICECHAT instance)        
    {                        
      // length is measured from the current position, and a length of zero returns immediately.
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
          case 18:
            instance.VoiceChat = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBytes(stream);                         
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
        public static void Serialize(global::System.IO.Stream stream, GC_DOWNLOAD_VOICECHAT instance)        
    {                
      // VoiceIndex is always written, as 0 if never set, and negative values are sign-extended to
      // ten bytes.
      stream.WriteByte(8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.VoiceIndex));
        // The null check comes after VoiceIndex is written, so when this throws, the target stream
        // already holds those bytes. Through SerializeToBytes, they stay in the discarded memory
        // stream.
        if (instance.VoiceChat == null)                
        throw new global::System.ArgumentNullException("VoiceChat", "Required by proto specification.");
      // VoiceIndex 1 with the two-byte payload AA BB produces 08 01 12 02 AA BB.
      stream.WriteByte(18);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, instance.VoiceChat);
    }
    public static byte[] SerializeToBytes (GC_DOWNLOAD_VOICECHAT instance)        
   {            
      using (var ms = new global::System.IO.MemoryStream()) {                
         Serialize(ms, instance);                
         return ms.ToArray();            
      }      
   }
   public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_DOWNLOAD_VOICECHAT instance)        
   {                      
      // Needs the full encoding up front to write its length; the example above goes out as 06 08
      // 01 12 02 AA BB.
      byte[] buffer = GC_DOWNLOAD_VOICECHAT.SerializeToBytes(instance);            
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
	
	public bool has_VoiceChat{
		get{
			return m_isHave_VoiceChat;
		}
	}
  	
	/// <summary>
	/// An empty array is still written, as key 18 with length 0. Assigning null marks the field
	/// present, but Serialize then throws.
	/// </summary>
	public byte[] VoiceChat
  	{
    	get {
      		return m_VoiceChat;
    	}
    	set {
      		m_VoiceChat = value;
      		m_isHave_VoiceChat = true;
    	}
  	}
  }
}
