/*
 * Defines four message classes that turn themselves into protocol buffers wire bytes and back,
 * using the SilentOrbit ProtocolParser helpers for varints, keys and skipping. Every class has the
 * same layout: convenience Deserialize overloads create or accept an instance and feed it to one
 * stream loop, and Serialize writes every field as a varint behind a fixed one-byte tag. Each
 * field's setter also raises a private flag that the matching has_ property reports, so a reader
 * can tell a field that was decoded or assigned from one left at its default. Length-delimited
 * variants put a varint byte count before the payload, and the bounded reader relies on the
 * stream's Position to stop at that count.
 */
namespace ProtobufPacket {






/// <summary>
/// Message with two int fields, FashionId as field 1 and CurColor as field 2, both carried as
/// varints. For FashionId = 5 and CurColor = 3, Serialize writes the four bytes 08 05 10 03.
/// </summary>
[global::System.Serializable]
public  class GC_FASHION_COLOR_CHANGE{
    public GC_FASHION_COLOR_CHANGE()
    {
        
    }
	
    /// <summary>
    /// Reads until the stream ends, so the stream must hold exactly one message and nothing after
    /// it. An empty stream gives an instance with both has_ flags false.
    /// </summary>
    public static GC_FASHION_COLOR_CHANGE Deserialize(global::System.IO.Stream stream)
    {
        GC_FASHION_COLOR_CHANGE instance = new GC_FASHION_COLOR_CHANGE();
        Deserialize(stream, instance);
        return instance;
    }
    
    /// <summary>
    /// The stream must begin with a varint byte count. Reading stops after that many bytes, so more
    /// data can follow.
    /// </summary>
    public static GC_FASHION_COLOR_CHANGE DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
        GC_FASHION_COLOR_CHANGE instance = new GC_FASHION_COLOR_CHANGE();
        DeserializeLengthDelimited(stream, instance);
        return instance;
    }
    
    /// <summary>
    /// The caller supplies the byte count, and no prefix is read. The stream must support Position.
    /// </summary>
    public static GC_FASHION_COLOR_CHANGE DeserializeLength(global::System.IO.Stream stream, int length)
    {
        GC_FASHION_COLOR_CHANGE instance = new GC_FASHION_COLOR_CHANGE();
        DeserializeLength(stream, length, instance);
        return instance;
    }
    
    
    /// <summary>
    /// Wraps the array in a MemoryStream, and the using block disposes it once decoding returns.
    /// The whole array is read as one message.
    /// </summary>
    public static GC_FASHION_COLOR_CHANGE Deserialize(byte[] buffer)
    {
        GC_FASHION_COLOR_CHANGE instance = new GC_FASHION_COLOR_CHANGE();
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
    
    /// <summary>
    /// Decodes into an existing instance. Fields missing from the buffer keep their earlier values
    /// and has_ flags, so this merges rather than resets.
    /// </summary>
    public static GC_FASHION_COLOR_CHANGE Deserialize(byte[] buffer, GC_FASHION_COLOR_CHANGE instance)
    {
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
	
    /// <summary>
    /// Core reader. It takes one key byte at a time until ReadByte returns -1. A field that appears
    /// twice keeps its last value, because the setter simply overwrites.
    /// </summary>
    public static GC_FASHION_COLOR_CHANGE Deserialize(global::System.IO.Stream stream, GC_FASHION_COLOR_CHANGE instance)
    {
        while (true)
        {
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    return instance;
                default:
                    // 8 is the one-byte key for field 1 with wire type 0 (varint), since (1 << 3)
                    // | 0 = 8. It is matched directly so the common case skips ReadKey.
                    if(field == 8)
                    {
                        // The varint is read as 64 bits and narrowed to int. In the default
                        // unchecked context only the low 32 bits remain, so the ten-byte encoding
                        // of -1 that Serialize writes becomes -1 again here.
                        instance.FashionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    else if(field == 16)
                    {
                        // 16 is the key for field 2, varint, since (2 << 3) | 0 = 16.
                        instance.CurColor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    // Any other byte starts a key for a field this class does not know. ReadKey
                    // gets that byte and may read more bytes from the stream for a multi-byte key.
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    // Field number 0 is not valid in protocol buffers. It usually means the reader
                    // has lost its place in the byte stream.
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    // Skips the unknown field's value according to its wire type, so newer senders
                    // can add fields without breaking this reader.
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
    }
		
    public static GC_FASHION_COLOR_CHANGE DeserializeLengthDelimited(global::System.IO.Stream stream, GC_FASHION_COLOR_CHANGE instance)
    {
        // The prefix is a varint of up to 32 bits, cast to int. For the bytes 04 08 05 10 03, the
        // length is 4 and the message body is the next four bytes.
        long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        return DeserializeLength(stream, (int)length, instance);
    }

    public static GC_FASHION_COLOR_CHANGE DeserializeLength(global::System.IO.Stream stream, int length, GC_FASHION_COLOR_CHANGE instance)
    {
        // The end offset is taken from the current Position, so a stream without Position support
        // cannot use this path. With a length of 0 the loop exits at once without reading.
        long limit = stream.Position + length;
        while (true)
        {
            // A field value that runs past the limit is caught only on the next pass. At that
            // point Position is beyond the limit and the call throws instead of returning a partly
            // read message.
            if(stream.Position >= limit)
            {
                if (stream.Position == limit)
                    break; //exact limit reached
                else
                    throw new global::System.InvalidOperationException("Read past max limit");
            }
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    // Unlike the unbounded reader, reaching the end of the stream before the
                    // declared length is an error.
                    throw new global::System.IO.EndOfStreamException();
                default:
                    if(field == 8)
                    {
                        instance.FashionId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    else if(field == 16)
                    {
                        instance.CurColor = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
        return instance;
    }

	
    public static void Serialize(global::System.IO.Stream stream, GC_FASHION_COLOR_CHANGE instance)
    {
        // Both fields are written every time, whatever their has_ flags say. So a field that was
        // never set goes out as value 0, for example 08 00, and the receiver will see its has_
        // flag as true.
        stream.WriteByte(8);
        // The int is widened to ulong with sign extension, so a negative value takes the full
        // ten-byte varint form while 0 to 127 take one byte.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.FashionId));
        stream.WriteByte(16);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.CurColor));
    }
	
    public static byte[] SerializeToBytes(GC_FASHION_COLOR_CHANGE instance)
    {
        // The using block disposes the MemoryStream after ToArray has copied its contents out.
        using (var ms = new global::System.IO.MemoryStream())
        {
            Serialize(ms, instance);
            return ms.ToArray();
        }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_FASHION_COLOR_CHANGE instance)
    {
        // The message is first built in a separate buffer because its byte count must be written
        // before the bytes themselves.
        var msInstance = new global::System.IO.MemoryStream();
        Serialize(msInstance, instance);
        var buffer = msInstance.ToArray();

        // Writes the byte count as a varint prefix, then the payload. DeserializeLengthDelimited
        // reads back the same layout.
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)buffer.Length));
        stream.Write(buffer, 0, buffer.Length);
    }
    
    /// <summary>
    /// Starts false and is set only by the FashionId setter. Nothing in the class ever clears it.
    /// </summary>
    private bool m_isHave_FashionId;
    private int m_FashionId;
    public bool has_FashionId{
        get{
            return m_isHave_FashionId;
        }
    }
    public int FashionId{
        get{
            return m_FashionId;
        }
        // Decoding also goes through this setter, so a field read from the wire is reported as
        // present.
        set{
            m_FashionId = value;
            m_isHave_FashionId = true;
        }
    }
    private bool m_isHave_CurColor;
    private int m_CurColor;
    public bool has_CurColor{
        get{
            return m_isHave_CurColor;
        }
    }
    public int CurColor{
        get{
            return m_CurColor;
        }
        set{
            m_CurColor = value;
            m_isHave_CurColor = true;
        }
    }
}


/// <summary>
/// Message with two int fields, nChannel as field 1 and nType as field 2, both varints. Its
/// encoding follows the same pattern as the fashion color message.
/// </summary>
[global::System.Serializable]
public  class CG_HONGBAO_FESTIVAL_SEND{
    public CG_HONGBAO_FESTIVAL_SEND()
    {
        
    }
	
    public static CG_HONGBAO_FESTIVAL_SEND Deserialize(global::System.IO.Stream stream)
    {
        CG_HONGBAO_FESTIVAL_SEND instance = new CG_HONGBAO_FESTIVAL_SEND();
        Deserialize(stream, instance);
        return instance;
    }
    
    public static CG_HONGBAO_FESTIVAL_SEND DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
        CG_HONGBAO_FESTIVAL_SEND instance = new CG_HONGBAO_FESTIVAL_SEND();
        DeserializeLengthDelimited(stream, instance);
        return instance;
    }
    
    public static CG_HONGBAO_FESTIVAL_SEND DeserializeLength(global::System.IO.Stream stream, int length)
    {
        CG_HONGBAO_FESTIVAL_SEND instance = new CG_HONGBAO_FESTIVAL_SEND();
        DeserializeLength(stream, length, instance);
        return instance;
    }
    
    
    public static CG_HONGBAO_FESTIVAL_SEND Deserialize(byte[] buffer)
    {
        CG_HONGBAO_FESTIVAL_SEND instance = new CG_HONGBAO_FESTIVAL_SEND();
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
    
    public static CG_HONGBAO_FESTIVAL_SEND Deserialize(byte[] buffer, CG_HONGBAO_FESTIVAL_SEND instance)
    {
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
	
    /// <summary>
    /// Loops until end of stream. Key bytes 8 and 16 go to nChannel and nType, and any other key
    /// goes to ReadKey and SkipKey.
    /// </summary>
    public static CG_HONGBAO_FESTIVAL_SEND Deserialize(global::System.IO.Stream stream, CG_HONGBAO_FESTIVAL_SEND instance)
    {
        while (true)
        {
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    return instance;
                default:
                    if(field == 8)
                    {
                        // The 64-bit varint is narrowed to int by keeping its low 32 bits, which
                        // undoes the sign extension Serialize applies to negative values.
                        instance.nChannel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    else if(field == 16)
                    {
                        instance.nType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
    }
		
    public static CG_HONGBAO_FESTIVAL_SEND DeserializeLengthDelimited(global::System.IO.Stream stream, CG_HONGBAO_FESTIVAL_SEND instance)
    {
        // The length prefix limits the read, so data after this message stays unread in the
        // stream.
        long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        return DeserializeLength(stream, (int)length, instance);
    }

    public static CG_HONGBAO_FESTIVAL_SEND DeserializeLength(global::System.IO.Stream stream, int length, CG_HONGBAO_FESTIVAL_SEND instance)
    {
        // Requires a stream with Position. The loop ends only when Position lands exactly on the
        // limit.
        long limit = stream.Position + length;
        while (true)
        {
            if(stream.Position >= limit)
            {
                if (stream.Position == limit)
                    break; //exact limit reached
                else
                    throw new global::System.InvalidOperationException("Read past max limit");
            }
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    throw new global::System.IO.EndOfStreamException();
                default:
                    if(field == 8)
                    {
                        instance.nChannel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    else if(field == 16)
                    {
                        instance.nType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
        return instance;
    }

	
    /// <summary>
    /// Writes nChannel and then nType unconditionally. For nChannel = 2 and nType = 1 the bytes are
    /// 08 02 10 01.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_HONGBAO_FESTIVAL_SEND instance)
    {
        stream.WriteByte(8);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.nChannel));
        stream.WriteByte(16);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.nType));
    }
	
    public static byte[] SerializeToBytes(CG_HONGBAO_FESTIVAL_SEND instance)
    {
        using (var ms = new global::System.IO.MemoryStream())
        {
            Serialize(ms, instance);
            return ms.ToArray();
        }
    }
    
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_HONGBAO_FESTIVAL_SEND instance)
    {
        var msInstance = new global::System.IO.MemoryStream();
        Serialize(msInstance, instance);
        var buffer = msInstance.ToArray();

        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)buffer.Length));
        stream.Write(buffer, 0, buffer.Length);
    }
    
    /// <summary>
    /// True only after nChannel has been assigned, either directly or by a decoder.
    /// </summary>
    private bool m_isHave_nChannel;
    private int m_nChannel;
    public bool has_nChannel{
        get{
            return m_isHave_nChannel;
        }
    }
    public int nChannel{
        get{
            return m_nChannel;
        }
        set{
            m_nChannel = value;
            m_isHave_nChannel = true;
        }
    }
    /// <summary>
    /// Flag for nType, set the same way by its setter.
    /// </summary>
    private bool m_isHave_nType;
    private int m_nType;
    public bool has_nType{
        get{
            return m_isHave_nType;
        }
    }
    public int nType{
        get{
            return m_nType;
        }
        set{
            m_nType = value;
            m_isHave_nType = true;
        }
    }
}


/// <summary>
/// Message with a single int field, nType as field 1. A received key byte 16 (field 2, varint) is
/// not matched here and is skipped as an unknown field.
/// </summary>
[global::System.Serializable]
public  class CG_BIGWORLD_DRAGON_ENTER{
    public CG_BIGWORLD_DRAGON_ENTER()
    {
        
    }
	
    public static CG_BIGWORLD_DRAGON_ENTER Deserialize(global::System.IO.Stream stream)
    {
        CG_BIGWORLD_DRAGON_ENTER instance = new CG_BIGWORLD_DRAGON_ENTER();
        Deserialize(stream, instance);
        return instance;
    }
    
    public static CG_BIGWORLD_DRAGON_ENTER DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
        CG_BIGWORLD_DRAGON_ENTER instance = new CG_BIGWORLD_DRAGON_ENTER();
        DeserializeLengthDelimited(stream, instance);
        return instance;
    }
    
    public static CG_BIGWORLD_DRAGON_ENTER DeserializeLength(global::System.IO.Stream stream, int length)
    {
        CG_BIGWORLD_DRAGON_ENTER instance = new CG_BIGWORLD_DRAGON_ENTER();
        DeserializeLength(stream, length, instance);
        return instance;
    }
    
    
    public static CG_BIGWORLD_DRAGON_ENTER Deserialize(byte[] buffer)
    {
        CG_BIGWORLD_DRAGON_ENTER instance = new CG_BIGWORLD_DRAGON_ENTER();
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
    
    public static CG_BIGWORLD_DRAGON_ENTER Deserialize(byte[] buffer, CG_BIGWORLD_DRAGON_ENTER instance)
    {
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
	
    /// <summary>
    /// Only key byte 8 is decoded. Every other key goes through ReadKey and SkipKey until the
    /// stream ends.
    /// </summary>
    public static CG_BIGWORLD_DRAGON_ENTER Deserialize(global::System.IO.Stream stream, CG_BIGWORLD_DRAGON_ENTER instance)
    {
        while (true)
        {
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    return instance;
                default:
                    if(field == 8)
                    {
                        // Narrows the varint to int. A value of 300 arrives as AC 02 and decodes
                        // back to 300.
                        instance.nType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    // Includes the 16 that the two-field messages would decode, so here it is
                    // skipped.
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
    }
		
    public static CG_BIGWORLD_DRAGON_ENTER DeserializeLengthDelimited(global::System.IO.Stream stream, CG_BIGWORLD_DRAGON_ENTER instance)
    {
        long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        return DeserializeLength(stream, (int)length, instance);
    }

    public static CG_BIGWORLD_DRAGON_ENTER DeserializeLength(global::System.IO.Stream stream, int length, CG_BIGWORLD_DRAGON_ENTER instance)
    {
        // The stream must report Position. The read stops exactly at the prefixed length, or it
        // throws.
        long limit = stream.Position + length;
        while (true)
        {
            if(stream.Position >= limit)
            {
                if (stream.Position == limit)
                    break; //exact limit reached
                else
                    throw new global::System.InvalidOperationException("Read past max limit");
            }
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    throw new global::System.IO.EndOfStreamException();
                default:
                    if(field == 8)
                    {
                        instance.nType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
        return instance;
    }

	
    /// <summary>
    /// Always writes the tag and value. nType = 0 serializes as 08 00, two bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_BIGWORLD_DRAGON_ENTER instance)
    {
        stream.WriteByte(8);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.nType));
    }
	
    public static byte[] SerializeToBytes(CG_BIGWORLD_DRAGON_ENTER instance)
    {
        using (var ms = new global::System.IO.MemoryStream())
        {
            Serialize(ms, instance);
            return ms.ToArray();
        }
    }
    
    /// <summary>
    /// The temporary buffer gives the payload length before anything reaches the destination
    /// stream.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_BIGWORLD_DRAGON_ENTER instance)
    {
        var msInstance = new global::System.IO.MemoryStream();
        Serialize(msInstance, instance);
        var buffer = msInstance.ToArray();

        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)buffer.Length));
        stream.Write(buffer, 0, buffer.Length);
    }
    
    /// <summary>
    /// Set only by the nType setter, and never cleared afterwards.
    /// </summary>
    private bool m_isHave_nType;
    private int m_nType;
    public bool has_nType{
        get{
            return m_isHave_nType;
        }
    }
    public int nType{
        get{
            return m_nType;
        }
        set{
            m_nType = value;
            m_isHave_nType = true;
        }
    }
}


/// <summary>
/// Another single-field message, with nType as field 1 encoded as a varint. Its wire layout is the
/// same as that of the dragon enter message.
/// </summary>
[global::System.Serializable]
public  class CG_BIGWORLD_ASK_DRAGON_LIST{
    public CG_BIGWORLD_ASK_DRAGON_LIST()
    {
        
    }
	
    public static CG_BIGWORLD_ASK_DRAGON_LIST Deserialize(global::System.IO.Stream stream)
    {
        CG_BIGWORLD_ASK_DRAGON_LIST instance = new CG_BIGWORLD_ASK_DRAGON_LIST();
        Deserialize(stream, instance);
        return instance;
    }
    
    public static CG_BIGWORLD_ASK_DRAGON_LIST DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
        CG_BIGWORLD_ASK_DRAGON_LIST instance = new CG_BIGWORLD_ASK_DRAGON_LIST();
        DeserializeLengthDelimited(stream, instance);
        return instance;
    }
    
    public static CG_BIGWORLD_ASK_DRAGON_LIST DeserializeLength(global::System.IO.Stream stream, int length)
    {
        CG_BIGWORLD_ASK_DRAGON_LIST instance = new CG_BIGWORLD_ASK_DRAGON_LIST();
        DeserializeLength(stream, length, instance);
        return instance;
    }
    
    
    public static CG_BIGWORLD_ASK_DRAGON_LIST Deserialize(byte[] buffer)
    {
        CG_BIGWORLD_ASK_DRAGON_LIST instance = new CG_BIGWORLD_ASK_DRAGON_LIST();
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
    
    public static CG_BIGWORLD_ASK_DRAGON_LIST Deserialize(byte[] buffer, CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
	
    /// <summary>
    /// Reads single-byte keys until end of stream. A repeated field 1 keeps the last value read.
    /// </summary>
    public static CG_BIGWORLD_ASK_DRAGON_LIST Deserialize(global::System.IO.Stream stream, CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        while (true)
        {
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    return instance;
                default:
                    if(field == 8)
                    {
                        // Casts the decoded ulong to int, keeping its low 32 bits.
                        instance.nType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
    }
		
    public static CG_BIGWORLD_ASK_DRAGON_LIST DeserializeLengthDelimited(global::System.IO.Stream stream, CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        // The count is read as an unsigned 32-bit varint and then cast to int before the bounded
        // read.
        long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
        return DeserializeLength(stream, (int)length, instance);
    }

    public static CG_BIGWORLD_ASK_DRAGON_LIST DeserializeLength(global::System.IO.Stream stream, int length, CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        // The limit is relative to the Position after the prefix. A value that ends past it makes
        // the next pass throw InvalidOperationException.
        long limit = stream.Position + length;
        while (true)
        {
            if(stream.Position >= limit)
            {
                if (stream.Position == limit)
                    break; //exact limit reached
                else
                    throw new global::System.InvalidOperationException("Read past max limit");
            }
            int field = stream.ReadByte();
            switch (field)
            {
                case -1:
                    // Running out of bytes before the limit throws rather than returning a partly
                    // filled instance.
                    throw new global::System.IO.EndOfStreamException();
                default:
                    if(field == 8)
                    {
                        instance.nType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                    if (key.Field == 0)
                        throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    break;
            }
        }
        return instance;
    }

	
    /// <summary>
    /// nType goes out whether or not has_nType is true. For example, 1 becomes 08 01.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        stream.WriteByte(8);
        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.nType));
    }
	
    public static byte[] SerializeToBytes(CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        using (var ms = new global::System.IO.MemoryStream())
        {
            Serialize(ms, instance);
            return ms.ToArray();
        }
    }
    
    /// <summary>
    /// Output is the varint length followed by the payload, so a one-byte nType gives 02 08 01.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_BIGWORLD_ASK_DRAGON_LIST instance)
    {
        var msInstance = new global::System.IO.MemoryStream();
        Serialize(msInstance, instance);
        var buffer = msInstance.ToArray();

        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)buffer.Length));
        stream.Write(buffer, 0, buffer.Length);
    }
    
    /// <summary>
    /// Stays false until nType is assigned, so a decoded message without field 1 reports it as
    /// missing.
    /// </summary>
    private bool m_isHave_nType;
    private int m_nType;
    public bool has_nType{
        get{
            return m_isHave_nType;
        }
    }
    public int nType{
        get{
            return m_nType;
        }
        set{
            m_nType = value;
            m_isHave_nType = true;
        }
    }
}



}
