/*
 * Converts a message that has no fields to and from protobuf wire format, using the SilentOrbit
 * ProtocolParser helpers for keys and varints. Every Deserialize overload reaches one of three
 * loops: one reads to end of stream, one reads a varint length prefix and stops at that offset,
 * and one stops after a byte count given by the caller. Each loop checks and skips every field it
 * meets. Serialize writes nothing, so SerializeToBytes returns an empty array and
 * SerializeLengthDelimited writes only a zero length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
  [global::System.Serializable]
  public class CG_ASK_BACK_AWARD
  {
    public CG_ASK_BACK_AWARD()
    {
    }

    

    public static CG_ASK_BACK_AWARD Deserialize(Stream stream)
    {
      CG_ASK_BACK_AWARD instance = new CG_ASK_BACK_AWARD();
      Deserialize(stream, instance);
      return instance;
    }


    public static CG_ASK_BACK_AWARD DeserializeLengthDelimited(Stream stream)
    {
      CG_ASK_BACK_AWARD instance = new CG_ASK_BACK_AWARD();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CG_ASK_BACK_AWARD DeserializeLength(Stream stream, int length)
    {
      CG_ASK_BACK_AWARD instance = new CG_ASK_BACK_AWARD();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static CG_ASK_BACK_AWARD Deserialize(byte[] buffer)
    {
      CG_ASK_BACK_AWARD instance = new CG_ASK_BACK_AWARD();
      // The MemoryStream wraps the caller's buffer and is disposed after parsing. An empty buffer
      // yields a default instance because the first ReadByte returns -1.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    public static CG_ASK_BACK_AWARD Deserialize(byte[] buffer, CG_ASK_BACK_AWARD instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }


    public static CG_ASK_BACK_AWARD Deserialize(Stream stream, CG_ASK_BACK_AWARD instance)
    {
      while (true)
      {
        // End of stream is the only normal exit here, so the stream must hold exactly one message.
        // Bytes of a following message would be read as more fields.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          default:
          {
            // ReadKey decodes the rest of the key varint whose first byte was already read. A
            // protobuf key is the field number times eight plus the wire type, so a field number
            // of 0 is rejected as a sign of corrupt input.
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field_id = key.Field;
            if(field_id == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            
            // SkipKey consumes the value according to its wire type, so the next pass starts on a
            // key boundary.
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    

    public static CG_ASK_BACK_AWARD DeserializeLengthDelimited(Stream stream, CG_ASK_BACK_AWARD instance)
    {
      // The prefix is a varint byte count measured from just after the prefix. Reading Position
      // needs a stream that supports it.
      long length = ProtocolParser.ReadUInt32(stream);
      long limit = stream.Position + length;
      while (true)
      {
        // Landing exactly on the limit ends the message. Going past it means a skipped value
        // crossed the declared boundary.
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new InvalidOperationException("Read past max limit");
        }
        
        // Running out of bytes before the limit is an error here, unlike in the plain Deserialize
        // loop.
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
        }
      }
      
      return instance;
    }
    


    public static CG_ASK_BACK_AWARD DeserializeLength(Stream stream, int length, CG_ASK_BACK_AWARD instance)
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
        }
      }
      
      return instance;
    }
    
    public static void Serialize(Stream stream, CG_ASK_BACK_AWARD instance)
    {
    }
    
    public static byte[] SerializeToBytes(CG_ASK_BACK_AWARD instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(Stream stream, CG_ASK_BACK_AWARD instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      // For example, the empty body gives a length of 0, which is written as the single byte 00.
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    



  }

}
