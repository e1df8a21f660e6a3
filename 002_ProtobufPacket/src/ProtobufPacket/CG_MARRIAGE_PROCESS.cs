/*
 * Encodes a type code and a 64-bit target guid as a two-field protobuf message, converting it with
 * the SilentOrbit ProtocolParser helpers. The static Deserialize overloads either wrap an array in
 * a memory stream or allocate an instance. They then run one of three loops, which end at the
 * stream's end, at a length prefix, or at a length supplied by the caller. The property setters
 * record presence in has_ flags as the loops assign values. Serialize writes both fields every
 * time, and SerializeLengthDelimited buffers that output so its length can go first.
 */
namespace ProtobufPacket
{
    [global::System.Serializable]
    public class CG_MARRIAGE_PROCESS
    {
        /// <summary>
        /// Presence flags: false until the matching setter runs, then true for the life of the
        /// instance.
        /// </summary>
        private bool m_isHave_type = false;
        private int m_type;
        private bool m_isHave_targetguid = false;
        /// <summary>
        /// Kept as ulong, so the full 64-bit varint survives a round trip without truncation.
        /// </summary>
        private ulong m_targetguid;

        public CG_MARRIAGE_PROCESS() { }
        public static CG_MARRIAGE_PROCESS Deserialize(global::System.IO.Stream stream)
        {
            CG_MARRIAGE_PROCESS instance = new CG_MARRIAGE_PROCESS();
            Deserialize(stream, instance);
            return instance;
        }
        public static CG_MARRIAGE_PROCESS DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            CG_MARRIAGE_PROCESS instance = new CG_MARRIAGE_PROCESS();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static CG_MARRIAGE_PROCESS DeserializeLength(global::System.IO.Stream stream, int length)
        {
            CG_MARRIAGE_PROCESS instance = new CG_MARRIAGE_PROCESS();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The array is wrapped in a stream, read, and the stream is disposed afterwards.
        /// </summary>
        public static CG_MARRIAGE_PROCESS Deserialize(byte[] buffer)
        {
            CG_MARRIAGE_PROCESS instance = new CG_MARRIAGE_PROCESS();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Merges into instance: fields not present in buffer keep their earlier values.
        /// </summary>
        public static CG_MARRIAGE_PROCESS Deserialize(byte[] buffer, CG_MARRIAGE_PROCESS instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads key by key until ReadByte returns -1; 8 is field 1 and 16 is field 2, both with
        /// the varint wire type.
        /// </summary>
        public static CG_MARRIAGE_PROCESS Deserialize(global::System.IO.Stream stream, CG_MARRIAGE_PROCESS instance)
        {
            while (true)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    case -1:
                        goto done;
                    case 8:
                        // Truncated from 64 to 32 bits, so a value of 4294967297 (2^32 + 1) would
                        // become 1.
                        instance.type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // No cast here, so the varint is stored whole; bytes 80 80 80 80 10 give
                        // 2^32.
                        instance.targetguid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                // Any other byte starts an unrecognised key. ReadKey completes it from the byte
                // already consumed, and SkipKey jumps over its value according to the wire type.
                var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                if (keyKey.Field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);
            }

        done:
            return instance;

        }
        public static CG_MARRIAGE_PROCESS DeserializeLengthDelimited(global::System.IO.Stream stream, CG_MARRIAGE_PROCESS instance)
        {
            // The prefix gives the payload size, and adding the position after the prefix yields
            // the absolute end offset.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Ending exactly on limit finishes the message; overshooting means a field ran
                // past the stated size.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                int key = stream.ReadByte();
                // Running out of data before limit means the message is truncated.
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case -1:
                        goto done;
                    case 8:
                        instance.type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.targetguid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                if (keyKey.Field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);
            }
        done:
            return instance;
        }
        public static CG_MARRIAGE_PROCESS DeserializeLength(global::System.IO.Stream stream, int length, CG_MARRIAGE_PROCESS instance)
        {
            // The caller supplies the size, so no prefix is consumed; the stream must report
            // Position.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::System.InvalidOperationException("Read past max limit");
                }
                int key = stream.ReadByte();
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case -1:
                        goto done;
                    case 8:
                        instance.type = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.targetguid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }

                var keyKey = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                if (keyKey.Field == 0)
                    throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyKey);
            }
        done:
            return instance;
        }
        public static void Serialize(global::System.IO.Stream stream, CG_MARRIAGE_PROCESS instance)
        {
            // Both fields are written regardless of the has_ flags, so unset ones go out as 0;
            // type 2 and targetguid 5 give 08 02 10 05.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.type));
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.targetguid);
        }
        public static byte[] SerializeToBytes(CG_MARRIAGE_PROCESS instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_MARRIAGE_PROCESS instance)
        {
            // Buffering gives the byte count needed for the prefix; the example above goes out as
            // 04 08 02 10 05.
            byte[] buffer = CG_MARRIAGE_PROCESS.SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        public bool has_type
        {
            get
            {
                return m_isHave_type;
            }
        }

        public int type
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
                m_isHave_type = true;
            }
        }

        public bool has_targetguid
        {
            get
            {
                return m_isHave_targetguid;
            }
        }

        /// <summary>
        /// Any assignment, even of 0, makes has_targetguid true.
        /// </summary>
        public ulong targetguid
        {
            get
            {
                return m_targetguid;
            }
            set
            {
                m_targetguid = value;
                m_isHave_targetguid = true;
            }
        }
    }
}
