/*
 * Converts one list entry between a C# object and the Protocol Buffers wire format. The entry has
 * thirteen fields: two unsigned 64-bit values, five 32-bit integers, one 64-bit integer, three
 * UTF-8 strings, a repeated integer list and a bool. There are three static readers with the same
 * field switch, differing only in where they stop: at the end of the stream, at a varint length
 * prefix, or at a caller-given length. They set values through property setters, so the has_ flags
 * record which fields arrived. GC_MASTERPUPILLBLIST_RET reads each entry with the length-prefixed
 * reader. Serialize writes the fields in tag order and throws if any string is null, and it writes
 * the bool only when its has_ flag is set.
 */
using System;

namespace ProtobufPacket
{
    /// <summary>
    /// Every value field is paired with a flag that, within this class, only its property setter
    /// raises. Serialize checks only the IsOnline flag and writes every other field regardless.
    /// </summary>
    [Serializable]
    public class _MASTERPUPILLBITEM 
    {
        private bool _m_isHave_playerGuid = false;
        private ulong _m_playerGuid;
        private bool _m_isHave_playerName = false;
        /// <summary>
        /// The three string fields start null, and Serialize throws ArgumentNullException for any
        /// of them still null.
        /// </summary>
        private string _m_playerName;
        private bool _m_isHave_playerViplevel = false;
        private int _m_playerViplevel;
        private bool _m_isHave_playerLevel = false;
        private int _m_playerLevel;
        private bool _m_isHave_playerProfession = false;
        private int _m_playerProfession;
        private bool _m_isHave_playerRoleSex = false;
        private int _m_playerRoleSex;
        private bool _m_isHave_playerCombatValue = false;
        private int _m_playerCombatValue;
        private bool _m_isHave_playerGuildGuid = false;
        private ulong _m_playerGuildGuid;
        private bool _m_isHave_playerGuildName = false;
        private string _m_playerGuildName;
        private bool _m_isHave_editTime = false;
        private long _m_editTime;
        private bool _m_isHave_masterpupilLbs = false;
        /// <summary>
        /// The list starts empty rather than null, and decoding appends through the getter, so
        /// has_masterpupilLbs stays false after a decode that only added elements.
        /// </summary>
        private System.Collections.Generic.List<int> _m_masterpupilLbs = new System.Collections.Generic.List<int>();
        private bool _m_isHave_playerHeadPicName = false;
        private string _m_playerHeadPicName;
        private bool _m_isHave_IsOnline = false;
        /// <summary>
        /// Defaults to false. Until the setter runs, Serialize omits field 13 entirely.
        /// </summary>
        private bool _m_IsOnline;
        public _MASTERPUPILLBITEM() {}

        /// <summary>
        /// Reads fields until the stream reports its end, so the stream must hold just this one
        /// entry.
        /// </summary>
        public static _MASTERPUPILLBITEM Deserialize(System.IO.Stream stream)
        {
            _MASTERPUPILLBITEM instance = new _MASTERPUPILLBITEM();
            _MASTERPUPILLBITEM.Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a varint length prefix and then exactly that many bytes. GC_MASTERPUPILLBLIST_RET
        /// uses this form for each of its field 4 items.
        /// </summary>
        public static _MASTERPUPILLBITEM DeserializeLengthDelimited(System.IO.Stream stream)
        {
            _MASTERPUPILLBITEM instance = new _MASTERPUPILLBITEM();
            _MASTERPUPILLBITEM.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the body length, and no prefix is read.
        /// </summary>
        public static _MASTERPUPILLBITEM DeserializeLength(System.IO.Stream stream, int length)
        {
            _MASTERPUPILLBITEM instance = new _MASTERPUPILLBITEM();
            _MASTERPUPILLBITEM.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the array in a MemoryStream and reads to its end. The array must not begin with a
        /// length prefix.
        /// </summary>
        public static _MASTERPUPILLBITEM Deserialize(byte[] buffer)
        {
            _MASTERPUPILLBITEM instance = new _MASTERPUPILLBITEM();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static _MASTERPUPILLBITEM Deserialize(byte[] buffer, _MASTERPUPILLBITEM instance)
        {
           using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                _MASTERPUPILLBITEM.Deserialize(ms, instance);
           return instance;
       }

       /// <summary>
       /// Decodes into an existing instance. Scalars present in the stream overwrite current
       /// values, and field 11 values are appended after any elements already in masterpupilLbs.
       /// </summary>
       public static _MASTERPUPILLBITEM Deserialize(System.IO.Stream stream, _MASTERPUPILLBITEM instance) 
      {
            // Replaces a null list set by a caller. Because this uses the setter, it also sets
            // has_masterpupilLbs.
            if(instance.masterpupilLbs == null)
                instance.masterpupilLbs = new System.Collections.Generic.List<int>();
			while (true)
			{
                // A result of -1 is the normal end of an unframed entry, even between fields.
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                switch (keyByte) { 
                    default:
                    {
                        // Unmatched key bytes are read in full by ReadKey, and the field is
                        // skipped unless its number is 0, which throws. A packed field 11 (key
                        // byte 90, wire type 2) is not among the single-byte cases, so it is
                        // skipped here too.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field_id = key.Field;
                        switch (field_id) {
                            case 0:
                                throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                            default:
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                        }
                    }    
                    // Key byte 8 is field 1 with wire type 0. The value is stored as ulong without
                    // narrowing, so the full 64-bit range survives.
                    case 8: {
                        instance.playerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 18 is field 2 with wire type 2 (2 << 3 | 2). ReadString consumes
                    // the length prefix and the UTF-8 text.
                    case 18: {
                        instance.playerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    // Key byte 24 is field 3 as a varint. It is narrowed to int, which keeps the
                    // low 32 bits, so a negative value written with sign extension reads back
                    // unchanged.
                    case 24: {
                        instance.playerViplevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 32 is field 4 (4 << 3), narrowed to int.
                    case 32: {
                        instance.playerLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 40 is field 5 (5 << 3), narrowed to int.
                    case 40: {
                        instance.playerProfession = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 48 is field 6 (6 << 3), narrowed to int.
                    case 48: {
                        instance.playerRoleSex = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 56 is field 7 (7 << 3), narrowed to int.
                    case 56: {
                        instance.playerCombatValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 64 is field 8 (8 << 3), kept as a full ulong like field 1.
                    case 64: {
                        instance.playerGuildGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 74 is field 9 with wire type 2 (9 << 3 | 2), read as a
                    // length-prefixed UTF-8 string.
                    case 74: {
                        instance.playerGuildName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    // Key byte 80 is field 10 (10 << 3). The cast to long reinterprets the 64
                    // bits, so a value written from -1 as 0xFFFFFFFFFFFFFFFF reads back as -1.
                    case 80: {
                        instance.editTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 88 is field 11 (11 << 3), one element per occurrence. For example,
                    // three entries holding 4, 7 and 4 produce the list [4, 7, 4], with duplicates
                    // and order kept.
                    case 88: {
                        instance.masterpupilLbs.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    }    
                    // Key byte 98 is field 12 with wire type 2 (12 << 3 | 2), read as a string.
                    case 98: {
                        instance.playerHeadPicName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    // Key byte 104 is field 13 as a varint (13 << 3), decoded by ReadBool.
                    case 104: {
                        instance.IsOnline = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }    
                }
            
			}
        
            return instance;
        }
        
        /// <summary>
        /// Works like the unframed reader, but it first reads a varint length and stops exactly at
        /// that many bytes past the prefix.
        /// </summary>
        public static _MASTERPUPILLBITEM DeserializeLengthDelimited(System.IO.Stream stream, _MASTERPUPILLBITEM instance) 
                {
            if(instance.masterpupilLbs == null)
                instance.masterpupilLbs = new System.Collections.Generic.List<int>();
			// The limit is absolute. For example, a prefix of 30 that leaves Position at 51 gives
			// a limit of 81.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
			    // Reaching the limit exactly ends the entry. Overshooting it means a field's data
			    // ran past the declared length, which throws InvalidOperationException.
			    if (stream.Position >= limit) {
			        if (stream.Position == limit) {
			            break;
			        }
			        throw new System.InvalidOperationException("Read past max limit");
			    }
                int keyByte = stream.ReadByte();
                // In a framed entry, the stream ending before the limit throws
                // EndOfStreamException instead of ending quietly.
                if (keyByte == -1) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) { 
                    default:
                    {
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field_id = key.Field;
                        switch (field_id) {
                            case 0:
                                throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                            default:
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                        }
                    }    
                    case 8: {
                        instance.playerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 18: {
                        instance.playerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    case 24: {
                        instance.playerViplevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 32: {
                        instance.playerLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 40: {
                        instance.playerProfession = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 48: {
                        instance.playerRoleSex = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 56: {
                        instance.playerCombatValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 64: {
                        instance.playerGuildGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 74: {
                        instance.playerGuildName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    case 80: {
                        instance.editTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 88: {
                        instance.masterpupilLbs.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    }    
                    case 98: {
                        instance.playerHeadPicName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    case 104: {
                        instance.IsOnline = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }    
                }
            
			}
        
            return instance;
        }
        
        /// <summary>
        /// The bound comes from the caller. A length of 0 returns without reading anything.
        /// </summary>
        public static _MASTERPUPILLBITEM DeserializeLength(System.IO.Stream stream, int length, _MASTERPUPILLBITEM instance) 
                {
            if(instance.masterpupilLbs == null)
                instance.masterpupilLbs = new System.Collections.Generic.List<int>();
			// For example, a caller passing 18 at Position 200 sets the limit to 218.
			long limit = stream.Position + length;
			while (true)
			{
			    if (stream.Position >= limit) {
			        if (stream.Position == limit) {
			            break;
			        }
			        throw new System.InvalidOperationException("Read past max limit");
			    }
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    throw new System.IO.EndOfStreamException();
                }
                switch (keyByte) { 
                    default:
                    {
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field_id = key.Field;
                        switch (field_id) {
                            case 0:
                                throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                            default:
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                        }
                    }    
                    case 8: {
                        instance.playerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 18: {
                        instance.playerName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    case 24: {
                        instance.playerViplevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 32: {
                        instance.playerLevel = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 40: {
                        instance.playerProfession = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 48: {
                        instance.playerRoleSex = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 56: {
                        instance.playerCombatValue = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 64: {
                        instance.playerGuildGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 74: {
                        instance.playerGuildName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    case 80: {
                        instance.editTime = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 88: {
                        instance.masterpupilLbs.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    }    
                    case 98: {
                        instance.playerHeadPicName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }    
                    case 104: {
                        instance.IsOnline = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }    
                }
            
			}
        
            return instance;
        }
        

		/// <summary>
		/// Writes fields 1 to 10 and 12 in every call, field 11 once per element, and field 13 only
		/// when flagged. Numeric fields that were never set go out as their default 0.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, _MASTERPUPILLBITEM instance)
		{
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerGuid);
        
        
            // This check runs after field 1 has already been written, so a missing name leaves a
            // partial entry on the target stream when the exception is thrown.
            if (instance.playerName == null)
                throw new System.ArgumentNullException("playerName", "Required by proto specification.");
            stream.WriteByte(18);
            // WriteBytes writes the UTF-8 byte count as a varint, then the bytes. The count is
            // bytes, not characters: "aé" gives 3, because é takes two bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.playerName));
        
        
            stream.WriteByte(24);
            // The int is widened to ulong with sign extension, so a negative value takes ten
            // varint bytes while a small positive one takes one.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerViplevel);
        
        
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerLevel);
        
        
            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerProfession);
        
        
            stream.WriteByte(48);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerRoleSex);
        
        
            stream.WriteByte(56);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerCombatValue);
        
        
            stream.WriteByte(64);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerGuildGuid);
        
        
            // This check runs only after fields 1 to 8 have been written to the stream.
            if (instance.playerGuildName == null)
                throw new System.ArgumentNullException("playerGuildName", "Required by proto specification.");
            stream.WriteByte(74);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.playerGuildName));
        
        
            stream.WriteByte(80);
            // The long-to-ulong cast keeps the bit pattern, which the reader's cast back to long
            // restores.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.editTime);
        
            // A null or empty list writes nothing for field 11. Each element gets its own key byte
            // 88 rather than one packed block, which matches the single-element case the readers
            // handle.
            if (instance.masterpupilLbs != null)
            {
                foreach (int i in instance.masterpupilLbs) {
            
                    stream.WriteByte(88);
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)i);
            
                }
            }
        
            // This check runs after fields 1 to 11 have been written.
            if (instance.playerHeadPicName == null)
                throw new System.ArgumentNullException("playerHeadPicName", "Required by proto specification.");
            stream.WriteByte(98);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.playerHeadPicName));
        
        
            // This is the only field the writer makes conditional. When it is omitted, a reader
            // leaves IsOnline false and has_IsOnline false.
            if (instance.has_IsOnline) {
                stream.WriteByte(104);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsOnline);
            }
        
        }
        
        /// <summary>
        /// ToArray copies only the written bytes, with no length prefix. If Serialize throws, the
        /// partial buffer is discarded with the stream.
        /// </summary>
        public static byte[] SerializeToBytes(_MASTERPUPILLBITEM instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                _MASTERPUPILLBITEM.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Encodes the entry first to learn its length, then writes that length as a varint and the
        /// bytes. DeserializeLengthDelimited reads this framing.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, _MASTERPUPILLBITEM instance) {
            byte[] buffer = _MASTERPUPILLBITEM.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
        /// <summary>
        /// True once the setter has run, whether from caller code or from decoding field 1. Nothing
        /// in this class resets it.
        /// </summary>
        public bool has_playerGuid {
            get {
                return _m_isHave_playerGuid;
            }
        }

        public ulong playerGuid {
            get { return this._m_playerGuid; }
            set {
                this._m_playerGuid = value;
                this._m_isHave_playerGuid = true;
            }
        }

        public bool has_playerName {
            get {
                return _m_isHave_playerName;
            }
        }

        public string playerName {
            get { return this._m_playerName; }
            set {
                this._m_playerName = value;
                this._m_isHave_playerName = true;
            }
        }

        public bool has_playerViplevel {
            get {
                return _m_isHave_playerViplevel;
            }
        }

        public int playerViplevel {
            get { return this._m_playerViplevel; }
            set {
                this._m_playerViplevel = value;
                this._m_isHave_playerViplevel = true;
            }
        }

        public bool has_playerLevel {
            get {
                return _m_isHave_playerLevel;
            }
        }

        public int playerLevel {
            get { return this._m_playerLevel; }
            set {
                this._m_playerLevel = value;
                this._m_isHave_playerLevel = true;
            }
        }

        public bool has_playerProfession {
            get {
                return _m_isHave_playerProfession;
            }
        }

        public int playerProfession {
            get { return this._m_playerProfession; }
            set {
                this._m_playerProfession = value;
                this._m_isHave_playerProfession = true;
            }
        }

        public bool has_playerRoleSex {
            get {
                return _m_isHave_playerRoleSex;
            }
        }

        public int playerRoleSex {
            get { return this._m_playerRoleSex; }
            set {
                this._m_playerRoleSex = value;
                this._m_isHave_playerRoleSex = true;
            }
        }

        public bool has_playerCombatValue {
            get {
                return _m_isHave_playerCombatValue;
            }
        }

        public int playerCombatValue {
            get { return this._m_playerCombatValue; }
            set {
                this._m_playerCombatValue = value;
                this._m_isHave_playerCombatValue = true;
            }
        }

        public bool has_playerGuildGuid {
            get {
                return _m_isHave_playerGuildGuid;
            }
        }

        public ulong playerGuildGuid {
            get { return this._m_playerGuildGuid; }
            set {
                this._m_playerGuildGuid = value;
                this._m_isHave_playerGuildGuid = true;
            }
        }

        public bool has_playerGuildName {
            get {
                return _m_isHave_playerGuildName;
            }
        }

        public string playerGuildName {
            get { return this._m_playerGuildName; }
            set {
                this._m_playerGuildName = value;
                this._m_isHave_playerGuildName = true;
            }
        }

        public bool has_editTime {
            get {
                return _m_isHave_editTime;
            }
        }

        public long editTime {
            get { return this._m_editTime; }
            set {
                this._m_editTime = value;
                this._m_isHave_editTime = true;
            }
        }

        public bool has_masterpupilLbs {
            get {
                return _m_isHave_masterpupilLbs;
            }
        }

        /// <summary>
        /// Assigning null is accepted. Serialize then writes no field 11, and the next decode into
        /// this instance swaps in an empty list.
        /// </summary>
        public System.Collections.Generic.List<int> masterpupilLbs {
            get { return this._m_masterpupilLbs; }
            set {
                this._m_masterpupilLbs = value;
                this._m_isHave_masterpupilLbs = true;
            }
        }

        public bool has_playerHeadPicName {
            get {
                return _m_isHave_playerHeadPicName;
            }
        }

        public string playerHeadPicName {
            get { return this._m_playerHeadPicName; }
            set {
                this._m_playerHeadPicName = value;
                this._m_isHave_playerHeadPicName = true;
            }
        }

        public bool has_IsOnline {
            get {
                return _m_isHave_IsOnline;
            }
        }

        /// <summary>
        /// The setter raises the flag that Serialize checks. Setting false still makes field 13
        /// appear in the output with the value false.
        /// </summary>
        public bool IsOnline {
            get { return this._m_IsOnline; }
            set {
                this._m_IsOnline = value;
                this._m_isHave_IsOnline = true;
            }
        }

       
    }
}
