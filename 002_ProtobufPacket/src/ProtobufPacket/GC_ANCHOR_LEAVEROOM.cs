/*
 * Carries no fields: the message itself is the whole signal, so serializing writes nothing and
 * deserializing only walks past any keys in the input. Three read loops decide where a message
 * ends: at end of stream, after a varint length prefix, or after a length passed in. The other
 * overloads create or reuse an instance and route to those loops.
 */
namespace ProtobufPacket {
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;

    [Serializable]
    public class GC_ANCHOR_LEAVEROOM {
        
        public GC_ANCHOR_LEAVEROOM() {
        }

        /// <summary>
        /// Reads the stream to its end, so it fits a stream that holds only this message.
        /// </summary>
        public static GC_ANCHOR_LEAVEROOM Deserialize(Stream stream) {
            GC_ANCHOR_LEAVEROOM instance = new GC_ANCHOR_LEAVEROOM();
            Deserialize(stream, instance);
            return instance;
        }

        public static GC_ANCHOR_LEAVEROOM DeserializeLengthDelimited(Stream stream) {
            GC_ANCHOR_LEAVEROOM instance = new GC_ANCHOR_LEAVEROOM();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_ANCHOR_LEAVEROOM DeserializeLength(Stream stream, int length) {
            GC_ANCHOR_LEAVEROOM instance = new GC_ANCHOR_LEAVEROOM();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// An empty array gives back a new instance without reading any key.
        /// </summary>
        public static GC_ANCHOR_LEAVEROOM Deserialize(byte[] buffer) {
            GC_ANCHOR_LEAVEROOM instance = new GC_ANCHOR_LEAVEROOM();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static GC_ANCHOR_LEAVEROOM Deserialize(byte[] buffer, GC_ANCHOR_LEAVEROOM instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Returns once ReadByte gives -1; any keys met before that point are decoded and skipped.
        /// </summary>
        public static GC_ANCHOR_LEAVEROOM Deserialize(Stream stream, GC_ANCHOR_LEAVEROOM instance) {
            int field;
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                // Even key byte 8 is not recognized here, so it too is decoded and its value
                // skipped.
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                field = (int)key.Field;
                if (field != 0)
                {
                    ProtocolParser.SkipKey(stream, key);
                }
                else
                {
                    // A key that decodes to field 0 stops deserialization with an exception
                    // instead of being skipped.
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            return instance;
        }

        public static GC_ANCHOR_LEAVEROOM DeserializeLengthDelimited(Stream stream, GC_ANCHOR_LEAVEROOM instance) {
            // Reads the varint length first, and limit becomes that many bytes past the prefix: a
            // prefix of 3 that ends at position 5 gives limit 8.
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
                    // Reaching a position past the limit means some skipped value overran the
                    // declared length.
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    // Reaching end of stream before the limit counts as truncated input.
                    throw new EndOfStreamException();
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

        public static GC_ANCHOR_LEAVEROOM DeserializeLength(Stream stream, int length, GC_ANCHOR_LEAVEROOM instance) {
            // The caller supplies the message length, which must not include any prefix bytes.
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

        /// <summary>
        /// With no fields there is nothing to write, so SerializeToBytes returns a zero-length
        /// array.
        /// </summary>
        public static void Serialize(Stream stream, GC_ANCHOR_LEAVEROOM instance) {
        }

        public static byte[] SerializeToBytes(GC_ANCHOR_LEAVEROOM instance) {
            using (var ms = new MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, GC_ANCHOR_LEAVEROOM instance) {
            var data = SerializeToBytes(instance);
            // Writes a zero-length varint, the single byte 00, and then no body.
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }

}
