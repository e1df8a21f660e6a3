/*
 * Defines four protobuf message classes that turn a message into wire bytes and back through the
 * SilentOrbit ProtocolParser helpers. Each class keeps its fields in private values with a has_
 * flag beside each one, and the public setter raises that flag. Each class has three parsing
 * modes: read to the end of the stream, read a varint length prefix and stop there, or stop after
 * a byte count the caller gives. Serialize writes the raw fields, and SerializeLengthDelimited
 * puts a length in front of them, so it pairs with DeserializeLengthDelimited. One class has no
 * fields at all.
 */
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket 
{

/// <summary>
/// Message with two optional int fields: TransStoneId is protobuf field 1 and CurTransStone is
/// field 2, both varint-encoded.
/// </summary>
[global::System.Serializable]
    public class GC_TRANSSTONE_DEL
    {
        /// <summary>
        /// Only the TransStoneId setter sets this flag, and nothing in the class clears it. Once a
        /// value has been assigned or parsed, has_TransStoneId stays true for the life of the
        /// instance.
        /// </summary>
        private bool m_isHave_TransStoneId;
        private int m_TransStoneId;
        public bool has_TransStoneId
        {
            get{ return m_isHave_TransStoneId; }
        }
        public int TransStoneId
        {
            get{ return m_TransStoneId; }
            set
            {
                // The flag is raised even when the value is 0. This lets has_TransStoneId tell an
                // explicit 0 apart from a field that was never assigned.
                m_isHave_TransStoneId = true;
                m_TransStoneId = value;
            }
        }
        /// <summary>
        /// Presence flag for CurTransStone. Serialize reads it to decide whether field 2 is written
        /// at all.
        /// </summary>
        private bool m_isHave_CurTransStone;
        private int m_CurTransStone;
        public bool has_CurTransStone
        {
            get{ return m_isHave_CurTransStone; }
        }
        public int CurTransStone
        {
            get{ return m_CurTransStone; }
            set
            {
                m_isHave_CurTransStone = true;
                m_CurTransStone = value;
            }
        }
        /// <summary>
        /// Leaves both fields at 0 with both has_ flags false until a setter or a parser fills
        /// them.
        /// </summary>
        public GC_TRANSSTONE_DEL(){}
                 /// <summary>
                 /// Parses until the stream reports its end, so the stream must hold this one
                 /// message and nothing after it.
                 /// </summary>
                 public static GC_TRANSSTONE_DEL Deserialize(global::System.IO.Stream stream)
                 {
                     GC_TRANSSTONE_DEL instance = new GC_TRANSSTONE_DEL();
                     Deserialize(stream, instance);
                     return instance;
                }
                 /// <summary>
                 /// Expects a varint byte count before the message body, as written by
                 /// SerializeLengthDelimited.
                 /// </summary>
                 public static GC_TRANSSTONE_DEL DeserializeLengthDelimited(global::System.IO.Stream stream)
                 {
                     GC_TRANSSTONE_DEL instance = new GC_TRANSSTONE_DEL();
                     DeserializeLengthDelimited(stream, instance);
                     return instance;
                }
     	        /// <summary>
     	        /// The caller supplies the byte count, for when the length is known from elsewhere
     	        /// and there is no prefix in the stream.
     	        /// </summary>
     	        public static GC_TRANSSTONE_DEL DeserializeLength(global::System.IO.Stream stream, int length)
                 {
                     GC_TRANSSTONE_DEL instance = new GC_TRANSSTONE_DEL();
                     DeserializeLength(stream, length, instance);
                     return instance;
                }
     	        /// <summary>
     	        /// Treats the whole buffer as one message. The MemoryStream is disposed once
     	        /// parsing returns.
     	        /// </summary>
     	        public static GC_TRANSSTONE_DEL Deserialize(byte[] buffer)
                 {
                     GC_TRANSSTONE_DEL instance = new GC_TRANSSTONE_DEL();
     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
    			        Deserialize(ms, instance);
                     return instance;
                }
     	        /// <summary>
     	        /// Fills an existing instance. Fields missing from the buffer keep whatever values
     	        /// and has_ flags the instance already had, so this merges rather than resets.
     	        /// </summary>
     	        public static GC_TRANSSTONE_DEL Deserialize(byte[] buffer, GC_TRANSSTONE_DEL instance)
     	        {
     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
    			        return Deserialize(ms, instance);
     	        }
     	        /// <summary>
     	        /// Core parse loop shared in shape by all the other readers. It takes one key byte,
     	        /// handles the known keys inline, and hands anything else to the library's key
     	        /// decoder and skipper.
     	        /// </summary>
     	        public static GC_TRANSSTONE_DEL Deserialize(global::System.IO.Stream stream, GC_TRANSSTONE_DEL instance)
     	        {
                     while (true)
                     {
                         // A -1 here means the stream ended cleanly between fields, which is the
                         // only normal exit from this loop.
                         int keyByte = stream.ReadByte();
                         if (keyByte == -1)
                             break;
                         switch (keyByte)
                         {
                            // Key byte 8 is (1 << 3) | 0: field 1 with varint wire type. Key byte
                            // 16 below is (2 << 3) | 0: field 2 with varint wire type.
                            case 8:
                            
                                // The varint is read as 64 bits and then cut to int. For example,
                                // -1 is written as 0xFFFFFFFFFFFFFFFF, and the cast keeps the low
                                // 32 bits, so the value comes back as -1. If the same key appears
                                // twice, the last value wins, because each occurrence calls the
                                // setter again.
                                instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 16:
                            
                                instance.CurTransStone = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                         }
                         // Key bytes not matched above, such as multi-byte keys for higher field
                         // numbers or fields 1 and 2 with another wire type, are decoded here. The
                         // first byte has already been consumed and is passed in.
                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                         uint field = key.Field;
                         // Field number 0 is not valid in protobuf, so it signals a corrupt or
                         // misaligned stream rather than an unknown field.
                         if (field == 0)
                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

                         // Unknown fields are read past according to their wire type and then
                         // dropped. A message carrying extra fields still parses into the two
                         // known ones.
                         ProtocolParser.SkipKey(stream, key);
                     }
     	            return instance;
     	        }
                 public static GC_TRANSSTONE_DEL DeserializeLengthDelimited(global::System.IO.Stream stream, GC_TRANSSTONE_DEL instance)
                 {
     	            // The limit is the prefix value plus the position just after the prefix. For
     	            // example, a one-byte prefix 4 read at position 10 leaves Position at 11, so
     	            // the limit is 15. This needs a stream that reports Position.
     	            long limit = ProtocolParser.ReadUInt32(stream);
                     limit += stream.Position;
     	            while (stream.Position < limit)
                     {
                         // Unlike the unbounded reader, running out of bytes before the limit is
                         // an error here, because the prefix promised more data.
                         int keyByte = stream.ReadByte();
                         if (keyByte == -1)
                             throw new global::System.IO.EndOfStreamException();
                         switch (keyByte)
                         {
                            case 8:
                            
                                instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 16:
                            
                                instance.CurTransStone = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                         }
                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                         uint field = key.Field;
                         if (field == 0)
                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

                         ProtocolParser.SkipKey(stream, key);
                     }
                    
     	            // A field whose value runs across the limit leaves Position beyond it. The
     	            // mismatch is reported instead of being accepted silently.
     	            if (stream.Position != limit)
     			        throw new global::System.InvalidOperationException("Read past max limit");
     	            return instance;
                }
     	        public static GC_TRANSSTONE_DEL DeserializeLength(global::System.IO.Stream stream, int length, GC_TRANSSTONE_DEL instance)
     	        {
     			    // Same bounded loop as the length-prefixed reader, but the end point is the
     			    // current position plus the length passed in.
     			    long limit = stream.Position + length;
     	            while (stream.Position < limit)
                     {
                         int keyByte = stream.ReadByte();
                         if (keyByte == -1)
                             throw new global::System.IO.EndOfStreamException();
                         switch (keyByte)
                         {
                            case 8:
                            
                                instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 16:
                            
                                instance.CurTransStone = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                         }
                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                         uint field = key.Field;
                         if (field == 0)
                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

                         ProtocolParser.SkipKey(stream, key);
                     }
                    
     	            if (stream.Position != limit)
     			        throw new global::System.InvalidOperationException("Read past max limit");
     	            return instance;
     	        }
     	        
             /// <summary>
             /// Writes field 1 whether or not has_TransStoneId is set, so an unassigned id goes out
             /// as 0. For example, TransStoneId = 5 with CurTransStone unset gives bytes 08 05.
             /// </summary>
             public static void Serialize(global::System.IO.Stream stream, GC_TRANSSTONE_DEL instance)
             {
                 stream.WriteByte((byte)8);
                
                // Casting a negative int to ulong sign-extends it, so a negative id takes the full
                // ten-byte varint. The reader's int cast undoes this.
                ProtocolParser.WriteUInt64(stream, (ulong)instance.TransStoneId);
                

                // Field 2 is written only when it was assigned. With CurTransStone = 3 the example
                // above becomes 08 05 10 03. Without it, a reader leaves CurTransStone at 0 with
                // has_CurTransStone false.
                if (instance.has_CurTransStone)
                {
                    stream.WriteByte((byte)16);
                    
                    ProtocolParser.WriteUInt64(stream, (ulong)instance.CurTransStone);
                    
                }
                

     	    }
     		
     		
     	    /// <summary>
     	    /// Produces the bare message with no length prefix. It pairs with Deserialize(byte[]).
     	    /// </summary>
     	    public static byte[] SerializeToBytes(GC_TRANSSTONE_DEL instance)
     	    {
     	        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
     	        {
     	            Serialize(ms, instance);
     	            return ms.ToArray();
     	        }
     	    }
     	    
     	    /// <summary>
     	    /// The message is first rendered in full to learn its length, then written as a varint
     	    /// count followed by the body. For example, body 08 05 goes out as 02 08 05.
     	    /// </summary>
     	    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_TRANSSTONE_DEL instance)
     	    {
     	        byte[] buffer = SerializeToBytes(instance);
     	        ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
     	        stream.Write(buffer, 0, buffer.Length);
     	    }
     	    
     }

		/// <summary>
		/// Message with one optional unsigned 64-bit field, askguid, carried as protobuf field 1 in
		/// varint form.
		/// </summary>
		[global::System.Serializable]
	    public class CG_BWPVPFINAL_ASKHELPMEMINFO
	    {
	        /// <summary>
	        /// Raised only by the askguid setter, including when a parsed field 1 is stored.
	        /// </summary>
	        private bool m_isHave_askguid;
	        private ulong m_askguid;
	        public bool has_askguid
	        {
	            get{ return m_isHave_askguid; }
	        }
	        public ulong askguid
	        {
	            get{ return m_askguid; }
	            set
	            {
	                m_isHave_askguid = true;
	                m_askguid = value;
	            }
	        }
	        public CG_BWPVPFINAL_ASKHELPMEMINFO(){}
	                 /// <summary>
	                 /// Unbounded read: consumes everything up to the end of the stream as this
	                 /// message.
	                 /// </summary>
	                 public static CG_BWPVPFINAL_ASKHELPMEMINFO Deserialize(global::System.IO.Stream stream)
	                 {
	                     CG_BWPVPFINAL_ASKHELPMEMINFO instance = new CG_BWPVPFINAL_ASKHELPMEMINFO();
	                     Deserialize(stream, instance);
	                     return instance;
	                }
	                 public static CG_BWPVPFINAL_ASKHELPMEMINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
	                 {
	                     CG_BWPVPFINAL_ASKHELPMEMINFO instance = new CG_BWPVPFINAL_ASKHELPMEMINFO();
	                     DeserializeLengthDelimited(stream, instance);
	                     return instance;
	                }
	     	        public static CG_BWPVPFINAL_ASKHELPMEMINFO DeserializeLength(global::System.IO.Stream stream, int length)
	                 {
	                     CG_BWPVPFINAL_ASKHELPMEMINFO instance = new CG_BWPVPFINAL_ASKHELPMEMINFO();
	                     DeserializeLength(stream, length, instance);
	                     return instance;
	                }
	     	        /// <summary>
	     	        /// Wraps the buffer in a MemoryStream and parses it to its end into a fresh
	     	        /// instance.
	     	        /// </summary>
	     	        public static CG_BWPVPFINAL_ASKHELPMEMINFO Deserialize(byte[] buffer)
	                 {
	                     CG_BWPVPFINAL_ASKHELPMEMINFO instance = new CG_BWPVPFINAL_ASKHELPMEMINFO();
	     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
	    			        Deserialize(ms, instance);
	                     return instance;
	                }
	     	        /// <summary>
	     	        /// Merges into the given instance. Its askguid is overwritten only if the
	     	        /// buffer contains field 1.
	     	        /// </summary>
	     	        public static CG_BWPVPFINAL_ASKHELPMEMINFO Deserialize(byte[] buffer, CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	     	        {
	     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
	    			        return Deserialize(ms, instance);
	     	        }
	     	        /// <summary>
	     	        /// Only key byte 8 has an inline case. Every other key goes to ReadKey and is
	     	        /// then skipped, or rejected if its field number is 0.
	     	        /// </summary>
	     	        public static CG_BWPVPFINAL_ASKHELPMEMINFO Deserialize(global::System.IO.Stream stream, CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	     	        {
	     	            while (true)
	                    {
	                         int keyByte = stream.ReadByte();
	                        if (keyByte == -1)
	                            break;
	                        switch (keyByte)
	                        {
	                             case 8:
	                                
	                                 // Stored as the full ulong with no narrowing, unlike the int
	                                 // fields of GC_TRANSSTONE_DEL.
	                                 instance.askguid = ProtocolParser.ReadUInt64(stream);
	                                 continue;
	                        }
	                        SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                        uint field = key.Field;
	                        if (field == 0)
	                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                        ProtocolParser.SkipKey(stream, key);
	                     }
	     	            return instance;
	     	        }
	                 public static CG_BWPVPFINAL_ASKHELPMEMINFO DeserializeLengthDelimited(global::System.IO.Stream stream, CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	                 {
	     	            // Limit is the length prefix plus the position after reading it. The loop
	     	            // below must land exactly on it.
	     	            long limit = ProtocolParser.ReadUInt32(stream);
	                     limit += stream.Position;
	     	            while (stream.Position < limit)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             throw new global::System.IO.EndOfStreamException();
	                         switch (keyByte)
	                         {
	                             case 8:
	                                
	                                 instance.askguid = ProtocolParser.ReadUInt64(stream);
	                                 continue;
	                         }
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	                    
	     	            if (stream.Position != limit)
	     			        throw new global::System.InvalidOperationException("Read past max limit");
	     	            return instance;
	                }
	     	        public static CG_BWPVPFINAL_ASKHELPMEMINFO DeserializeLength(global::System.IO.Stream stream, int length, CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	     	        {
	     			    // The caller's length replaces the prefix. A length of 0 gives limit equal
	     			    // to Position, so nothing is read and the empty instance is returned.
	     			    long limit = stream.Position + length;
	     	            while (stream.Position < limit)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             throw new global::System.IO.EndOfStreamException();
	                         switch (keyByte)
	                         {
	                             case 8:
	                                
	                                 instance.askguid = ProtocolParser.ReadUInt64(stream);
	                                 continue;
	                         }
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	                    
	     	            if (stream.Position != limit)
	     			        throw new global::System.InvalidOperationException("Read past max limit");
	     	            return instance;
	     	        }
	     	        
	             /// <summary>
	             /// Always writes field 1, so an unassigned askguid is sent as 0 and a reader will
	             /// then report has_askguid true. For example, askguid 300 encodes as 08 AC 02.
	             /// </summary>
	             public static void Serialize(global::System.IO.Stream stream, CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	             {
	                 stream.WriteByte((byte)8);
	                 
	                 ProtocolParser.WriteUInt64(stream, instance.askguid);
	             }
				 /// <summary>
				 /// Bare body bytes with no length prefix. Because field 1 is always written, the
				 /// result is never empty.
				 /// </summary>
				 public static byte[] SerializeToBytes(CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	     	    {
	     	        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
	     	        {
	     	            Serialize(ms, instance);
	     	            return ms.ToArray();
	     	        }
	     	    }
	     	    
	     	    /// <summary>
	     	    /// Length prefix first, then the body, matching DeserializeLengthDelimited on the
	     	    /// reading side.
	     	    /// </summary>
	     	    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_BWPVPFINAL_ASKHELPMEMINFO instance)
	     	    {
	     	        byte[] buffer = SerializeToBytes(instance);
	     	        ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
	     	        stream.Write(buffer, 0, buffer.Length);
	     	    }
	     	    
	    }

		/// <summary>
		/// Message with no fields. Its only content is that it was sent, and every field found on
		/// the wire is skipped.
		/// </summary>
		[global::System.Serializable]
	    public class CG_ASK_LANTERN_EXAM
	    {
	        /// <summary>
	        /// With no state to set up, every instance is identical.
	        /// </summary>
	        public CG_ASK_LANTERN_EXAM(){}
	                 public static CG_ASK_LANTERN_EXAM Deserialize(global::System.IO.Stream stream)
	                 {
	                     CG_ASK_LANTERN_EXAM instance = new CG_ASK_LANTERN_EXAM();
	                     Deserialize(stream, instance);
	                     return instance;
	                }
	                 public static CG_ASK_LANTERN_EXAM DeserializeLengthDelimited(global::System.IO.Stream stream)
	                 {
	                     CG_ASK_LANTERN_EXAM instance = new CG_ASK_LANTERN_EXAM();
	                     DeserializeLengthDelimited(stream, instance);
	                     return instance;
	                }
	     	        public static CG_ASK_LANTERN_EXAM DeserializeLength(global::System.IO.Stream stream, int length)
	                 {
	                     CG_ASK_LANTERN_EXAM instance = new CG_ASK_LANTERN_EXAM();
	                     DeserializeLength(stream, length, instance);
	                     return instance;
	                }
	     	        /// <summary>
	     	        /// Any bytes in the buffer are parsed only to be discarded, but a field number
	     	        /// of 0 still throws.
	     	        /// </summary>
	     	        public static CG_ASK_LANTERN_EXAM Deserialize(byte[] buffer)
	                 {
	                     CG_ASK_LANTERN_EXAM instance = new CG_ASK_LANTERN_EXAM();
	     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
	    			        Deserialize(ms, instance);
	                     return instance;
	                }
	     	        public static CG_ASK_LANTERN_EXAM Deserialize(byte[] buffer, CG_ASK_LANTERN_EXAM instance)
	     	        {
	     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
	    			        return Deserialize(ms, instance);
	     	        }
	     	        /// <summary>
	     	        /// With no known fields there is no inline switch. Each key byte goes straight
	     	        /// to ReadKey and SkipKey.
	     	        /// </summary>
	     	        public static CG_ASK_LANTERN_EXAM Deserialize(global::System.IO.Stream stream, CG_ASK_LANTERN_EXAM instance)
	     	        {
	                     while (true)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             break;
	                         // The key still has to be decoded and skipped correctly, so that
	                         // malformed input is detected and the stream is left at the right
	                         // place.
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	     	            return instance;
	     	        }
	                 public static CG_ASK_LANTERN_EXAM DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_LANTERN_EXAM instance)
	                 {
	     	            // Reads the prefix and skips everything up to the limit. A sender's length
	     	            // of 0 means the loop body never runs.
	     	            long limit = ProtocolParser.ReadUInt32(stream);
	                     limit += stream.Position;
	     	            while (stream.Position < limit)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             throw new global::System.IO.EndOfStreamException();
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	                    
	     	            if (stream.Position != limit)
	     			        throw new global::System.InvalidOperationException("Read past max limit");
	     	            return instance;
	                }
	     	        public static CG_ASK_LANTERN_EXAM DeserializeLength(global::System.IO.Stream stream, int length, CG_ASK_LANTERN_EXAM instance)
	     	        {
	     			    // Bounded by the caller's length. Stray fields within that span are
	     			    // skipped, and a span that ends mid-field throws.
	     			    long limit = stream.Position + length;
	     	            while (stream.Position < limit)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             throw new global::System.IO.EndOfStreamException();
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	                    
	     	            if (stream.Position != limit)
	     			        throw new global::System.InvalidOperationException("Read past max limit");
	     	            return instance;
	     	        }
	     	        
	             /// <summary>
	             /// Writes nothing, because there are no fields to encode.
	             /// </summary>
	             public static void Serialize(global::System.IO.Stream stream, CG_ASK_LANTERN_EXAM instance)
	             {
	              }
				 /// <summary>
				 /// Always returns an empty array, since Serialize adds no bytes.
				 /// </summary>
				 public static byte[] SerializeToBytes(CG_ASK_LANTERN_EXAM instance)
	     	    {
	     	        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
	     	        {
	     	            Serialize(ms, instance);
	     	            return ms.ToArray();
	     	        }
	     	    }
	     	    
	     	    /// <summary>
	     	    /// Writes only a length of 0, which as a varint is the single byte 00. The
	     	    /// length-prefixed reader consumes that byte and stops at once.
	     	    /// </summary>
	     	    public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_LANTERN_EXAM instance)
	     	    {
	     	        byte[] buffer = SerializeToBytes(instance);
	     	        ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
	     	        stream.Write(buffer, 0, buffer.Length);
	     	    }

	    }

		/// <summary>
		/// Message with one optional bool, result, carried as protobuf field 1 in varint form.
		/// </summary>
		[global::System.Serializable]
	    public class GC_SYNC_LANTERN_EXAM_RESULT
	    {
	        /// <summary>
	        /// Set only by the result setter. A parsed field 1 therefore marks it true even when
	        /// the decoded value is false.
	        /// </summary>
	        private bool m_isHave_result;
	        private bool m_result;
	        public bool has_result
	        {
	            get{ return m_isHave_result; }
	        }
	        public bool result
	        {
	            get{ return m_result; }
	            set
	            {
	                m_isHave_result = true;
	                m_result = value;
	            }
	        }
	        public GC_SYNC_LANTERN_EXAM_RESULT(){}
	                 /// <summary>
	                 /// Unbounded read into a new instance. Without field 1, result stays false and
	                 /// has_result stays false.
	                 /// </summary>
	                 public static GC_SYNC_LANTERN_EXAM_RESULT Deserialize(global::System.IO.Stream stream)
	                 {
	                     GC_SYNC_LANTERN_EXAM_RESULT instance = new GC_SYNC_LANTERN_EXAM_RESULT();
	                     Deserialize(stream, instance);
	                     return instance;
	                }
	                 public static GC_SYNC_LANTERN_EXAM_RESULT DeserializeLengthDelimited(global::System.IO.Stream stream)
	                 {
	                     GC_SYNC_LANTERN_EXAM_RESULT instance = new GC_SYNC_LANTERN_EXAM_RESULT();
	                     DeserializeLengthDelimited(stream, instance);
	                     return instance;
	                }
	     	        public static GC_SYNC_LANTERN_EXAM_RESULT DeserializeLength(global::System.IO.Stream stream, int length)
	                 {
	                     GC_SYNC_LANTERN_EXAM_RESULT instance = new GC_SYNC_LANTERN_EXAM_RESULT();
	                     DeserializeLength(stream, length, instance);
	                     return instance;
	                }
	     	        /// <summary>
	     	        /// Parses the whole buffer. The has_result flag tells a missing field apart
	     	        /// from an explicit false.
	     	        /// </summary>
	     	        public static GC_SYNC_LANTERN_EXAM_RESULT Deserialize(byte[] buffer)
	                 {
	                     GC_SYNC_LANTERN_EXAM_RESULT instance = new GC_SYNC_LANTERN_EXAM_RESULT();
	     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
	    			        Deserialize(ms, instance);
	                     return instance;
	                }
	     	        public static GC_SYNC_LANTERN_EXAM_RESULT Deserialize(byte[] buffer, GC_SYNC_LANTERN_EXAM_RESULT instance)
	     	        {
	     	            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
	    			        return Deserialize(ms, instance);
	     	        }
	     	        /// <summary>
	     	        /// Same loop as the other classes, with key byte 8 read as a bool instead of an
	     	        /// integer.
	     	        /// </summary>
	     	        public static GC_SYNC_LANTERN_EXAM_RESULT Deserialize(global::System.IO.Stream stream, GC_SYNC_LANTERN_EXAM_RESULT instance)
	     	        {
	     	            while (true)
	                    {
	                         int keyByte = stream.ReadByte();
	                        if (keyByte == -1)
	                            break;
	                        switch (keyByte)
	                        {
	                             case 8:
	                                
	                                 // Reads the varint and interprets it as true or false through
	                                 // the library. Repeated occurrences overwrite, so the last
	                                 // one wins.
	                                 instance.result = ProtocolParser.ReadBool(stream);
	                                 continue;
	                        }
	                        SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                        uint field = key.Field;
	                        if (field == 0)
	                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                        ProtocolParser.SkipKey(stream, key);
	                     }
	     	            return instance;
	     	        }
	                 public static GC_SYNC_LANTERN_EXAM_RESULT DeserializeLengthDelimited(global::System.IO.Stream stream, GC_SYNC_LANTERN_EXAM_RESULT instance)
	                 {
	     	            long limit = ProtocolParser.ReadUInt32(stream);
	                     limit += stream.Position;
	     	            // Stops at the prefix-derived limit. An end of stream before it throws
	     	            // EndOfStreamException, and overshooting it throws
	     	            // InvalidOperationException.
	     	            while (stream.Position < limit)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             throw new global::System.IO.EndOfStreamException();
	                         switch (keyByte)
	                         {
	                             case 8:
	                                
	                                 instance.result = ProtocolParser.ReadBool(stream);
	                                 continue;
	                         }
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	                    
	     	            if (stream.Position != limit)
	     			        throw new global::System.InvalidOperationException("Read past max limit");
	     	            return instance;
	                }
	     	        public static GC_SYNC_LANTERN_EXAM_RESULT DeserializeLength(global::System.IO.Stream stream, int length, GC_SYNC_LANTERN_EXAM_RESULT instance)
	     	        {
	     			    // Limit comes from the caller's length instead of a prefix in the stream.
	     			    long limit = stream.Position + length;
	     	            while (stream.Position < limit)
	                     {
	                         int keyByte = stream.ReadByte();
	                         if (keyByte == -1)
	                             throw new global::System.IO.EndOfStreamException();
	                         switch (keyByte)
	                         {
	                             case 8:
	                                
	                                 instance.result = ProtocolParser.ReadBool(stream);
	                                 continue;
	                         }
	                         SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
	                         uint field = key.Field;
	                         if (field == 0)
	                             throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	
	                         ProtocolParser.SkipKey(stream, key);
	                     }
	                    
	     	            if (stream.Position != limit)
	     			        throw new global::System.InvalidOperationException("Read past max limit");
	     	            return instance;
	     	        }
	     	        
	             /// <summary>
	             /// Always writes field 1, so an unassigned result is sent as false. False encodes
	             /// as 08 00 and true as 08 01.
	             /// </summary>
	             public static void Serialize(global::System.IO.Stream stream, GC_SYNC_LANTERN_EXAM_RESULT instance)
	             {
	                 stream.WriteByte((byte)8);
	                 
	                 ProtocolParser.WriteBool(stream, instance.result);
	             }
				 /// <summary>
				 /// Bare two-byte body with no prefix, given the encoding above.
				 /// </summary>
				 public static byte[] SerializeToBytes(GC_SYNC_LANTERN_EXAM_RESULT instance)
	     	    {
	     	        using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
	     	        {
	     	            Serialize(ms, instance);
	     	            return ms.ToArray();
	     	        }
	     	    }
	     	    
	     	    /// <summary>
	     	    /// Prefix then body. For example, a true result goes out as 02 08 01.
	     	    /// </summary>
	     	    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_SYNC_LANTERN_EXAM_RESULT instance)
	     	    {
	     	        byte[] buffer = SerializeToBytes(instance);
	     	        ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
	     	        stream.Write(buffer, 0, buffer.Length);
	     	    }
	     	    
	    }

}
