/*
 * Encodes and decodes three message types in the protocol buffers wire format, one class per
 * message, each pairing static read and write methods with properties that record whether a field
 * has been set. Reading looks at the single key byte that precedes each field. Known fields are
 * assigned through the property setters and unknown fields are skipped, so a has_ flag becomes
 * true only for a field found in the input or assigned by the caller. The readers differ only in
 * where they stop: at end of stream, after a varint length prefix, or after a length the caller
 * supplies. Writing emits fields in field-number order, nests the soulbody message as a
 * length-prefixed block, and does not consult the has_ flags.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
    [System.Serializable]
    public class GC_UPDATE_SOULBODY
    {
        public GC_UPDATE_SOULBODY()
        {
        }
        /// <summary>
        /// Reads a length-prefixed message into a new instance; the overload below shows how the
        /// prefix bounds the read.
        /// </summary>
        static public GC_UPDATE_SOULBODY DeserializeLengthDelimited(Stream stream)
        {
            GC_UPDATE_SOULBODY instance = new GC_UPDATE_SOULBODY();
            GC_UPDATE_SOULBODY.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        static public GC_UPDATE_SOULBODY DeserializeLengthDelimited(Stream stream,GC_UPDATE_SOULBODY instance)
        {
            // The prefix is a varint byte count, and adding the current position turns it into an
            // absolute end offset: a prefix of 5 read ending at position 10 gives a limit of 15.
            // This relies on Stream.Position, so the stream must support it.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                // Running out of bytes inside the declared length is an error here, unlike the
                // unbounded Deserialize, which treats end of stream as a normal stop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                // Each key byte is (field number << 3) | wire type, so fields 1 to 15 fit in one
                // byte and can be matched directly: 8 is field 1 as a varint, and 18 is field 2
                // length-delimited.
                switch (keyByte)
                {
                    case 8:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits, so a negative index written by Serialize as a sign-extended
                        // ten-byte varint comes back unchanged.
                        instance.index = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        // When soulbody already exists, the nested bytes are merged into it rather
                        // than replacing it, so repeated occurrences of field 2, or reuse of an
                        // instance, accumulate into the same object.
                        if (instance.soulbody == null)
                            instance.soulbody = _SOULBODY.DeserializeLengthDelimited(stream);
                        else
                            _SOULBODY.DeserializeLengthDelimited(stream, instance.soulbody);
                        break;
                    default:
                        // Any other key is decoded in full and its value skipped by wire type, so
                        // extra fields in the input do not stop the read. This includes multi-byte
                        // keys for field numbers above 15 and known field numbers with an
                        // unexpected wire type.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 is not allowed by the wire format, so reaching it means
                        // the reader is out of step with the field boundaries.
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            // A field whose value runs across the limit leaves the position beyond it, and the
            // loop then exits; this check turns that overrun into an exception.
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Reads fields until the stream ends, so the stream must hold exactly this one message
        /// with nothing after it.
        /// </summary>
        static public GC_UPDATE_SOULBODY Deserialize(Stream stream)
        {
            GC_UPDATE_SOULBODY instance = new GC_UPDATE_SOULBODY();
            GC_UPDATE_SOULBODY.Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads exactly length bytes from the current position into a new instance.
        /// </summary>
        static public GC_UPDATE_SOULBODY DeserializeLength(Stream stream, int length)
        {
            GC_UPDATE_SOULBODY instance = new GC_UPDATE_SOULBODY();
            GC_UPDATE_SOULBODY.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Decodes a whole array as one message; the MemoryStream ends where the array ends, which
        /// is what stops the unbounded reader.
        /// </summary>
        static public GC_UPDATE_SOULBODY Deserialize(byte[] buffer)
        {
            GC_UPDATE_SOULBODY instance = new GC_UPDATE_SOULBODY();
            using (var ms = new MemoryStream(buffer))
                GC_UPDATE_SOULBODY.Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Merges the buffer into an existing instance: fields absent from the buffer keep their
        /// current values and has_ flags.
        /// </summary>
        static public GC_UPDATE_SOULBODY Deserialize(byte[] buffer, GC_UPDATE_SOULBODY instance)
        {
            using (var ms = new MemoryStream(buffer))
                GC_UPDATE_SOULBODY.Deserialize(ms, instance);
            return instance;
        }

        static public GC_UPDATE_SOULBODY Deserialize(Stream stream, GC_UPDATE_SOULBODY instance)
        {
            // The break on end of stream sits outside the switch, so it leaves the loop, while the
            // cases use continue to go straight to the next key.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        instance.index = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.soulbody == null)
                            instance.soulbody = _SOULBODY.DeserializeLengthDelimited(stream);
                        else
                            _SOULBODY.DeserializeLengthDelimited(stream, instance.soulbody);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }


        static public GC_UPDATE_SOULBODY DeserializeLength(Stream stream, int length, GC_UPDATE_SOULBODY instance)
        {
            // The caller supplies the byte count, for example from an outer frame header. The
            // limit is an absolute end offset, checked as in DeserializeLengthDelimited.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.index = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        if (instance.soulbody == null)
                            instance.soulbody = _SOULBODY.DeserializeLengthDelimited(stream);
                        else
                            _SOULBODY.DeserializeLengthDelimited(stream, instance.soulbody);
                        break;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Writes field 1 and then field 2 with no outer length prefix; has_index is not consulted,
        /// so an index that was never set is written as 0.
        /// </summary>
        static public void Serialize(Stream stream, GC_UPDATE_SOULBODY instance)
        {
            stream.WriteByte(8);
            // Casting int to ulong sign-extends, so -1 becomes 0xFFFFFFFFFFFFFFFF and takes ten
            // varint bytes, while non-negative values use the usual short form.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.index);
            // This check runs after field 1 is already written, so a caller passing its own stream
            // receives those bytes before the exception; SerializeToBytes simply drops its buffer.
            if (instance.soulbody == null)
                throw new ArgumentNullException("soulbody", "Required by proto specification.");
            stream.WriteByte(18);
            // The nested message goes to a scratch stream first because its byte length has to be
            // written before it.
            using (var msTemp = new MemoryStream())
            {
                _SOULBODY.Serialize(msTemp, instance.soulbody);
                uint sizeTemp = (uint)msTemp.Length;
                ProtocolParser.WriteUInt32(stream, sizeTemp);
                // GetBuffer returns the whole internal array, which can be longer than the data
                // written, so only sizeTemp bytes are copied.
                stream.Write(msTemp.GetBuffer(), 0, (int)sizeTemp);
            }
        }

        /// <summary>
        /// ToArray copies exactly Length bytes into a new array, so the result holds just this
        /// message without slack.
        /// </summary>
        static public byte[] SerializeToBytes(GC_UPDATE_SOULBODY instance)
        {
            using (var ms = new MemoryStream())
            {
                GC_UPDATE_SOULBODY.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes a varint byte count ahead of the message bytes, the form that
        /// DeserializeLengthDelimited reads back.
        /// </summary>
        static public void SerializeLengthDelimited(Stream stream, GC_UPDATE_SOULBODY instance)
        {
            byte[] buffer = GC_UPDATE_SOULBODY.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Each value has a flag that only its property setter sets; nothing here clears a flag,
        /// and assigning null to soulbody still sets it.
        /// </summary>
        private bool m_isHave_index;
        private int m_index;
        private bool m_isHave_soulbody;
        private _SOULBODY m_soulbody;
        /// <summary>
        /// True once index has been assigned, either by the caller or by a reader that found field
        /// 1, even when the value is 0.
        /// </summary>
        public bool has_index
        {
            get { return m_isHave_index; }
        }
        public int index
        {
            get { return m_index; }
            set { m_index = value; m_isHave_index = true; }
        }
        public bool has_soulbody
        {
            get { return m_isHave_soulbody; }
        }
        public _SOULBODY soulbody
        {
            get { return m_soulbody; }
            set { m_soulbody = value; m_isHave_soulbody = true; }
        }
    }
    /// <summary>
    /// Six-field message: fields 1, 2 and 4 are int varints, field 3 is a string that Serialize
    /// requires, and fields 5 and 6 are strings it omits when null.
    /// </summary>
    [System.Serializable]
    public class CG_ANCHOR_SENDGIFT
    {
        public CG_ANCHOR_SENDGIFT()
        {
        }
        /// <summary>
        /// Same length-prefixed read as the other messages, applied to this class's six field keys.
        /// </summary>
        static public CG_ANCHOR_SENDGIFT DeserializeLengthDelimited(Stream stream)
        {
            CG_ANCHOR_SENDGIFT instance = new CG_ANCHOR_SENDGIFT();
            CG_ANCHOR_SENDGIFT.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        static public CG_ANCHOR_SENDGIFT DeserializeLengthDelimited(Stream stream,CG_ANCHOR_SENDGIFT instance)
        {
            // Varint byte count plus the current position gives the absolute offset where this
            // message ends.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                // Keys are (field << 3) | wire type: 8, 16 and 32 are varint fields 1, 2 and 4,
                // while 26, 42 and 50 are length-delimited fields 3, 5 and 6.
                switch (keyByte)
                {
                    case 8:
                        instance.GiftCount = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.RoomId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 26:
                        // String values arrive length-prefixed; Serialize produces them as UTF-8
                        // bytes.
                        instance.PlayerUUID = ProtocolParser.ReadString(stream);
                        break;
                    case 32:
                        instance.AnchorId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 42:
                        instance.Content = ProtocolParser.ReadString(stream);
                        break;
                    case 50:
                        instance.AnchorName = ProtocolParser.ReadString(stream);
                        break;
                    default:
                        // An unrecognised key is skipped rather than rejected, for example a field
                        // 7 varint with key byte 56, or any field numbered above 15.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            // Catches a string or varint that ran past the declared message length.
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Unbounded read: it stops only at end of stream, so trailing bytes from another message
        /// would be parsed as fields of this one.
        /// </summary>
        static public CG_ANCHOR_SENDGIFT Deserialize(Stream stream)
        {
            CG_ANCHOR_SENDGIFT instance = new CG_ANCHOR_SENDGIFT();
            CG_ANCHOR_SENDGIFT.Deserialize(stream, instance);
            return instance;
        }

        static public CG_ANCHOR_SENDGIFT DeserializeLength(Stream stream, int length)
        {
            CG_ANCHOR_SENDGIFT instance = new CG_ANCHOR_SENDGIFT();
            CG_ANCHOR_SENDGIFT.DeserializeLength(stream, length, instance);
            return instance;
        }

        static public CG_ANCHOR_SENDGIFT Deserialize(byte[] buffer)
        {
            CG_ANCHOR_SENDGIFT instance = new CG_ANCHOR_SENDGIFT();
            using (var ms = new MemoryStream(buffer))
                CG_ANCHOR_SENDGIFT.Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Merges into the given instance; fields the buffer lacks keep their earlier values.
        /// </summary>
        static public CG_ANCHOR_SENDGIFT Deserialize(byte[] buffer, CG_ANCHOR_SENDGIFT instance)
        {
            using (var ms = new MemoryStream(buffer))
                CG_ANCHOR_SENDGIFT.Deserialize(ms, instance);
            return instance;
        }

        static public CG_ANCHOR_SENDGIFT Deserialize(Stream stream, CG_ANCHOR_SENDGIFT instance)
        {
            // Same field handling as the bounded readers, except that end of stream is a normal
            // stop rather than an error.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        instance.GiftCount = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.RoomId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        instance.PlayerUUID = ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.AnchorId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.Content = ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        instance.AnchorName = ProtocolParser.ReadString(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }


        static public CG_ANCHOR_SENDGIFT DeserializeLength(Stream stream, int length, CG_ANCHOR_SENDGIFT instance)
        {
            // Caller-supplied length turned into an absolute end offset; the final check rejects
            // any overrun.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.GiftCount = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.RoomId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 26:
                        instance.PlayerUUID = ProtocolParser.ReadString(stream);
                        break;
                    case 32:
                        instance.AnchorId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 42:
                        instance.Content = ProtocolParser.ReadString(stream);
                        break;
                    case 50:
                        instance.AnchorName = ProtocolParser.ReadString(stream);
                        break;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Fields are written in number order. GiftCount, RoomId and AnchorId are always written,
        /// even if never set, while PlayerUUID must be non-null and Content and AnchorName are left
        /// out when null.
        /// </summary>
        static public void Serialize(Stream stream, CG_ANCHOR_SENDGIFT instance)
        {
            stream.WriteByte(8);
            // Same sign extension as the other int fields, so a negative count takes ten bytes on
            // the wire.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.GiftCount);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.RoomId);
            // This throw happens after fields 1 and 2 are already on the stream.
            if (instance.PlayerUUID == null)
                throw new ArgumentNullException("PlayerUUID", "Required by proto specification.");
            stream.WriteByte(26);
            // WriteBytes prefixes the UTF-8 byte count, not the character count; for example, "é"
            // encodes as two bytes, giving a prefix of 2.
            ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerUUID));
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AnchorId);
            // An empty Content is still written, as key 42 followed by length 0; only null omits
            // the field.
            if (instance.Content != null)
            {
                stream.WriteByte(42);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Content));
            }
            if (instance.AnchorName != null)
            {
                stream.WriteByte(50);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.AnchorName));
            }
        }

        /// <summary>
        /// Serializes into a private MemoryStream and returns a copy trimmed to the bytes written.
        /// </summary>
        static public byte[] SerializeToBytes(CG_ANCHOR_SENDGIFT instance)
        {
            using (var ms = new MemoryStream())
            {
                CG_ANCHOR_SENDGIFT.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Prefixes the serialized bytes with their varint length so the message can be read back
        /// with DeserializeLengthDelimited.
        /// </summary>
        static public void SerializeLengthDelimited(Stream stream, CG_ANCHOR_SENDGIFT instance)
        {
            byte[] buffer = CG_ANCHOR_SENDGIFT.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// The has_ flags track assignment only; Serialize decides which strings to write from null
        /// checks, not from these flags.
        /// </summary>
        private bool m_isHave_GiftCount;
        private int m_GiftCount;
        private bool m_isHave_RoomId;
        private int m_RoomId;
        private bool m_isHave_PlayerUUID;
        private string m_PlayerUUID;
        private bool m_isHave_AnchorId;
        private int m_AnchorId;
        private bool m_isHave_Content;
        private string m_Content;
        private bool m_isHave_AnchorName;
        private string m_AnchorName;
        public bool has_GiftCount
        {
            get { return m_isHave_GiftCount; }
        }
        public int GiftCount
        {
            get { return m_GiftCount; }
            set { m_GiftCount = value; m_isHave_GiftCount = true; }
        }
        public bool has_RoomId
        {
            get { return m_isHave_RoomId; }
        }
        public int RoomId
        {
            get { return m_RoomId; }
            set { m_RoomId = value; m_isHave_RoomId = true; }
        }
        public bool has_PlayerUUID
        {
            get { return m_isHave_PlayerUUID; }
        }
        public string PlayerUUID
        {
            get { return m_PlayerUUID; }
            set { m_PlayerUUID = value; m_isHave_PlayerUUID = true; }
        }
        public bool has_AnchorId
        {
            get { return m_isHave_AnchorId; }
        }
        public int AnchorId
        {
            get { return m_AnchorId; }
            set { m_AnchorId = value; m_isHave_AnchorId = true; }
        }
        public bool has_Content
        {
            get { return m_isHave_Content; }
        }
        public string Content
        {
            get { return m_Content; }
            set { m_Content = value; m_isHave_Content = true; }
        }
        public bool has_AnchorName
        {
            get { return m_isHave_AnchorName; }
        }
        public string AnchorName
        {
            get { return m_AnchorName; }
            set { m_AnchorName = value; m_isHave_AnchorName = true; }
        }
    }
    /// <summary>
    /// Two-field message with item id as field 1 and count as field 2, both int varints that
    /// Serialize always writes.
    /// </summary>
    [System.Serializable]
    public class _GSF_GUILDAWARDITEM
    {
        public _GSF_GUILDAWARDITEM()
        {
        }
        /// <summary>
        /// Length-prefixed read into a new instance, the same shape as the other messages.
        /// </summary>
        static public _GSF_GUILDAWARDITEM DeserializeLengthDelimited(Stream stream)
        {
            _GSF_GUILDAWARDITEM instance = new _GSF_GUILDAWARDITEM();
            _GSF_GUILDAWARDITEM.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        static public _GSF_GUILDAWARDITEM DeserializeLengthDelimited(Stream stream,_GSF_GUILDAWARDITEM instance)
        {
            // Varint length plus the current position gives the absolute end offset for the loop
            // and the final check.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                // 8 and 16 are the varint keys for fields 1 and 2. A length-delimited value under
                // field 1 has key byte 10 instead, so it falls to the skip branch.
                switch (keyByte)
                {
                    case 8:
                        // Low 32 bits of the 64-bit varint, so negative ids written by Serialize
                        // round-trip.
                        instance.itemID = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.itemCount = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Reads until end of stream, so the stream must contain only this message.
        /// </summary>
        static public _GSF_GUILDAWARDITEM Deserialize(Stream stream)
        {
            _GSF_GUILDAWARDITEM instance = new _GSF_GUILDAWARDITEM();
            _GSF_GUILDAWARDITEM.Deserialize(stream, instance);
            return instance;
        }

        static public _GSF_GUILDAWARDITEM DeserializeLength(Stream stream, int length)
        {
            _GSF_GUILDAWARDITEM instance = new _GSF_GUILDAWARDITEM();
            _GSF_GUILDAWARDITEM.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The array bounds the read, since the MemoryStream ends with it.
        /// </summary>
        static public _GSF_GUILDAWARDITEM Deserialize(byte[] buffer)
        {
            _GSF_GUILDAWARDITEM instance = new _GSF_GUILDAWARDITEM();
            using (var ms = new MemoryStream(buffer))
                _GSF_GUILDAWARDITEM.Deserialize(ms, instance);
            return instance;
        }
        static public _GSF_GUILDAWARDITEM Deserialize(byte[] buffer, _GSF_GUILDAWARDITEM instance)
        {
            using (var ms = new MemoryStream(buffer))
                _GSF_GUILDAWARDITEM.Deserialize(ms, instance);
            return instance;
        }

        static public _GSF_GUILDAWARDITEM Deserialize(Stream stream, _GSF_GUILDAWARDITEM instance)
        {
            // Unbounded loop: end of stream ends the message, and each case continues to the next
            // key.
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    case 8:
                        instance.itemID = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.itemCount = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }


        static public _GSF_GUILDAWARDITEM DeserializeLength(Stream stream, int length, _GSF_GUILDAWARDITEM instance)
        {
            // Absolute end offset from the caller's length, checked after the loop as in the
            // prefixed reader.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.itemID = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 16:
                        instance.itemCount = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        break;
                }
            }
            if (stream.Position != limit)
                throw new System.InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Always writes both fields, so a fresh instance encodes as keys 8 and 16, each followed
        /// by a single zero byte.
        /// </summary>
        static public void Serialize(Stream stream, _GSF_GUILDAWARDITEM instance)
        {
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.itemID);
            stream.WriteByte(16);
            // Negative counts sign-extend to ten varint bytes, as with the other int fields.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.itemCount);
        }

        /// <summary>
        /// Returns a new array holding only the serialized bytes.
        /// </summary>
        static public byte[] SerializeToBytes(_GSF_GUILDAWARDITEM instance)
        {
            using (var ms = new MemoryStream())
            {
                _GSF_GUILDAWARDITEM.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Adds a varint length prefix so the item can be nested in a larger message or read back
        /// with DeserializeLengthDelimited.
        /// </summary>
        static public void SerializeLengthDelimited(Stream stream, _GSF_GUILDAWARDITEM instance)
        {
            byte[] buffer = _GSF_GUILDAWARDITEM.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Flags are set by the setters only, so after a read they show which of the two fields
        /// appeared in the input.
        /// </summary>
        private bool m_isHave_itemID;
        private int m_itemID;
        private bool m_isHave_itemCount;
        private int m_itemCount;
        public bool has_itemID
        {
            get { return m_isHave_itemID; }
        }
        public int itemID
        {
            get { return m_itemID; }
            set { m_itemID = value; m_isHave_itemID = true; }
        }
        public bool has_itemCount
        {
            get { return m_isHave_itemCount; }
        }
        public int itemCount
        {
            get { return m_itemCount; }
            set { m_itemCount = value; m_isHave_itemCount = true; }
        }
    }
}
