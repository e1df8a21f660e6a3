/*
 * Holds one optional integer, awardid, and converts it to and from protobuf wire format as varint
 * field 1. The setter raises a presence flag that has_awardid reports, and parsing raises it only
 * when field 1 appears. Serialize always writes the field, so an unset value goes out as 0. Every
 * Deserialize overload reaches one of three loops, which differ only in where they stop: end of
 * stream, a varint length prefix, or a length given by the caller.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
  [global::System.Serializable]
  public class CG_ASK_BACK_LOGIN_AWARD
  {
    public CG_ASK_BACK_LOGIN_AWARD()
    {
    }

    /// <summary>
    /// This presence flag is set by the awardid setter and never cleared, so a reused instance
    /// keeps it true.
    /// </summary>
    private bool m_isHave_awardid ;     
    private int _awardid;
    
    public bool has_awardid
    {
      get { return m_isHave_awardid;} 
    }
    
    public int awardid
    {
      get { return _awardid;}
      set { _awardid = value; m_isHave_awardid = true;}
    }

    public static CG_ASK_BACK_LOGIN_AWARD Deserialize(Stream stream)
    {
      CG_ASK_BACK_LOGIN_AWARD instance = new CG_ASK_BACK_LOGIN_AWARD();
      Deserialize(stream, instance);
      return instance;
    }


    public static CG_ASK_BACK_LOGIN_AWARD DeserializeLengthDelimited(Stream stream)
    {
      CG_ASK_BACK_LOGIN_AWARD instance = new CG_ASK_BACK_LOGIN_AWARD();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CG_ASK_BACK_LOGIN_AWARD DeserializeLength(Stream stream, int length)
    {
      CG_ASK_BACK_LOGIN_AWARD instance = new CG_ASK_BACK_LOGIN_AWARD();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static CG_ASK_BACK_LOGIN_AWARD Deserialize(byte[] buffer)
    {
      CG_ASK_BACK_LOGIN_AWARD instance = new CG_ASK_BACK_LOGIN_AWARD();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Parses into an existing instance, so fields absent from the buffer keep their earlier
    /// values.
    /// </summary>
    public static CG_ASK_BACK_LOGIN_AWARD Deserialize(byte[] buffer, CG_ASK_BACK_LOGIN_AWARD instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }


    public static CG_ASK_BACK_LOGIN_AWARD Deserialize(Stream stream, CG_ASK_BACK_LOGIN_AWARD instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        // End of stream ends the message, so the stream must hold no bytes past it.
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field_id = key.Field;
            // A protobuf key is the field number times eight plus the wire type, so field 0 cannot
            // come from a valid key.
            if(field_id == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
            // Key byte 8 is field 1 with wire type 0 (varint). If field 1 repeats, each read
            // overwrites the last, so the last value wins.
            case 8:
              // The cast to int keeps the low 32 bits. A negative awardid is sent as a ten-byte
              // varint of the sign-extended value, and it comes back as the same negative int.
              instance.awardid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }
    

    public static CG_ASK_BACK_LOGIN_AWARD DeserializeLengthDelimited(Stream stream, CG_ASK_BACK_LOGIN_AWARD instance)
    {
      long length = ProtocolParser.ReadUInt32(stream);
      // The limit is taken after the prefix is read, so it counts body bytes only. A read that
      // passes it throws.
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
              instance.awardid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }
    


    public static CG_ASK_BACK_LOGIN_AWARD DeserializeLength(Stream stream, int length, CG_ASK_BACK_LOGIN_AWARD instance)
    {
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
              instance.awardid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
        }
      }
      
      return instance;
    }
    
    public static void Serialize(Stream stream, CG_ASK_BACK_LOGIN_AWARD instance)
    {
      stream.WriteByte(8);
      // A negative awardid sign-extends to 64 bits and takes ten varint bytes. The value 5 takes
      // one byte, so its body is 08 05.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.awardid);
    }
    
    public static byte[] SerializeToBytes(CG_ASK_BACK_LOGIN_AWARD instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(Stream stream, CG_ASK_BACK_LOGIN_AWARD instance)
    {
      // For example, awardid 5 gives a two-byte body, so the stream receives 02 08 05.
      byte[] buffer = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    



  }

}
