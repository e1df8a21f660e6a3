/*
 * Holds one message with an integer count (protobuf field 1) and a list of integers (field 2), and
 * converts it to and from the protobuf wire format. The factory overloads create a fresh instance
 * and pass it to one of three readers. The readers differ only in where the message ends: at end
 * of stream, after a varint length prefix, or after a byte count the caller gives. Serialize
 * writes the fields, SerializeToBytes buffers that output, and SerializeLengthDelimited puts the
 * buffer's length in front so DeserializeLengthDelimited can read it back.
 */
namespace ProtobufPacket
{
    [global::System.Serializable]
    public class GC_RET_CHANNELINFO
    {
        /// <summary>
        /// Presence flag raised only by the sceneinstcount setter; Serialize never reads it, so an
        /// unset count is still written as 0.
        /// </summary>
        private bool m_isHave_sceneinstcount;
    
        private int m_sceneinstcount = default(int);
        
        private bool m_isHave_sceneactivation;
        /// <summary>
        /// Starts as an empty list, so on a fresh instance the readers' null checks do nothing and
        /// has_sceneactivation stays false even after elements are added.
        /// </summary>
        private global::System.Collections.Generic.List<int> m_sceneactivation = new global::System.Collections.Generic.List<int>();
        
        public GC_RET_CHANNELINFO()
        {
        }
        
        /// <summary>
        /// Treats everything up to the end of the stream as one message, so the stream must hold
        /// nothing after it.
        /// </summary>
        public static GC_RET_CHANNELINFO Deserialize(global::System.IO.Stream stream)
        {
            GC_RET_CHANNELINFO instance = new GC_RET_CHANNELINFO();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static GC_RET_CHANNELINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            GC_RET_CHANNELINFO instance = new GC_RET_CHANNELINFO();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static GC_RET_CHANNELINFO DeserializeLength(global::System.IO.Stream stream, int length)
        {
            GC_RET_CHANNELINFO instance = new GC_RET_CHANNELINFO();
            DeserializeLength(stream, length, instance);
            return instance;
        }

	    /// <summary>
	    /// The whole buffer is parsed as one message; the MemoryStream is disposed before the
	    /// instance is returned.
	    /// </summary>
	    public static GC_RET_CHANNELINFO Deserialize(byte[] buffer)
	    {
			GC_RET_CHANNELINFO instance = new GC_RET_CHANNELINFO();
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
			return instance;
	    }
	    
		/// <summary>
		/// Fills an existing instance rather than starting from defaults, and returns that same
		/// instance.
		/// </summary>
		public static GC_RET_CHANNELINFO Deserialize(byte[] buffer, GC_RET_CHANNELINFO instance)
		{
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
			return instance;
		}
        
        /// <summary>
        /// Merges into instance: fields absent from the stream keep their current values, a
        /// repeated field 1 overwrites so the last one wins, and each field-2 value is appended to
        /// the existing list, which is never cleared.
        /// </summary>
        public static GC_RET_CHANNELINFO Deserialize(global::System.IO.Stream stream, GC_RET_CHANNELINFO instance)
        {
            // Replacing a null list goes through the setter, so in that case has_sceneactivation
            // becomes true even if the stream holds no field 2.
            if(instance.sceneactivation == null)
                instance.sceneactivation = new global::System.Collections.Generic.List<int>();
            while (true)
            {
                // ReadByte returning -1 is the only normal way out of this loop; every case ends
                // in continue.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    // Key byte = field number * 8 + wire type, so 8 is field 1 as a varint. The
                    // ulong is narrowed to int unchecked: a count written as -1 travels as
                    // 0xFFFFFFFFFFFFFFFF and comes back as -1.
                    case 8:
                        instance.sceneinstcount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // 16 is field 2 as a varint; each occurrence appends one element. Field 2 with
                    // any other wire type lands in the default branch and is skipped.
                    case 16:
                        instance.sceneactivation.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 never occurs in valid protobuf, so it signals that the
                        // reader has lost its place in the stream.
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        
                        // Unknown fields are consumed according to their wire type so the next
                        // byte read is again a key.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
        return instance;
        }
        
	    public static GC_RET_CHANNELINFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_RET_CHANNELINFO instance)
	    {
            if(instance.sceneactivation == null)
                instance.sceneactivation = new global::System.Collections.Generic.List<int>();
            // limit becomes an absolute stream position, so the stream must report Position; a
            // prefix of 0 reads no fields.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data before limit is an error here, unlike the stream-to-end
                // reader.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.sceneinstcount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.sceneactivation.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }

            // A value that starts before limit but ends past it leaves Position beyond limit and
            // is rejected here.
            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
		}
		
	    public static GC_RET_CHANNELINFO DeserializeLength(global::System.IO.Stream stream, int length, GC_RET_CHANNELINFO instance)
	    {
            if(instance.sceneactivation == null)
                instance.sceneactivation = new global::System.Collections.Generic.List<int>();
            // Example: Position 10 with length 6 reads up to position 16.
            long limit = stream.Position + length;
			while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.sceneinstcount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.sceneactivation.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }

            if(stream.Position != limit)
                throw new global::System.InvalidOperationException("Read past max limit");
            return instance;
		}
		
        public static void Serialize(global::System.IO.Stream stream, GC_RET_CHANNELINFO instance)
        {
            // The count is always written, and each list element is written as its own key-value
            // pair: count 3 with list [1, 2] gives the bytes 8, 3, 16, 1, 16, 2.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneinstcount);
            // A null list writes no field 2 at all, the same bytes as an empty one.
            if (instance.sceneactivation != null)
            {
                foreach (int element in instance.sceneactivation)
                {
                    stream.WriteByte(16);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
        }
        
        public static byte[] SerializeToBytes(GC_RET_CHANNELINFO instance)
        {
			using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
			{
			    Serialize(ms, instance);
			    // ToArray copies the written bytes before the using block disposes the stream.
			    return ms.ToArray();
			}
        }
        
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_RET_CHANNELINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length goes first as a varint; a 6-byte body is preceded by the single byte 6.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

        public bool has_sceneinstcount
        {
            get { return m_isHave_sceneinstcount; }
        }
        
        public int sceneinstcount
        {
            get { return m_sceneinstcount; }
            // Every assignment marks the field present, including assigning 0; nothing clears the
            // flag.
            set
            {
                m_sceneinstcount = value;
                m_isHave_sceneinstcount = true;
            }
        }
        
        public bool has_sceneactivation
        {
            get { return m_isHave_sceneactivation; }
        }
        
        public global::System.Collections.Generic.List<int> sceneactivation
        {
            get { return m_sceneactivation; }
            // Assigning any list, null included, marks the field present; changing the list's
            // contents does not.
            set
            {
                m_sceneactivation = value;
                m_isHave_sceneactivation = true;
            }
        }
    }
    
}
