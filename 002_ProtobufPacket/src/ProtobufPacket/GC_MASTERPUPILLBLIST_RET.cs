/*
 * Converts a list message between C# objects and the Protocol Buffers wire format. The message
 * holds three varint integers (fields 1 to 3) and a repeated nested _MASTERPUPILLBITEM message
 * (field 4). There are three static readers with the same field switch. They differ only in where
 * they stop: at the end of the stream, at a varint length prefix read from the stream, or at a
 * length the caller gives. Each reader fills an instance through its property setters. Nested
 * items are read by _MASTERPUPILLBITEM.DeserializeLengthDelimited and written by
 * _MASTERPUPILLBITEM.Serialize behind a length prefix. Writing emits fields 1 to 3 in ascending
 * order, then one framed entry per list item.
 */
using System;

namespace ProtobufPacket
{
    /// <summary>
    /// Each scalar is backed by a value field and a bool flag. Within this class only the property
    /// setters raise a flag, and Serialize writes fields 1 to 3 whether or not their flags are set.
    /// </summary>
    [Serializable]
    public class GC_MASTERPUPILLBLIST_RET 
    {
        private bool _m_isHave_lbtype = false;
        private int _m_lbtype;
        private bool _m_isHave_wantedpage = false;
        private int _m_wantedpage;
        private bool _m_isHave_totalItemCount = false;
        private int _m_totalItemCount;
        private bool _m_isHave_lbItems = false;
        /// <summary>
        /// The list starts empty rather than null, so decoding can append to it at once. Items
        /// added through the getter, which is how decoding adds them, leave has_lbItems false.
        /// </summary>
        private System.Collections.Generic.List<_MASTERPUPILLBITEM> _m_lbItems = new System.Collections.Generic.List<_MASTERPUPILLBITEM>();
        public GC_MASTERPUPILLBLIST_RET() {}

        /// <summary>
        /// Reads fields until the stream reports its end, so any bytes after the message are parsed
        /// as more fields of this one.
        /// </summary>
        public static GC_MASTERPUPILLBLIST_RET Deserialize(System.IO.Stream stream)
        {
            GC_MASTERPUPILLBLIST_RET instance = new GC_MASTERPUPILLBLIST_RET();
            GC_MASTERPUPILLBLIST_RET.Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the message body, which is the framing
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static GC_MASTERPUPILLBLIST_RET DeserializeLengthDelimited(System.IO.Stream stream)
        {
            GC_MASTERPUPILLBLIST_RET instance = new GC_MASTERPUPILLBLIST_RET();
            GC_MASTERPUPILLBLIST_RET.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the body length, so no prefix is read from the stream.
        /// </summary>
        public static GC_MASTERPUPILLBLIST_RET DeserializeLength(System.IO.Stream stream, int length)
        {
            GC_MASTERPUPILLBLIST_RET instance = new GC_MASTERPUPILLBLIST_RET();
            GC_MASTERPUPILLBLIST_RET.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the whole array in a MemoryStream and reads to its end. The array must hold one
        /// bare message with no length prefix.
        /// </summary>
        public static GC_MASTERPUPILLBLIST_RET Deserialize(byte[] buffer)
        {
            GC_MASTERPUPILLBLIST_RET instance = new GC_MASTERPUPILLBLIST_RET();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static GC_MASTERPUPILLBLIST_RET Deserialize(byte[] buffer, GC_MASTERPUPILLBLIST_RET instance)
        {
           using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                GC_MASTERPUPILLBLIST_RET.Deserialize(ms, instance);
           return instance;
       }

       /// <summary>
       /// Decodes into an existing instance. A scalar found in the stream overwrites the current
       /// value, and an absent one keeps it. Every field 4 entry is appended to lbItems, so a
       /// reused instance keeps its old items ahead of the new ones.
       /// </summary>
       public static GC_MASTERPUPILLBLIST_RET Deserialize(System.IO.Stream stream, GC_MASTERPUPILLBLIST_RET instance) 
      {
            // Replaces a null list set by a caller. Because this goes through the setter, it also
            // sets has_lbItems.
            if(instance.lbItems == null)
                instance.lbItems = new System.Collections.Generic.List<_MASTERPUPILLBITEM>();
			while (true)
			{
                // Each key is first matched as a single byte, which covers every field here
                // because tags 1 to 15 fit in one varint byte. A result of -1 is the normal end of
                // an unframed message, which may stop between any two fields.
                int keyByte = stream.ReadByte();
                if (keyByte == -1) {
                    break;
                }
                switch (keyByte) { 
                    default:
                    {
                        // Any other byte starts a key that ReadKey completes, possibly over
                        // several bytes. Unknown fields are skipped with SkipKey rather than
                        // rejected, and so are known fields that arrive with a wire type other
                        // than the one matched below. Tag 0 is not a legal protobuf field number
                        // and aborts decoding.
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
                    // Key byte 8 is field 1 with wire type 0 (1 << 3 | 0). The varint is read as
                    // 64 bits and cast down, which keeps the low 32 bits. For example, a value
                    // written from -5 arrives as 0xFFFFFFFFFFFFFFFB and casts back to -5.
                    case 8: {
                        instance.lbtype = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 16 is field 2 as a varint (2 << 3), narrowed the same way.
                    case 16: {
                        instance.wantedpage = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 24 is field 3 as a varint (3 << 3).
                    case 24: {
                        instance.totalItemCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    // Key byte 34 is field 4 with wire type 2 (4 << 3 | 2). The nested reader
                    // consumes its own length prefix and exactly that many bytes, which leaves the
                    // stream at the next key.
                    case 34: {
                        instance.lbItems.Add(_MASTERPUPILLBITEM.DeserializeLengthDelimited(stream));
                        continue;
                    }    
                }
            
			}
        
            return instance;
        }
        
        /// <summary>
        /// The end offset is the varint length plus the position just after it. For example, a
        /// one-byte prefix of 12 read from offset 100 leaves Position at 101 and gives a limit of
        /// 113. The stream must support Position.
        /// </summary>
        public static GC_MASTERPUPILLBLIST_RET DeserializeLengthDelimited(System.IO.Stream stream, GC_MASTERPUPILLBLIST_RET instance) 
                {
            if(instance.lbItems == null)
                instance.lbItems = new System.Collections.Generic.List<_MASTERPUPILLBITEM>();
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
			    // Decoding stops only when it lands exactly on the limit. Landing past it means a
			    // field's data ran over the declared length, which throws
			    // InvalidOperationException.
			    if (stream.Position >= limit) {
			        if (stream.Position == limit) {
			            break;
			        }
			        throw new System.InvalidOperationException("Read past max limit");
			    }
                int keyByte = stream.ReadByte();
                // Inside a framed message, the stream ending before the limit is an error. The
                // unframed reader instead treats end of stream as the normal end.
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
                        instance.lbtype = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 16: {
                        instance.wantedpage = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 24: {
                        instance.totalItemCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 34: {
                        instance.lbItems.Add(_MASTERPUPILLBITEM.DeserializeLengthDelimited(stream));
                        continue;
                    }    
                }
            
			}
        
            return instance;
        }
        
        /// <summary>
        /// The bound comes from the caller instead of the stream. A length of 0 returns at once
        /// without reading.
        /// </summary>
        public static GC_MASTERPUPILLBLIST_RET DeserializeLength(System.IO.Stream stream, int length, GC_MASTERPUPILLBLIST_RET instance) 
                {
            if(instance.lbItems == null)
                instance.lbItems = new System.Collections.Generic.List<_MASTERPUPILLBITEM>();
			// The length is added to the position at entry. For example, Position 40 with a length
			// of 25 gives a limit of 65.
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
                        instance.lbtype = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 16: {
                        instance.wantedpage = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 24: {
                        instance.totalItemCount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }    
                    case 34: {
                        instance.lbItems.Add(_MASTERPUPILLBITEM.DeserializeLengthDelimited(stream));
                        continue;
                    }    
                }
            
			}
        
            return instance;
        }
        

		/// <summary>
		/// Writes fields 1 to 3 even when they were never set, so an unset value goes out as 0.
		/// Each int is widened to ulong with sign extension, so a negative value takes the full ten
		/// varint bytes.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, GC_MASTERPUPILLBLIST_RET instance)
		{
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.lbtype);
        
        
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.wantedpage);
        
        
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.totalItemCount);
        
            // A null list and an empty list both write no field 4 entries.
            if (instance.lbItems != null)
            {
                foreach (_MASTERPUPILLBITEM i in instance.lbItems) {
            
                    stream.WriteByte(34);
                    // Each item is encoded into a temporary buffer first because its byte length
                    // must be written ahead of it.
                    using (var ms = new System.IO.MemoryStream()) {
                        _MASTERPUPILLBITEM.Serialize(ms, i);
                        uint s_size_ = (uint)ms.Length;
                        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, s_size_);
                        // GetBuffer returns the stream's internal array, which may be longer than
                        // the data, so only s_size_ bytes are copied.
                        stream.Write(ms.GetBuffer(), 0, (int)s_size_);
                    }
            
                }
            }
        
        }
        
        /// <summary>
        /// ToArray copies only the written bytes. The result has no length prefix and pairs with
        /// Deserialize(byte[]).
        /// </summary>
        public static byte[] SerializeToBytes(GC_MASTERPUPILLBLIST_RET instance) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                GC_MASTERPUPILLBLIST_RET.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Encodes the whole message first to learn its length, then writes that length as a varint
        /// followed by the bytes. DeserializeLengthDelimited reads this framing back.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_MASTERPUPILLBLIST_RET instance) {
            byte[] buffer = GC_MASTERPUPILLBLIST_RET.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
        /// <summary>
        /// True once the lbtype setter has run, either from caller code or from decoding a field 1
        /// entry. Nothing in this class clears it.
        /// </summary>
        public bool has_lbtype {
            get {
                return _m_isHave_lbtype;
            }
        }

        public int lbtype {
            get { return this._m_lbtype; }
            set {
                this._m_lbtype = value;
                this._m_isHave_lbtype = true;
            }
        }

        public bool has_wantedpage {
            get {
                return _m_isHave_wantedpage;
            }
        }

        public int wantedpage {
            get { return this._m_wantedpage; }
            set {
                this._m_wantedpage = value;
                this._m_isHave_wantedpage = true;
            }
        }

        public bool has_totalItemCount {
            get {
                return _m_isHave_totalItemCount;
            }
        }

        public int totalItemCount {
            get { return this._m_totalItemCount; }
            set {
                this._m_totalItemCount = value;
                this._m_isHave_totalItemCount = true;
            }
        }

        /// <summary>
        /// Reports only whether the setter ran, not whether the list has items.
        /// </summary>
        public bool has_lbItems {
            get {
                return _m_isHave_lbItems;
            }
        }

        /// <summary>
        /// The setter replaces the list reference. If the list is null, Serialize writes no items,
        /// and the next decode into this instance swaps in a new empty list.
        /// </summary>
        public System.Collections.Generic.List<_MASTERPUPILLBITEM> lbItems {
            get { return this._m_lbItems; }
            set {
                this._m_lbItems = value;
                this._m_isHave_lbItems = true;
            }
        }

       
    }
}
