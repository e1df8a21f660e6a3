/*
 * Holds one optional integer, TimeIndex, and moves it to and from the protocol buffer wire format
 * through the SilentOrbit ProtocolParser. Every Deserialize overload ends up in one of three
 * loops. These loops differ only in where a message stops: at end of stream, after a varint length
 * prefix, or after a length given by the caller. Field 1 is decoded into TimeIndex and any other
 * field is skipped. Serialize always writes field 1, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
namespace ProtobufPacket {
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;

    [Serializable]
    public class GC_MASTER_PROAPPRENTICE_CDOVER {
        /// <summary>
        /// Becomes true through the TimeIndex setter, whether a caller or deserialization assigns
        /// the value; nothing in the class resets it.
        /// </summary>
        private bool m_isHave_TimeIndex;
        private int m_TimeIndex;

        public GC_MASTER_PROAPPRENTICE_CDOVER() {
        }

        /// <summary>
        /// Uses the unbounded loop, so the stream is read until ReadByte returns -1.
        /// </summary>
        public static GC_MASTER_PROAPPRENTICE_CDOVER Deserialize(Stream stream) {
            GC_MASTER_PROAPPRENTICE_CDOVER instance = new GC_MASTER_PROAPPRENTICE_CDOVER();
            Deserialize(stream, instance);
            return instance;
        }

        public static GC_MASTER_PROAPPRENTICE_CDOVER DeserializeLengthDelimited(Stream stream) {
            GC_MASTER_PROAPPRENTICE_CDOVER instance = new GC_MASTER_PROAPPRENTICE_CDOVER();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_MASTER_PROAPPRENTICE_CDOVER DeserializeLength(Stream stream, int length) {
            GC_MASTER_PROAPPRENTICE_CDOVER instance = new GC_MASTER_PROAPPRENTICE_CDOVER();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GC_MASTER_PROAPPRENTICE_CDOVER Deserialize(byte[] buffer) {
            GC_MASTER_PROAPPRENTICE_CDOVER instance = new GC_MASTER_PROAPPRENTICE_CDOVER();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reuses the given instance, so if the buffer lacks field 1, the earlier TimeIndex and
        /// has_TimeIndex stay as they were.
        /// </summary>
        public static GC_MASTER_PROAPPRENTICE_CDOVER Deserialize(byte[] buffer, GC_MASTER_PROAPPRENTICE_CDOVER instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Stops only at end of stream; an empty stream leaves the instance untouched.
        /// </summary>
        public static GC_MASTER_PROAPPRENTICE_CDOVER Deserialize(Stream stream, GC_MASTER_PROAPPRENTICE_CDOVER instance) {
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
                    // 8 is the one-byte key for field 1 with varint wire type: (1 << 3) | 0.
                    case 8:
                        // The 64-bit varint is cast to int and keeps only its low 32 bits; for
                        // example, -1 sent as ten bytes of sign-extended varint reads back as -1,
                        // and a repeated field 1 overwrites the earlier value.
                        instance.TimeIndex = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                // Any byte other than 8 begins some other key, which is decoded in full and its
                // value skipped; a decoded field number of 0 throws.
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

        public static GC_MASTER_PROAPPRENTICE_CDOVER DeserializeLengthDelimited(Stream stream, GC_MASTER_PROAPPRENTICE_CDOVER instance) {
            // Limit is the prefix value plus the position just after the prefix: a prefix of 2
            // that ends at position 4 gives limit 6. This depends on the stream supporting
            // Position.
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
                    // The position passed the limit, meaning a varint or skipped value crossed the
                    // declared message end.
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // End of stream before the limit means the message was cut short.
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.TimeIndex = (int)ProtocolParser.ReadUInt64(stream);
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

        public static GC_MASTER_PROAPPRENTICE_CDOVER DeserializeLength(Stream stream, int length, GC_MASTER_PROAPPRENTICE_CDOVER instance) {
            // The caller gives the body length directly, so no prefix is read; a length of 0
            // returns immediately.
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
                        instance.TimeIndex = (int)ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(Stream stream, GC_MASTER_PROAPPRENTICE_CDOVER instance) {
            // TimeIndex is written whether or not has_TimeIndex is set, so a fresh instance
            // produces 08 00.
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeIndex);
        }

        public static byte[] SerializeToBytes(GC_MASTER_PROAPPRENTICE_CDOVER instance) {
            using (var ms = new MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, GC_MASTER_PROAPPRENTICE_CDOVER instance) {
            var data = SerializeToBytes(instance);
            // Writes the body length as a varint ahead of the body; TimeIndex 7 gives 02 08 07.
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

        public bool has_TimeIndex {
            get {
                return m_isHave_TimeIndex;
            }
        }

        public int TimeIndex {
            get {
                return m_TimeIndex;
            }
            // Any assignment, 0 included, marks TimeIndex as present for has_TimeIndex.
            set {
                m_TimeIndex = value;
                m_isHave_TimeIndex = true;
            }
        }

    }

}
