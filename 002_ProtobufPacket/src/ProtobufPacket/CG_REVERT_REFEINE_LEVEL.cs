/*
 * Holds four optional fields and converts them to and from protobuf wire format as varint fields 1
 * to 4. The fields are equipguid, a 64-bit unsigned value; toolid and packettype, both integers;
 * and isusebind, a bool. Each setter raises a presence flag exposed through a has_ property, and
 * parsing raises a flag only when its field is present. Serialize writes all four fields in field
 * order whatever the flags say, so unset ones go out as 0 or false. Every Deserialize overload
 * reaches one of three loops that share the same key dispatch and stop at end of stream, at a
 * varint length prefix, or after a length given by the caller.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
  [global::System.Serializable]
  public class CG_REVERT_REFEINE_LEVEL
  {
    public CG_REVERT_REFEINE_LEVEL()
    {
    }

    /// <summary>
    /// Only the matching setter raises each presence flag, and nothing clears it, so a reused
    /// instance still reports fields from earlier parses.
    /// </summary>
    private bool m_isHave_equipguid ;     
    private ulong _equipguid;
    private bool m_isHave_toolid ;     
    private int _toolid;
    private bool m_isHave_packettype ;     
    private int _packettype;
    private bool m_isHave_isusebind ;     
    private bool _isusebind;
    
    public bool has_equipguid
    {
      get { return m_isHave_equipguid;} 
    }
    
    /// <summary>
    /// equipguid is read and written as a raw unsigned 64-bit varint with no cast, so all 64 bits
    /// round-trip.
    /// </summary>
    public ulong equipguid
    {
      get { return _equipguid;}
      set { _equipguid = value; m_isHave_equipguid = true;}
    }
    public bool has_toolid
    {
      get { return m_isHave_toolid;} 
    }
    
    public int toolid
    {
      get { return _toolid;}
      set { _toolid = value; m_isHave_toolid = true;}
    }
    public bool has_packettype
    {
      get { return m_isHave_packettype;} 
    }
    
    public int packettype
    {
      get { return _packettype;}
      set { _packettype = value; m_isHave_packettype = true;}
    }
    public bool has_isusebind
    {
      get { return m_isHave_isusebind;} 
    }
    
    public bool isusebind
    {
      get { return _isusebind;}
      set { _isusebind = value; m_isHave_isusebind = true;}
    }

    public static CG_REVERT_REFEINE_LEVEL Deserialize(Stream stream)
    {
      CG_REVERT_REFEINE_LEVEL instance = new CG_REVERT_REFEINE_LEVEL();
      Deserialize(stream, instance);
      return instance;
    }


    public static CG_REVERT_REFEINE_LEVEL DeserializeLengthDelimited(Stream stream)
    {
      CG_REVERT_REFEINE_LEVEL instance = new CG_REVERT_REFEINE_LEVEL();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CG_REVERT_REFEINE_LEVEL DeserializeLength(Stream stream, int length)
    {
      CG_REVERT_REFEINE_LEVEL instance = new CG_REVERT_REFEINE_LEVEL();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static CG_REVERT_REFEINE_LEVEL Deserialize(byte[] buffer)
    {
      CG_REVERT_REFEINE_LEVEL instance = new CG_REVERT_REFEINE_LEVEL();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }

    /// <summary>
    /// Parses into an existing instance, so fields missing from the buffer keep their earlier
    /// values and flags.
    /// </summary>
    public static CG_REVERT_REFEINE_LEVEL Deserialize(byte[] buffer, CG_REVERT_REFEINE_LEVEL instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }


    public static CG_REVERT_REFEINE_LEVEL Deserialize(Stream stream, CG_REVERT_REFEINE_LEVEL instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        // Reaching end of stream is the only normal exit, so the stream must end where the message
        // ends.
        if (keyByte == -1)
          break;
        
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            uint field_id = key.Field;
            // A protobuf key is the field number times eight plus the wire type, so field 0 means
            // the bytes are not a valid key.
            if(field_id == 0)
              throw new Exception("Invalid field id: 0, something went wrong in the stream");
            
            // Fields above 4 fall through to here and are skipped by wire type. So do fields 1 to
            // 4 sent with a non-varint wire type.
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
            // Key bytes 8, 16, 24 and 32 are fields 1 to 4 with wire type 0. A field seen twice
            // keeps its last value.
            case 8:
              instance.equipguid = ProtocolParser.ReadUInt64(stream);
              continue;
            case 16:
              // toolid and packettype keep the low 32 bits of the varint, so a negative value sent
              // as ten bytes comes back unchanged.
              instance.toolid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24:
              instance.packettype = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 32:
              instance.isusebind = ProtocolParser.ReadBool(stream);
              continue;
        }
      }
      
      return instance;
    }
    

    public static CG_REVERT_REFEINE_LEVEL DeserializeLengthDelimited(Stream stream, CG_REVERT_REFEINE_LEVEL instance)
    {
      long length = ProtocolParser.ReadUInt32(stream);
      // The limit counts only body bytes after the prefix. Stopping exactly on it ends the
      // message, and passing it throws.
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
              instance.equipguid = ProtocolParser.ReadUInt64(stream);
              continue;
            case 16:
              instance.toolid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24:
              instance.packettype = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 32:
              instance.isusebind = ProtocolParser.ReadBool(stream);
              continue;
        }
      }
      
      return instance;
    }
    


    public static CG_REVERT_REFEINE_LEVEL DeserializeLength(Stream stream, int length, CG_REVERT_REFEINE_LEVEL instance)
    {
      // The caller supplies length and has already read any prefix. A length of 0 returns the
      // instance at once.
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
              instance.equipguid = ProtocolParser.ReadUInt64(stream);
              continue;
            case 16:
              instance.toolid = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 24:
              instance.packettype = (int)ProtocolParser.ReadUInt64(stream);
              continue;
            case 32:
              instance.isusebind = ProtocolParser.ReadBool(stream);
              continue;
        }
      }
      
      return instance;
    }
    
    public static void Serialize(Stream stream, CG_REVERT_REFEINE_LEVEL instance)
    {
      stream.WriteByte(8);
      // A large equipguid can take up to ten varint bytes. A negative toolid or packettype is
      // sign-extended to 64 bits and also takes ten.
      ProtocolParser.WriteUInt64(stream, instance.equipguid);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.toolid);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.packettype);
      stream.WriteByte(32);
      // For example, equipguid 300, toolid 2, packettype 0 and isusebind true encode as 08 AC 02
      // 10 02 18 00 20 01, because 300 is 0x12C and splits into varint bytes AC 02.
      ProtocolParser.WriteBool(stream, instance.isusebind);
    }
    
    public static byte[] SerializeToBytes(CG_REVERT_REFEINE_LEVEL instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(Stream stream, CG_REVERT_REFEINE_LEVEL instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      // For that example the body is nine bytes, so the prefix is the single byte 09.
      ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
    



  }

}
