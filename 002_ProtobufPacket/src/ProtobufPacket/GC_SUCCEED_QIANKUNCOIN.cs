/*
 * Carries a single integer, newqiankuncoin, as protobuf field 1, and reads and writes it in the
 * wire format through ProtocolParser. The static Deserialize overloads create or fill an instance
 * and run one of three key loops, stopping at end of stream, at a varint length prefix's limit, or
 * at a caller-given length. The setter those loops call marks has_newqiankuncoin. Serialize writes
 * the field whether or not it was set.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket{
  // 钱坤币兑换信息
  [global::System.Serializable]
  public class GC_SUCCEED_QIANKUNCOIN {
    // 兑换后剩余的钱坤币
    private bool m_isHave_newqiankuncoin=false;
    /// <summary>
    /// Backing value; it stays 0 until the setter runs, and Serialize still emits that 0 as field
    /// 1.
    /// </summary>
    private int m_newqiankuncoin;
    public GC_SUCCEED_QIANKUNCOIN() {}
    public static GC_SUCCEED_QIANKUNCOIN Deserialize(Stream stream) {
      GC_SUCCEED_QIANKUNCOIN instance=new GC_SUCCEED_QIANKUNCOIN();
      Deserialize(stream,instance);
      return instance;
    }
    public static GC_SUCCEED_QIANKUNCOIN DeserializeLengthDelimited(Stream stream)
    {
      GC_SUCCEED_QIANKUNCOIN instance=new GC_SUCCEED_QIANKUNCOIN();
      DeserializeLengthDelimited(stream,instance);
      return instance;
    }
    public static GC_SUCCEED_QIANKUNCOIN DeserializeLength(Stream stream, int length)
    {
      GC_SUCCEED_QIANKUNCOIN instance=new GC_SUCCEED_QIANKUNCOIN();
      DeserializeLength(stream, length,instance);
      return instance;
    }
    public static GC_SUCCEED_QIANKUNCOIN Deserialize(byte[] buffer)
    {
      GC_SUCCEED_QIANKUNCOIN instance=new GC_SUCCEED_QIANKUNCOIN();
      // A null buffer makes the MemoryStream constructor throw ArgumentNullException; an empty
      // buffer returns an instance with nothing set.
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    /// <summary>
    /// Fills a caller-supplied instance without clearing it, so a value and its has_ flag from
    /// earlier use survive when the buffer lacks field 1.
    /// </summary>
    public static GC_SUCCEED_QIANKUNCOIN Deserialize(byte[] buffer, GC_SUCCEED_QIANKUNCOIN instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static GC_SUCCEED_QIANKUNCOIN Deserialize(Stream stream, GC_SUCCEED_QIANKUNCOIN instance)
    {
      while(true)
      {
        int keyByte = stream.ReadByte();
        // End of stream ends the message only when it falls between keys; with no length to bound
        // it, this loop treats everything left in the stream as one message.
        if(keyByte == -1)
          break;
        switch(keyByte)
        {
          default:
          {
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is not valid in protobuf, so a key that decodes to it signals a
            // misaligned read.
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
            instance.newqiankuncoin = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static GC_SUCCEED_QIANKUNCOIN DeserializeLengthDelimited(Stream stream, GC_SUCCEED_QIANKUNCOIN instance)
    {
      // Example: bytes 02 08 05 leave Position at 1 after the prefix, giving limit = 2 + 1 = 3.
      // Field 1 then reads 5, and the loop breaks with Position exactly 3.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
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
        // Unlike the plain Deserialize loop, running out of data before the limit is an error,
        // because the prefix promised more bytes.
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
            instance.newqiankuncoin = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static GC_SUCCEED_QIANKUNCOIN DeserializeLength(Stream stream, int length, GC_SUCCEED_QIANKUNCOIN instance)
    {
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
            instance.newqiankuncoin = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static void Serialize(Stream stream, GC_SUCCEED_QIANKUNCOIN instance)
    {
      stream.WriteByte(8);
      // Casting to ulong sign-extends, so a negative value is written as a full 64-bit varint and
      // comes back through the (int) cast on read.
      ProtocolParser.WriteUInt64(stream, (ulong)instance.newqiankuncoin);
    }
    public static byte[] SerializeToBytes(GC_SUCCEED_QIANKUNCOIN instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(Stream stream, GC_SUCCEED_QIANKUNCOIN instance)
    {
      // The body is built in full first because its length must be written ahead of it.
      byte[] data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    public bool has_newqiankuncoin{
      get{return m_isHave_newqiankuncoin;}
    }
    // 兑换后剩余的钱坤币
    public int newqiankuncoin
    {
      get { return m_newqiankuncoin; }
      set { m_newqiankuncoin = value;m_isHave_newqiankuncoin=true; }
    }
  }
  
}
