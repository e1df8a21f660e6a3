/*
 * Defines two protobuf messages. The first is a per-guild record of four integer counts in fields
 * 1 to 4. The second is a reply holding two integers plus a repeated list of those records as
 * field 3. The reply's parsers hand each embedded record to the record's
 * DeserializeLengthDelimited, and its Serialize writes each record through a temporary
 * MemoryStream to learn the length to prefix. Both types use three key loops that stop at end of
 * stream, at a length-prefix limit, or at a caller-given length, with setters that raise has_
 * flags as fields are parsed.
 */
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket{
  /// <summary>
  /// Record message with four varint integer fields; it is parsed on its own or embedded as one
  /// element of GC_GSF_RETINFO's field 3.
  /// </summary>
  [global::System.Serializable]
  public class GUILDSTUFFFIGHT_GUILDINSTINFO {
    /// <summary>
    /// Like every has_ flag in this type, it is set only through its property setter, so it records
    /// that a value was assigned or parsed, not that the value is non-zero.
    /// </summary>
    private bool m_isHave_memberCount=false;
    private int m_memberCount;
    private bool m_isHave_stuffCountHight=false;
    private int m_stuffCountHight;
    private bool m_isHave_stuffCountMid=false;
    private int m_stuffCountMid;
    private bool m_isHave_stuffCountLow=false;
    private int m_stuffCountLow;
    public GUILDSTUFFFIGHT_GUILDINSTINFO() {}
    /// <summary>
    /// Reads to end of stream, so it suits a buffer holding one record alone; records embedded in a
    /// reply are read with DeserializeLengthDelimited instead.
    /// </summary>
    public static GUILDSTUFFFIGHT_GUILDINSTINFO Deserialize(Stream stream) {
      GUILDSTUFFFIGHT_GUILDINSTINFO instance=new GUILDSTUFFFIGHT_GUILDINSTINFO();
      Deserialize(stream,instance);
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO DeserializeLengthDelimited(Stream stream)
    {
      GUILDSTUFFFIGHT_GUILDINSTINFO instance=new GUILDSTUFFFIGHT_GUILDINSTINFO();
      DeserializeLengthDelimited(stream,instance);
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO DeserializeLength(Stream stream, int length)
    {
      GUILDSTUFFFIGHT_GUILDINSTINFO instance=new GUILDSTUFFFIGHT_GUILDINSTINFO();
      DeserializeLength(stream, length,instance);
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO Deserialize(byte[] buffer)
    {
      GUILDSTUFFFIGHT_GUILDINSTINFO instance=new GUILDSTUFFFIGHT_GUILDINSTINFO();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO Deserialize(byte[] buffer, GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO Deserialize(Stream stream, GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      while(true)
      {
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
        switch(keyByte)
        {
          default:
          {
            // Keys other than the four one-byte varint keys (8, 16, 24 and 32 for fields 1 to 4)
            // are decoded in full and their values skipped, so input may carry fields this type
            // does not know.
            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
            if(key.Field == 0)
              throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            continue;
          }
          case 8:
            instance.memberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.stuffCountHight = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.stuffCountMid = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.stuffCountLow = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO DeserializeLengthDelimited(Stream stream, GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      // GC_GSF_RETINFO uses this path for each list element. After the reply has consumed key byte
      // 26, this reads the element's own varint length and stops exactly at the element's end, so
      // the reply loop resumes at its next key.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while(true)
      {
        if(stream.Position >= limit)
        {
          // Overshooting means a value straddled the record's end, which would misalign the
          // enclosing reply's parse, so it is raised as an error.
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
            instance.memberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.stuffCountHight = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.stuffCountMid = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.stuffCountLow = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static GUILDSTUFFFIGHT_GUILDINSTINFO DeserializeLength(Stream stream, int length, GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      // The length comes from the caller instead of the stream, so no prefix is read; length 0
      // returns the instance untouched.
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
            instance.memberCount = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.stuffCountHight = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 24:
            instance.stuffCountMid = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 32:
            instance.stuffCountLow = (int)ProtocolParser.ReadUInt64(stream);
            continue;
        }
      }
      return instance;
    }
    public static void Serialize(Stream stream, GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      // All four fields are written even if never set, each as a one-byte key followed by a
      // varint; with all counts 0 the record is 8 bytes: 08 00 10 00 18 00 20 00.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.memberCount);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.stuffCountHight);
      stream.WriteByte(24);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.stuffCountMid);
      stream.WriteByte(32);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.stuffCountLow);
    }
    public static byte[] SerializeToBytes(GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(Stream stream, GUILDSTUFFFIGHT_GUILDINSTINFO instance)
    {
      byte[] data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    public bool has_memberCount{
      get{return m_isHave_memberCount;}
    }
    public int memberCount
    {
      get { return m_memberCount; }
      set { m_memberCount = value;m_isHave_memberCount=true; }
    }
    public bool has_stuffCountHight{
      get{return m_isHave_stuffCountHight;}
    }
    public int stuffCountHight
    {
      get { return m_stuffCountHight; }
      set { m_stuffCountHight = value;m_isHave_stuffCountHight=true; }
    }
    public bool has_stuffCountMid{
      get{return m_isHave_stuffCountMid;}
    }
    public int stuffCountMid
    {
      get { return m_stuffCountMid; }
      set { m_stuffCountMid = value;m_isHave_stuffCountMid=true; }
    }
    public bool has_stuffCountLow{
      get{return m_isHave_stuffCountLow;}
    }
    public int stuffCountLow
    {
      get { return m_stuffCountLow; }
      set { m_stuffCountLow = value;m_isHave_stuffCountLow=true; }
    }
  }
  /// <summary>
  /// Reply message: fields 1 and 2 are single integers, and field 3 is a repeated embedded
  /// GUILDSTUFFFIGHT_GUILDINSTINFO record.
  /// </summary>
  [global::System.Serializable]
  public class GC_GSF_RETINFO {
    private bool m_isHave_selfPoint=false;
    private int m_selfPoint;
    private bool m_isHave_totalPoint=false;
    private int m_totalPoint;
    private bool m_isHave_guildInstInfo=false;
    /// <summary>
    /// Starts as an empty list while m_isHave_guildInstInfo stays false; parsing appends to this
    /// list directly, so has_guildInstInfo does not become true just because records were read.
    /// </summary>
    private List<GUILDSTUFFFIGHT_GUILDINSTINFO> m_guildInstInfo = new List<GUILDSTUFFFIGHT_GUILDINSTINFO>();
    public GC_GSF_RETINFO() {}
    public static GC_GSF_RETINFO Deserialize(Stream stream) {
      GC_GSF_RETINFO instance=new GC_GSF_RETINFO();
      Deserialize(stream,instance);
      return instance;
    }
    public static GC_GSF_RETINFO DeserializeLengthDelimited(Stream stream)
    {
      GC_GSF_RETINFO instance=new GC_GSF_RETINFO();
      DeserializeLengthDelimited(stream,instance);
      return instance;
    }
    public static GC_GSF_RETINFO DeserializeLength(Stream stream, int length)
    {
      GC_GSF_RETINFO instance=new GC_GSF_RETINFO();
      DeserializeLength(stream, length,instance);
      return instance;
    }
    public static GC_GSF_RETINFO Deserialize(byte[] buffer)
    {
      GC_GSF_RETINFO instance=new GC_GSF_RETINFO();
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static GC_GSF_RETINFO Deserialize(byte[] buffer, GC_GSF_RETINFO instance)
    {
      using (var ms = new MemoryStream(buffer))
        Deserialize(ms, instance);
      return instance;
    }
    public static GC_GSF_RETINFO Deserialize(Stream stream, GC_GSF_RETINFO instance)
    {
      // The list is replaced only if a caller set it to null; that replacement goes through the
      // setter and therefore also sets has_guildInstInfo.
      if(instance.guildInstInfo==null)
        instance.guildInstInfo=new List<GUILDSTUFFFIGHT_GUILDINSTINFO>();
      while(true)
      {
        int keyByte = stream.ReadByte();
        if(keyByte == -1)
          break;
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
            instance.selfPoint = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.totalPoint = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            // Key 26 is field 3 with the length-delimited wire type ((3 << 3) | 2). The nested
            // call reads the record's length prefix and consumes exactly that many bytes. Each
            // occurrence appends one record, so reusing an instance adds to the records already in
            // the list.
            instance.guildInstInfo.Add(GUILDSTUFFFIGHT_GUILDINSTINFO.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }
    public static GC_GSF_RETINFO DeserializeLengthDelimited(Stream stream, GC_GSF_RETINFO instance)
    {
      if(instance.guildInstInfo==null)
        instance.guildInstInfo=new List<GUILDSTUFFFIGHT_GUILDINSTINFO>();
      // The outer limit bounds the whole reply, and each nested record carries its own inner
      // limit. A record that ends past the outer limit is caught by the next check here.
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
            instance.selfPoint = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.totalPoint = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.guildInstInfo.Add(GUILDSTUFFFIGHT_GUILDINSTINFO.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }
    public static GC_GSF_RETINFO DeserializeLength(Stream stream, int length, GC_GSF_RETINFO instance)
    {
      if(instance.guildInstInfo==null)
        instance.guildInstInfo=new List<GUILDSTUFFFIGHT_GUILDINSTINFO>();
      // Same null guard and list behaviour as the other two parsers; only the stop position
      // differs, taken from the caller's length.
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
            instance.selfPoint = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 16:
            instance.totalPoint = (int)ProtocolParser.ReadUInt64(stream);
            continue;
          case 26:
            instance.guildInstInfo.Add(GUILDSTUFFFIGHT_GUILDINSTINFO.DeserializeLengthDelimited(stream));
            continue;
        }
      }
      return instance;
    }
    public static void Serialize(Stream stream, GC_GSF_RETINFO instance)
    {
      // selfPoint and totalPoint are written unconditionally, with 0 for unset values; only the
      // list has a null check.
      stream.WriteByte(8);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.selfPoint);
      stream.WriteByte(16);
      ProtocolParser.WriteUInt64(stream, (ulong)instance.totalPoint);
      if(instance.guildInstInfo!=null)
      {
        foreach(var element in instance.guildInstInfo)
        {
          stream.WriteByte(26);
          // Each record is serialized into its own MemoryStream first because its byte count must
          // come before it on the wire.
          using (var ms = new MemoryStream())
          {
            GUILDSTUFFFIGHT_GUILDINSTINFO.Serialize(ms, element);
            uint length = (uint)ms.Length;
            ProtocolParser.WriteUInt32(stream, length);
            // GetBuffer returns the stream's internal array, which can be longer than the data, so
            // only length bytes are copied. For example, an all-zero record gives length 8 and
            // writes 1A 08 followed by those 8 bytes.
            stream.Write(ms.GetBuffer(), 0, (int)length);
          }
        }
      }
    }
    public static byte[] SerializeToBytes(GC_GSF_RETINFO instance)
    {
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
    }
    public static void SerializeLengthDelimited(Stream stream, GC_GSF_RETINFO instance)
    {
      // The whole reply, including every nested record, is buffered to learn its size before the
      // outer varint prefix is written.
      byte[] data = SerializeToBytes(instance);
      ProtocolParser.WriteUInt32(stream, (uint)data.Length);
      stream.Write(data, 0, data.Length);
    }
    public bool has_selfPoint{
      get{return m_isHave_selfPoint;}
    }
    public int selfPoint
    {
      get { return m_selfPoint; }
      set { m_selfPoint = value;m_isHave_selfPoint=true; }
    }
    public bool has_totalPoint{
      get{return m_isHave_totalPoint;}
    }
    public int totalPoint
    {
      get { return m_totalPoint; }
      set { m_totalPoint = value;m_isHave_totalPoint=true; }
    }
    public bool has_guildInstInfo{
      get{return m_isHave_guildInstInfo;}
    }
    /// <summary>
    /// The setter stores the caller's list itself, so later changes to that list show up in this
    /// message and in what Serialize writes.
    /// </summary>
    public List<GUILDSTUFFFIGHT_GUILDINSTINFO> guildInstInfo
    {
      get { return m_guildInstInfo; }
      // Assigning null is accepted: Serialize then writes no field 3, and the next Deserialize
      // call on this instance puts in a new empty list.
      set { m_guildInstInfo = value;m_isHave_guildInstInfo=true; }
    }
  }
  
}
