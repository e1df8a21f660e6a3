/*
 * Holds one order record of sixteen numeric and string fields (protobuf fields 1 to 16) and
 * converts it to and from the protobuf wire format. Factory overloads create a fresh instance and
 * pass it to one of three readers. The readers end at end of stream, after a varint length prefix,
 * or after a byte count the caller gives, and all three dispatch on the key byte with the same
 * field table. Serialize writes every field in field-number order and throws for any null string.
 * SerializeToBytes buffers that output, and SerializeLengthDelimited adds the length prefix. Each
 * setter raises a presence flag that a has_ property reports.
 */
namespace ProtobufPacket
{
    [global::System.Serializable]
    public class _OVERSEASORDER
    {
        /// <summary>
        /// Each m_isHave_ flag is raised only by its property setter and read only by the matching
        /// has_ property. Serialize ignores the flags: it writes unset numbers as 0 and throws on
        /// an unset string, which is still null.
        /// </summary>
        private bool m_isHave_orderType;
    
        private int m_orderType = default(int);
        
        private bool m_isHave_orderId;
    
        /// <summary>
        /// String fields default to null, so a fresh instance cannot be serialized until all six
        /// strings are assigned.
        /// </summary>
        private string m_orderId = default(string);
        
        private bool m_isHave_userId;
    
        private string m_userId = default(string);
        
        private bool m_isHave_playerGuid;
    
        /// <summary>
        /// playerGuid is the only unsigned field and the only numeric one read and written without
        /// a cast.
        /// </summary>
        private ulong m_playerGuid = default(ulong);
        
        private bool m_isHave_worldId;
    
        private int m_worldId = default(int);
        
        private bool m_isHave_appOrder;
    
        private string m_appOrder = default(string);
        
        private bool m_isHave_goodId;
    
        private string m_goodId = default(string);
        
        private bool m_isHave_goodNum;
    
        private int m_goodNum = default(int);
        
        private bool m_isHave_goodType;
    
        private int m_goodType = default(int);
        
        private bool m_isHave_currency;
    
        private string m_currency = default(string);
        
        private bool m_isHave_amount;
    
        private long m_amount = default(long);
        
        private bool m_isHave_realcurrency;
    
        private string m_realcurrency = default(string);
        
        private bool m_isHave_realamount;
    
        private long m_realamount = default(long);
        
        private bool m_isHave_yuanbaonum;
    
        private long m_yuanbaonum = default(long);
        
        private bool m_isHave_activityextrayuanbaonum;
    
        private long m_activityextrayuanbaonum = default(long);
        
        private bool m_isHave_time;
    
        private long m_time = default(long);
        
        public _OVERSEASORDER()
        {
        }
        
        /// <summary>
        /// Reads until the end of the stream, so the stream must contain this one message and
        /// nothing after it.
        /// </summary>
        public static _OVERSEASORDER Deserialize(global::System.IO.Stream stream)
        {
            _OVERSEASORDER instance = new _OVERSEASORDER();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects the varint byte count that SerializeLengthDelimited writes ahead of the message.
        /// </summary>
        public static _OVERSEASORDER DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            _OVERSEASORDER instance = new _OVERSEASORDER();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads exactly length bytes from the current position; no prefix is consumed.
        /// </summary>
        public static _OVERSEASORDER DeserializeLength(global::System.IO.Stream stream, int length)
        {
            _OVERSEASORDER instance = new _OVERSEASORDER();
            DeserializeLength(stream, length, instance);
            return instance;
        }

	    /// <summary>
	    /// Parses the whole buffer as one message through a MemoryStream that is disposed before
	    /// returning.
	    /// </summary>
	    public static _OVERSEASORDER Deserialize(byte[] buffer)
	    {
			_OVERSEASORDER instance = new _OVERSEASORDER();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
			return instance;
	    }
	    
		/// <summary>
		/// Fills the given instance instead of a fresh one, so values it already holds survive
		/// unless the buffer sets them.
		/// </summary>
		public static _OVERSEASORDER Deserialize(byte[] buffer, _OVERSEASORDER instance)
		{
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
			return instance;
		}
        
        /// <summary>
        /// Merges into instance: each field found overwrites the current value and raises its flag,
        /// a field repeated in the stream keeps its last value, and fields absent from the stream
        /// are left as they were.
        /// </summary>
        public static _OVERSEASORDER Deserialize(global::System.IO.Stream stream, _OVERSEASORDER instance)
        {
            while (true)
            {
                // End of stream is the normal exit; every path through the switch continues the
                // loop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    // Each single-byte key is field number * 8 + wire type: 8 is field 1 as a
                    // varint, 18 is field 2 with wire type 2 (length-delimited), and so on up to
                    // 120 for field 15.
                    case 8:
                        instance.orderType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Keys with wire type 2 (18, 26, 50, 58, 82, 98) carry the six string fields,
                    // which Serialize encodes as UTF-8.
                    case 18:
                        instance.orderId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 26:
                        instance.userId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        // Field 4 goes straight into the ulong with no narrowing.
                        instance.playerGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        // int fields take the low 32 bits of the varint unchecked, so a value
                        // written from a negative int comes back unchanged.
                        instance.worldId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.appOrder = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 58:
                        instance.goodId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 64:
                        instance.goodNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.goodType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 82:
                        instance.currency = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 88:
                        // The long fields use a plain varint, not zigzag: amount -5 is written as
                        // the ulong 18446744073709551611 in ten bytes, and the (long) cast here
                        // turns it back into -5.
                        instance.amount = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 98:
                        instance.realcurrency = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 104:
                        instance.realamount = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                        instance.yuanbaonum = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 120:
                        // 120 = 15 * 8 is the largest key that fits in one varint byte, which is
                        // why field 16 has no case at this level.
                        instance.activityextrayuanbaonum = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Field 16 and every unknown key arrive here; ReadKey combines this byte
                        // with any following key bytes into a field number and wire type.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        // Inner switch on the decoded field number; a case that reads a value
                        // continues the outer loop directly.
                        switch (key.Field)
                        {
                            // Field number 0 is not valid protobuf and means the reader has lost
                            // its place in the stream.
                            case 0:
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            // Field 16 as a varint has key 16 * 8 + 0 = 128, encoded as the two
                            // bytes 128, 1 that Serialize writes.
                            case 16:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                                instance.time = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            default:
                                // Unknown fields are consumed according to their wire type so the
                                // next byte read is a key again.
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }
        return instance;
        }
        
	    public static _OVERSEASORDER DeserializeLengthDelimited(global::System.IO.Stream stream, _OVERSEASORDER instance)
	    {
            // The prefix is turned into an absolute end position, so the stream must support
            // Position; a prefix of 0 reads no fields and leaves instance unchanged.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			// The loop stops at limit rather than at end of stream, so bytes after the message
			// stay in the stream for the caller.
			while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Data ending before limit is an error here, unlike the stream-to-end reader.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                // Same key table as in Deserialize(Stream, _OVERSEASORDER); a field change has to
                // be made in all three readers and in Serialize.
                switch (keyByte)
                {
                    case 8:
                        instance.orderType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.orderId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 26:
                        instance.userId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.playerGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.worldId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.appOrder = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 58:
                        instance.goodId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 64:
                        instance.goodNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.goodType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 82:
                        instance.currency = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 88:
                        instance.amount = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 98:
                        instance.realcurrency = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 104:
                        instance.realamount = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                        instance.yuanbaonum = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 120:
                        instance.activityextrayuanbaonum = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            case 16:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                                instance.time = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            default:
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            // A value that starts before limit but runs past it leaves Position beyond limit and
            // is rejected here.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
		}
		
	    public static _OVERSEASORDER DeserializeLength(global::System.IO.Stream stream, int length, _OVERSEASORDER instance)
	    {
            // Example: Position 20 with length 30 reads up to position 50, and the same overrun
            // check applies at the end.
            long limit = stream.Position + length;
			while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.orderType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.orderId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 26:
                        instance.userId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.playerGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.worldId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 50:
                        instance.appOrder = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 58:
                        instance.goodId = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 64:
                        instance.goodNum = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.goodType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 82:
                        instance.currency = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 88:
                        instance.amount = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 98:
                        instance.realcurrency = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 104:
                        instance.realamount = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                        instance.yuanbaonum = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 120:
                        instance.activityextrayuanbaonum = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        switch (key.Field)
                        {
                            case 0:
                                throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                            case 16:
                                if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint) break;
                                instance.time = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
                            default:
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
		}
		
        /// <summary>
        /// Writes all sixteen fields in field-number order whatever the has_ flags say; numeric
        /// fields go out even when 0.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, _OVERSEASORDER instance)
        {
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.orderType);
            // Each null string throws, but the fields before it are already in the stream by then.
            // SerializeToBytes throws away its own MemoryStream in that case, while a stream the
            // caller supplies keeps the partial bytes.
            if(instance.orderId == null)
                throw new global::System.ArgumentNullException("orderId", "Required by proto specification.");
            stream.WriteByte(18);
            // Strings are written as UTF-8 under a length-delimited key, so the length carried
            // with them counts bytes, not characters.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.orderId));
            if(instance.userId == null)
                throw new global::System.ArgumentNullException("userId", "Required by proto specification.");
            stream.WriteByte(26);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.userId));
            stream.WriteByte(32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.playerGuid);
            stream.WriteByte(40);
            // int fields are widened to ulong with sign extension, so a negative worldId takes ten
            // bytes on the wire.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.worldId);
            if(instance.appOrder == null)
                throw new global::System.ArgumentNullException("appOrder", "Required by proto specification.");
            stream.WriteByte(50);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.appOrder));
            if(instance.goodId == null)
                throw new global::System.ArgumentNullException("goodId", "Required by proto specification.");
            stream.WriteByte(58);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.goodId));
            stream.WriteByte(64);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.goodNum);
            stream.WriteByte(72);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.goodType);
            if(instance.currency == null)
                throw new global::System.ArgumentNullException("currency", "Required by proto specification.");
            stream.WriteByte(82);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.currency));
            stream.WriteByte(88);
            // long fields are cast to ulong bit for bit, so negative values also take ten bytes.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.amount);
            if(instance.realcurrency == null)
                throw new global::System.ArgumentNullException("realcurrency", "Required by proto specification.");
            stream.WriteByte(98);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.realcurrency));
            stream.WriteByte(104);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.realamount);
            stream.WriteByte(112);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.yuanbaonum);
            stream.WriteByte(120);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.activityextrayuanbaonum);
            // Field 16's key, 128, does not fit in one varint byte and is written as 128, 1.
            stream.Write(new byte[]{128,1}, 0, 2);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.time);
        }
        
        public static byte[] SerializeToBytes(_OVERSEASORDER instance)
        {
			using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
			{
			    Serialize(ms, instance);
			    // ToArray copies the bytes out before the using block disposes the stream.
			    return ms.ToArray();
			}
        }
        
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, _OVERSEASORDER instance)
		{
			// The body is built first so that its length is known; a 40-byte body gets the
			// one-byte prefix 40.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

        /// <summary>
        /// Reports whether orderType was ever assigned, by a reader or by code; Deserialize on a
        /// fresh instance leaves it false when field 1 is absent.
        /// </summary>
        public bool has_orderType
        {
            get { return m_isHave_orderType; }
        }
        
        public int orderType
        {
            get { return m_orderType; }
            set
            {
                m_orderType = value;
                m_isHave_orderType = true;
            }
        }
        
        public bool has_orderId
        {
            get { return m_isHave_orderId; }
        }
        
        /// <summary>
        /// Assigning null still marks the field present, yet Serialize throws for it.
        /// </summary>
        public string orderId
        {
            get { return m_orderId; }
            set
            {
                m_orderId = value;
                m_isHave_orderId = true;
            }
        }
        
        public bool has_userId
        {
            get { return m_isHave_userId; }
        }
        
        public string userId
        {
            get { return m_userId; }
            set
            {
                m_userId = value;
                m_isHave_userId = true;
            }
        }
        
        public bool has_playerGuid
        {
            get { return m_isHave_playerGuid; }
        }
        
        public ulong playerGuid
        {
            get { return m_playerGuid; }
            set
            {
                m_playerGuid = value;
                m_isHave_playerGuid = true;
            }
        }
        
        public bool has_worldId
        {
            get { return m_isHave_worldId; }
        }
        
        public int worldId
        {
            get { return m_worldId; }
            set
            {
                m_worldId = value;
                m_isHave_worldId = true;
            }
        }
        
        public bool has_appOrder
        {
            get { return m_isHave_appOrder; }
        }
        
        public string appOrder
        {
            get { return m_appOrder; }
            set
            {
                m_appOrder = value;
                m_isHave_appOrder = true;
            }
        }
        
        public bool has_goodId
        {
            get { return m_isHave_goodId; }
        }
        
        public string goodId
        {
            get { return m_goodId; }
            set
            {
                m_goodId = value;
                m_isHave_goodId = true;
            }
        }
        
        public bool has_goodNum
        {
            get { return m_isHave_goodNum; }
        }
        
        public int goodNum
        {
            get { return m_goodNum; }
            set
            {
                m_goodNum = value;
                m_isHave_goodNum = true;
            }
        }
        
        public bool has_goodType
        {
            get { return m_isHave_goodType; }
        }
        
        public int goodType
        {
            get { return m_goodType; }
            set
            {
                m_goodType = value;
                m_isHave_goodType = true;
            }
        }
        
        public bool has_currency
        {
            get { return m_isHave_currency; }
        }
        
        public string currency
        {
            get { return m_currency; }
            set
            {
                m_currency = value;
                m_isHave_currency = true;
            }
        }
        
        public bool has_amount
        {
            get { return m_isHave_amount; }
        }
        
        public long amount
        {
            get { return m_amount; }
            set
            {
                m_amount = value;
                m_isHave_amount = true;
            }
        }
        
        public bool has_realcurrency
        {
            get { return m_isHave_realcurrency; }
        }
        
        public string realcurrency
        {
            get { return m_realcurrency; }
            set
            {
                m_realcurrency = value;
                m_isHave_realcurrency = true;
            }
        }
        
        public bool has_realamount
        {
            get { return m_isHave_realamount; }
        }
        
        public long realamount
        {
            get { return m_realamount; }
            set
            {
                m_realamount = value;
                m_isHave_realamount = true;
            }
        }
        
        public bool has_yuanbaonum
        {
            get { return m_isHave_yuanbaonum; }
        }
        
        public long yuanbaonum
        {
            get { return m_yuanbaonum; }
            set
            {
                m_yuanbaonum = value;
                m_isHave_yuanbaonum = true;
            }
        }
        
        public bool has_activityextrayuanbaonum
        {
            get { return m_isHave_activityextrayuanbaonum; }
        }
        
        public long activityextrayuanbaonum
        {
            get { return m_activityextrayuanbaonum; }
            set
            {
                m_activityextrayuanbaonum = value;
                m_isHave_activityextrayuanbaonum = true;
            }
        }
        
        public bool has_time
        {
            get { return m_isHave_time; }
        }
        
        /// <summary>
        /// The only field with a two-byte key; like the other setters, this one marks the field
        /// present on any assignment.
        /// </summary>
        public long time
        {
            get { return m_time; }
            set
            {
                m_time = value;
                m_isHave_time = true;
            }
        }
    }
    
}
