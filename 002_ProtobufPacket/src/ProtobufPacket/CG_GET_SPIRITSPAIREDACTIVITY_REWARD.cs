/*
 * Holds one optional integer, RewardId, and converts it to and from protocol buffer bytes with the
 * SilentOrbit ProtocolParser. Each Deserialize overload either creates an instance or fills a
 * given one, then runs one of three read loops. The loops stop at end of stream, at the end given
 * by a varint length prefix, or at a length the caller passes. Serialize writes the value as field
 * 1 in varint form, and the byte-array and length-prefixed writers are built on it.
 */
namespace ProtobufPacket {
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;

    [Serializable]
    public class CG_GET_SPIRITSPAIREDACTIVITY_REWARD {
        /// <summary>
        /// Only the RewardId setter sets this flag to true, and it does so even when
        /// deserialization assigns the value; nothing in this class clears it.
        /// </summary>
        private bool m_isHave_RewardId;
        private int m_RewardId;

        public CG_GET_SPIRITSPAIREDACTIVITY_REWARD() {
        }

        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD Deserialize(Stream stream) {
            CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance = new CG_GET_SPIRITSPAIREDACTIVITY_REWARD();
            Deserialize(stream, instance);
            return instance;
        }

        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD DeserializeLengthDelimited(Stream stream) {
            CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance = new CG_GET_SPIRITSPAIREDACTIVITY_REWARD();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD DeserializeLength(Stream stream, int length) {
            CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance = new CG_GET_SPIRITSPAIREDACTIVITY_REWARD();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD Deserialize(byte[] buffer) {
            CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance = new CG_GET_SPIRITSPAIREDACTIVITY_REWARD();
            // The MemoryStream is disposed as soon as reading ends; the instance has already been
            // filled by then.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the instance that is passed in instead of a new one, so a field missing from the
        /// buffer keeps the value and has-flag the instance already held.
        /// </summary>
        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD Deserialize(byte[] buffer, CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until ReadByte reports end of stream, so everything left in the stream is treated
        /// as one message; an empty stream returns the instance unchanged.
        /// </summary>
        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD Deserialize(Stream stream, CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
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
                    // Key byte 8 is field 1 with wire type 0 (varint), because a key is the field
                    // number shifted left three bits plus the wire type: (1 << 3) | 0 = 8.
                    case 8:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits, so a negative value written as a ten-byte sign-extended varint
                        // reads back unchanged; if field 1 appears again, the later value wins.
                        instance.RewardId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                // Any other key is decoded in full, starting from the byte already read, and its
                // value is skipped according to its wire type; field 0 is never valid, so it
                // aborts.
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

        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD DeserializeLengthDelimited(Stream stream, CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
            // The prefix counts only the message bytes, so adding the position just after the
            // prefix gives the end offset: a prefix of 2 that ends at position 1 gives limit 3.
            // The stream must support Position.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            int field;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    // Landing exactly on the limit ends the message; going past it means a value
                    // ran beyond the declared length.
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // Unlike the unbounded loop, reaching end of stream before the limit is an
                    // error here.
                    throw new EndOfStreamException();
                }
                switch (keyByte)
                {
                    case 8:
                        instance.RewardId = (int)ProtocolParser.ReadUInt64(stream);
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

        public static CG_GET_SPIRITSPAIREDACTIVITY_REWARD DeserializeLength(Stream stream, int length, CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
            // Runs the same loop as the length-delimited reader, but the length comes from the
            // caller rather than from a prefix in the stream.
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
                        instance.RewardId = (int)ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(Stream stream, CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
            // The field is written even when has_RewardId is false, so an untouched instance sends
            // RewardId 0 as the bytes 08 00.
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardId);
        }

        public static byte[] SerializeToBytes(CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
            using (var ms = new MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, CG_GET_SPIRITSPAIREDACTIVITY_REWARD instance) {
            var data = SerializeToBytes(instance);
            // Writes the message byte count as a varint before the body, which
            // DeserializeLengthDelimited reads back; for RewardId 5 the output is 02 08 05.
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

        public bool has_RewardId {
            get {
                return m_isHave_RewardId;
            }
        }

        public int RewardId {
            get {
                return m_RewardId;
            }
            // Assigning any value, 0 included, marks the field as present.
            set {
                m_RewardId = value;
                m_isHave_RewardId = true;
            }
        }
    }

}
