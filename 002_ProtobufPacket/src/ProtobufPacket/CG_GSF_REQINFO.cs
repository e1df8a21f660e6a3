/*
 * Holds a request message with two integer fields, reqType as protobuf field 1 and instID as field
 * 2, and converts it to and from the wire format through ProtocolParser. Every Deserialize
 * overload ends in one of three key loops that differ only in where reading stops: at end of
 * stream, after a varint length prefix, or after a caller-given length. Property setters raise the
 * has_ flags, so after parsing those flags show which fields appeared in the input.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket{
  [global::System.Serializable]
  public class CG_GSF_REQINFO {
    /// <summary>
    /// Set only by the reqType setter and never cleared, so filling a reused instance leaves it
    /// true even when the new input lacks field 1.
    /// </summary>
    private bool m_isHave_reqType=false;
    private int m_reqType;
    private bool m_isHave_instID=false;
    private int m_instID;
    public CG_GSF_REQINFO() {}
    public static CG_GSF_REQINFO Deserialize(Stream stream) {
      CG_GSF_REQINFO instance=new CG_GSF_REQINFO();
      Deserialize(stream,instance);
      return instance;
    }
    public static CG_GSF_REQINFO DeserializeLengthDelimited(Stream stream)
    {
      CG_GSF_REQINFO instance=new CG_GSF_REQINFO();
      DeserializeLengthDelimited(stream,instance);
      return instance;
    }
    public static CG_GSF_REQINFO DeserializeLength(Stream stream, int length)
    {
      CG_GSF_REQINFO instance=new CG_GSF_REQINFO();
      DeserializeLength(stream, length,instance);
      return instance;
    }
    public static CG_GSF_REQINFO Deserialize(byte[] buffer)
    {
      CG_GSF_REQINFO instance=new CG_GSF_REQINFO();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static CG_GSF_REQINFO Deserialize(byte[] buffer, CG_GSF_REQINFO instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static CG_GSF_REQINFO Deserialize(Stream stream, CG_GSF_REQINFO instance)
    {
      // ReadByte returning -1 between keys is the only normal exit; an empty stream yields an
      // instance with both has_ flags false.
      while(true)
      {
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
        switch(keyByte)
        {
          default:
          {
            // Key bytes other than 8 and 16 land here. That includes field 1 or 2 sent with
            // another wire type (byte 10 is field 1 as length-delimited), which is then skipped
            // rather than read.
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
            // The varint is read as 64 bits and cast to int, which in the default unchecked
            // context keeps the low 32 bits. A negative reqType written as its sign-extended
            // ulong, for example -1 as 0xFFFFFFFFFFFFFFFF, therefore reads back as -1.
            instance.reqType = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.instID = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static CG_GSF_REQINFO DeserializeLengthDelimited(Stream stream, CG_GSF_REQINFO instance)
    {
      // The prefix counts only the body, so the stop position is measured from just after the
      // prefix; reading Position needs a seekable stream.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        if(stream.Position >= limit)
        {
          // Position past the limit means a value straddled the message end, and this is reported
          // rather than letting the next message be misread.
          if(stream.Position == limit)
            break;
          else
            throw new System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
            instance.reqType = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.instID = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static CG_GSF_REQINFO DeserializeLength(Stream stream, int length, CG_GSF_REQINFO instance)
    {
      // The caller supplies the byte count and no prefix is read; length 0 stops at once, and a
      // negative length makes the first check throw.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new System.InvalidOperationException("Read past max limit");
        }
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
            instance.reqType = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.instID = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static void Serialize(Stream stream, CG_GSF_REQINFO instance)
    {
      // reqType goes out even when has_reqType is false, as 0 if never set, while instID below is
      // written only when it was set.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.reqType);
      if(instance.has_instID)
      {
        stream.WriteByte(16);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.instID);
      }
    }
    public static byte[] SerializeToBytes(CG_GSF_REQINFO instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(Stream stream, CG_GSF_REQINFO instance)
    {
      byte[] data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    public bool has_reqType{
      get{return m_isHave_reqType;}
    }
    public int reqType
    {
      get { return m_reqType; }
      set { m_reqType = value;m_isHave_reqType=true; }
    }
    public bool has_instID{
      get{return m_isHave_instID;}
    }
    public int instID
    {
      get { return m_instID; }
      set { m_instID = value;m_isHave_instID=true; }
    }
  }
  
}
