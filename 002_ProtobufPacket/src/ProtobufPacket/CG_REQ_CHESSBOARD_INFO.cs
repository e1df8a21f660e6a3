/*
 * Represents a message with no fields: its readers only check and skip whatever keys arrive, and
 * its writer emits nothing. The Deserialize overloads create or accept an instance and hand it to
 * one of three loops. These end at end of stream, at a varint length prefix, or at a length the
 * caller gives. SerializeToBytes and SerializeLengthDelimited wrap the empty Serialize.
 */
namespace ProtobufPacket {
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;

    [Serializable]
    public class CG_REQ_CHESSBOARD_INFO {

        public CG_REQ_CHESSBOARD_INFO() {
        }

        public static CG_REQ_CHESSBOARD_INFO Deserialize(Stream stream) {
            CG_REQ_CHESSBOARD_INFO instance = new CG_REQ_CHESSBOARD_INFO();
            Deserialize(stream, instance);
            return instance;
        }

        public static CG_REQ_CHESSBOARD_INFO DeserializeLengthDelimited(Stream stream) {
            CG_REQ_CHESSBOARD_INFO instance = new CG_REQ_CHESSBOARD_INFO();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static CG_REQ_CHESSBOARD_INFO DeserializeLength(Stream stream, int length) {
            CG_REQ_CHESSBOARD_INFO instance = new CG_REQ_CHESSBOARD_INFO();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CG_REQ_CHESSBOARD_INFO Deserialize(byte[] buffer) {
            CG_REQ_CHESSBOARD_INFO instance = new CG_REQ_CHESSBOARD_INFO();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// The instance comes back exactly as it was passed in, because there are no fields to
        /// change.
        /// </summary>
        public static CG_REQ_CHESSBOARD_INFO Deserialize(byte[] buffer, CG_REQ_CHESSBOARD_INFO instance) {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// With no known fields, every key goes down the skip path, and the loop stops only when
        /// ReadByte returns -1.
        /// </summary>
        public static CG_REQ_CHESSBOARD_INFO Deserialize(Stream stream, CG_REQ_CHESSBOARD_INFO instance) {
            int field;
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                // ReadKey decodes the whole varint key from this first byte plus any bytes after
                // it, then SkipKey discards the value by wire type; for example, key byte 8 (field
                // 1, varint) skips one varint.
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                field = (int)key.Field;
                if (field != 0)
                {
                    ProtocolParser.SkipKey(stream, key);
                }
                else
                {
                    // Field 0 cannot appear in a valid message, so it is treated as corrupt input.
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                }
            }
            return instance;
        }

        public static CG_REQ_CHESSBOARD_INFO DeserializeLengthDelimited(Stream stream, CG_REQ_CHESSBOARD_INFO instance) {
            // For this type a well-formed prefix is 0, so limit equals the current position and
            // the loop exits on its first check without reading.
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
                    // A position beyond the limit means a skipped value crossed the end of the
                    // message.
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

        public static CG_REQ_CHESSBOARD_INFO DeserializeLength(Stream stream, int length, CG_REQ_CHESSBOARD_INFO instance) {
            // A length of 0 ends at once; with a positive length, every byte inside it is skipped
            // as unknown fields.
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
        /// Writes no bytes, so SerializeToBytes returns an empty array.
        /// </summary>
        public static void Serialize(Stream stream, CG_REQ_CHESSBOARD_INFO instance) {
        }

        public static byte[] SerializeToBytes(CG_REQ_CHESSBOARD_INFO instance) {
            using (var ms = new MemoryStream()) {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, CG_REQ_CHESSBOARD_INFO instance) {
            var data = SerializeToBytes(instance);
            // The body is empty, so the output is the single byte 00, which
            // DeserializeLengthDelimited reads as a zero-length message.
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }

}
