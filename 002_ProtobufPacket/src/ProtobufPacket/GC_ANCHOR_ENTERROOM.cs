/*
 * Holds two optional ints, RoomId and SubRoomId, encoded as protobuf varint fields 1 and 2. Their
 * setters record presence in has_ flags, and every parse loop assigns through the setters, so the
 * flags show which fields the input contained. The instance overloads of Deserialize,
 * DeserializeLengthDelimited and DeserializeLength run the same field switch and differ only in
 * when they stop: at end of stream, at the end of a length-prefixed body, or after a given length.
 * Serialize always writes both fields, and the two helpers after it add a byte buffer and a length
 * prefix.
 */
namespace ProtobufPacket
{
  #region Messages
  [global::System.Serializable]
  public class GC_ANCHOR_ENTERROOM {
    
    /// <summary>
    /// Stays false until RoomId is assigned, whether by code or by a parse loop; no member resets
    /// it.
    /// </summary>
    private bool m_isHave_RoomId;
    public bool has_RoomId {
      get {
        return this.m_isHave_RoomId;
      }
    }
    
    private int m_RoomId;
    public int RoomId {
      get {
        return this.m_RoomId;
      }
      set {
        this.m_RoomId = value;
        this.m_isHave_RoomId = true;
      }
    }
    
    private bool m_isHave_SubRoomId;
    public bool has_SubRoomId {
      get {
        return this.m_isHave_SubRoomId;
      }
    }
    
    private int m_SubRoomId;
    public int SubRoomId {
      get {
        return this.m_SubRoomId;
      }
      set {
        this.m_SubRoomId = value;
        this.m_isHave_SubRoomId = true;
      }
    }
    
    public GC_ANCHOR_ENTERROOM()
    {
    }
    
    public static GC_ANCHOR_ENTERROOM Deserialize(global::System.IO.Stream stream)
    {
      GC_ANCHOR_ENTERROOM instance = new GC_ANCHOR_ENTERROOM();
      ProtobufPacket.GC_ANCHOR_ENTERROOM.Deserialize(stream, instance);
      return instance;
    }
    
    public static GC_ANCHOR_ENTERROOM DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      GC_ANCHOR_ENTERROOM instance = new GC_ANCHOR_ENTERROOM();
      ProtobufPacket.GC_ANCHOR_ENTERROOM.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static GC_ANCHOR_ENTERROOM DeserializeLength(global::System.IO.Stream stream, int length)
    {
      GC_ANCHOR_ENTERROOM instance = new GC_ANCHOR_ENTERROOM();
      ProtobufPacket.GC_ANCHOR_ENTERROOM.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    /// <summary>
    /// The MemoryStream is disposed after parsing, and the returned object keeps only the parsed
    /// int values, not the buffer.
    /// </summary>
    public static GC_ANCHOR_ENTERROOM Deserialize(byte[] buffer)
    {
      GC_ANCHOR_ENTERROOM instance = new GC_ANCHOR_ENTERROOM();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        ProtobufPacket.GC_ANCHOR_ENTERROOM.Deserialize(ms, instance);
      return instance;
    }
    
    public static GC_ANCHOR_ENTERROOM Deserialize(byte[] buffer, GC_ANCHOR_ENTERROOM instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return ProtobufPacket.GC_ANCHOR_ENTERROOM.Deserialize(ms, instance);
    }

    public static GC_ANCHOR_ENTERROOM Deserialize(global::System.IO.Stream stream, GC_ANCHOR_ENTERROOM instance)
    {
      while (true)
      {
        // End of stream is the only normal exit. If more data follows the message in the stream,
        // this overload would read those bytes as further fields.
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Key 8 is field 1 as a varint and key 16 is field 2 as a varint, following (field << 3)
          // | wire type.
          case 8:
            instance.RoomId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SubRoomId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // ReadKey finishes decoding keys that need more than the first byte. Field number 0 is
          // not valid in protobuf, so it stops parsing with an exception.
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0U)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      return instance;
    }

    public static GC_ANCHOR_ENTERROOM DeserializeLengthDelimited(global::System.IO.Stream stream, GC_ANCHOR_ENTERROOM instance)
    {
      // Worked example: for input 04 08 05 10 02, the prefix is 4, Position is 1 after reading it,
      // and limit is 5. The loop then reads RoomId 5 and SubRoomId 2 and ends with Position equal
      // to limit.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // Running out of input inside the declared body is an error here, unlike in the unbounded
        // overload, where end of stream simply ends the loop.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.RoomId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SubRoomId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0U)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // Position past limit means the last value crossed the end of the body.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      else
        return instance;
    }

    public static GC_ANCHOR_ENTERROOM DeserializeLength(global::System.IO.Stream stream, int length, GC_ANCHOR_ENTERROOM instance)
    {
      // With a length of 0 the loop never runs and the instance is returned unchanged.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.RoomId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.SubRoomId = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0U)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      else
        return instance;
    }
    
    /// <summary>
    /// Both fields are written even when their has_ flags are false, so an unset field arrives as
    /// 0, and the reader's setter then marks it present. RoomId 5 and SubRoomId 2 give the bytes 08
    /// 05 10 02.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, GC_ANCHOR_ENTERROOM instance)
    {
      stream.WriteByte((byte) 8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.RoomId);
      stream.WriteByte((byte) 16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.SubRoomId);
    }
    
    public static byte[] SerializeToBytes(GC_ANCHOR_ENTERROOM instance)
    {
      using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream())
      {
        ProtobufPacket.GC_ANCHOR_ENTERROOM.Serialize(stream, instance);
        return stream.ToArray();
      }
    }
    
    /// <summary>
    /// The prefix is the body length as a varint, so a four-byte body is written as 04 followed by
    /// the body.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_ANCHOR_ENTERROOM instance)
    {
      byte[] buffer = ProtobufPacket.GC_ANCHOR_ENTERROOM.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}
