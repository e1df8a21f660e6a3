/*
 * Holds two optional integers, questtype and sceneclassid, and converts them to and from protobuf
 * wire format as varint fields 1 and 2. Each setter raises a presence flag that the matching has_
 * property reads, and parsing raises a flag only when its field appears. Serialize writes both
 * fields in field order whatever the flags say, so unset values go out as 0. The Deserialize
 * overloads share one key dispatch and differ only in where they stop: end of stream, a varint
 * length prefix, or a length given by the caller.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
  [global::System.Serializable]
  public class CG_QUEST_CHANGETOBIGWORLD
  {
    public CG_QUEST_CHANGETOBIGWORLD()
    {
    }

    /// <summary>
    /// questtype is stored as a plain int, so values other than these two are kept as received.
    /// </summary>
    public enum QUESTTYPE
    {
      RECONNECT = 0,
      MANUAL = 1,
    }

    /// <summary>
    /// Presence flags are only ever set, by the setters, so a reused instance keeps flags from
    /// earlier parses.
    /// </summary>
    private bool m_isHave_questtype ;     
    private int _questtype;
    private bool m_isHave_sceneclassid ;     
    private int _sceneclassid;
    
    public bool has_questtype
    {
      get { return m_isHave_questtype;} 
    }
    
    public int questtype
    {
      get { return _questtype;}
      set { _questtype = value; m_isHave_questtype = true;}
    }
    public bool has_sceneclassid
    {
      get { return m_isHave_sceneclassid;} 
    }
    
    public int sceneclassid
    {
      get { return _sceneclassid;}
      set { _sceneclassid = value; m_isHave_sceneclassid = true;}
    }

    public static CG_QUEST_CHANGETOBIGWORLD Deserialize(Stream stream)
    {
      CG_QUEST_CHANGETOBIGWORLD instance = new CG_QUEST_CHANGETOBIGWORLD();
      Deserialize(stream, instance);
      return instance;
    }


    public static CG_QUEST_CHANGETOBIGWORLD DeserializeLengthDelimited(Stream stream)
    {
      CG_QUEST_CHANGETOBIGWORLD instance = new CG_QUEST_CHANGETOBIGWORLD();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CG_QUEST_CHANGETOBIGWORLD DeserializeLength(Stream stream, int length)
    {
      CG_QUEST_CHANGETOBIGWORLD instance = new CG_QUEST_CHANGETOBIGWORLD();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static CG_QUEST_CHANGETOBIGWORLD Deserialize(byte[] buffer)
    {
      CG_QUEST_CHANGETOBIGWORLD instance = new CG_QUEST_CHANGETOBIGWORLD();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Fills an instance supplied by the caller, so fields absent from the buffer keep their
    /// earlier values.
    /// </summary>
    public static CG_QUEST_CHANGETOBIGWORLD Deserialize(byte[] buffer, CG_QUEST_CHANGETOBIGWORLD instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }


    public static CG_QUEST_CHANGETOBIGWORLD Deserialize(Stream stream, CG_QUEST_CHANGETOBIGWORLD instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        // The loop ends only at end of stream, so trailing bytes from another message would be
        // parsed as fields.
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field_id = key.Field;
            // A key is the field number times eight plus the wire type, so field 0 cannot come
            // from a valid key.
            if(field_id == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            
            // Fields other than 1 and 2 land here and are skipped according to their wire type. So
            // do fields 1 or 2 sent with a non-varint wire type, because their key bytes are not 8
            // or 16.
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
            // Key byte 8 is field 1 as a varint and 16 is field 2 as a varint. The value is cast
            // to int, which keeps its low 32 bits.
            case 8:
              instance.questtype = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16:
              instance.sceneclassid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }
    

    public static CG_QUEST_CHANGETOBIGWORLD DeserializeLengthDelimited(Stream stream, CG_QUEST_CHANGETOBIGWORLD instance)
    {
      long length = ProtocolParser.ReadUInt32(stream);
      // The limit counts body bytes after the prefix. Landing exactly on it ends the message, and
      // passing it throws.
      long limit = stream.Position + length;
      while (true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new InvalidOperationException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field_id = key.Field;
            if(field_id == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
            case 8:
              instance.questtype = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16:
              instance.sceneclassid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }
    


    public static CG_QUEST_CHANGETOBIGWORLD DeserializeLength(Stream stream, int length, CG_QUEST_CHANGETOBIGWORLD instance)
    {
      // The caller supplies length and has already consumed any prefix. A length of 0 returns the
      // instance unchanged.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new InvalidOperationException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new EndOfStreamException();
        
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field_id = key.Field;
            if(field_id == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
            case 8:
              instance.questtype = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 16:
              instance.sceneclassid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }
    
    public static void Serialize(Stream stream, CG_QUEST_CHANGETOBIGWORLD instance)
    {
      stream.WriteByte(8);
      // For example, questtype 1 and sceneclassid 1001 encode as 08 01 10 E9 07, because 1001 is
      // 0x3E9 and needs two varint bytes.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.questtype);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneclassid);
    }
    
    public static byte[] SerializeToBytes(CG_QUEST_CHANGETOBIGWORLD instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(Stream stream, CG_QUEST_CHANGETOBIGWORLD instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      // For that example the body is five bytes, so the prefix is the single byte 05.
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    



  }

}
