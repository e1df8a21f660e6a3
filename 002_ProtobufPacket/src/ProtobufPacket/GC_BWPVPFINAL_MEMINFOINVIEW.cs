/*
 * Holds one message of single and repeated fields and converts it to and from the protocol buffers
 * wire format, using the SilentOrbit ProtocolParser helpers. Each field pairs a value with a has_
 * flag that only its setter turns on, so callers can tell an assigned value from a default. The
 * three stream readers share one key-dispatch loop and differ only in where they stop: at the end
 * of the stream, at a varint length prefix, or at a length the caller gives. Serialize writes
 * fields in ascending field-number order. SerializeLengthDelimited buffers the whole message so it
 * can write its byte count first, which DeserializeLengthDelimited expects to read back.
 */
namespace ProtobufPacket
{
    /// <summary>
    /// This attribute concerns .NET runtime serialization only; the protobuf encoding below does
    /// not depend on it.
    /// </summary>
    [global::System.Serializable]
    public class GC_BWPVPFINAL_MEMINFOINVIEW
    {
        /// <summary>
        /// All has_ flags start false. The list fields start as empty lists from their
        /// initializers, so the deserializers can append to them at once.
        /// </summary>
        public GC_BWPVPFINAL_MEMINFOINVIEW() {}
        
        /// <summary>
        /// Only the bwName setter turns this true, and nothing turns it back to false. Reading
        /// field 1 also goes through that setter.
        /// </summary>
        private bool m_isHave_bwName = false;
        private string m_bwName;
        public bool has_bwName
        {
            get{ return m_isHave_bwName; }
        }
        public string bwName
        {
            get { return m_bwName; }
            // Any assignment marks the field present, even a null one. Serialize looks only at
            // whether bwName is null, not at this flag.
            set
            {
                m_bwName = value;
                m_isHave_bwName = true;
            }
        }
        /// <summary>
        /// Serialize writes curRound on every call, so a value that was never set goes out as 0. A
        /// reader of that output then sees has_curRound as true.
        /// </summary>
        private bool m_isHave_curRound = false;
        private int m_curRound;
        public bool has_curRound
        {
            get{ return m_isHave_curRound; }
        }
        public int curRound
        {
            get { return m_curRound; }
            set
            {
                m_curRound = value;
                m_isHave_curRound = true;
            }
        }
        /// <summary>
        /// Adding elements through the getter does not touch this flag; only assigning a whole list
        /// sets it. A fresh instance that is deserialized therefore keeps has_MemAObj false even
        /// when elements were read.
        /// </summary>
        private bool m_isHave_MemAObj = false;
        /// <summary>
        /// Field 3, a varint whose key byte is 24 = 3 &lt;&lt; 3 | 0. Nothing ties the element
        /// counts of the MemA lists together; each list is read and written on its own.
        /// </summary>
        private global::System.Collections.Generic.List<int> m_MemAObj = new global::System.Collections.Generic.List<int>();
        public bool has_MemAObj
        {
            get{ return m_isHave_MemAObj; }
        }
        public global::System.Collections.Generic.List<int> MemAObj
        {
            get { return m_MemAObj; }
            // The setter accepts null. Serialize skips a null list as if it were empty, and the
            // deserializers put a new list back before they append.
            set
            {
                m_MemAObj = value;
                m_isHave_MemAObj = true;
            }
        }
        private bool m_isHave_MemAName = false;
        /// <summary>
        /// Field 4, length-delimited, with key byte 34 = 4 &lt;&lt; 3 | 2. Strings are added in the
        /// order they appear in the stream.
        /// </summary>
        private global::System.Collections.Generic.List<string> m_MemAName = new global::System.Collections.Generic.List<string>();
        public bool has_MemAName
        {
            get{ return m_isHave_MemAName; }
        }
        public global::System.Collections.Generic.List<string> MemAName
        {
            get { return m_MemAName; }
            // A null element inside this list makes Encoding.UTF8.GetBytes throw
            // ArgumentNullException during Serialize.
            set
            {
                m_MemAName = value;
                m_isHave_MemAName = true;
            }
        }
        /// <summary>
        /// Field 5, a varint whose key byte is 40 = 5 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemALev = false;
        private global::System.Collections.Generic.List<int> m_MemALev = new global::System.Collections.Generic.List<int>();
        public bool has_MemALev
        {
            get{ return m_isHave_MemALev; }
        }
        public global::System.Collections.Generic.List<int> MemALev
        {
            get { return m_MemALev; }
            set
            {
                m_MemALev = value;
                m_isHave_MemALev = true;
            }
        }
        /// <summary>
        /// Field 6, a varint whose key byte is 48 = 6 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemAPro = false;
        private global::System.Collections.Generic.List<int> m_MemAPro = new global::System.Collections.Generic.List<int>();
        public bool has_MemAPro
        {
            get{ return m_isHave_MemAPro; }
        }
        public global::System.Collections.Generic.List<int> MemAPro
        {
            get { return m_MemAPro; }
            set
            {
                m_MemAPro = value;
                m_isHave_MemAPro = true;
            }
        }
        /// <summary>
        /// Field 7, a varint whose key byte is 56 = 7 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemAMaxHP = false;
        private global::System.Collections.Generic.List<int> m_MemAMaxHP = new global::System.Collections.Generic.List<int>();
        public bool has_MemAMaxHP
        {
            get{ return m_isHave_MemAMaxHP; }
        }
        public global::System.Collections.Generic.List<int> MemAMaxHP
        {
            get { return m_MemAMaxHP; }
            set
            {
                m_MemAMaxHP = value;
                m_isHave_MemAMaxHP = true;
            }
        }
        /// <summary>
        /// Field 8, a varint whose key byte is 64 = 8 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemACurHp = false;
        private global::System.Collections.Generic.List<int> m_MemACurHp = new global::System.Collections.Generic.List<int>();
        public bool has_MemACurHp
        {
            get{ return m_isHave_MemACurHp; }
        }
        public global::System.Collections.Generic.List<int> MemACurHp
        {
            get { return m_MemACurHp; }
            set
            {
                m_MemACurHp = value;
                m_isHave_MemACurHp = true;
            }
        }
        /// <summary>
        /// Field 9, a varint whose key byte is 72 = 9 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemAVipLev = false;
        private global::System.Collections.Generic.List<int> m_MemAVipLev = new global::System.Collections.Generic.List<int>();
        public bool has_MemAVipLev
        {
            get{ return m_isHave_MemAVipLev; }
        }
        public global::System.Collections.Generic.List<int> MemAVipLev
        {
            get { return m_MemAVipLev; }
            set
            {
                m_MemAVipLev = value;
                m_isHave_MemAVipLev = true;
            }
        }
        /// <summary>
        /// Field 10, a varint whose key byte is 80 = 10 &lt;&lt; 3 | 0. The MemB lists use the same
        /// layout as the MemA lists, on fields 10 to 16.
        /// </summary>
        private bool m_isHave_MemBObj = false;
        private global::System.Collections.Generic.List<int> m_MemBObj = new global::System.Collections.Generic.List<int>();
        public bool has_MemBObj
        {
            get{ return m_isHave_MemBObj; }
        }
        public global::System.Collections.Generic.List<int> MemBObj
        {
            get { return m_MemBObj; }
            set
            {
                m_MemBObj = value;
                m_isHave_MemBObj = true;
            }
        }
        /// <summary>
        /// Field 11, length-delimited, with key byte 90 = 11 &lt;&lt; 3 | 2.
        /// </summary>
        private bool m_isHave_MemBName = false;
        private global::System.Collections.Generic.List<string> m_MemBName = new global::System.Collections.Generic.List<string>();
        public bool has_MemBName
        {
            get{ return m_isHave_MemBName; }
        }
        public global::System.Collections.Generic.List<string> MemBName
        {
            get { return m_MemBName; }
            set
            {
                m_MemBName = value;
                m_isHave_MemBName = true;
            }
        }
        /// <summary>
        /// Field 12, a varint whose key byte is 96 = 12 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemBLev = false;
        private global::System.Collections.Generic.List<int> m_MemBLev = new global::System.Collections.Generic.List<int>();
        public bool has_MemBLev
        {
            get{ return m_isHave_MemBLev; }
        }
        public global::System.Collections.Generic.List<int> MemBLev
        {
            get { return m_MemBLev; }
            set
            {
                m_MemBLev = value;
                m_isHave_MemBLev = true;
            }
        }
        /// <summary>
        /// Field 13, a varint whose key byte is 104 = 13 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemBPro = false;
        private global::System.Collections.Generic.List<int> m_MemBPro = new global::System.Collections.Generic.List<int>();
        public bool has_MemBPro
        {
            get{ return m_isHave_MemBPro; }
        }
        public global::System.Collections.Generic.List<int> MemBPro
        {
            get { return m_MemBPro; }
            set
            {
                m_MemBPro = value;
                m_isHave_MemBPro = true;
            }
        }
        /// <summary>
        /// Field 14, a varint whose key byte is 112 = 14 &lt;&lt; 3 | 0.
        /// </summary>
        private bool m_isHave_MemBMaxHP = false;
        private global::System.Collections.Generic.List<int> m_MemBMaxHP = new global::System.Collections.Generic.List<int>();
        public bool has_MemBMaxHP
        {
            get{ return m_isHave_MemBMaxHP; }
        }
        public global::System.Collections.Generic.List<int> MemBMaxHP
        {
            get { return m_MemBMaxHP; }
            set
            {
                m_MemBMaxHP = value;
                m_isHave_MemBMaxHP = true;
            }
        }
        /// <summary>
        /// Field 15, a varint whose key byte is 120 = 15 &lt;&lt; 3 | 0. This is the highest field
        /// whose key still fits in one varint byte.
        /// </summary>
        private bool m_isHave_MemBCurHp = false;
        private global::System.Collections.Generic.List<int> m_MemBCurHp = new global::System.Collections.Generic.List<int>();
        public bool has_MemBCurHp
        {
            get{ return m_isHave_MemBCurHp; }
        }
        public global::System.Collections.Generic.List<int> MemBCurHp
        {
            get { return m_MemBCurHp; }
            set
            {
                m_MemBCurHp = value;
                m_isHave_MemBCurHp = true;
            }
        }
        /// <summary>
        /// Field 16, a varint. Its key, 16 &lt;&lt; 3 = 128, needs two varint bytes, so the readers
        /// reach it only through their default branch and never through a one-byte case.
        /// </summary>
        private bool m_isHave_MemBVipLev = false;
        private global::System.Collections.Generic.List<int> m_MemBVipLev = new global::System.Collections.Generic.List<int>();
        public bool has_MemBVipLev
        {
            get{ return m_isHave_MemBVipLev; }
        }
        public global::System.Collections.Generic.List<int> MemBVipLev
        {
            get { return m_MemBVipLev; }
            set
            {
                m_MemBVipLev = value;
                m_isHave_MemBVipLev = true;
            }
        }
        /// <summary>
        /// Field 17, a bool. Unlike the other single fields, Serialize writes it only when
        /// has_IsMemAWin is true.
        /// </summary>
        private bool m_isHave_IsMemAWin = false;
        private bool m_IsMemAWin;
        public bool has_IsMemAWin
        {
            get{ return m_isHave_IsMemAWin; }
        }
        public bool IsMemAWin
        {
            get { return m_IsMemAWin; }
            set
            {
                m_IsMemAWin = value;
                m_isHave_IsMemAWin = true;
            }
        }
        /// <summary>
        /// Field 18, length-delimited, with key 146 = 18 &lt;&lt; 3 | 2. This key also takes two
        /// bytes on the wire.
        /// </summary>
        private bool m_isHave_TeamAName = false;
        private string m_TeamAName;
        public bool has_TeamAName
        {
            get{ return m_isHave_TeamAName; }
        }
        public string TeamAName
        {
            get { return m_TeamAName; }
            set
            {
                m_TeamAName = value;
                m_isHave_TeamAName = true;
            }
        }
        /// <summary>
        /// Field 19, length-delimited, with key 154 = 19 &lt;&lt; 3 | 2.
        /// </summary>
        private bool m_isHave_TeamBName = false;
        private string m_TeamBName;
        public bool has_TeamBName
        {
            get{ return m_isHave_TeamBName; }
        }
        public string TeamBName
        {
            get { return m_TeamBName; }
            set
            {
                m_TeamBName = value;
                m_isHave_TeamBName = true;
            }
        }
        /// <summary>
        /// Reads until the stream reports its end, so the stream must hold this one message and
        /// nothing after it.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW Deserialize(global::System.IO.Stream stream)
        {
            global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance = new global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the message and stops at that count, so several
        /// messages can sit one after another in a single stream.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance = new global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads exactly length bytes from the current position. The caller has to know the message
        /// size from somewhere else.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW DeserializeLength(global::System.IO.Stream stream, int length)
        {
            global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance = new global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Wraps the buffer in a MemoryStream, so the whole array is read as one message with no
        /// length prefix. The stream is disposed before the instance is returned.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW Deserialize(byte[] buffer)
        {
            global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance = new global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Merges into an existing instance. Single values read from the buffer overwrite what it
        /// holds, and repeated values are added after the elements its lists already contain.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW Deserialize(byte[] buffer, global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Makes one pass over the keys until the stream ends. Repeated fields append and single
        /// fields keep the last value seen. Required fields are not checked on the way in, so a
        /// message without field 1 still deserializes and leaves bwName null.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW Deserialize(global::System.IO.Stream stream, global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            // A list can be null if a caller assigned null through its setter, and the Add calls
            // below would then throw. Putting a new list in through the setter also sets that
            // list's has_ flag; this is the only place where reading sets a list flag.
            if(instance.MemAObj == null)
                instance.MemAObj = new global::System.Collections.Generic.List<int>();
            if(instance.MemAName == null)
                instance.MemAName = new global::System.Collections.Generic.List<string>();
            if(instance.MemALev == null)
                instance.MemALev = new global::System.Collections.Generic.List<int>();
            if(instance.MemAPro == null)
                instance.MemAPro = new global::System.Collections.Generic.List<int>();
            if(instance.MemAMaxHP == null)
                instance.MemAMaxHP = new global::System.Collections.Generic.List<int>();
            if(instance.MemACurHp == null)
                instance.MemACurHp = new global::System.Collections.Generic.List<int>();
            if(instance.MemAVipLev == null)
                instance.MemAVipLev = new global::System.Collections.Generic.List<int>();
            if(instance.MemBObj == null)
                instance.MemBObj = new global::System.Collections.Generic.List<int>();
            if(instance.MemBName == null)
                instance.MemBName = new global::System.Collections.Generic.List<string>();
            if(instance.MemBLev == null)
                instance.MemBLev = new global::System.Collections.Generic.List<int>();
            if(instance.MemBPro == null)
                instance.MemBPro = new global::System.Collections.Generic.List<int>();
            if(instance.MemBMaxHP == null)
                instance.MemBMaxHP = new global::System.Collections.Generic.List<int>();
            if(instance.MemBCurHp == null)
                instance.MemBCurHp = new global::System.Collections.Generic.List<int>();
            if(instance.MemBVipLev == null)
                instance.MemBVipLev = new global::System.Collections.Generic.List<int>();
            while (true)
            {
                // Each key of fields 1 to 15 is matched as one whole byte. A result of -1 means
                // the stream ended between fields, which is the only way out of this loop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    // 10 = field 1 << 3 | wire type 2. ReadString reads a varint length and then
                    // that many UTF-8 bytes.
                    case 10:
                    
                        instance.bwName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 16:
                    
                        // The varint is read as a ulong and narrowed to int. Serialize widens a
                        // negative int with sign extension, and the narrowing cast (unchecked
                        // unless the project enables checked arithmetic) keeps the low 32 bits, so
                        // -1 comes back as -1.
                        instance.curRound = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                    
                        // Each key byte 24 adds one element. A packed run of field 3 arrives with
                        // key byte 26 (wire type 2), matches no case, and goes to the default
                        // branch.
                        instance.MemAObj.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 34:
                    
                        instance.MemAName.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    case 40:
                    
                        instance.MemALev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 48:
                    
                        instance.MemAPro.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                    
                        instance.MemAMaxHP.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 64:
                    
                        instance.MemACurHp.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 72:
                    
                        instance.MemAVipLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 80:
                    
                        instance.MemBObj.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 90:
                    
                        instance.MemBName.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    case 96:
                    
                        instance.MemBLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 104:
                    
                        instance.MemBPro.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 112:
                    
                        instance.MemBMaxHP.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120:
                    
                        instance.MemBCurHp.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        // A byte with its high bit set starts a key that is more than one byte
                        // long, so it never matches the one-byte cases above. ReadKey continues
                        // the varint from this first byte. For example, bytes 128, 1 give key 128,
                        // which is field 16 with wire type 0.
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            
                            // Protobuf never uses field number 0, so a key that decodes to 0 means
                            // reading has lost its place in the data, for instance after a length
                            // was misread.
                            case 0: throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            case 16 :
                                // The wire type is checked here because these keys are not matched
                                // byte for byte. A field 16 key with any other wire type leaves
                                // the inner switch through break.
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MemBVipLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                                continue;
                            
                            case 17 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                // The value is set through the setter, so has_IsMemAWin turns true
                                // whenever field 17 is read.
                                instance.IsMemAWin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            
                            case 18 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                // A length-delimited string. Like bwName, it is overwritten if the
                                // field appears more than once.
                                instance.TeamAName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            
                            case 19 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TeamBName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            default:
                                // Handles unknown field numbers, and also known fields 1 to 15
                                // that arrive with a different wire type; for example, key byte 18
                                // decodes to field 2 with wire type 2. SkipKey uses the wire type
                                // to decide how many bytes to discard, so a message can carry
                                // fields this class does not define.
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        
                        continue;
                }
            }
            
            // Reached only through the break taken at end of stream.
            return instance;
        }
        /// <summary>
        /// Uses the same key table as Deserialize but stops at a byte count read from the stream.
        /// It needs a stream that reports Position, such as a MemoryStream.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW DeserializeLengthDelimited(global::System.IO.Stream stream, global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            // Without this step, a list set to null before the call would make the first Add in
            // the loop throw NullReferenceException.
            if(instance.MemAObj == null)
                instance.MemAObj = new global::System.Collections.Generic.List<int>();
            if(instance.MemAName == null)
                instance.MemAName = new global::System.Collections.Generic.List<string>();
            if(instance.MemALev == null)
                instance.MemALev = new global::System.Collections.Generic.List<int>();
            if(instance.MemAPro == null)
                instance.MemAPro = new global::System.Collections.Generic.List<int>();
            if(instance.MemAMaxHP == null)
                instance.MemAMaxHP = new global::System.Collections.Generic.List<int>();
            if(instance.MemACurHp == null)
                instance.MemACurHp = new global::System.Collections.Generic.List<int>();
            if(instance.MemAVipLev == null)
                instance.MemAVipLev = new global::System.Collections.Generic.List<int>();
            if(instance.MemBObj == null)
                instance.MemBObj = new global::System.Collections.Generic.List<int>();
            if(instance.MemBName == null)
                instance.MemBName = new global::System.Collections.Generic.List<string>();
            if(instance.MemBLev == null)
                instance.MemBLev = new global::System.Collections.Generic.List<int>();
            if(instance.MemBPro == null)
                instance.MemBPro = new global::System.Collections.Generic.List<int>();
            if(instance.MemBMaxHP == null)
                instance.MemBMaxHP = new global::System.Collections.Generic.List<int>();
            if(instance.MemBCurHp == null)
                instance.MemBCurHp = new global::System.Collections.Generic.List<int>();
            if(instance.MemBVipLev == null)
                instance.MemBVipLev = new global::System.Collections.Generic.List<int>();
            // The prefix is a varint byte count; adding the position just after it gives the
            // absolute end. For example, prefix byte 5 read at position 0 leaves Position at 1, so
            // limit is 6 and five bytes of fields follow.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            // The loop stops once Position reaches limit, which leaves any later bytes in the
            // stream for the next message.
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Inside the bound, running out of data means the prefix promised more bytes than
                // exist. Here that is an error, not a normal end.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 10:
                    
                        instance.bwName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 16:
                    
                        instance.curRound = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                    
                        instance.MemAObj.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 34:
                    
                        instance.MemAName.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    case 40:
                    
                        instance.MemALev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 48:
                    
                        instance.MemAPro.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                    
                        instance.MemAMaxHP.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 64:
                    
                        instance.MemACurHp.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 72:
                    
                        instance.MemAVipLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 80:
                    
                        instance.MemBObj.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 90:
                    
                        instance.MemBName.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    case 96:
                    
                        instance.MemBLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 104:
                    
                        instance.MemBPro.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 112:
                    
                        instance.MemBMaxHP.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120:
                    
                        instance.MemBCurHp.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        // This is the same multi-byte key path as in Deserialize; only the loop
                        // bounds differ.
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            
                            case 0: throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            case 16 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MemBVipLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                                continue;
                            
                            case 17 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsMemAWin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            
                            case 18 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TeamAName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            
                            case 19 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TeamBName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            default:
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        
                        continue;
                }
            }
            
            // A value that runs across the limit leaves Position beyond it. The loop condition
            // still stops the loop, so this check is what rejects the malformed message.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Works like DeserializeLengthDelimited, except that the caller passes the byte count
        /// instead of a prefix. With length 0 the loop reads nothing, and the instance changes only
        /// where a null list is replaced.
        /// </summary>
        public static global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW DeserializeLength(global::System.IO.Stream stream, int length, global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            // This is the same null-list repair as in the other readers, and it runs even when
            // length is 0.
            if(instance.MemAObj == null)
                instance.MemAObj = new global::System.Collections.Generic.List<int>();
            if(instance.MemAName == null)
                instance.MemAName = new global::System.Collections.Generic.List<string>();
            if(instance.MemALev == null)
                instance.MemALev = new global::System.Collections.Generic.List<int>();
            if(instance.MemAPro == null)
                instance.MemAPro = new global::System.Collections.Generic.List<int>();
            if(instance.MemAMaxHP == null)
                instance.MemAMaxHP = new global::System.Collections.Generic.List<int>();
            if(instance.MemACurHp == null)
                instance.MemACurHp = new global::System.Collections.Generic.List<int>();
            if(instance.MemAVipLev == null)
                instance.MemAVipLev = new global::System.Collections.Generic.List<int>();
            if(instance.MemBObj == null)
                instance.MemBObj = new global::System.Collections.Generic.List<int>();
            if(instance.MemBName == null)
                instance.MemBName = new global::System.Collections.Generic.List<string>();
            if(instance.MemBLev == null)
                instance.MemBLev = new global::System.Collections.Generic.List<int>();
            if(instance.MemBPro == null)
                instance.MemBPro = new global::System.Collections.Generic.List<int>();
            if(instance.MemBMaxHP == null)
                instance.MemBMaxHP = new global::System.Collections.Generic.List<int>();
            if(instance.MemBCurHp == null)
                instance.MemBCurHp = new global::System.Collections.Generic.List<int>();
            if(instance.MemBVipLev == null)
                instance.MemBVipLev = new global::System.Collections.Generic.List<int>();
            // The absolute end is computed before any reading. For example, Position 10 and length
            // 4 give limit 14.
            long limit = stream.Position + length;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data before limit means the caller's length was larger than the
                // data available.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 10:
                    
                        instance.bwName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 16:
                    
                        instance.curRound = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                    
                        instance.MemAObj.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 34:
                    
                        instance.MemAName.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    case 40:
                    
                        instance.MemALev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 48:
                    
                        instance.MemAPro.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                    
                        instance.MemAMaxHP.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 64:
                    
                        instance.MemACurHp.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 72:
                    
                        instance.MemAVipLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 80:
                    
                        instance.MemBObj.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 90:
                    
                        instance.MemBName.Add(global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream));
                        continue;
                    case 96:
                    
                        instance.MemBLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 104:
                    
                        instance.MemBPro.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 112:
                    
                        instance.MemBMaxHP.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 120:
                    
                        instance.MemBCurHp.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        // A key longer than one byte is decoded and dispatched here, exactly as in
                        // the unbounded reader.
                        var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            
                            case 0: throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            case 16 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.MemBVipLev.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                                continue;
                            
                            case 17 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                    break;
                                instance.IsMemAWin = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                                continue;
                            
                            case 18 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TeamAName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            
                            case 19 :
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.LengthDelimited)
                                    break;
                                instance.TeamBName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                                continue;
                            default:
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        
                        continue;
                }
            }
            
            // Rejects a value that ran past the caller's length, just as the prefixed reader does.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Writes fields in ascending field-number order, using the same keys the readers match.
        /// Nothing is buffered, so when a required string is null the exception comes after the
        /// earlier fields are already in the stream.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            // bwName is required, but only null is checked here, not has_bwName. An empty string
            // is written as a field of length zero.
            if(instance.bwName == null)
                throw new global::System.ArgumentNullException("bwName", "Required by proto specification.");
            stream.WriteByte(10);
            // WriteBytes writes a varint length followed by the UTF-8 bytes, which ReadString
            // reverses.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.bwName));
            
            // This field is written even if it was never set. Casting a negative int to ulong
            // sign-extends it, so -1 takes ten varint bytes.
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.curRound);
            
            // Repeated fields are written unpacked, with a key byte before every element, so a
            // list of three elements costs three key bytes. A null list writes nothing, the same
            // as an empty one.
            if(instance.MemAObj != null)
            {
                foreach(var elem in instance.MemAObj)
                {
                    stream.WriteByte(24);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemAName != null)
            {
                foreach(var elem in instance.MemAName)
                {
                    // Each string becomes its own field 4 entry, keeping list order on the wire.
                    stream.WriteByte(34);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(elem));
                }
            }
            if(instance.MemALev != null)
            {
                foreach(var elem in instance.MemALev)
                {
                    stream.WriteByte(40);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemAPro != null)
            {
                foreach(var elem in instance.MemAPro)
                {
                    stream.WriteByte(48);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemAMaxHP != null)
            {
                foreach(var elem in instance.MemAMaxHP)
                {
                    stream.WriteByte(56);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemACurHp != null)
            {
                foreach(var elem in instance.MemACurHp)
                {
                    stream.WriteByte(64);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemAVipLev != null)
            {
                foreach(var elem in instance.MemAVipLev)
                {
                    stream.WriteByte(72);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemBObj != null)
            {
                foreach(var elem in instance.MemBObj)
                {
                    stream.WriteByte(80);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemBName != null)
            {
                foreach(var elem in instance.MemBName)
                {
                    stream.WriteByte(90);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(elem));
                }
            }
            if(instance.MemBLev != null)
            {
                foreach(var elem in instance.MemBLev)
                {
                    stream.WriteByte(96);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemBPro != null)
            {
                foreach(var elem in instance.MemBPro)
                {
                    stream.WriteByte(104);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemBMaxHP != null)
            {
                foreach(var elem in instance.MemBMaxHP)
                {
                    stream.WriteByte(112);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            if(instance.MemBCurHp != null)
            {
                foreach(var elem in instance.MemBCurHp)
                {
                    stream.WriteByte(120);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            // Each element gets the two-byte key for field 16, because 128 does not fit in one
            // varint byte.
            if(instance.MemBVipLev != null)
            {
                foreach(var elem in instance.MemBVipLev)
                {
                    // Varint 128 is low seven bits 0 with the continuation bit set, which gives
                    // byte 128, and then 128 >> 7 = 1. So the key bytes are 128, 1.
                    stream.Write(new byte[]{128, 1}, 0, 2);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)elem);
                }
            }
            // IsMemAWin is optional and goes out only after its setter has run, whereas curRound
            // always goes out.
            if(instance.has_IsMemAWin)
            {
                // Key 136 = 17 << 3 | 0. Its low seven bits are 8, and with the continuation bit
                // that makes byte 136; then 136 >> 7 = 1.
                stream.Write(new byte[]{136, 1}, 0, 2);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsMemAWin);
            }
            // This check runs only here, so a null TeamAName throws after every field from bwName
            // through IsMemAWin is already written.
            if(instance.TeamAName == null)
                throw new global::System.ArgumentNullException("TeamAName", "Required by proto specification.");
            // 146, 1 is the varint form of 146 = 18 << 3 | 2.
            stream.Write(new byte[]{146, 1}, 0, 2);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.TeamAName));
            
            // A null TeamBName throws only after TeamAName and all earlier fields are written.
            if(instance.TeamBName == null)
                throw new global::System.ArgumentNullException("TeamBName", "Required by proto specification.");
            // 154, 1 is the varint form of 154 = 19 << 3 | 2.
            stream.Write(new byte[]{154, 1}, 0, 2);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.TeamBName));
            
        }
        
        /// <summary>
        /// Serializes into a MemoryStream and copies out its contents. If Serialize throws, the
        /// exception propagates and no array is returned.
        /// </summary>
        public static byte[] SerializeToBytes(global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The prefix needs the full byte count before anything is written, so the message is first
        /// serialized to a separate array. For example, a 200-byte message gets the prefix bytes
        /// 200, 1: the low seven bits 72 plus the continuation bit give 200, and 200 &gt;&gt; 7 =
        /// 1.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::ProtobufPacket.GC_BWPVPFINAL_MEMINFOINVIEW instance)
        {
            var data = SerializeToBytes(instance);
            // Written as a varint, which DeserializeLengthDelimited reads back with ReadUInt32
            // before it computes its limit.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
        
    }
    
}
