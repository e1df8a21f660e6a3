/*
 * Protocol-buffer message classes for family requests. In each class, a setter stores a field
 * value and marks that field as present. Static Deserialize overloads read tag bytes and their
 * values until the stream ends, or, for the Length variants, until a byte limit, and skip tags
 * they do not recognise. Deserialize(byte[]) wraps the buffer in a MemoryStream and hands it to
 * the stream overload, and DeserializeLengthDelimited reads a varint length before calling
 * DeserializeLength. Serialize writes each field as a tag byte followed by its value, and
 * SerializeToBytes and SerializeLengthDelimited build on it. GD_LOAD_FAMILY nests a
 * _GDGPacketCheckData, which it reads and writes through that type's length-delimited methods.
 */
namespace ProtobufPacket
{
  #region Messages
  /// <summary>
  /// Message with one string field, familyNotice, as protobuf field 1. Serialize treats the field
  /// as required and throws if it is null.
  /// </summary>
  [global::System.Serializable]
  public class CG_FAMILY_REQ_CHANGE_NOTICE
  {
    public CG_FAMILY_REQ_CHANGE_NOTICE() {}
    
    /// <summary>
    /// Presence flag, set only by the setter. Nothing here clears it, and assigning null still sets
    /// it to true.
    /// </summary>
    private bool m_isHave_familyNotice = false;
    private string m_familyNotice;
    public bool has_familyNotice
    {
      get {return m_isHave_familyNotice;}
    }
    
    public string familyNotice
    {
      get { return m_familyNotice; }
      // Each assignment marks the field present, including assignments made while deserializing.
      // has_familyNotice therefore reports whether the field was set or seen on the wire, not
      // whether it holds a non-null value.
      set
      { 
        m_familyNotice = value;
        m_isHave_familyNotice = true;
      }
    }
    
    /// <summary>
    /// Reads until the stream reports end, so it consumes everything after the current position.
    /// For a message followed by other data, use DeserializeLengthDelimited instead.
    /// </summary>
    public static CG_FAMILY_REQ_CHANGE_NOTICE Deserialize(global::System.IO.Stream stream)
    {
      CG_FAMILY_REQ_CHANGE_NOTICE instance = new CG_FAMILY_REQ_CHANGE_NOTICE();
      Deserialize(stream, instance);
      return instance;
    }
    
    /// <summary>
    /// Expects a varint byte count before the message body, as written by SerializeLengthDelimited.
    /// </summary>
    public static CG_FAMILY_REQ_CHANGE_NOTICE DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      CG_FAMILY_REQ_CHANGE_NOTICE instance = new CG_FAMILY_REQ_CHANGE_NOTICE();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static CG_FAMILY_REQ_CHANGE_NOTICE DeserializeLength(global::System.IO.Stream stream, int length)
    {
      CG_FAMILY_REQ_CHANGE_NOTICE instance = new CG_FAMILY_REQ_CHANGE_NOTICE();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    /// <summary>
    /// The MemoryStream wrapper gives the stream overload a clean end at the buffer's last byte.
    /// That end is how the read loop knows to stop.
    /// </summary>
    public static CG_FAMILY_REQ_CHANGE_NOTICE Deserialize(byte[] buffer)
    {
      CG_FAMILY_REQ_CHANGE_NOTICE instance = new CG_FAMILY_REQ_CHANGE_NOTICE();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Merges into the given instance: fields absent from the buffer keep their earlier values, and
    /// present fields overwrite them.
    /// </summary>
    public static CG_FAMILY_REQ_CHANGE_NOTICE Deserialize(byte[] buffer, CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static CG_FAMILY_REQ_CHANGE_NOTICE Deserialize(global::System.IO.Stream stream, CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      while(true)
      {
        // Most tags fit in one byte, so the loop reads one byte and matches it directly. Only
        // unrecognised bytes go through the full key parser.
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
        
        switch(keyByte)
        {
          
          // Tag 10 is (1 << 3) | 2, meaning field 1 with the length-delimited wire type. If the
          // field appears more than once, the last value read wins.
          case 10:
            instance.familyNotice = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
          {
            // ReadKey finishes decoding a key that may span several bytes, starting from the byte
            // already read. SkipKey then passes over the value according to its wire type, so
            // unknown fields from newer senders are ignored.
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            // Field number 0 is never valid in protobuf. Seeing it usually means the reader has
            // lost its place in the byte stream.
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    
    public static CG_FAMILY_REQ_CHANGE_NOTICE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      // The prefix is read as an unsigned varint and then narrowed to int for DeserializeLength.
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }
    
    public static CG_FAMILY_REQ_CHANGE_NOTICE DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      // Stream.Position must be readable, so this path needs a seekable stream. For example,
      // Position 5 and length 3 give a limit of 8, and reading stops once the stream is at byte 8.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          // Landing exactly on the limit ends the message. Going past it means a field value
          // crossed the message boundary, so the method throws rather than return mixed data.
          if(stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        
        // Unlike the unbounded loop, end of stream here is an error, because the length prefix
        // promised more bytes.
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch(keyByte)
        {
          
          case 10:
            instance.familyNotice = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    public static void Serialize(global::System.IO.Stream stream, CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      // The field counts as required, so a null value is rejected before any byte is written. This
      // leaves the stream untouched on failure.
      if(instance.familyNotice == null)
        throw new global::System.ArgumentNullException("familyNotice", "Required by proto specification.");
      stream.WriteByte(10);
      // Tag 10 declares a length-delimited payload. The string goes out as UTF-8, and ReadString
      // on the read side is the matching decoder.
      var bytes = global::System.Text.Encoding.UTF8.GetBytes(instance.familyNotice);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, bytes);
    }
    
    /// <summary>
    /// ToArray copies only the bytes actually written, not the MemoryStream's spare capacity.
    /// </summary>
    public static byte[] SerializeToBytes(CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILY_REQ_CHANGE_NOTICE instance)
    {
      // The body is serialized into a buffer first because its length must be written before it.
      // The receiver's DeserializeLengthDelimited reads that prefix to bound the read.
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
  /// <summary>
  /// Message with two varint fields: approver (ulong, field 1) and jobID (int, field 2).
  /// </summary>
  [global::System.Serializable]
  public class CG_FAMILY_JOB_CHANGE
  {
    public CG_FAMILY_JOB_CHANGE() {}
    
    /// <summary>
    /// Each field has its own presence flag, set by its setter. Serialize does not consult these
    /// flags.
    /// </summary>
    private bool m_isHave_approver = false;
    private ulong m_approver;
    public bool has_approver
    {
      get {return m_isHave_approver;}
    }
    
    public ulong approver
    {
      get { return m_approver; }
      set
      { 
        m_approver = value;
        m_isHave_approver = true;
      }
    }
    
    private bool m_isHave_jobID = false;
    private int m_jobID;
    public bool has_jobID
    {
      get {return m_isHave_jobID;}
    }
    
    public int jobID
    {
      get { return m_jobID; }
      set
      { 
        m_jobID = value;
        m_isHave_jobID = true;
      }
    }
    
    public static CG_FAMILY_JOB_CHANGE Deserialize(global::System.IO.Stream stream)
    {
      CG_FAMILY_JOB_CHANGE instance = new CG_FAMILY_JOB_CHANGE();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static CG_FAMILY_JOB_CHANGE DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      CG_FAMILY_JOB_CHANGE instance = new CG_FAMILY_JOB_CHANGE();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static CG_FAMILY_JOB_CHANGE DeserializeLength(global::System.IO.Stream stream, int length)
    {
      CG_FAMILY_JOB_CHANGE instance = new CG_FAMILY_JOB_CHANGE();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static CG_FAMILY_JOB_CHANGE Deserialize(byte[] buffer)
    {
      CG_FAMILY_JOB_CHANGE instance = new CG_FAMILY_JOB_CHANGE();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static CG_FAMILY_JOB_CHANGE Deserialize(byte[] buffer, CG_FAMILY_JOB_CHANGE instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    /// <summary>
    /// Reads fields in any order and skips unknown ones. Fields missing from the stream keep their
    /// current values, which for a new instance means 0 with the presence flag false.
    /// </summary>
    public static CG_FAMILY_JOB_CHANGE Deserialize(global::System.IO.Stream stream, CG_FAMILY_JOB_CHANGE instance)
    {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
        
        switch(keyByte)
        {
          
          // Tag 8 is field 1 as a varint, and tag 16 is field 2 as a varint. For example, approver
          // 300 is encoded as the bytes 08 AC 02.
          case 8:
            instance.approver = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            // The varint is read as 64 bits and truncated to int. This recovers negative values
            // written through the ulong cast in Serialize: -1 arrives as all ones and truncates
            // back to -1.
            instance.jobID = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    
    public static CG_FAMILY_JOB_CHANGE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILY_JOB_CHANGE instance)
    {
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }
    
    public static CG_FAMILY_JOB_CHANGE DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILY_JOB_CHANGE instance)
    {
      // Same bounds rules as the other DeserializeLength methods: stop exactly at Position +
      // length, throw on overshoot or early end of stream.
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch(keyByte)
        {
          
          case 8:
            instance.approver = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.jobID = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    /// <summary>
    /// Both fields are always written, whether or not they were set. A new, untouched instance
    /// serializes to 08 00 10 00, and reading that back marks both fields present with value 0.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_FAMILY_JOB_CHANGE instance)
    {
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.approver);
      stream.WriteByte(16);
      // A negative jobID is sign-extended to 64 bits by the cast, so it takes ten varint bytes.
      // For example, -1 becomes 0xFFFFFFFFFFFFFFFF.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.jobID);
    }
    
    public static byte[] SerializeToBytes(CG_FAMILY_JOB_CHANGE instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILY_JOB_CHANGE instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
  /// <summary>
  /// Message with approver (ulong, field 1), isAgree (int, field 2) and isReport (int, field 3).
  /// Only isReport is optional when writing.
  /// </summary>
  [global::System.Serializable]
  public class CG_FAMILY_APPROVE_RESERVE
  {
    public CG_FAMILY_APPROVE_RESERVE() {}
    
    private bool m_isHave_approver = false;
    private ulong m_approver;
    public bool has_approver
    {
      get {return m_isHave_approver;}
    }
    
    public ulong approver
    {
      get { return m_approver; }
      set
      { 
        m_approver = value;
        m_isHave_approver = true;
      }
    }
    
    private bool m_isHave_isAgree = false;
    private int m_isAgree;
    public bool has_isAgree
    {
      get {return m_isHave_isAgree;}
    }
    
    public int isAgree
    {
      get { return m_isAgree; }
      set
      { 
        m_isAgree = value;
        m_isHave_isAgree = true;
      }
    }
    
    /// <summary>
    /// This flag is the only presence flag here that Serialize reads. It decides whether field 3 is
    /// written at all.
    /// </summary>
    private bool m_isHave_isReport = false;
    private int m_isReport;
    public bool has_isReport
    {
      get {return m_isHave_isReport;}
    }
    
    public int isReport
    {
      get { return m_isReport; }
      set
      { 
        m_isReport = value;
        m_isHave_isReport = true;
      }
    }
    
    public static CG_FAMILY_APPROVE_RESERVE Deserialize(global::System.IO.Stream stream)
    {
      CG_FAMILY_APPROVE_RESERVE instance = new CG_FAMILY_APPROVE_RESERVE();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static CG_FAMILY_APPROVE_RESERVE DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      CG_FAMILY_APPROVE_RESERVE instance = new CG_FAMILY_APPROVE_RESERVE();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static CG_FAMILY_APPROVE_RESERVE DeserializeLength(global::System.IO.Stream stream, int length)
    {
      CG_FAMILY_APPROVE_RESERVE instance = new CG_FAMILY_APPROVE_RESERVE();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static CG_FAMILY_APPROVE_RESERVE Deserialize(byte[] buffer)
    {
      CG_FAMILY_APPROVE_RESERVE instance = new CG_FAMILY_APPROVE_RESERVE();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static CG_FAMILY_APPROVE_RESERVE Deserialize(byte[] buffer, CG_FAMILY_APPROVE_RESERVE instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static CG_FAMILY_APPROVE_RESERVE Deserialize(global::System.IO.Stream stream, CG_FAMILY_APPROVE_RESERVE instance)
    {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
        
        switch(keyByte)
        {
          
          case 8:
            instance.approver = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.isAgree = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          // Tag 24 is (3 << 3) | 0, meaning field 3 as a varint. As with the other int fields, the
          // 64-bit value is truncated to int.
          case 24:
            instance.isReport = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    
    public static CG_FAMILY_APPROVE_RESERVE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILY_APPROVE_RESERVE instance)
    {
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }
    
    public static CG_FAMILY_APPROVE_RESERVE DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILY_APPROVE_RESERVE instance)
    {
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch(keyByte)
        {
          
          case 8:
            instance.approver = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.isAgree = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.isReport = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    /// <summary>
    /// approver and isAgree are written unconditionally, so unset values go out as 0. A reader
    /// cannot tell an unset value from an explicit 0.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_FAMILY_APPROVE_RESERVE instance)
    {
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.approver);
      stream.WriteByte(16);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.isAgree);
      // isReport is emitted only when it was assigned or read from the wire. A message received
      // without tag 24 is therefore re-serialized without it.
      if(instance.has_isReport)
      {
        stream.WriteByte(24);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.isReport);
      }
    }
    
    public static byte[] SerializeToBytes(CG_FAMILY_APPROVE_RESERVE instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILY_APPROVE_RESERVE instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }

  /// <summary>
  /// Message with one nested message field, checkdata of type _GDGPacketCheckData, as field 1.
  /// Serialize treats it as required.
  /// </summary>
  [global::System.Serializable]
  public class GD_LOAD_FAMILY
  {
    public GD_LOAD_FAMILY() {}
    
    private bool m_isHave_checkdata = false;
    /// <summary>
    /// Starts as null with its presence flag false. The read methods below rely on the null check
    /// to decide between creating and merging.
    /// </summary>
    private _GDGPacketCheckData m_checkdata = null;
    public bool has_checkdata
    {
      get {return m_isHave_checkdata;}
    }
    
    public _GDGPacketCheckData checkdata
    {
      get { return m_checkdata; }
      set
      { 
        m_checkdata = value;
        m_isHave_checkdata = true;
      }
    }
    
    public static GD_LOAD_FAMILY Deserialize(global::System.IO.Stream stream)
    {
      GD_LOAD_FAMILY instance = new GD_LOAD_FAMILY();
      Deserialize(stream, instance);
      return instance;
    }
    
    public static GD_LOAD_FAMILY DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      GD_LOAD_FAMILY instance = new GD_LOAD_FAMILY();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }
    
    public static GD_LOAD_FAMILY DeserializeLength(global::System.IO.Stream stream, int length)
    {
      GD_LOAD_FAMILY instance = new GD_LOAD_FAMILY();
      DeserializeLength(stream, length, instance);
      return instance;
    }
    public static GD_LOAD_FAMILY Deserialize(byte[] buffer)
    {
      GD_LOAD_FAMILY instance = new GD_LOAD_FAMILY();
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static GD_LOAD_FAMILY Deserialize(byte[] buffer, GD_LOAD_FAMILY instance)
    {
      using (var ms = new global::System.IO.MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    
    public static GD_LOAD_FAMILY Deserialize(global::System.IO.Stream stream, GD_LOAD_FAMILY instance)
    {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
        
        switch(keyByte)
        {
          
          // A new nested object is created only when none exists. Otherwise the length-delimited
          // data is merged into the existing one, so a repeated field 1, or a reused instance,
          // combines values instead of replacing the object.
          case 10:
            if(instance.checkdata == null)
              instance.checkdata = _GDGPacketCheckData.DeserializeLengthDelimited(stream);
            else
              _GDGPacketCheckData.DeserializeLengthDelimited(stream, instance.checkdata);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    
    public static GD_LOAD_FAMILY DeserializeLengthDelimited(global::System.IO.Stream stream, GD_LOAD_FAMILY instance)
    {
      long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      return DeserializeLength(stream, (int)length, instance);
    }
    
    public static GD_LOAD_FAMILY DeserializeLength(global::System.IO.Stream stream, int length, GD_LOAD_FAMILY instance)
    {
      long limit = stream.Position + length;
      while(true)
      {
        if(stream.Position >= limit)
        {
          if(stream.Position == limit)
            break;
          else
            throw new global::System.InvalidOperationException("Read past max limit");
        }
        
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          throw new System.IO.EndOfStreamException();
        
        switch(keyByte)
        {
          
          // Same create-or-merge rule as the unbounded loop. The nested read consumes its own
          // length prefix, so the outer limit check resumes after the whole nested message.
          case 10:
            if(instance.checkdata == null)
              instance.checkdata = _GDGPacketCheckData.DeserializeLengthDelimited(stream);
            else
              _GDGPacketCheckData.DeserializeLengthDelimited(stream, instance.checkdata);
            continue;
          default:
          {
            var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            continue;
          }
        }
      }
      
      return instance;
    }
    public static void Serialize(global::System.IO.Stream stream, GD_LOAD_FAMILY instance)
    {
      // The nested message is required, so null is rejected before the tag is written, leaving the
      // stream unchanged.
      if(instance.checkdata == null)
        throw new global::System.ArgumentNullException("checkdata", "Required by proto specification.");
      stream.WriteByte(10);
      // The nested message is serialized to a scratch stream first so that its byte length can be
      // written before its body, as the length-delimited wire type requires.
      using (var ms = new global::System.IO.MemoryStream())
      {
        _GDGPacketCheckData.Serialize(ms, instance.checkdata);
        uint msLength = (uint)ms.Length;
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLength);
        // GetBuffer returns the internal array, which can be longer than the data. Writing exactly
        // msLength bytes keeps the spare capacity out of the output.
        stream.Write(ms.GetBuffer(), 0, (int)msLength);
      }
    }
    
    public static byte[] SerializeToBytes(GD_LOAD_FAMILY instance)
    {
      using (var ms = new global::System.IO.MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    
    /// <summary>
    /// Produces a varint length followed by the message bytes, which is the form
    /// DeserializeLengthDelimited expects on the other side.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GD_LOAD_FAMILY instance)
    {
      byte[] buffer = SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
      stream.Write(buffer, 0, buffer.Length);
    }
  }
  
  #endregion
}
