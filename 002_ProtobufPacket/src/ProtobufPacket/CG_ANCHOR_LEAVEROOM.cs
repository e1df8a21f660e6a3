/*
 * Models a message with no fields: writing it produces no bytes, and reading it consumes and
 * discards every field found in the input. The overloads without an instance parameter each create
 * a fresh object and pass it to the matching instance overload, which holds the parse loop. The
 * byte-array forms wrap the buffer in a MemoryStream first. The three parse modes differ only in
 * where they stop: at end of stream, at the end of a body sized by a varint length prefix, or
 * after a byte count the caller gives. On the write side, SerializeLengthDelimited builds on
 * SerializeToBytes, which builds on Serialize.
 */
namespace ProtobufPacket
{
  #region Messages
  [global::System.Serializable]
  public class CG_ANCHOR_LEAVEROOM {
    
    public CG_ANCHOR_LEAVEROOM()
    {
    }
    
    /// <summary>
    /// Always works on a new object; to reuse an existing one, pass it to the two-argument
    /// overload.
    /// </summary>
    public static CG_ANCHOR_LEAVEROOM Deserialize(global::System.IO.Stream stream)
    {
      CG_ANCHOR_LEAVEROOM instance = new CG_ANCHOR_LEAVEROOM();
      ProtobufPacket.CG_ANCHOR_LEAVEROOM.Deserialize(stream, instance);
      return instance;
    }
    
    public static CG_ANCHOR_LEAVEROOM DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      CG_ANCHOR_LEAVEROOM instance = new CG_ANCHOR_LEAVEROOM();
      ProtobufPacket.CG_ANCHOR_LEAVEROOM.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static CG_ANCHOR_LEAVEROOM DeserializeLength(global::System.IO.Stream stream, int length)
    {
      CG_ANCHOR_LEAVEROOM instance = new CG_ANCHOR_LEAVEROOM();
      ProtobufPacket.CG_ANCHOR_LEAVEROOM.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static CG_ANCHOR_LEAVEROOM Deserialize(byte[] buffer)
    {
      CG_ANCHOR_LEAVEROOM instance = new CG_ANCHOR_LEAVEROOM();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        ProtobufPacket.CG_ANCHOR_LEAVEROOM.Deserialize(ms, instance);
      return instance;
    }
    
    public static CG_ANCHOR_LEAVEROOM Deserialize(byte[] buffer, CG_ANCHOR_LEAVEROOM instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return ProtobufPacket.CG_ANCHOR_LEAVEROOM.Deserialize(ms, instance);
    }

    /// <summary>
    /// Reads until end of stream and skips every key, because this message declares no fields, so
    /// an empty stream returns the instance at once. A key whose field number decodes to 0 is
    /// rejected because protobuf field numbers start at 1.
    /// </summary>
    public static CG_ANCHOR_LEAVEROOM Deserialize(global::System.IO.Stream stream, CG_ANCHOR_LEAVEROOM instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
        if (key.Field == 0U)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      return instance;
    }

    public static CG_ANCHOR_LEAVEROOM DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ANCHOR_LEAVEROOM instance)
    {
      // The prefix gives the body size, so limit is the absolute position where the body ends. For
      // example, a prefix of 0 read at position 0 leaves Position at 1 and limit at 1, so the loop
      // never runs. The stream must support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        switch (keyByte)
        {
          case -1:
            throw new global::System.IO.EndOfStreamException();
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0U)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // A skipped value that runs past the body's end leaves Position beyond limit, and that case
      // is reported here instead of returning silently.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      else
        return instance;
    }

    public static CG_ANCHOR_LEAVEROOM DeserializeLength(global::System.IO.Stream stream, int length, CG_ANCHOR_LEAVEROOM instance)
    {
      // No prefix is read here, and a length of 0 returns the instance without touching the
      // stream.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
        if (key.Field == 0U)
          throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      else
        return instance;
    }
    
    /// <summary>
    /// Writes nothing, so SerializeToBytes returns an empty array and SerializeLengthDelimited
    /// emits only a zero length prefix.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_ANCHOR_LEAVEROOM instance)
    {
    }
    
    public static byte[] SerializeToBytes(CG_ANCHOR_LEAVEROOM instance)
    {
      using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream())
      {
        ProtobufPacket.CG_ANCHOR_LEAVEROOM.Serialize(stream, instance);
        return stream.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ANCHOR_LEAVEROOM instance)
    {
      byte[] buffer = ProtobufPacket.CG_ANCHOR_LEAVEROOM.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}
