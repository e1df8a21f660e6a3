/*
 * Holds two optional integers, objId and animId, and converts them to and from protocol buffer
 * bytes with the SilentOrbit ProtocolParser. The Deserialize overloads create or reuse an instance
 * and run one of three loops. These loops end at end of stream, at a varint length prefix, or at a
 * caller-given length. Each loop recognizes field 1 and field 2 in any order and skips other
 * fields. Serialize writes both fields, field 1 first, and the byte and length-prefixed writers
 * wrap it.
 */
namespace ProtobufPacket {
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;

    [Serializable]
    public class GC_STOPANIM {
        /// <summary>
        /// Set by the objId setter; nothing in this class clears it.
        /// </summary>
        private bool m_isHave_objId;
        private int m_objId;
        /// <summary>
        /// Set by the animId setter; nothing in this class clears it.
        /// </summary>
        private bool m_isHave_animId;
        private int m_animId;

        public GC_STOPANIM() {
        }

        public static GC_STOPANIM Deserialize(Stream stream) {
            GC_STOPANIM instance = new GC_STOPANIM();
            Deserialize(stream, instance);
            return instance;
        }

        public static GC_STOPANIM DeserializeLengthDelimited(Stream stream) {
            GC_STOPANIM instance = new GC_STOPANIM();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_STOPANIM DeserializeLength(Stream stream, int length) {
            GC_STOPANIM instance = new GC_STOPANIM();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GC_STOPANIM Deserialize(byte[] buffer) {
            GC_STOPANIM instance = new GC_STOPANIM();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills an existing instance, so a field absent from the buffer keeps its earlier value
        /// and has-flag.
        /// </summary>
        public static GC_STOPANIM Deserialize(byte[] buffer, GC_STOPANIM instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until ReadByte returns -1, so the rest of the stream counts as one message; an
        /// empty stream changes nothing.
        /// </summary>
        public static GC_STOPANIM Deserialize(Stream stream, GC_STOPANIM instance) {
            int field;
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                switch (keyByte)
                {
                    // Key byte 8 is field 1, varint: (1 << 3) | 0. The value is read as 64 bits
                    // and cast to int, keeping the low 32 bits.
                    case 8:
                        instance.objId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Key byte 16 is field 2, varint: (2 << 3) | 0 = 16. Since each case simply
                    // assigns, the fields may arrive in either order, and a repeated field keeps
                    // its last value.
                    case 16:
                        instance.animId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                // Keys other than 8 and 16 are decoded from this byte onward and their values
                // skipped; field 0 throws.
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                field = (int)key.Field;
                if (field != 0)
                {
                    ProtocolParser.SkipKey(stream, key);
                }
                else
                {
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            return instance;
        }

        public static GC_STOPANIM DeserializeLengthDelimited(Stream stream, GC_STOPANIM instance) {
            // Limit is the prefix value plus the position after the prefix: a prefix of 4 that
            // ends at position 1 gives limit 5, which exactly covers 08 05 10 03.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            int field;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    // A position past the limit means a value crossed the declared message end.
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // Hitting end of stream before the limit counts as truncated input.
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.objId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.animId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                field = (int)key.Field;
                if (field != 0)
                {
                    ProtocolParser.SkipKey(stream, key);
                }
                else
                {
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            return instance;
        }

        public static GC_STOPANIM DeserializeLength(Stream stream, int length, GC_STOPANIM instance) {
            // Same bounded loop as DeserializeLengthDelimited, but the length comes from the
            // caller instead of a prefix.
            long limit = stream.Position + length;
            int field;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.objId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.animId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                field = (int)key.Field;
                if (field != 0)
                {
                    ProtocolParser.SkipKey(stream, key);
                }
                else
                {
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            return instance;
        }

        public static void Serialize(Stream stream, GC_STOPANIM instance) {
            // Both fields are written whether or not their has-flags are set; objId 5 and animId 3
            // become 08 05 10 03, and a negative value takes ten bytes because it is sign-extended
            // to 64 bits.
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
            stream.WriteByte((byte)16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.animId);
        }

        public static byte[] SerializeToBytes(GC_STOPANIM instance) {
            using (var ms = new MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, GC_STOPANIM instance) {
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            // Writes the body length as a varint before the body, so the example above becomes 04
            // 08 05 10 03.
            stream.Write(data, 0, data.Length);
        }

        public bool has_objId {
            get {
                return m_isHave_objId;
            }
        }

        public int objId {
            get {
                return m_objId;
            }
            // Assigning any value, 0 included, marks objId as present.
            set {
                m_objId = value;
                m_isHave_objId = true;
            }
        }

        public bool has_animId {
            get {
                return m_isHave_animId;
            }
        }

        public int animId {
            get {
                return m_animId;
            }
            // Assigning any value, 0 included, marks animId as present.
            set {
                m_animId = value;
                m_isHave_animId = true;
            }
        }

    }

}
