/*
 * Five message classes convert between objects and the protocol buffers wire format, using static
 * helpers from the SilentOrbit ProtocolBuffers parser. Every Deserialize entry point funnels into
 * one of three stream loops per class. One reads to end of stream, one reads a varint length
 * prefix and stops at that offset, and one stops after a byte count the caller gives.
 * SerializeToBytes and SerializeLengthDelimited both build on Serialize. Where a class has fields,
 * decoding matches known keys on the raw first key byte, and ReadKey and SkipKey pass over any
 * other key instead of rejecting it.
 */
namespace ProtobufPacket {
    
    // ----------------------------------
    // Protocol=GC_START_AUTOCOMBAT
    [System.Serializable()]
    public class GC_START_AUTOCOMBAT {
        /// <summary>
        /// Creates a fresh instance and decodes until the stream reports its end, so the stream
        /// must hold only this message from its current position onward; this overload reads no
        /// length framing.
        /// </summary>
        public static GC_START_AUTOCOMBAT Deserialize(System.IO.Stream stream) {
            GC_START_AUTOCOMBAT instance = new GC_START_AUTOCOMBAT();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count ahead of the body, which lets several messages sit back to
        /// back in one stream; reading stops exactly where that body ends.
        /// </summary>
        public static GC_START_AUTOCOMBAT DeserializeLengthDelimited(System.IO.Stream stream) {
            GC_START_AUTOCOMBAT instance = new GC_START_AUTOCOMBAT();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the body size, for example taken from an outer frame header, instead
        /// of a prefix being read from the stream.
        /// </summary>
        public static GC_START_AUTOCOMBAT DeserializeLength(System.IO.Stream stream, int length) {
            GC_START_AUTOCOMBAT instance = new GC_START_AUTOCOMBAT();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Wrapping the array in a MemoryStream treats the whole array as one message; an empty
        /// array yields an instance with nothing set, and a null array fails in the MemoryStream
        /// constructor.
        /// </summary>
        public static GC_START_AUTOCOMBAT Deserialize(byte[] buffer) {
            GC_START_AUTOCOMBAT instance = new GC_START_AUTOCOMBAT();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Decodes into an object the caller already holds; fields absent from the buffer keep
        /// whatever values that object had before.
        /// </summary>
        public static GC_START_AUTOCOMBAT Deserialize(byte[] buffer, GC_START_AUTOCOMBAT instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        /// <summary>
        /// This message declares no fields, so every key found is parsed and its value skipped; the
        /// loop only advances the stream and checks for field zero.
        /// </summary>
        public static GC_START_AUTOCOMBAT Deserialize(System.IO.Stream stream, GC_START_AUTOCOMBAT instance) {
            for (; ; ){
                // ReadByte returns -1 only at end of stream, which is the normal exit here because
                // this overload has no length to stop at.
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    break;
                }
                
                // The first byte is handed over because a key is itself a varint of (field << 3) |
                // wire type: key 8 is field 1 with wire type 0, while field numbers of 16 or more
                // need further bytes that ReadKey pulls from the stream.
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                uint fieldId = key.Field;
                // Field number zero is not valid in the wire format, so seeing it means the reader
                // is out of step with the data, for example after a body was read with the wrong
                // framing.
                if ((fieldId == 0)) {
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                }
                // SkipKey consumes the value according to the key's wire type (varint, fixed width
                // or length-prefixed), leaving the stream positioned on the next key.
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }
        
        public static GC_START_AUTOCOMBAT DeserializeLengthDelimited(System.IO.Stream stream, GC_START_AUTOCOMBAT instance) {
            // The prefix is a varint: a body of 300 bytes arrives as AC 02, which gives 300 here.
            long limit = ((long)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)));
            // Turning the size into an absolute offset needs a stream whose Position can be read;
            // adding in long keeps a prefix as large as 4294967295 from overflowing.
            limit = ((long)(stream.Position + limit));
            for (; ; ){
                // Landing exactly on the limit is the only clean exit; a position beyond it means
                // the last skipped value ran past the declared body, and that is reported rather
                // than quietly eating into the next message.
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                // Running out of data before the limit means the stream was cut short, unlike the
                // unframed overload where end of stream counts as success.
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                uint fieldId = key.Field;
                if ((fieldId == 0)) {
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                }
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }
        
        public static GC_START_AUTOCOMBAT DeserializeLength(System.IO.Stream stream, int length, GC_START_AUTOCOMBAT instance) {
            // A length of 0 returns at once without reading anything; a negative length puts the
            // limit behind the current position, so the first check throws "Read past max limit".
            long limit = ((long)(stream.Position + length));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                uint fieldId = key.Field;
                if ((fieldId == 0)) {
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                }
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }
        
        /// <summary>
        /// With no fields to write, the body is always empty.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_START_AUTOCOMBAT instance) {
        }
        
        /// <summary>
        /// Serialize writes into a temporary MemoryStream so the finished byte count is known;
        /// ToArray copies the bytes out before the using block disposes the stream, and for this
        /// type the copy is an empty array.
        /// </summary>
        public static byte[] SerializeToBytes(GC_START_AUTOCOMBAT instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The length prefix must precede the body, so the body is built in full first; for this
        /// type the prefix is the single byte 00 and nothing follows it.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_START_AUTOCOMBAT instance) {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)(data.Length)));
            stream.Write(data, 0, data.Length);
        }

    }
    
    // ----------------------------------
    // Protocol=GC_CANCEL_AUTOCOMBAT
    [System.Serializable()]
    public class GC_CANCEL_AUTOCOMBAT {
        
        public static GC_CANCEL_AUTOCOMBAT Deserialize(System.IO.Stream stream) {
            GC_CANCEL_AUTOCOMBAT instance = new GC_CANCEL_AUTOCOMBAT();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static GC_CANCEL_AUTOCOMBAT DeserializeLengthDelimited(System.IO.Stream stream) {
            GC_CANCEL_AUTOCOMBAT instance = new GC_CANCEL_AUTOCOMBAT();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static GC_CANCEL_AUTOCOMBAT DeserializeLength(System.IO.Stream stream, int length) {
            GC_CANCEL_AUTOCOMBAT instance = new GC_CANCEL_AUTOCOMBAT();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static GC_CANCEL_AUTOCOMBAT Deserialize(byte[] buffer) {
            GC_CANCEL_AUTOCOMBAT instance = new GC_CANCEL_AUTOCOMBAT();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        public static GC_CANCEL_AUTOCOMBAT Deserialize(byte[] buffer, GC_CANCEL_AUTOCOMBAT instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Field 1 (IsRecover) is recognised by its raw key byte 8; every other key, including
        /// field 1 sent with a different wire type, goes through ReadKey and is skipped.
        /// </summary>
        public static GC_CANCEL_AUTOCOMBAT Deserialize(System.IO.Stream stream, GC_CANCEL_AUTOCOMBAT instance) {
            for (; ; ){
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    break;
                }
                // Matching the raw byte works because field 1 with wire type 0 encodes canonically
                // as the single byte 8; a key written with padding, such as 88 00, is not 8, falls
                // to the default branch and has its value skipped instead of stored.
                switch (keyByte) {
                    case 8:
                        // Assigning through the property also raises the presence flag, so a
                        // decoded message reports has_IsRecover as true even when the value read
                        // was false.
                        instance.IsRecover = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static GC_CANCEL_AUTOCOMBAT DeserializeLengthDelimited(System.IO.Stream stream, GC_CANCEL_AUTOCOMBAT instance) {
            long limit = ((long)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)));
            limit = ((long)(stream.Position + limit));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        // If field 1 occurs more than once in the body, each occurrence overwrites
                        // the property and the last value read wins.
                        instance.IsRecover = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static GC_CANCEL_AUTOCOMBAT DeserializeLength(System.IO.Stream stream, int length, GC_CANCEL_AUTOCOMBAT instance) {
            // As with the other framed readers, the limit is fixed before any key is read, so a
            // value that extends past the declared length is only detected after it has been
            // consumed.
            long limit = ((long)(stream.Position + length));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.IsRecover = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        /// <summary>
        /// Presence flag for IsRecover; it starts false and only the setter raises it, which lets
        /// Serialize tell a value never set apart from an explicit false.
        /// </summary>
        private bool m_isHave_IsRecover;
        
        private bool m_IsRecover;
        
        public bool has_IsRecover {
            get {
                return m_isHave_IsRecover;
            }
        }
        
        /// <summary>
        /// Every assignment, false included, marks the field present; no member in this class
        /// clears the flag again.
        /// </summary>
        public bool IsRecover {
            get {
                return m_IsRecover;
            }
            set {
                m_IsRecover = value;
                m_isHave_IsRecover = true;
            }
        }
        
        /// <summary>
        /// Omits field 1 entirely when it was never set, so a fresh instance serializes to zero
        /// bytes; after IsRecover = true the body is 08 01, and after IsRecover = false it is 08
        /// 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_CANCEL_AUTOCOMBAT instance) {
            if (instance.has_IsRecover) {
                stream.WriteByte(8);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsRecover);
            }
        }
        
        public static byte[] SerializeToBytes(GC_CANCEL_AUTOCOMBAT instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// For IsRecover = true this writes 02 08 01: a length of two followed by the two-byte
        /// body.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_CANCEL_AUTOCOMBAT instance) {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)(data.Length)));
            stream.Write(data, 0, data.Length);
        }

    }
    
    // ----------------------------------
    // Protocol=GC_UPDATE_DAILYDRAWDATA
    [System.Serializable()]
    public class GC_UPDATE_DAILYDRAWDATA {
        
        public static GC_UPDATE_DAILYDRAWDATA Deserialize(System.IO.Stream stream) {
            GC_UPDATE_DAILYDRAWDATA instance = new GC_UPDATE_DAILYDRAWDATA();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static GC_UPDATE_DAILYDRAWDATA DeserializeLengthDelimited(System.IO.Stream stream) {
            GC_UPDATE_DAILYDRAWDATA instance = new GC_UPDATE_DAILYDRAWDATA();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static GC_UPDATE_DAILYDRAWDATA DeserializeLength(System.IO.Stream stream, int length) {
            GC_UPDATE_DAILYDRAWDATA instance = new GC_UPDATE_DAILYDRAWDATA();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static GC_UPDATE_DAILYDRAWDATA Deserialize(byte[] buffer) {
            GC_UPDATE_DAILYDRAWDATA instance = new GC_UPDATE_DAILYDRAWDATA();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        public static GC_UPDATE_DAILYDRAWDATA Deserialize(byte[] buffer, GC_UPDATE_DAILYDRAWDATA instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Field 1 is a repeated integer list sent as one key per element, and field 2 is a single
        /// integer; both travel as varints.
        /// </summary>
        public static GC_UPDATE_DAILYDRAWDATA Deserialize(System.IO.Stream stream, GC_UPDATE_DAILYDRAWDATA instance) {
            // The list is null only if a caller assigned null through the setter; replacing it
            // here goes through that setter too and so raises has_bonusid.
            if ((instance.bonusid == null)) {
                instance.bonusid = new System.Collections.Generic.List<int>();
            }
            for (; ; ){
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    break;
                }
                switch (keyByte) {
                    case 8:
                        // Each key 8 appends one element, so decoding into an existing instance
                        // adds to the elements already in its list rather than replacing them.
                        instance.bonusid.Add(((int)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream))));
                        break;
                    case 16:
                        // The varint is read as 64 bits and cast to int, keeping the low 32 bits:
                        // the ten-byte encoding that Serialize emits for -1 reads back as
                        // 0xFFFFFFFFFFFFFFFF and casts to -1.
                        instance.lotterybonusid = ((int)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream)));
                        break;
                    // A packed list, which arrives under key byte 10 (field 1, wire type 2), is
                    // not decoded; it reaches this branch and its bytes are skipped, so bonusid
                    // gains none of those elements.
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static GC_UPDATE_DAILYDRAWDATA DeserializeLengthDelimited(System.IO.Stream stream, GC_UPDATE_DAILYDRAWDATA instance) {
            // The null guard runs before the prefix is read, so a null list is replaced even when
            // the framed body turns out to be empty.
            if ((instance.bonusid == null)) {
                instance.bonusid = new System.Collections.Generic.List<int>();
            }
            long limit = ((long)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)));
            limit = ((long)(stream.Position + limit));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.bonusid.Add(((int)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream))));
                        break;
                    case 16:
                        instance.lotterybonusid = ((int)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream)));
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static GC_UPDATE_DAILYDRAWDATA DeserializeLength(System.IO.Stream stream, int length, GC_UPDATE_DAILYDRAWDATA instance) {
            if ((instance.bonusid == null)) {
                instance.bonusid = new System.Collections.Generic.List<int>();
            }
            // Given length 4 over the bytes 08 03 10 07, two keys are read, bonusid gains 3,
            // lotterybonusid becomes 7, and the position lands exactly on the limit.
            long limit = ((long)(stream.Position + length));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.bonusid.Add(((int)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream))));
                        break;
                    case 16:
                        instance.lotterybonusid = ((int)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream)));
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        /// <summary>
        /// The initializer gives each new instance an empty list without going through the setter,
        /// so has_bonusid stays false on a fresh object and stays false after Deserialize appends
        /// elements to that list.
        /// </summary>
        private System.Collections.Generic.List<int> m_bonusid = new System.Collections.Generic.List<int>();
        
        private bool m_isHave_lotterybonusid;
        
        private bool m_isHave_bonusid;
        
        private int m_lotterybonusid;
        
        /// <summary>
        /// Reflects only calls to the bonusid setter; the list's contents do not change it, and
        /// Serialize does not consult it.
        /// </summary>
        public bool has_bonusid {
            get {
                return m_isHave_bonusid;
            }
        }
        
        public System.Collections.Generic.List<int> bonusid {
            get {
                return m_bonusid;
            }
            // Stores the caller's list object itself, so later changes through either reference
            // show up in both; assigning null still raises the flag, but Serialize then writes no
            // elements.
            set {
                m_bonusid = value;
                m_isHave_bonusid = true;
            }
        }
        
        public bool has_lotterybonusid {
            get {
                return m_isHave_lotterybonusid;
            }
        }
        
        public int lotterybonusid {
            get {
                return m_lotterybonusid;
            }
            // Each assignment raises the presence flag that Serialize checks before emitting field
            // 2; an explicit 0 is therefore still written, as 10 00.
            set {
                m_lotterybonusid = value;
                m_isHave_lotterybonusid = true;
            }
        }
        
        /// <summary>
        /// Elements go out one key per element, in list order, without packing: a list of 3 and 5
        /// becomes 08 03 08 05.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_UPDATE_DAILYDRAWDATA instance) {
            // The list is written whenever it is non-null, whatever has_bonusid says, and an empty
            // list contributes no bytes.
            if ((instance.bonusid != null)) {
                foreach (int item in instance.bonusid) {
                    stream.WriteByte(8);
                    // Casting a negative int to ulong sign-extends it, so -1 goes out as
                    // 0xFFFFFFFFFFFFFFFF and takes the full ten varint bytes; the reader's cast
                    // back to int restores -1.
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(item)));
                }
            }
            if (instance.has_lotterybonusid) {
                // Key 16 is field 2 with wire type 0, that is (2 << 3) | 0.
                stream.WriteByte(16);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(instance.lotterybonusid)));
            }
        }
        
        /// <summary>
        /// For a list holding 3 and lotterybonusid set to 7 the result is 08 03 10 07.
        /// </summary>
        public static byte[] SerializeToBytes(GC_UPDATE_DAILYDRAWDATA instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// With that four-byte body the output is 04 08 03 10 07, readable by
        /// DeserializeLengthDelimited.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_UPDATE_DAILYDRAWDATA instance) {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)(data.Length)));
            stream.Write(data, 0, data.Length);
        }
    }
    
    // ----------------------------------
    // Protocol=CG_DRAW_DAILYDRAWBONUS
    [System.Serializable()]
    public class CG_DRAW_DAILYDRAWBONUS {

        /// <summary>
        /// Decodes a message with one boolean, bfree, on field 1; when the field is absent a fresh
        /// instance keeps bfree false and has_bfree false.
        /// </summary>
        public static CG_DRAW_DAILYDRAWBONUS Deserialize(System.IO.Stream stream) {
            CG_DRAW_DAILYDRAWBONUS instance = new CG_DRAW_DAILYDRAWBONUS();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS DeserializeLengthDelimited(System.IO.Stream stream) {
            CG_DRAW_DAILYDRAWBONUS instance = new CG_DRAW_DAILYDRAWBONUS();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS DeserializeLength(System.IO.Stream stream, int length) {
            CG_DRAW_DAILYDRAWBONUS instance = new CG_DRAW_DAILYDRAWBONUS();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS Deserialize(byte[] buffer) {
            CG_DRAW_DAILYDRAWBONUS instance = new CG_DRAW_DAILYDRAWBONUS();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS Deserialize(byte[] buffer, CG_DRAW_DAILYDRAWBONUS instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS Deserialize(System.IO.Stream stream, CG_DRAW_DAILYDRAWBONUS instance) {
            for (; ; ){
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    break;
                }
                switch (keyByte) {
                    case 8:
                        // The setter raises has_bfree, so any decoded occurrence of field 1 marks
                        // the value present.
                        instance.bfree = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS DeserializeLengthDelimited(System.IO.Stream stream, CG_DRAW_DAILYDRAWBONUS instance) {
            long limit = ((long)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)));
            // A prefix of 02 followed by 08 01 sets the limit two bytes past the prefix; one key
            // is read and the loop ends on the limit with bfree true.
            limit = ((long)(stream.Position + limit));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.bfree = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static CG_DRAW_DAILYDRAWBONUS DeserializeLength(System.IO.Stream stream, int length, CG_DRAW_DAILYDRAWBONUS instance) {
            // A length of 1 over the bytes 08 01 reads key 8 and then the value byte, which leaves
            // the position one past the limit, so the next check throws "Read past max limit"
            // after bfree has already been set.
            long limit = ((long)(stream.Position + length));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.bfree = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        /// <summary>
        /// Presence flag raised only by the bfree setter, including when Deserialize stores a
        /// decoded value.
        /// </summary>
        private bool m_isHave_bfree;
        
        private bool m_bfree;
        
        public bool has_bfree {
            get {
                return m_isHave_bfree;
            }
        }
        
        /// <summary>
        /// Reading an unset value gives false, the same as an explicit false; has_bfree is the only
        /// way to tell them apart.
        /// </summary>
        public bool bfree {
            get {
                return m_bfree;
            }
            set {
                m_bfree = value;
                m_isHave_bfree = true;
            }
        }
        
        /// <summary>
        /// Unlike GC_CANCEL_AUTOCOMBAT, field 1 is written whether or not bfree was ever set, so
        /// the body is always two bytes, 08 00 for false and 08 01 for true, and decoding it with
        /// this class always sets has_bfree.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, CG_DRAW_DAILYDRAWBONUS instance) {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.bfree);
        }
        
        /// <summary>
        /// Always returns a two-byte array, since Serialize writes field 1 unconditionally.
        /// </summary>
        public static byte[] SerializeToBytes(CG_DRAW_DAILYDRAWBONUS instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Always writes three bytes: the prefix 02 followed by the two-byte body.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, CG_DRAW_DAILYDRAWBONUS instance) {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)(data.Length)));
            stream.Write(data, 0, data.Length);
        }
    }
    
    // ----------------------------------
    // Protocol=CG_GET_DAILYDRAWBONUS
    [System.Serializable()]
    public class CG_GET_DAILYDRAWBONUS {

        /// <summary>
        /// Decodes the same single-boolean layout as CG_DRAW_DAILYDRAWBONUS; the two types produce
        /// identical bytes, so which class reads a body depends on the caller rather than on the
        /// data.
        /// </summary>
        public static CG_GET_DAILYDRAWBONUS Deserialize(System.IO.Stream stream) {
            CG_GET_DAILYDRAWBONUS instance = new CG_GET_DAILYDRAWBONUS();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static CG_GET_DAILYDRAWBONUS DeserializeLengthDelimited(System.IO.Stream stream) {
            CG_GET_DAILYDRAWBONUS instance = new CG_GET_DAILYDRAWBONUS();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static CG_GET_DAILYDRAWBONUS DeserializeLength(System.IO.Stream stream, int length) {
            CG_GET_DAILYDRAWBONUS instance = new CG_GET_DAILYDRAWBONUS();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static CG_GET_DAILYDRAWBONUS Deserialize(byte[] buffer) {
            CG_GET_DAILYDRAWBONUS instance = new CG_GET_DAILYDRAWBONUS();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        public static CG_GET_DAILYDRAWBONUS Deserialize(byte[] buffer, CG_GET_DAILYDRAWBONUS instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Reads until end of stream, so a buffer holding two bodies back to back, 08 00 08 01,
        /// leaves bfree true because the later key overwrites the earlier one.
        /// </summary>
        public static CG_GET_DAILYDRAWBONUS Deserialize(System.IO.Stream stream, CG_GET_DAILYDRAWBONUS instance) {
            for (; ; ){
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    break;
                }
                switch (keyByte) {
                    case 8:
                        instance.bfree = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static CG_GET_DAILYDRAWBONUS DeserializeLengthDelimited(System.IO.Stream stream, CG_GET_DAILYDRAWBONUS instance) {
            // The prefix counts body bytes only, not its own varint bytes, so the limit is
            // measured from the position just after the prefix.
            long limit = ((long)(SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream)));
            limit = ((long)(stream.Position + limit));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        instance.bfree = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        
        public static CG_GET_DAILYDRAWBONUS DeserializeLength(System.IO.Stream stream, int length, CG_GET_DAILYDRAWBONUS instance) {
            // The limit is computed from the stream's current position, so the caller must already
            // have consumed any header in front of the body.
            long limit = ((long)(stream.Position + length));
            for (; ; ){
                if ((stream.Position >= limit)) {
                    if ((stream.Position == limit)) {
                        break;
                    } else {
                        throw new System.InvalidOperationException("Read past max limit");
                    }
                }
                int keyByte = stream.ReadByte();
                if ((keyByte == -1)) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) {
                    case 8:
                        // Field 1 sent as a varint of any other value still goes through ReadBool
                        // here; only the key byte decides the branch.
                        instance.bfree = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        break;
                    default:
                        
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey(((byte)(keyByte)), stream);
                        uint fieldId = key.Field;
                        if ((fieldId == 0)) {
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        }
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            return instance;
        }
        /// <summary>
        /// Presence flag for bfree; this class, like CG_DRAW_DAILYDRAWBONUS, never reads it when
        /// serializing.
        /// </summary>
        private bool m_isHave_bfree;
        
        private bool m_bfree;
        
        public bool has_bfree {
            get {
                return m_isHave_bfree;
            }
        }
        
        /// <summary>
        /// Each assignment, including the one Deserialize makes, raises has_bfree.
        /// </summary>
        public bool bfree {
            get {
                return m_bfree;
            }
            set {
                m_bfree = value;
                m_isHave_bfree = true;
            }
        }
        
        /// <summary>
        /// Field 1 is emitted even for a never-set instance, which then goes out as 08 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, CG_GET_DAILYDRAWBONUS instance) {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.bfree);
        }
        
        /// <summary>
        /// Like the other types, builds the body in a temporary MemoryStream and returns a copy of
        /// it, here always two bytes long.
        /// </summary>
        public static byte[] SerializeToBytes(CG_GET_DAILYDRAWBONUS instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Writing 02 08 00 for a fresh instance; a framed reader on the other side stops right
        /// after those three bytes.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, CG_GET_DAILYDRAWBONUS instance) {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)(data.Length)));
            stream.Write(data, 0, data.Length);
        }
    }
    
}
