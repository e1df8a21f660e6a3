/*
 * Holds four optional ints, equipslot, index, level and prelevel, as protobuf varint fields 1 to
 * 4. Each setter stores the value and sets the matching has_ flag, and each parse loop assigns
 * through those setters, so a flag reports whether its field was seen. Reading happens in the
 * instance overloads; the other overloads create an object or wrap a byte array and delegate. The
 * three reading modes stop at end of stream, at the end of a length-prefixed body, or after a byte
 * count the caller gives. Serialize writes all four fields in field order, and SerializeToBytes
 * and SerializeLengthDelimited wrap it.
 */
namespace ProtobufPacket
{
  #region Messages
  [global::System.Serializable]
  public class GC_GEMSLOT_LEVELUP_RET {
    
    /// <summary>
    /// False until the equipslot setter runs. Nothing resets it, so an object that is reused keeps
    /// its flags from earlier use.
    /// </summary>
    private bool m_isHave_equipslot;
    public bool has_equipslot {
      get {
        return this.m_isHave_equipslot;
      }
    }
    
    private int m_equipslot;
    public int equipslot {
      get {
        return this.m_equipslot;
      }
      set {
        this.m_equipslot = value;
        this.m_isHave_equipslot = true;
      }
    }
    
    private bool m_isHave_index;
    public bool has_index {
      get {
        return this.m_isHave_index;
      }
    }
    
    private int m_index;
    public int index {
      get {
        return this.m_index;
      }
      set {
        this.m_index = value;
        this.m_isHave_index = true;
      }
    }
    
    private bool m_isHave_level;
    public bool has_level {
      get {
        return this.m_isHave_level;
      }
    }
    
    private int m_level;
    public int level {
      get {
        return this.m_level;
      }
      // level and prelevel are separate fields with separate flags, so either one can be present
      // without the other.
      set {
        this.m_level = value;
        this.m_isHave_level = true;
      }
    }
    
    private bool m_isHave_prelevel;
    public bool has_prelevel {
      get {
        return this.m_isHave_prelevel;
      }
    }
    
    private int m_prelevel;
    public int prelevel {
      get {
        return this.m_prelevel;
      }
      set {
        this.m_prelevel = value;
        this.m_isHave_prelevel = true;
      }
    }
    
    public GC_GEMSLOT_LEVELUP_RET()
    {
    }
    
    public static GC_GEMSLOT_LEVELUP_RET Deserialize(global::System.IO.Stream stream)
    {
      GC_GEMSLOT_LEVELUP_RET instance = new GC_GEMSLOT_LEVELUP_RET();
      ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.Deserialize(stream, instance);
      return instance;
    }
    
    public static GC_GEMSLOT_LEVELUP_RET DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      GC_GEMSLOT_LEVELUP_RET instance = new GC_GEMSLOT_LEVELUP_RET();
      ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static GC_GEMSLOT_LEVELUP_RET DeserializeLength(global::System.IO.Stream stream, int length)
    {
      GC_GEMSLOT_LEVELUP_RET instance = new GC_GEMSLOT_LEVELUP_RET();
      ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static GC_GEMSLOT_LEVELUP_RET Deserialize(byte[] buffer)
    {
      GC_GEMSLOT_LEVELUP_RET instance = new GC_GEMSLOT_LEVELUP_RET();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Parses into the given object, so any value not present in the buffer remains as it was
    /// before.
    /// </summary>
    public static GC_GEMSLOT_LEVELUP_RET Deserialize(byte[] buffer, GC_GEMSLOT_LEVELUP_RET instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.Deserialize(ms, instance);
    }

    public static GC_GEMSLOT_LEVELUP_RET Deserialize(global::System.IO.Stream stream, GC_GEMSLOT_LEVELUP_RET instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // Key values follow (field << 3) | wire type, so 8, 16, 24 and 32 are fields 1 to 4
          // encoded as varints.
          case 8:
            instance.equipslot = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.index = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            // The cast truncates the 64-bit varint to its low 32 bits. Values written from ints,
            // including negative ones, therefore round-trip exactly.
            instance.level = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.prelevel = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Unknown keys, and known fields sent with a different wire type, are skipped rather
          // than rejected, once the field number has been checked not to be 0.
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

    public static GC_GEMSLOT_LEVELUP_RET DeserializeLengthDelimited(global::System.IO.Stream stream, GC_GEMSLOT_LEVELUP_RET instance)
    {
      // limit marks the end of the prefixed body. For example, an 8-byte body with its one-byte
      // prefix at position 0 gives a limit of 9.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        // An early end of input inside the body throws an exception instead of returning a partly
        // filled object.
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.equipslot = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.index = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.level = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.prelevel = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0U)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // An overshoot happens when a read or skipped value spans the end of the body, and it is
      // caught only here, after the loop.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      else
        return instance;
    }

    public static GC_GEMSLOT_LEVELUP_RET DeserializeLength(global::System.IO.Stream stream, int length, GC_GEMSLOT_LEVELUP_RET instance)
    {
      // The caller's length takes the place of a prefix, so the stream is expected to be
      // positioned at the first key.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.equipslot = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.index = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.level = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.prelevel = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Writes all four fields regardless of the has_ flags. For example, equipslot 2, index 1,
    /// level 5 and prelevel 4 give the eight bytes 08 02 10 01 18 05 20 04.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, GC_GEMSLOT_LEVELUP_RET instance)
    {
      stream.WriteByte((byte) 8);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.equipslot);
      stream.WriteByte((byte) 16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.index);
      stream.WriteByte((byte) 24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.level);
      stream.WriteByte((byte) 32);
      // A negative prelevel is sign-extended by the cast to ulong and written as a ten-byte
      // varint.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.prelevel);
    }
    
    public static byte[] SerializeToBytes(GC_GEMSLOT_LEVELUP_RET instance)
    {
      using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream())
      {
        ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.Serialize(stream, instance);
        return stream.ToArray();
      }
    }
    
    /// <summary>
    /// Serializing into a separate buffer first is what makes the length known before the prefix is
    /// written. The eight-byte example above is sent as 08 followed by those bytes.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_GEMSLOT_LEVELUP_RET instance)
    {
      byte[] buffer = ProtobufPacket.GC_GEMSLOT_LEVELUP_RET.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}
