/*
 * Protocol Buffers message classes that convert between objects and the protobuf wire format using
 * the SilentOrbit ProtocolParser helpers. Each class reads in one of three ways: to the end of the
 * stream, up to a varint length prefix, or up to a length the caller gives. Each read dispatches
 * on the key byte and skips fields it does not know. Serialize writes every field in field-number
 * order, and SerializeLengthDelimited adds a length prefix that DeserializeLengthDelimited
 * consumes. GC_ANCHOR_RANKRET nests _ANCHORPLAYERRANKITEM entries as length-delimited submessages,
 * so both sides rely on the same framing. Every property setter also raises a matching has_ flag,
 * so the flags record which fields were assigned.
 */
namespace ProtobufPacket
{
    /// <summary>
    /// Rank entry with two strings (fields 1 and 2) and three varint numbers (fields 3 to 5). The
    /// Serializable attribute only allows .NET runtime serialization of the private fields and has
    /// no effect on the protobuf encoding below.
    /// </summary>
    [System.Serializable]
    public class _ANCHORPLAYERRANKITEM
    {
        /// <summary>
        /// Each value is paired with an m_isHave_ flag. Only the property setters change these
        /// flags, so reading into an instance through the properties marks each field it meets as
        /// present.
        /// </summary>
        private bool m_isHave_PlayerName;
        private string m_PlayerName;
        private bool m_isHave_WorldName;
        private string m_WorldName;
        private bool m_isHave_VipLevel;
        private int m_VipLevel;
        private bool m_isHave_Score;
        private int m_Score;
        private bool m_isHave_PlayerGuid;
        private ulong m_PlayerGuid;

        public _ANCHORPLAYERRANKITEM()
        {
        }

        /// <summary>
        /// Reads fields until the stream reports end of data. Use it only when the stream holds
        /// exactly one message, because it consumes everything after the message too.
        /// </summary>
        public static _ANCHORPLAYERRANKITEM Deserialize(System.IO.Stream stream)
        {
            _ANCHORPLAYERRANKITEM instance = new _ANCHORPLAYERRANKITEM();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message, which is the form
        /// SerializeLengthDelimited writes and the form GC_ANCHOR_RANKRET uses for its nested
        /// entries.
        /// </summary>
        public static _ANCHORPLAYERRANKITEM DeserializeLengthDelimited(
            System.IO.Stream stream)
        {
            _ANCHORPLAYERRANKITEM instance = new _ANCHORPLAYERRANKITEM();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller supplies the byte count instead of reading it from the stream. Reading stops
        /// once the stream position has advanced by that many bytes.
        /// </summary>
        public static _ANCHORPLAYERRANKITEM DeserializeLength(System.IO.Stream stream, int length)
        {
            _ANCHORPLAYERRANKITEM instance = new _ANCHORPLAYERRANKITEM();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the array in a MemoryStream and reads to its end, so the whole array must be one
        /// message with no length prefix.
        /// </summary>
        public static _ANCHORPLAYERRANKITEM Deserialize(byte[] buffer)
        {
            _ANCHORPLAYERRANKITEM instance = new _ANCHORPLAYERRANKITEM();
            using(
                System.IO.MemoryStream ms =  
                    new System.IO.MemoryStream(buffer))
                Deserialize(ms, 
                    instance);
            return instance;
        }

        //Merge into a provided instance. Used for TYPE.MESSAGE
        public static _ANCHORPLAYERRANKITEM Deserialize(
            byte[] buffer, _ANCHORPLAYERRANKITEM instance)
        {
            // Fields found in the buffer overwrite the instance's values and set their has_ flags.
            // Fields absent from the buffer keep whatever the instance held before.
            using(
                System.IO.MemoryStream ms =  
                    new System.IO.MemoryStream(buffer))
                Deserialize(ms, 
                    instance);
            return instance;
        }

        public static _ANCHORPLAYERRANKITEM Deserialize(System.IO.Stream stream,
            _ANCHORPLAYERRANKITEM instance)
        {
            // The loop has no byte limit. A -1 from ReadByte is the only normal exit, so an empty
            // stream returns the instance unchanged.
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // A protobuf key is (field number << 3) | wire type. Fields 1 to 15 encode in one
                // byte, so each known field can be matched directly on that single byte without
                // decoding a varint.
                switch (keyByte)
                {
                    // 10 = field 1 with wire type 2 (length-delimited). ReadString reads the
                    // length and then that many bytes as UTF-8; 18 is the same for field 2.
                    case 10:
                        instance.PlayerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.WorldName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    // 24 = field 3 with wire type 0 (varint). The 64-bit value is cast to int,
                    // which in an unchecked context keeps the low 32 bits, so a -1 written as ten
                    // 0xFF-style bytes reads back as -1.
                    case 24:
                        instance.VipLevel = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.Score = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // 40 = field 5, a varint kept as the full 64-bit value with no narrowing.
                    case 40:
                        instance.PlayerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Reached for unknown fields, for keys of two or more bytes (field numbers of
                    // 16 and above), and for a known field number sent with a different wire type,
                    // such as field 1 as a varint (byte 8). ReadKey takes the first byte and reads
                    // any further key bytes.
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        // A key whose field number is 0 cannot occur in valid protobuf data, so
                        // the stream is treated as out of step, and an exception stops it being
                        // read as garbage.
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        // SkipKey advances past the unknown field's value according to its wire
                        // type, so messages from newer senders with extra fields still parse.
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static _ANCHORPLAYERRANKITEM DeserializeLengthDelimited(System.IO.Stream stream, _ANCHORPLAYERRANKITEM instance)
        {
            // Reads the varint length prefix. Adding the current Position turns it into an
            // absolute end offset, so the stream must support Position.
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // Reaching end of data before the declared length is consumed means the message
                // was truncated, unlike the unbounded reader where end of data is the normal stop.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        instance.PlayerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.WorldName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.VipLevel = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.Score = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.PlayerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            // The last field's value can run past the declared end, because the loop only checks
            // the position between fields. In that case the overshoot is reported instead of
            // silently reading into the next message.
            if(stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        public static _ANCHORPLAYERRANKITEM DeserializeLength(System.IO.Stream stream, int length, _ANCHORPLAYERRANKITEM instance)
        {
            // Same as the length-delimited reader, except the limit comes from the argument. With
            // length 0 the loop does not run and the position check passes.
            long limit = stream.Position + length;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        instance.PlayerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.WorldName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.VipLevel = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.Score = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.PlayerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        /// <summary>
        /// PlayerName and WorldName are required: a null one throws, while an empty string is
        /// written as key plus length 0. The three numeric fields are always written, even when
        /// their has_ flags are false, so unset numbers go out as 0.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, _ANCHORPLAYERRANKITEM instance)
        {
            if(instance.PlayerName == null)
                throw new System.ArgumentNullException("PlayerName", "Required by proto specification.");
            stream.WriteByte(10);
            // WriteBytes writes a varint byte count and then the UTF-8 bytes. For example, "Al"
            // becomes 10, 2, 0x41, 0x6C.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
            if(instance.WorldName == null)
                throw new System.ArgumentNullException("WorldName", "Required by proto specification.");
            stream.WriteByte(18);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.WorldName));
            stream.WriteByte(24);
            // The int is sign-extended to 64 bits before encoding. A negative value such as -1
            // therefore takes ten varint bytes, while 300 takes two (0xAC, 0x02) after the key 24.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.VipLevel);
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.Score);
            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.PlayerGuid);
        }

        /// <summary>
        /// Serializes into a growable MemoryStream and copies out exactly the written bytes.
        /// </summary>
        public static byte[] SerializeToBytes(_ANCHORPLAYERRANKITEM instance)
        {
            using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the body length as a varint followed by the body, which is the framing
        /// DeserializeLengthDelimited expects. For example, a 12-byte body gets the single prefix
        /// byte 12.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, _ANCHORPLAYERRANKITEM instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// True once the setter has run, including during deserialization. It is never cleared, and
        /// assigning null to PlayerName still sets it.
        /// </summary>
        public bool has_PlayerName
        {
            get{ return m_isHave_PlayerName;}
        }
        public string PlayerName
        {
            get{ return m_PlayerName;}
            set{
                m_PlayerName = value;
                m_isHave_PlayerName = true;
            }
        }
        public bool has_WorldName
        {
            get{ return m_isHave_WorldName;}
        }
        public string WorldName
        {
            get{ return m_WorldName;}
            set{
                m_WorldName = value;
                m_isHave_WorldName = true;
            }
        }
        public bool has_VipLevel
        {
            get{ return m_isHave_VipLevel;}
        }
        public int VipLevel
        {
            get{ return m_VipLevel;}
            set{
                m_VipLevel = value;
                m_isHave_VipLevel = true;
            }
        }
        public bool has_Score
        {
            get{ return m_isHave_Score;}
        }
        public int Score
        {
            get{ return m_Score;}
            set{
                m_Score = value;
                m_isHave_Score = true;
            }
        }
        public bool has_PlayerGuid
        {
            get{ return m_isHave_PlayerGuid;}
        }
        public ulong PlayerGuid
        {
            get{ return m_PlayerGuid;}
            set{
                m_PlayerGuid = value;
                m_isHave_PlayerGuid = true;
            }
        }
    }
}





namespace ProtobufPacket
{
    /// <summary>
    /// Rank result message: a varint rank type (field 1) plus two repeated nested-message fields,
    /// AnchorRank (field 2) and AnchorPlayerRank (field 3).
    /// </summary>
    [System.Serializable]
    public class GC_ANCHOR_RANKRET
    {
        /// <summary>
        /// Named rank kinds numbered 0 to 5. RankType itself is stored as a plain int, so values
        /// outside this range are read and written without any check.
        /// </summary>
        public enum RANKTYPE
        {
            ANCHOR_DAY = 0,
            ANCHOR_MONTH = 1,
            ANCHOR_ALL = 2,
            PLAYER_DAY = 3,
            PLAYER_MONTH = 4,
            PLAYER_ALL = 5,
        }

        private bool m_isHave_RankType;
        private int m_RankType;
        private bool m_isHave_AnchorRank;
        /// <summary>
        /// The lists start empty but non-null. Because the has_ flags are set only by the list
        /// setters, a fresh instance reports has_AnchorRank false even after items are added
        /// through the getter.
        /// </summary>
        private System.Collections.Generic.List<_ANCHORRANKITEM> m_AnchorRank = new System.Collections.Generic.List<_ANCHORRANKITEM>();
        private bool m_isHave_AnchorPlayerRank;
        private System.Collections.Generic.List<_ANCHORPLAYERRANKITEM> m_AnchorPlayerRank = new System.Collections.Generic.List<_ANCHORPLAYERRANKITEM>();

        public GC_ANCHOR_RANKRET()
        {
        }

        public static GC_ANCHOR_RANKRET Deserialize(System.IO.Stream stream)
        {
            GC_ANCHOR_RANKRET instance = new GC_ANCHOR_RANKRET();
            Deserialize(stream, instance);
            return instance;
        }

        public static GC_ANCHOR_RANKRET DeserializeLengthDelimited(
            System.IO.Stream stream)
        {
            GC_ANCHOR_RANKRET instance = new GC_ANCHOR_RANKRET();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_ANCHOR_RANKRET DeserializeLength(System.IO.Stream stream, int length)
        {
            GC_ANCHOR_RANKRET instance = new GC_ANCHOR_RANKRET();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GC_ANCHOR_RANKRET Deserialize(byte[] buffer)
        {
            GC_ANCHOR_RANKRET instance = new GC_ANCHOR_RANKRET();
            using(
                System.IO.MemoryStream ms =  
                    new System.IO.MemoryStream(buffer))
                Deserialize(ms, 
                    instance);
            return instance;
        }

        //Merge into a provided instance. Used for TYPE.MESSAGE
        public static GC_ANCHOR_RANKRET Deserialize(
            byte[] buffer, GC_ANCHOR_RANKRET instance)
        {
            using(
                System.IO.MemoryStream ms =  
                    new System.IO.MemoryStream(buffer))
                Deserialize(ms, 
                    instance);
            return instance;
        }

        public static GC_ANCHOR_RANKRET Deserialize(System.IO.Stream stream,
            GC_ANCHOR_RANKRET instance)
        {
            // The setters accept null, so each reader recreates a missing list before the loop
            // calls Add on it. Replacing a null list here also sets the has_ flag.
            if (instance.AnchorRank == null)
                instance.AnchorRank = new System.Collections.Generic.List<_ANCHORRANKITEM>();
            if (instance.AnchorPlayerRank == null)
                instance.AnchorPlayerRank = new System.Collections.Generic.List<_ANCHORPLAYERRANKITEM>();
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 8 = field 1 as a varint. The value is cast to int with the same low-32-bit
                    // rule as the rank item fields.
                    case 8:
                        instance.RankType = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // 18 = field 2, length-delimited. Each occurrence is one whole nested
                        // entry, and reading through that entry's own length prefix leaves the
                        // stream at the next key. Entries are appended, so reading into an
                        // existing instance adds to, rather than replaces, the list.
                        instance.AnchorRank.Add(_ANCHORRANKITEM.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        // 26 = field 3. Each occurrence appends one _ANCHORPLAYERRANKITEM parsed
                        // within its own length prefix, so the nested reader's end-of-data and
                        // overshoot checks apply per entry.
                        instance.AnchorPlayerRank.Add(_ANCHORPLAYERRANKITEM.DeserializeLengthDelimited(stream));
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static GC_ANCHOR_RANKRET DeserializeLengthDelimited(System.IO.Stream stream, GC_ANCHOR_RANKRET instance)
        {
            if (instance.AnchorRank == null)
                instance.AnchorRank = new System.Collections.Generic.List<_ANCHORRANKITEM>();
            if (instance.AnchorPlayerRank == null)
                instance.AnchorPlayerRank = new System.Collections.Generic.List<_ANCHORPLAYERRANKITEM>();
            // The outer length bounds the whole message. Nested entries are also bounded by their
            // own prefixes, which must fit inside it or the final position check fails.
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.RankType = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.AnchorRank.Add(_ANCHORRANKITEM.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.AnchorPlayerRank.Add(_ANCHORPLAYERRANKITEM.DeserializeLengthDelimited(stream));
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        public static GC_ANCHOR_RANKRET DeserializeLength(System.IO.Stream stream, int length, GC_ANCHOR_RANKRET instance)
        {
            if (instance.AnchorRank == null)
                instance.AnchorRank = new System.Collections.Generic.List<_ANCHORRANKITEM>();
            if (instance.AnchorPlayerRank == null)
                instance.AnchorPlayerRank = new System.Collections.Generic.List<_ANCHORPLAYERRANKITEM>();
            // The limit is computed after the lists are ensured but before any byte is read, so it
            // counts from the first key byte.
            long limit = stream.Position + length;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.RankType = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.AnchorRank.Add(_ANCHORRANKITEM.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.AnchorPlayerRank.Add(_ANCHORPLAYERRANKITEM.DeserializeLengthDelimited(stream));
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        /// <summary>
        /// RankType is always written first. Each list item follows as key, varint length and body,
        /// and an empty list writes nothing for its field.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_ANCHOR_RANKRET instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.RankType);
            // A null list is skipped rather than throwing. Once read back, it becomes an empty
            // list.
            if (instance.AnchorRank != null)
            {
                foreach (var item in instance.AnchorRank)
                {
                    stream.WriteByte(18);
                    // Each item is serialized into its own buffer first, because the length prefix
                    // must precede the body and the length is not known until the body is encoded.
                    using (System.IO.MemoryStream _ms1 = new System.IO.MemoryStream())
                    {
                        ProtobufPacket._ANCHORRANKITEM.Serialize(_ms1, item);
                        uint _length1 = (uint) _ms1.Length;
                        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _length1);
                        // GetBuffer returns the stream's internal array, which can be longer than
                        // the data. Only the first _length1 bytes are copied, so no spare capacity
                        // leaks into the output.
                        stream.Write(_ms1.GetBuffer(), 0, (int) _length1);
                    }
                }
            }
            if (instance.AnchorPlayerRank != null)
            {
                foreach (var item in instance.AnchorPlayerRank)
                {
                    stream.WriteByte(26);
                    using (System.IO.MemoryStream _ms2 = new System.IO.MemoryStream())
                    {
                        // Can throw ArgumentNullException if an entry has a null PlayerName or
                        // WorldName. Entries already written stay in the target stream.
                        ProtobufPacket._ANCHORPLAYERRANKITEM.Serialize(_ms2, item);
                        uint _length2 = (uint) _ms2.Length;
                        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, _length2);
                        stream.Write(_ms2.GetBuffer(), 0, (int) _length2);
                    }
                }
            }
        }

        /// <summary>
        /// Produces the message body without a length prefix, suitable for Deserialize(byte[]).
        /// </summary>
        public static byte[] SerializeToBytes(GC_ANCHOR_RANKRET instance)
        {
            using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Prefixes the body with its varint length, matching DeserializeLengthDelimited on the
        /// reading side.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_ANCHOR_RANKRET instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        public bool has_RankType
        {
            get{ return m_isHave_RankType;}
        }
        public int RankType
        {
            get{ return m_RankType;}
            set{
                m_RankType = value;
                m_isHave_RankType = true;
            }
        }
        /// <summary>
        /// Reports whether the AnchorRank setter ran, not whether the list has items. Check
        /// AnchorRank.Count for content.
        /// </summary>
        public bool has_AnchorRank
        {
            get{ return m_isHave_AnchorRank;}
        }
        public System.Collections.Generic.List<_ANCHORRANKITEM> AnchorRank
        {
            get{ return m_AnchorRank;}
            set{
                m_AnchorRank = value;
                m_isHave_AnchorRank = true;
            }
        }
        public bool has_AnchorPlayerRank
        {
            get{ return m_isHave_AnchorPlayerRank;}
        }
        public System.Collections.Generic.List<_ANCHORPLAYERRANKITEM> AnchorPlayerRank
        {
            get{ return m_AnchorPlayerRank;}
            set{
                m_AnchorPlayerRank = value;
                m_isHave_AnchorPlayerRank = true;
            }
        }
    }
}

namespace ProtobufPacket
{
    /// <summary>
    /// Message of three int fields, ObjID, EffectID and tarObjID, encoded as varints under field
    /// numbers 1, 2 and 3.
    /// </summary>
    [System.Serializable]
    public class GC_PLAY_LIANTIAOEFFECT
    {
        /// <summary>
        /// Each value has a presence flag that only its setter raises. Serialize ignores these
        /// flags and writes all three values.
        /// </summary>
        private bool m_isHave_ObjID;
        private int m_ObjID;
        private bool m_isHave_EffectID;
        private int m_EffectID;
        private bool m_isHave_tarObjID;
        private int m_tarObjID;

        public GC_PLAY_LIANTIAOEFFECT()
        {
        }

        public static GC_PLAY_LIANTIAOEFFECT Deserialize(System.IO.Stream stream)
        {
            GC_PLAY_LIANTIAOEFFECT instance = new GC_PLAY_LIANTIAOEFFECT();
            Deserialize(stream, instance);
            return instance;
        }

        public static GC_PLAY_LIANTIAOEFFECT DeserializeLengthDelimited(
            System.IO.Stream stream)
        {
            GC_PLAY_LIANTIAOEFFECT instance = new GC_PLAY_LIANTIAOEFFECT();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_PLAY_LIANTIAOEFFECT DeserializeLength(System.IO.Stream stream, int length)
        {
            GC_PLAY_LIANTIAOEFFECT instance = new GC_PLAY_LIANTIAOEFFECT();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GC_PLAY_LIANTIAOEFFECT Deserialize(byte[] buffer)
        {
            GC_PLAY_LIANTIAOEFFECT instance = new GC_PLAY_LIANTIAOEFFECT();
            using(
                System.IO.MemoryStream ms =  
                    new System.IO.MemoryStream(buffer))
                Deserialize(ms, 
                    instance);
            return instance;
        }

        //Merge into a provided instance. Used for TYPE.MESSAGE
        public static GC_PLAY_LIANTIAOEFFECT Deserialize(
            byte[] buffer, GC_PLAY_LIANTIAOEFFECT instance)
        {
            using(
                System.IO.MemoryStream ms =  
                    new System.IO.MemoryStream(buffer))
                Deserialize(ms, 
                    instance);
            return instance;
        }

        /// <summary>
        /// Reads to end of data. Keys 8, 16 and 24 are fields 1 to 3 with wire type 0, and anything
        /// else goes through ReadKey and SkipKey.
        /// </summary>
        public static GC_PLAY_LIANTIAOEFFECT Deserialize(System.IO.Stream stream,
            GC_PLAY_LIANTIAOEFFECT instance)
        {
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        // The varint is narrowed to int by keeping its low 32 bits. A negative
                        // ObjID written by Serialize therefore round-trips, while a sender's value
                        // above int.MaxValue wraps to a negative number.
                        instance.ObjID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EffectID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.tarObjID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static GC_PLAY_LIANTIAOEFFECT DeserializeLengthDelimited(System.IO.Stream stream, GC_PLAY_LIANTIAOEFFECT instance)
        {
            // The varint prefix gives the body size. The loop stops at that absolute offset, and
            // the overshoot check below rejects a last field that crossed it.
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ObjID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EffectID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.tarObjID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != length)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        public static GC_PLAY_LIANTIAOEFFECT DeserializeLength(System.IO.Stream stream, int length, GC_PLAY_LIANTIAOEFFECT instance)
        {
            // The caller-supplied length replaces the prefix. The reads themselves match the other
            // two readers.
            long limit = stream.Position + length;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.ObjID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.EffectID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.tarObjID = (int) SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte) keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }
        /// <summary>
        /// Always writes all three fields in field order: key 8, 16, 24, each followed by the value
        /// as a varint. With ObjID 5, EffectID 0 and tarObjID 1, for example, the body is 8, 5, 16,
        /// 0, 24, 1.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_PLAY_LIANTIAOEFFECT instance)
        {
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.ObjID);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.EffectID);
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.tarObjID);
        }

        public static byte[] SerializeToBytes(GC_PLAY_LIANTIAOEFFECT instance)
        {
            using(System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Body first, then its byte count as a varint prefix before it. The six-byte example body
        /// above gets the prefix 6.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_PLAY_LIANTIAOEFFECT instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Becomes true when ObjID is assigned, including by any of the readers, and stays true
        /// afterwards.
        /// </summary>
        public bool has_ObjID
        {
            get{ return m_isHave_ObjID;}
        }
        public int ObjID
        {
            get{ return m_ObjID;}
            set{
                m_ObjID = value;
                m_isHave_ObjID = true;
            }
        }
        public bool has_EffectID
        {
            get{ return m_isHave_EffectID;}
        }
        public int EffectID
        {
            get{ return m_EffectID;}
            set{
                m_EffectID = value;
                m_isHave_EffectID = true;
            }
        }
        public bool has_tarObjID
        {
            get{ return m_isHave_tarObjID;}
        }
        public int tarObjID
        {
            get{ return m_tarObjID;}
            set{
                m_tarObjID = value;
                m_isHave_tarObjID = true;
            }
        }
    }
}
