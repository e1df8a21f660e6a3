/*
 * Carries four optional values, nextLevel, equipslot, index and useYB, as protobuf fields 1 to 4,
 * each encoded as a varint. Every property setter also sets a matching has_ flag, and the parse
 * loops assign through those setters. After reading, a has_ flag is therefore true exactly when
 * its field appeared in the input or was set in code, and nothing clears a flag. The overloads
 * without an instance and the byte-array overloads only create or wrap and then delegate to the
 * instance overloads. Serialize writes all four fields in field order whatever the flags say, and
 * SerializeToBytes and SerializeLengthDelimited add a buffer and a length prefix on top.
 */
namespace ProtobufPacket
{
  #region Messages
  [global::System.Serializable]
  public class CG_GEMSLOT_LEVELUP {
    
    /// <summary>
    /// Presence flag for nextLevel; it is false on a new object and set only by the nextLevel
    /// setter.
    /// </summary>
    private bool m_isHave_nextLevel;
    public bool has_nextLevel {
      get {
        return this.m_isHave_nextLevel;
      }
    }
    
    private int m_nextLevel;
    public int nextLevel {
      get {
        return this.m_nextLevel;
      }
      // Setting any value, including 0, marks the field present; the flag is the only way to tell
      // an explicit 0 from an unset field.
      set {
        this.m_nextLevel = value;
        this.m_isHave_nextLevel = true;
      }
    }
    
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
    
    private bool m_isHave_useYB;
    public bool has_useYB {
      get {
        return this.m_isHave_useYB;
      }
    }
    
    private bool m_useYB;
    public bool useYB {
      get {
        return this.m_useYB;
      }
      set {
        this.m_useYB = value;
        this.m_isHave_useYB = true;
      }
    }
    
    public CG_GEMSLOT_LEVELUP()
    {
    }
    
    public static CG_GEMSLOT_LEVELUP Deserialize(global::System.IO.Stream stream)
    {
      CG_GEMSLOT_LEVELUP instance = new CG_GEMSLOT_LEVELUP();
      ProtobufPacket.CG_GEMSLOT_LEVELUP.Deserialize(stream, instance);
      return instance;
    }
    
    public static CG_GEMSLOT_LEVELUP DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      CG_GEMSLOT_LEVELUP instance = new CG_GEMSLOT_LEVELUP();
      ProtobufPacket.CG_GEMSLOT_LEVELUP.DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static CG_GEMSLOT_LEVELUP DeserializeLength(global::System.IO.Stream stream, int length)
    {
      CG_GEMSLOT_LEVELUP instance = new CG_GEMSLOT_LEVELUP();
      ProtobufPacket.CG_GEMSLOT_LEVELUP.DeserializeLength(stream, length, instance);
      return instance;
    }
    
    public static CG_GEMSLOT_LEVELUP Deserialize(byte[] buffer)
    {
      CG_GEMSLOT_LEVELUP instance = new CG_GEMSLOT_LEVELUP();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        ProtobufPacket.CG_GEMSLOT_LEVELUP.Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Fills an existing object, so fields absent from the buffer keep their earlier values and
    /// has_ flags. If a field appears more than once in the input, each occurrence overwrites the
    /// last, so the final one wins.
    /// </summary>
    public static CG_GEMSLOT_LEVELUP Deserialize(byte[] buffer, CG_GEMSLOT_LEVELUP instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return ProtobufPacket.CG_GEMSLOT_LEVELUP.Deserialize(ms, instance);
    }

    public static CG_GEMSLOT_LEVELUP Deserialize(global::System.IO.Stream stream, CG_GEMSLOT_LEVELUP instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
          // A single-byte key is (field << 3) | wire type, so 8, 16, 24 and 32 are fields 1 to 4
          // with wire type 0 (varint).
          case 8:
            // The varint is read as 64 bits and cast to int, which keeps the low 32 bits. A
            // negative int written in its sign-extended ten-byte form therefore comes back
            // unchanged.
            instance.nextLevel = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.equipslot = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.index = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.useYB = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          // Any other key is decoded in full by ReadKey and its value skipped by SkipKey,
          // including a known field sent with an unexpected wire type. Fields this class does not
          // declare are tolerated rather than rejected.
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

    public static CG_GEMSLOT_LEVELUP DeserializeLengthDelimited(global::System.IO.Stream stream, CG_GEMSLOT_LEVELUP instance)
    {
      // The body size comes from a length prefix, and limit is the position just past the body;
      // the stream must support Position.
      long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream) + stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.nextLevel = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.equipslot = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.index = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.useYB = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
            continue;
          default:
            global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
            if (key.Field == 0U)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
        }
      }
      // Reached when the last field's value ends beyond limit; the loop checks Position only
      // before each key, so an overshoot is caught here.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      else
        return instance;
    }

    public static CG_GEMSLOT_LEVELUP DeserializeLength(global::System.IO.Stream stream, int length, CG_GEMSLOT_LEVELUP instance)
    {
      // Same loop as the length-delimited form, except the caller supplies the body size and no
      // prefix is consumed.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
          case 8:
            instance.nextLevel = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.equipslot = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.index = (int) global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.useYB = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
    /// Writes the fields unconditionally in order 1 to 4, so an unset int goes out as 0 and an
    /// unset useYB as false. For example, nextLevel 3, equipslot 1, index 0 and useYB true give the
    /// bytes 08 03 10 01 18 00 20 01.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_GEMSLOT_LEVELUP instance)
    {
      stream.WriteByte((byte) 8);
      // Casting a negative int to ulong sign-extends it, so -1, for example, is written as a
      // ten-byte varint rather than a shorter one.
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.nextLevel);
      stream.WriteByte((byte) 16);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.equipslot);
      stream.WriteByte((byte) 24);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.index);
      stream.WriteByte((byte) 32);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.useYB);
    }
    
    public static byte[] SerializeToBytes(CG_GEMSLOT_LEVELUP instance)
    {
      using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream())
      {
        ProtobufPacket.CG_GEMSLOT_LEVELUP.Serialize(stream, instance);
        return stream.ToArray();
      }
    }
    
    /// <summary>
    /// The message is first built in a separate buffer because the length prefix has to come before
    /// it. For the eight-byte example above, the output is 08 followed by those eight bytes.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_GEMSLOT_LEVELUP instance)
    {
      byte[] buffer = ProtobufPacket.CG_GEMSLOT_LEVELUP.SerializeToBytes(instance);
      global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  #endregion
}
