/*
 * Four message types convert between their properties and protocol buffer wire bytes, using static
 * methods that call SilentOrbit's ProtocolParser. Each type has three read loops that stop at
 * different points: the first reads until the stream ends, the second reads a varint length prefix
 * and stops after that many bytes, and the third stops after a byte count the caller passes in.
 * All three loops branch on a single key byte and skip fields they do not recognise. Writing goes
 * the other way: each value becomes a key byte followed by a varint, and the length-delimited
 * writer first serializes into a temporary byte array so it knows the length to put in front.
 * Every property setter also raises a private has_ flag, and the readers assign scalar values
 * through those setters.
 */
namespace ProtobufPacket
{
    #region GC_UPDATE_GEM_INFO
    /// <summary>
    /// Holds three repeated fields. Keys 8, 16 and 24 are fields 1, 2 and 3 with varint wire type
    /// (field number shifted left three bits, plus wire type 0), and each time one of these keys
    /// appears, one element is appended to the matching list.
    /// </summary>
    [global::System.Serializable]
    public class GC_UPDATE_GEM_INFO
    {
        /// <summary>
        /// Only the gemid setter raises this flag. Deserialization adds elements through the getter
        /// to the list that already exists, so on a new instance this stays false even after
        /// elements are read.
        /// </summary>
        private bool m_isHave_gemid = false;
        private bool m_isHave_slotopen = false;
        private bool m_isHave_gemslotlevel = false;
            
        /// <summary>
        /// 보석카타로그ID
        /// </summary>        
        private global::System.Collections.Generic.List<int> m_gemid = new global::System.Collections.Generic.List<int>();
        
        /// <summary>
        /// Slot오픈유무
        /// </summary>        
        private global::System.Collections.Generic.List<bool> m_slotopen = new global::System.Collections.Generic.List<bool>();
        
        /// <summary>
        /// 보석Slot레벨
        /// </summary>        
        private global::System.Collections.Generic.List<int> m_gemslotlevel = new global::System.Collections.Generic.List<int>();
            
        /// <summary>
        /// The list fields start as empty lists, so a freshly built message serializes to zero
        /// bytes and has_gemid, has_slotopen and has_gemslotlevel all read false.
        /// </summary>
        public GC_UPDATE_GEM_INFO()
        {
        }
        
        /// <summary>
        /// Reads until the stream ends, not up to a length. The stream must therefore hold this one
        /// message and nothing after it, because any trailing bytes would be parsed as more fields
        /// and appended.
        /// </summary>
        public static GC_UPDATE_GEM_INFO Deserialize(global::System.IO.Stream stream)
        {
            GC_UPDATE_GEM_INFO instance = new GC_UPDATE_GEM_INFO();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count followed by that many message bytes, which is the layout
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static GC_UPDATE_GEM_INFO DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            GC_UPDATE_GEM_INFO instance = new GC_UPDATE_GEM_INFO();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the byte count, so no prefix is read from the stream. The stream
        /// must start exactly at the message's first key byte.
        /// </summary>
        public static GC_UPDATE_GEM_INFO DeserializeLength(global::System.IO.Stream stream, int length)
        {
            GC_UPDATE_GEM_INFO instance = new GC_UPDATE_GEM_INFO();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// The MemoryStream covers the whole buffer, so every byte of it is parsed as part of this
        /// one message.
        /// </summary>
        public static GC_UPDATE_GEM_INFO Deserialize(byte[] buffer)
        {
            GC_UPDATE_GEM_INFO instance = new GC_UPDATE_GEM_INFO();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges into the given instance: elements it already holds are kept, and elements from
        /// the buffer are appended after them.
        /// </summary>
        public static GC_UPDATE_GEM_INFO Deserialize(byte[] buffer, GC_UPDATE_GEM_INFO instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static GC_UPDATE_GEM_INFO Deserialize(global::System.IO.Stream stream, GC_UPDATE_GEM_INFO instance)
        {
            // The lists are recreated only if a caller has set them to null. That assignment goes
            // through the setter, which also raises the matching has_ flag.
            if(instance.gemid == null)
                instance.gemid = new global::System.Collections.Generic.List<int>();
            if(instance.slotopen == null)
                instance.slotopen = new global::System.Collections.Generic.List<bool>();
            if(instance.gemslotlevel == null)
                instance.gemslotlevel = new global::System.Collections.Generic.List<int>();
            while (true)
            {
                // ReadByte returning -1 is the only normal exit. An empty stream therefore returns
                // the instance unchanged, and a new one comes back with three empty lists.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                // Only single-byte keys with varint wire type are matched here. Keys for fields
                // above 15 need more than one byte, and other wire types use other bytes, so both
                // fall to the default branch.
                switch (keyByte)
                {
                    case 8:
                        // The 64-bit varint is cast to int, keeping its low 32 bits. A negative
                        // value written by Serialize's sign-extending ulong cast therefore comes
                        // back unchanged, for example -1 stays -1.
                        instance.gemid.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 16:
                        // Each key 16 occurrence adds one bool, so the number of slotopen entries
                        // depends only on how many times key 16 appears and can differ from the
                        // number of gemid entries.
                        instance.slotopen.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                        continue;
                    case 24:
                        instance.gemslotlevel.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        // ReadKey takes the first byte that was already read and reads any further
                        // key bytes. For example, a packed list for field 1 arrives with key byte
                        // 10 (field 1, wire type 2), lands here, and is skipped rather than added
                        // to gemid.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        // A key byte of 0 decodes to field 0, which protocol buffers never assign.
                        // A zero byte where a key is expected therefore stops the parse with an
                        // exception instead of being skipped.
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        // SkipKey consumes the value according to its wire type, so the next pass
                        // of the loop starts on the following key byte.
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        public static GC_UPDATE_GEM_INFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_UPDATE_GEM_INFO instance)
        {
            if(instance.gemid == null)
                instance.gemid = new global::System.Collections.Generic.List<int>();
            if(instance.slotopen == null)
                instance.slotopen = new global::System.Collections.Generic.List<bool>();
            if(instance.gemslotlevel == null)
                instance.gemslotlevel = new global::System.Collections.Generic.List<int>();
            // The prefix is read as a varint and turned into an absolute end position. For
            // example, prefix 06 read at position 0 leaves Position at 1, so limit is 7. The
            // stream must support Position, which MemoryStream does.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of bytes before limit means the prefix promised more bytes than the
                // stream holds. In that case this throws instead of returning a partial message,
                // unlike the unbounded Deserialize.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.gemid.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 16:
                        instance.slotopen.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                        continue;
                    case 24:
                        instance.gemslotlevel.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // If a value's varint runs past the limit, Position ends up beyond it. For example,
            // with limit 7 and a last varint ending at byte 8, the loop exits at 8 and this
            // throws.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static GC_UPDATE_GEM_INFO DeserializeLength(global::System.IO.Stream stream, int length, GC_UPDATE_GEM_INFO instance)
        {
            if(instance.gemid == null)
                instance.gemid = new global::System.Collections.Generic.List<int>();
            if(instance.slotopen == null)
                instance.slotopen = new global::System.Collections.Generic.List<bool>();
            if(instance.gemslotlevel == null)
                instance.gemslotlevel = new global::System.Collections.Generic.List<int>();
            // With length 0 the loop never runs and the instance is returned as it was. A negative
            // length puts limit below Position, so the loop is skipped and the check below throws.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.gemid.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 16:
                        instance.slotopen.Add(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream));
                        continue;
                    case 24:
                        instance.gemslotlevel.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // Also catches a skipped unknown field whose declared size reached past the caller's
            // length.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static void Serialize(global::System.IO.Stream stream, GC_UPDATE_GEM_INFO instance)
        {
            // Each element is written with its own key, not packed. For example, gemid [1, 300]
            // becomes 08 01 08 AC 02, because 300 needs two varint bytes.
            if(instance.gemid != null)
            {
                foreach (int i in instance.gemid)
                {
                    stream.WriteByte(8);
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            // The lists are written one field after another: all gemid entries, then all slotopen
            // entries, then all gemslotlevel entries. Any interleaving in the bytes originally
            // read is lost, and a null list writes nothing.
            if(instance.slotopen != null)
            {
                foreach (bool b in instance.slotopen)
                {
                    // Key 16 goes in front of every bool, so a list of three flags costs three key
                    // bytes plus three value bytes.
                    stream.WriteByte(16);
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, b);
                }
            }
            if(instance.gemslotlevel != null)
            {
                foreach (int i in instance.gemslotlevel)
                {
                    stream.WriteByte(24);
                    // Casting a negative int to ulong sign-extends it, so -1 becomes 2^64-1 and
                    // takes ten varint bytes. Reading it back casts it to -1 again.
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
        }
        
        /// <summary>
        /// ToArray copies only the bytes written, not the stream's spare capacity. The returned
        /// array therefore holds exactly the encoded message.
        /// </summary>
        public static byte[] SerializeToBytes(GC_UPDATE_GEM_INFO instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The length prefix comes before the body, so the whole body is encoded first to learn its
        /// size. For example, gemid [1, 300] gives a five-byte body, which is written as 05
        /// followed by those five bytes.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_UPDATE_GEM_INFO instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// 보석카타로그ID
        /// </summary>
        public bool has_gemid
        {
            // True after any assignment through the setter, including an assignment of null. Never
            // reset afterwards.
            get { return this.m_isHave_gemid; }
        }

        
        /// <summary>
        /// 보석카타로그ID
        /// </summary>
        public global::System.Collections.Generic.List<int> gemid
        {
            get { return m_gemid; }
            // Stores the caller's list reference as-is, so later changes made through that
            // reference also show up in this message.
            set { m_gemid = value; this.m_isHave_gemid = true; }
        }
        /// <summary>
        /// Slot오픈유무
        /// </summary>
        public bool has_slotopen
        {
            get { return this.m_isHave_slotopen; }
        }

        
        /// <summary>
        /// Slot오픈유무
        /// </summary>
        public global::System.Collections.Generic.List<bool> slotopen
        {
            get { return m_slotopen; }
            set { m_slotopen = value; this.m_isHave_slotopen = true; }
        }
        /// <summary>
        /// 보석Slot레벨
        /// </summary>
        public bool has_gemslotlevel
        {
            get { return this.m_isHave_gemslotlevel; }
        }

        
        /// <summary>
        /// 보석Slot레벨
        /// </summary>
        public global::System.Collections.Generic.List<int> gemslotlevel
        {
            get { return m_gemslotlevel; }
            set { m_gemslotlevel = value; this.m_isHave_gemslotlevel = true; }
        }
    }

    #endregion

    #region CG_PUT_GEM
    /// <summary>
    /// Holds three single-value fields: itemguid under key 8, equipslot under key 16 and index
    /// under key 24. Each occurrence overwrites the previous value, so when a key appears twice,
    /// the last value wins.
    /// </summary>
    [global::System.Serializable]
    public class CG_PUT_GEM
    {
        /// <summary>
        /// Raised when a read loop meets key 8, because it assigns through the setter. If the key
        /// never appears, this stays false and itemguid stays 0.
        /// </summary>
        private bool m_isHave_itemguid = false;
        private bool m_isHave_equipslot = false;
        private bool m_isHave_index = false;
            
        /// <summary>
        /// Item Guid
        /// </summary>        
        private ulong m_itemguid;
        
        /// <summary>
        /// 장비자리
        /// </summary>        
        private int m_equipslot;
        
        /// <summary>
        /// Slot Index
        /// </summary>        
        private int m_index;
            
        /// <summary>
        /// Fields start at 0 and every has_ flag starts false. Serialize still writes all three
        /// fields, so a new instance encodes as 08 00 10 00 18 00.
        /// </summary>
        public CG_PUT_GEM()
        {
        }
        
        /// <summary>
        /// Reads until the stream ends, so the stream must contain this message alone.
        /// </summary>
        public static CG_PUT_GEM Deserialize(global::System.IO.Stream stream)
        {
            CG_PUT_GEM instance = new CG_PUT_GEM();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static CG_PUT_GEM DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            CG_PUT_GEM instance = new CG_PUT_GEM();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static CG_PUT_GEM DeserializeLength(global::System.IO.Stream stream, int length)
        {
            CG_PUT_GEM instance = new CG_PUT_GEM();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static CG_PUT_GEM Deserialize(byte[] buffer)
        {
            CG_PUT_GEM instance = new CG_PUT_GEM();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fields not present in the buffer keep the instance's earlier values and has_ flags. This
        /// is how a partial message updates an existing one.
        /// </summary>
        public static CG_PUT_GEM Deserialize(byte[] buffer, CG_PUT_GEM instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static CG_PUT_GEM Deserialize(global::System.IO.Stream stream, CG_PUT_GEM instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        // Read as a full 64-bit value with no narrowing, unlike the int fields.
                        instance.itemguid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // The cast keeps the low 32 bits, which restores negative values written
                        // by Serialize.
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        public static CG_PUT_GEM DeserializeLengthDelimited(global::System.IO.Stream stream, CG_PUT_GEM instance)
        {
            // The prefix is a byte count relative to the position just after it. Fields after the
            // limit are left in the stream for the caller.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // A stream that ends before the limit throws here instead of returning a partly
                // filled instance.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.itemguid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // Detects a final value that ran past the prefix's limit.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static CG_PUT_GEM DeserializeLength(global::System.IO.Stream stream, int length, CG_PUT_GEM instance)
        {
            // The byte count comes from the caller, not from the stream. The stream must already
            // be at the message's first key.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.itemguid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Writes every field whatever its has_ flag says, so unset fields go out as zero. For
        /// example, itemguid 300, equipslot 2 and index 5 encode as 08 AC 02 10 02 18 05, which is
        /// seven bytes.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, CG_PUT_GEM instance)
        {
            stream.WriteByte(8);
            // itemguid is already a ulong, so the cast changes nothing. Large values take up to
            // ten varint bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.itemguid);
            stream.WriteByte(16);
            // A negative equipslot is sign-extended by the cast and therefore takes ten varint
            // bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.equipslot);
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.index);
        }
        
        public static byte[] SerializeToBytes(CG_PUT_GEM instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_PUT_GEM instance)
        {
            // The body is built first so its length can come before it. For example, the
            // seven-byte body above is sent as 07 followed by the seven bytes, eight bytes in
            // total.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// Item Guid
        /// </summary>
        public bool has_itemguid
        {
            // True once itemguid has been assigned through the setter or read from key 8. Never
            // cleared.
            get { return this.m_isHave_itemguid; }
        }

        
        /// <summary>
        /// Item Guid
        /// </summary>
        public ulong itemguid
        {
            get { return m_itemguid; }
            // Any assignment raises the flag, including an assignment of 0.
            set { m_itemguid = value; this.m_isHave_itemguid = true; }
        }
        /// <summary>
        /// 장비자리
        /// </summary>
        public bool has_equipslot
        {
            get { return this.m_isHave_equipslot; }
        }

        
        /// <summary>
        /// 장비자리
        /// </summary>
        public int equipslot
        {
            get { return m_equipslot; }
            set { m_equipslot = value; this.m_isHave_equipslot = true; }
        }
        /// <summary>
        /// Slot Index
        /// </summary>
        public bool has_index
        {
            get { return this.m_isHave_index; }
        }

        
        /// <summary>
        /// Slot Index
        /// </summary>
        public int index
        {
            get { return m_index; }
            set { m_index = value; this.m_isHave_index = true; }
        }
    }

    #endregion

    #region GC_PUT_GEM_RET
    /// <summary>
    /// Uses the same three-varint layout as CG_PUT_GEM but a different field order: equipslot is
    /// field 1, index is field 2 and dataid is field 3. Key 16 therefore means index here but
    /// equipslot in CG_PUT_GEM, and the message type chosen by the reader decides how the bytes are
    /// read.
    /// </summary>
    [global::System.Serializable]
    public class GC_PUT_GEM_RET
    {
        /// <summary>
        /// Raised by the setter, which every read loop calls when it meets key 8.
        /// </summary>
        private bool m_isHave_equipslot = false;
        private bool m_isHave_index = false;
        private bool m_isHave_dataid = false;
            
        /// <summary>
        /// 장비자리
        /// </summary>        
        private int m_equipslot;
        
        /// <summary>
        /// Slot Index
        /// </summary>        
        private int m_index;
        
        /// <summary>
        /// 장착젬 ID
        /// </summary>        
        private int m_dataid;
            
        /// <summary>
        /// All three fields start at 0 with their has_ flags false.
        /// </summary>
        public GC_PUT_GEM_RET()
        {
        }
        
        public static GC_PUT_GEM_RET Deserialize(global::System.IO.Stream stream)
        {
            GC_PUT_GEM_RET instance = new GC_PUT_GEM_RET();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static GC_PUT_GEM_RET DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            GC_PUT_GEM_RET instance = new GC_PUT_GEM_RET();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static GC_PUT_GEM_RET DeserializeLength(global::System.IO.Stream stream, int length)
        {
            GC_PUT_GEM_RET instance = new GC_PUT_GEM_RET();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Wraps the buffer in a MemoryStream and reads to its end. An empty buffer returns an
        /// instance with every field 0.
        /// </summary>
        public static GC_PUT_GEM_RET Deserialize(byte[] buffer)
        {
            GC_PUT_GEM_RET instance = new GC_PUT_GEM_RET();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static GC_PUT_GEM_RET Deserialize(byte[] buffer, GC_PUT_GEM_RET instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// No list setup is needed here because every field is a value type.
        /// </summary>
        public static GC_PUT_GEM_RET Deserialize(global::System.IO.Stream stream, GC_PUT_GEM_RET instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        // dataid arrives as field 3. The cast keeps the low 32 bits.
                        instance.dataid = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // A key for field 4 or higher, or one with another wire type, is skipped,
                        // so fields this type does not define do not stop the parse.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        public static GC_PUT_GEM_RET DeserializeLengthDelimited(global::System.IO.Stream stream, GC_PUT_GEM_RET instance)
        {
            // For example, a prefix of 06 followed by 08 00 10 01 18 00 reads exactly six bytes
            // and stops with Position on the byte after them.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.dataid = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // Equality is required, not just reaching the limit. A value ending past the prefixed
            // length is reported instead of being silently accepted.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static GC_PUT_GEM_RET DeserializeLength(global::System.IO.Stream stream, int length, GC_PUT_GEM_RET instance)
        {
            // length must match the message's encoded size exactly. A value that is too short
            // makes the final check fail whenever the last varint crosses the limit.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.dataid = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Writes all three fields in field order. For example, equipslot 0, index 1 and dataid 0
        /// encode as 08 00 10 01 18 00.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, GC_PUT_GEM_RET instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.equipslot);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.index);
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.dataid);
        }
        
        public static byte[] SerializeToBytes(GC_PUT_GEM_RET instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_PUT_GEM_RET instance)
        {
            // The length prefix is a varint of the body's size. A six-byte body gets the single
            // byte 06.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// 장비자리
        /// </summary>
        public bool has_equipslot
        {
            get { return this.m_isHave_equipslot; }
        }

        
        /// <summary>
        /// 장비자리
        /// </summary>
        public int equipslot
        {
            get { return m_equipslot; }
            set { m_equipslot = value; this.m_isHave_equipslot = true; }
        }
        /// <summary>
        /// Slot Index
        /// </summary>
        public bool has_index
        {
            get { return this.m_isHave_index; }
        }

        
        /// <summary>
        /// Slot Index
        /// </summary>
        public int index
        {
            get { return m_index; }
            set { m_index = value; this.m_isHave_index = true; }
        }
        /// <summary>
        /// 장착젬 ID
        /// </summary>
        public bool has_dataid
        {
            // Shows whether dataid was assigned or read. A dataid of 0 with this flag false means
            // key 24 was never seen.
            get { return this.m_isHave_dataid; }
        }

        
        /// <summary>
        /// 장착젬 ID
        /// </summary>
        public int dataid
        {
            get { return m_dataid; }
            // Assigning raises the flag even if the value is unchanged.
            set { m_dataid = value; this.m_isHave_dataid = true; }
        }
    }

    #endregion

    #region CG_TAKE_GEM
    /// <summary>
    /// Holds only two fields, equipslot under key 8 and index under key 16. Key 24 is unknown here
    /// and goes to the default branch.
    /// </summary>
    [global::System.Serializable]
    public class CG_TAKE_GEM
    {
        /// <summary>
        /// Raised by the equipslot setter, which the read loops call on key 8.
        /// </summary>
        private bool m_isHave_equipslot = false;
        private bool m_isHave_index = false;
            
        /// <summary>
        /// 장비자리
        /// </summary>        
        private int m_equipslot;
        
        /// <summary>
        /// Slot Index
        /// </summary>        
        private int m_index;
            
        /// <summary>
        /// Both fields start at 0, and a new instance still serializes as 08 00 10 00.
        /// </summary>
        public CG_TAKE_GEM()
        {
        }
        
        public static CG_TAKE_GEM Deserialize(global::System.IO.Stream stream)
        {
            CG_TAKE_GEM instance = new CG_TAKE_GEM();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static CG_TAKE_GEM DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            CG_TAKE_GEM instance = new CG_TAKE_GEM();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static CG_TAKE_GEM DeserializeLength(global::System.IO.Stream stream, int length)
        {
            CG_TAKE_GEM instance = new CG_TAKE_GEM();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static CG_TAKE_GEM Deserialize(byte[] buffer)
        {
            CG_TAKE_GEM instance = new CG_TAKE_GEM();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static CG_TAKE_GEM Deserialize(byte[] buffer, CG_TAKE_GEM instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until the end of the stream. Scalar fields that appear again overwrite their
        /// earlier values.
        /// </summary>
        public static CG_TAKE_GEM Deserialize(global::System.IO.Stream stream, CG_TAKE_GEM instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Because the field layout matches, a GC_PUT_GEM_RET buffer read as this type
                    // gives equipslot and index, and its key 24 dataid is skipped here.
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        public static CG_TAKE_GEM DeserializeLengthDelimited(global::System.IO.Stream stream, CG_TAKE_GEM instance)
        {
            // limit is the absolute stream position where this message must end. The stream has to
            // report Position for this to work.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // Throws when the last value ended beyond the limit rather than exactly on it.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        public static CG_TAKE_GEM DeserializeLength(global::System.IO.Stream stream, int length, CG_TAKE_GEM instance)
        {
            // A length of 0 leaves the instance untouched and returns it.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.equipslot = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(key.Field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // Also rejects a length that is negative or shorter than the first value it cuts into.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Both fields are always written. For example, equipslot 2 and index 5 encode as 08 02 10
        /// 05.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, CG_TAKE_GEM instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.equipslot);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.index);
        }
        
        public static byte[] SerializeToBytes(CG_TAKE_GEM instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_TAKE_GEM instance)
        {
            // The four-byte body from the example above gets the prefix 04, giving five bytes on
            // the stream.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        /// <summary>
        /// 장비자리
        /// </summary>
        public bool has_equipslot
        {
            get { return this.m_isHave_equipslot; }
        }

        
        /// <summary>
        /// 장비자리
        /// </summary>
        public int equipslot
        {
            get { return m_equipslot; }
            set { m_equipslot = value; this.m_isHave_equipslot = true; }
        }
        /// <summary>
        /// Slot Index
        /// </summary>
        public bool has_index
        {
            // True after the index setter runs, whether called directly or by a read loop on key
            // 16.
            get { return this.m_isHave_index; }
        }

        
        /// <summary>
        /// Slot Index
        /// </summary>
        public int index
        {
            get { return m_index; }
            // Assigning raises the flag, and nothing in this type clears it.
            set { m_index = value; this.m_isHave_index = true; }
        }
    }

    #endregion
}
