/*
 * Converts a set of message classes to and from the protocol buffers wire format, using the
 * SilentOrbit ProtocolParser helpers for varints, keys and skipping. Each class offers the same
 * static entry points. Overloads that create a new instance wrap the ones that fill a
 * caller-supplied instance, and byte-array overloads wrap a MemoryStream. Three read loops differ
 * only in where they stop: at the end of the stream, after a varint length prefix, or after a
 * caller-given length. HG_TMALL_ORDER and GH_TMALL_ORDER_RET each embed a _TMALLORDER as a
 * length-prefixed nested message, so their reads and writes call into _TMALLORDER's
 * length-delimited methods. Each field has a paired presence flag that only its property setter
 * turns on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace ProtobufPacket {
  #region Messages


  /// <summary>
  /// A message with no fields. Reading consumes and discards every field it finds, and writing
  /// emits nothing, so its plain encoding is zero bytes and its length-delimited encoding is the
  /// single varint byte 0.
  /// </summary>
  [global::System.Serializable]
    public class GC_LOUDSPEAKER_USE
    {
        public GC_LOUDSPEAKER_USE() {}

        /// <summary>
        /// Fills a new instance until the stream ends. The inner call works on that instance in
        /// place, so the object created here is the one returned.
        /// </summary>
        public static GC_LOUDSPEAKER_USE Deserialize(global::System.IO.Stream stream)
        {
            GC_LOUDSPEAKER_USE instance = new GC_LOUDSPEAKER_USE();
            GC_LOUDSPEAKER_USE.Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count in front of the message body; the two-argument overload
        /// below does the bounds checks.
        /// </summary>
        public static GC_LOUDSPEAKER_USE DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            GC_LOUDSPEAKER_USE instance = new GC_LOUDSPEAKER_USE();
            GC_LOUDSPEAKER_USE.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads exactly length bytes from the current position; unlike the prefixed form, the
        /// stream holds no length of its own.
        /// </summary>
        public static GC_LOUDSPEAKER_USE DeserializeLength(global::System.IO.Stream stream, int length)
        {
            GC_LOUDSPEAKER_USE instance = new GC_LOUDSPEAKER_USE();
            GC_LOUDSPEAKER_USE.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The MemoryStream spans the whole array, so the entire buffer is treated as one message;
        /// the stream is disposed as soon as the read loop returns.
        /// </summary>
        public static GC_LOUDSPEAKER_USE Deserialize(byte[] buffer)
        {
            GC_LOUDSPEAKER_USE instance = new GC_LOUDSPEAKER_USE();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                return Deserialize(ms, instance);
        }

        /// <summary>
        /// Same as the single-argument form, but fields are read into the caller's instance rather
        /// than a new one.
        /// </summary>
        public static GC_LOUDSPEAKER_USE Deserialize(byte[] buffer, GC_LOUDSPEAKER_USE instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                return Deserialize(ms, instance);
        }

        /// <summary>
        /// With no fields defined, every key goes the generic way. ReadKey decodes the field number
        /// and wire type, taking more bytes when the key byte has its high bit set, and SkipKey
        /// discards the value according to that wire type.
        /// </summary>
        public static GC_LOUDSPEAKER_USE Deserialize(global::System.IO.Stream stream, GC_LOUDSPEAKER_USE instance)
        {
            while (true)
            {
                // End of stream is the normal exit in this overload, since it has no length to
                // check against.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                // Field number 0 is not allowed in the wire format, so a zero here means the input
                // is corrupt or the read is misaligned.
                if (key.Field == 0u)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static GC_LOUDSPEAKER_USE DeserializeLengthDelimited(global::System.IO.Stream stream, GC_LOUDSPEAKER_USE instance)
        {
            // The prefix is read first and then added to the position just after it, so limit
            // marks the end of the body. For example, a one-byte prefix of 4 read at Position 10
            // leaves Position at 11 and gives limit 15. Reading Position needs a stream that
            // supports it.
            long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data inside the declared body is an error here, unlike in the
                // unbounded overload.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0u)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }

            // A value that crosses the limit leaves Position past it, and this check reports that
            // instead of returning a message read beyond its bounds.
            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }

        public static GC_LOUDSPEAKER_USE DeserializeLength(global::System.IO.Stream stream, int length, GC_LOUDSPEAKER_USE instance)
        {
            // Same bounds handling as the prefixed overload, except that the caller supplies the
            // body length, so nothing is read before the loop.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0u)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }

            if (stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
        }


        /// <summary>
        /// Writes nothing; an empty body is a valid encoding of a message with no fields.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, GC_LOUDSPEAKER_USE instance)
        {
        }

        public static byte[] SerializeToBytes(GC_LOUDSPEAKER_USE instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes the body size as a varint and then the body itself, which is the framing
        /// DeserializeLengthDelimited reads back.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_LOUDSPEAKER_USE instance)
        {
            byte[] data = GC_LOUDSPEAKER_USE.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

    }

  /// <summary>
  /// Seven varint fields numbered 1 to 7. Each private value is paired with an _isHave_ flag that
  /// only its property setter sets, so a flag tells whether the value was ever assigned, either by
  /// a caller or by a read.
  /// </summary>
  [global::System.Serializable]
  public class _TMALLORDER {
    private bool _isHave_orderNo;
    private long _orderNo;
    private bool _isHave_playerGuid;
    private ulong _playerGuid;
    private bool _isHave_goodId;
    private int _goodId;
    private bool _isHave_goodNum;
    private int _goodNum;
    private bool _isHave_worldId;
    private int _worldId;
    private bool _isHave_amount;
    private long _amount;
    private bool _isHave_time;
    private long _time;
    public _TMALLORDER() {}
  
    public static _TMALLORDER Deserialize(global::System.IO.Stream stream)
    {
      _TMALLORDER instance = new _TMALLORDER();
      _TMALLORDER.Deserialize(stream, instance);
      return instance;
    }

    public static _TMALLORDER DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      _TMALLORDER instance = new _TMALLORDER();
      _TMALLORDER.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static _TMALLORDER DeserializeLength(global::System.IO.Stream stream, int length)
    {
      _TMALLORDER instance = new _TMALLORDER();
      _TMALLORDER.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static _TMALLORDER Deserialize(byte[] buffer)
    {
      _TMALLORDER instance = new _TMALLORDER();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static _TMALLORDER Deserialize(byte[] buffer, _TMALLORDER instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Known keys are matched as single raw bytes. Each is the field number shifted left by 3 with
    /// wire type 0 (varint), so 8 is field 1, 16 is field 2, and so on up to 56 for field 7. Any
    /// other byte, including a known field sent with a different wire type, falls through to the
    /// generic ReadKey and SkipKey path.
    /// </summary>
    public static _TMALLORDER Deserialize(global::System.IO.Stream stream, _TMALLORDER instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
            case 8:
                // Values arrive as unsigned 64-bit varints and are cast to the property type. int
                // fields keep only the low 32 bits, so an int written as -1, sign-extended to
                // 0xFFFFFFFFFFFFFFFF, reads back as -1.
                instance.orderNo = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 16:
                instance.playerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 24:
                instance.goodId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 32:
                instance.goodNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 40:
                instance.worldId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 48:
                instance.amount = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 56:
                instance.time = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
        }
        // Handles keys not matched above, including multi-byte keys for field numbers above 15, by
        // skipping their values.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      // Fields missing from the stream keep whatever the instance held before, so reading into an
      // existing instance merges into it.
      return instance;
    }

    public static _TMALLORDER DeserializeLengthDelimited(global::System.IO.Stream stream, _TMALLORDER instance)
    {
      // Same field switch as the unbounded reader, but bounded by a varint length prefix read
      // first.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
            case 8:
                instance.orderNo = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 16:
                instance.playerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 24:
                instance.goodId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 32:
                instance.goodNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 40:
                instance.worldId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 48:
                instance.amount = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 56:
                instance.time = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      // Catches a value that ran past the prefixed length.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      return instance;
    }

    public static _TMALLORDER DeserializeLength(global::System.IO.Stream stream, int length, _TMALLORDER instance)
    {
      // Caller-given length variant of the same field switch; no prefix is read from the stream.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
            case 8:
                instance.orderNo = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 16:
                instance.playerGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 24:
                instance.goodId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 32:
                instance.goodNum = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 40:
                instance.worldId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 48:
                instance.amount = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 56:
                instance.time = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      // Same overrun check as the prefixed reader.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      return instance;
    }

    
    /// <summary>
    /// Writes all seven fields in field order whatever their has_ flags, so an unassigned field
    /// goes out as 0. Each value is cast to ulong before varint encoding. For example, orderNo 5
    /// becomes the bytes 08 05, while goodId -1 becomes 0xFFFFFFFFFFFFFFFF and takes ten varint
    /// bytes after its key byte 24.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, _TMALLORDER instance)
    {
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.orderNo);
        stream.WriteByte(16);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.playerGuid);
      stream.WriteByte(24);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.goodId);
      stream.WriteByte(32);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.goodNum);
      stream.WriteByte(40);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.worldId);
      stream.WriteByte(48);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.amount);
      stream.WriteByte(56);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.time);
    }
    
    /// <summary>
    /// Collects the encoding in a MemoryStream; ToArray returns only the bytes written, not the
    /// stream's spare capacity.
    /// </summary>
    public static byte[] SerializeToBytes(_TMALLORDER instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
      {
        _TMALLORDER.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// The body is built in full first because its varint length has to be written before it.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, _TMALLORDER instance)
    {
      byte[] data = _TMALLORDER.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
      stream.Write(data, 0, data.Length);
    }
  
    /// <summary>
    /// True once orderNo has been assigned; nothing in this class clears it again.
    /// </summary>
    public bool has_orderNo
    {
      get{ return this._isHave_orderNo; }
    }
    
    /// <summary>
    /// The setter marks presence as well, so even assigning 0 makes has_orderNo true.
    /// </summary>
    public long orderNo
    {
      get{ return this._orderNo; }
      set
      {
            this._orderNo = value;
            this._isHave_orderNo = true;
      }
    }
    public bool has_playerGuid
    {
      get{ return this._isHave_playerGuid; }
    }
    
    /// <summary>
    /// Stored as ulong and read with no cast, so the full 64-bit range passes through unchanged.
    /// </summary>
    public ulong playerGuid
    {
      get{ return this._playerGuid; }
      set
      {
            this._playerGuid = value;
            this._isHave_playerGuid = true;
      }
    }
    public bool has_goodId
    {
      get{ return this._isHave_goodId; }
    }
    
    public int goodId
    {
      get{ return this._goodId; }
      set
      {
            this._goodId = value;
            this._isHave_goodId = true;
      }
    }
    public bool has_goodNum
    {
      get{ return this._isHave_goodNum; }
    }
    
    public int goodNum
    {
      get{ return this._goodNum; }
      set
      {
            this._goodNum = value;
            this._isHave_goodNum = true;
      }
    }
    public bool has_worldId
    {
      get{ return this._isHave_worldId; }
    }
    
    public int worldId
    {
      get{ return this._worldId; }
      set
      {
            this._worldId = value;
            this._isHave_worldId = true;
      }
    }
    public bool has_amount
    {
      get{ return this._isHave_amount; }
    }
    
    public long amount
    {
      get{ return this._amount; }
      set
      {
            this._amount = value;
            this._isHave_amount = true;
      }
    }
    public bool has_time
    {
      get{ return this._isHave_time; }
    }
    
    public long time
    {
      get{ return this._time; }
      set
      {
            this._time = value;
            this._isHave_time = true;
      }
    }
  }

  /// <summary>
  /// Carries connid as varint field 1, a nested _TMALLORDER as length-delimited field 2, and the
  /// needCheckGuid bool as varint field 3.
  /// </summary>
  [global::System.Serializable]
  public class HG_TMALL_ORDER {
    private bool _isHave_connid;
    private long _connid;
    private bool _isHave_order;
    private _TMALLORDER _order;
    private bool _isHave_needCheckGuid;
    private bool _needCheckGuid;
    public HG_TMALL_ORDER() {}
  
    public static HG_TMALL_ORDER Deserialize(global::System.IO.Stream stream)
    {
      HG_TMALL_ORDER instance = new HG_TMALL_ORDER();
      HG_TMALL_ORDER.Deserialize(stream, instance);
      return instance;
    }

    public static HG_TMALL_ORDER DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      HG_TMALL_ORDER instance = new HG_TMALL_ORDER();
      HG_TMALL_ORDER.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static HG_TMALL_ORDER DeserializeLength(global::System.IO.Stream stream, int length)
    {
      HG_TMALL_ORDER instance = new HG_TMALL_ORDER();
      HG_TMALL_ORDER.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static HG_TMALL_ORDER Deserialize(byte[] buffer)
    {
      HG_TMALL_ORDER instance = new HG_TMALL_ORDER();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static HG_TMALL_ORDER Deserialize(byte[] buffer, HG_TMALL_ORDER instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Unbounded reader: stops at end of stream and merges into the given instance.
    /// </summary>
    public static HG_TMALL_ORDER Deserialize(global::System.IO.Stream stream, HG_TMALL_ORDER instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        // Key 18 is field 2 with wire type 2 (length-delimited). The nested order therefore starts
        // with its own varint length, which is why _TMALLORDER's length-delimited reader is used
        // and stops at the end of the order.
        switch (keyByte)
        {
            case 8:
                instance.connid = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 18:
                // An order that already exists is filled in place, so repeated field-2 entries
                // merge into one order instead of replacing it.
                if (instance.order == null)
                    instance.order = _TMALLORDER.DeserializeLengthDelimited(stream);
                else
                    _TMALLORDER.DeserializeLengthDelimited(stream, instance.order);
                continue;
            case 24:
                // Key 24 is field 3 as a varint, decoded as a bool by ReadBool.
                instance.needCheckGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
        }
        // Any other key, including one whose wire type does not match the cases above, is decoded
        // and skipped.
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      return instance;
    }

    public static HG_TMALL_ORDER DeserializeLengthDelimited(global::System.IO.Stream stream, HG_TMALL_ORDER instance)
    {
      // Same framing as the other prefixed readers; the nested order's own prefix is checked
      // separately inside _TMALLORDER.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
            case 8:
                instance.connid = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 18:
                if (instance.order == null)
                    instance.order = _TMALLORDER.DeserializeLengthDelimited(stream);
                else
                    _TMALLORDER.DeserializeLengthDelimited(stream, instance.order);
                continue;
            case 24:
                instance.needCheckGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      // Fails if any field, including the nested order, ended past the outer limit.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      return instance;
    }

    public static HG_TMALL_ORDER DeserializeLength(global::System.IO.Stream stream, int length, HG_TMALL_ORDER instance)
    {
      // Caller-given length form; the nested order still carries its own length prefix inside this
      // span.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
            case 8:
                instance.connid = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 18:
                if (instance.order == null)
                    instance.order = _TMALLORDER.DeserializeLengthDelimited(stream);
                else
                    _TMALLORDER.DeserializeLengthDelimited(stream, instance.order);
                continue;
            case 24:
                instance.needCheckGuid = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      return instance;
    }


    /// <summary>
    /// connid is written before order is checked for null, so a missing order throws after that
    /// field has already reached the stream.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, HG_TMALL_ORDER instance)
    {
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.connid);
      if (instance.order == null)
        throw new global::System.ArgumentNullException("order", "Required by proto specification.");
      stream.WriteByte(18);
      // The nested order is encoded into a scratch stream first, because its length prefix has to
      // come before its bytes.
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
      {
          _TMALLORDER.Serialize(ms, instance.order);
          uint length = (uint)ms.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          // GetBuffer exposes the MemoryStream's internal array, which can be longer than the data
          // written, so the write is limited to length; this avoids the copy ToArray would make.
          stream.Write(ms.GetBuffer(), 0, (int)length);
      }
      stream.WriteByte(24);
      // needCheckGuid is written whether or not has_needCheckGuid is set, so an unassigned flag
      // goes out as false.
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.needCheckGuid);
    }
    
    /// <summary>
    /// Any exception from Serialize, such as a null order, passes through to the caller, and the
    /// MemoryStream is still disposed.
    /// </summary>
    public static byte[] SerializeToBytes(HG_TMALL_ORDER instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
      {
        HG_TMALL_ORDER.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Gives the outer message the same varint-length framing that its nested order uses.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, HG_TMALL_ORDER instance)
    {
      byte[] data = HG_TMALL_ORDER.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
      stream.Write(data, 0, data.Length);
    }
  
    public bool has_connid
    {
      get{ return this._isHave_connid; }
    }
    
    /// <summary>
    /// Encoded as ulong, so a negative connid takes ten varint bytes and is restored by the long
    /// cast when read.
    /// </summary>
    public long connid
    {
      get{ return this._connid; }
      set
      {
            this._connid = value;
            this._isHave_connid = true;
      }
    }
    public bool has_order
    {
      get{ return this._isHave_order; }
    }
    
    /// <summary>
    /// Assigning null still sets the presence flag; Serialize checks the value itself, not
    /// has_order.
    /// </summary>
    public _TMALLORDER order
    {
      get{ return this._order; }
      set
      {
            this._order = value;
            this._isHave_order = true;
      }
    }
    public bool has_needCheckGuid
    {
      get{ return this._isHave_needCheckGuid; }
    }
    
    public bool needCheckGuid
    {
      get{ return this._needCheckGuid; }
      set
      {
            this._needCheckGuid = value;
            this._isHave_needCheckGuid = true;
      }
    }
  }

  /// <summary>
  /// Carries ret and connid as varint fields 1 and 2, and the order as length-delimited field 3
  /// with key byte 26.
  /// </summary>
  [global::System.Serializable]
  public class GH_TMALL_ORDER_RET {
    private bool _isHave_ret;
    private int _ret;
    private bool _isHave_connid;
    private long _connid;
    private bool _isHave_order;
    private _TMALLORDER _order;
    public GH_TMALL_ORDER_RET() {}
  
    public static GH_TMALL_ORDER_RET Deserialize(global::System.IO.Stream stream)
    {
      GH_TMALL_ORDER_RET instance = new GH_TMALL_ORDER_RET();
      GH_TMALL_ORDER_RET.Deserialize(stream, instance);
      return instance;
    }

    public static GH_TMALL_ORDER_RET DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      GH_TMALL_ORDER_RET instance = new GH_TMALL_ORDER_RET();
      GH_TMALL_ORDER_RET.DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GH_TMALL_ORDER_RET DeserializeLength(global::System.IO.Stream stream, int length)
    {
      GH_TMALL_ORDER_RET instance = new GH_TMALL_ORDER_RET();
      GH_TMALL_ORDER_RET.DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GH_TMALL_ORDER_RET Deserialize(byte[] buffer)
    {
      GH_TMALL_ORDER_RET instance = new GH_TMALL_ORDER_RET();
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    public static GH_TMALL_ORDER_RET Deserialize(byte[] buffer, GH_TMALL_ORDER_RET instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
        return Deserialize(ms, instance);
    }

    /// <summary>
    /// Same merge behaviour as the other unbounded readers: missing fields keep their earlier
    /// values.
    /// </summary>
    public static GH_TMALL_ORDER_RET Deserialize(global::System.IO.Stream stream, GH_TMALL_ORDER_RET instance)
    {
      while (true)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          break;
        switch (keyByte)
        {
            case 8:
                // ret is cut to its low 32 bits by the int cast, like the int fields of
                // _TMALLORDER.
                instance.ret = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 16:
                instance.connid = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            // 26 is field 3 shifted left by 3 plus wire type 2, so the order is read as a
            // length-prefixed nested message and merged into any existing one.
            case 26:
                if (instance.order == null)
                    instance.order = _TMALLORDER.DeserializeLengthDelimited(stream);
                else
                    _TMALLORDER.DeserializeLengthDelimited(stream, instance.order);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      return instance;
    }

    public static GH_TMALL_ORDER_RET DeserializeLengthDelimited(global::System.IO.Stream stream, GH_TMALL_ORDER_RET instance)
    {
      // Prefixed form: the outer length covers ret, connid and the whole nested order, including
      // that order's own length prefix.
      long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
            case 8:
                instance.ret = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 16:
                instance.connid = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 26:
                if (instance.order == null)
                    instance.order = _TMALLORDER.DeserializeLengthDelimited(stream);
                else
                    _TMALLORDER.DeserializeLengthDelimited(stream, instance.order);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      // Rejects a message whose last field ended past the declared length.
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      return instance;
    }

    public static GH_TMALL_ORDER_RET DeserializeLength(global::System.IO.Stream stream, int length, GH_TMALL_ORDER_RET instance)
    {
      // Caller-given length form of the same reader.
      long limit = stream.Position + length;
      while (stream.Position < limit)
      {
        int keyByte = stream.ReadByte();
        if (keyByte == -1)
          throw new global::System.IO.EndOfStreamException();
        switch (keyByte)
        {
            case 8:
                instance.ret = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 16:
                instance.connid = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                continue;
            case 26:
                if (instance.order == null)
                    instance.order = _TMALLORDER.DeserializeLengthDelimited(stream);
                else
                    _TMALLORDER.DeserializeLengthDelimited(stream, instance.order);
                continue;
        }
        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
        if (key.Field == 0u)
            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
      }
      
      if (stream.Position != limit)
        throw new global::System.InvalidOperationException("Read past max limit");
      return instance;
    }


    /// <summary>
    /// ret and connid are written before the null check on order, so a null order throws after both
    /// are already in the stream.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, GH_TMALL_ORDER_RET instance)
    {
      stream.WriteByte(8);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ret);
        stream.WriteByte(16);
        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong) instance.connid);
      if (instance.order == null)
        throw new global::System.ArgumentNullException("order", "Required by proto specification.");
      stream.WriteByte(26);
      // Encoded into a scratch stream so its size is known before the length prefix is written.
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
      {
          _TMALLORDER.Serialize(ms, instance.order);
          uint length = (uint)ms.Length;
          SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
          // Bounded by length because GetBuffer can return more bytes than were written.
          stream.Write(ms.GetBuffer(), 0, (int)length);
      }
    }
    
    /// <summary>
    /// The returned array holds exactly the encoded bytes of the message.
    /// </summary>
    public static byte[] SerializeToBytes(GH_TMALL_ORDER_RET instance)
    {
      using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
      {
        GH_TMALL_ORDER_RET.Serialize(ms, instance);
        return ms.ToArray();
      }
    }

    /// <summary>
    /// Length-prefixed output, readable with this class's DeserializeLengthDelimited.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GH_TMALL_ORDER_RET instance)
    {
      byte[] data = GH_TMALL_ORDER_RET.SerializeToBytes(instance);
      SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint) data.Length);
      stream.Write(data, 0, data.Length);
    }
  
    /// <summary>
    /// True once ret has been assigned, either directly or by any read that met field 1.
    /// </summary>
    public bool has_ret
    {
      get{ return this._isHave_ret; }
    }
    
    public int ret
    {
      get{ return this._ret; }
      set
      {
            this._ret = value;
            this._isHave_ret = true;
      }
    }
    public bool has_connid
    {
      get{ return this._isHave_connid; }
    }
    
    public long connid
    {
      get{ return this._connid; }
      set
      {
            this._connid = value;
            this._isHave_connid = true;
      }
    }
    public bool has_order
    {
      get{ return this._isHave_order; }
    }
    
    /// <summary>
    /// Unlike the scalar setters, this stores a reference, so the read methods' in-place merges
    /// change the same _TMALLORDER object that callers hold.
    /// </summary>
    public _TMALLORDER order
    {
      get{ return this._order; }
      set
      {
            this._order = value;
            this._isHave_order = true;
      }
    }
  }

  #endregion
  
}

#endregion Designer generated code
