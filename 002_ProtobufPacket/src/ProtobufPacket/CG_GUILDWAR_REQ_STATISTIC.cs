/*
 * Reads and writes a protocol-buffer message that has no fields, using the SilentOrbit
 * ProtocolParser helpers. Every Deserialize variant walks the keys it meets and skips each value,
 * so the input is checked for structure but nothing is kept. The one-argument overloads build a
 * new instance and hand it to the two-argument overload of the same framing. Serialize writes no
 * bytes, so SerializeToBytes yields an empty array and SerializeLengthDelimited emits only a zero
 * length prefix.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
    [Serializable]
    public class CG_GUILDWAR_REQ_STATISTIC
    {
        /// <summary>
        /// Reads until the end of the stream, so the stream must hold this message alone; any bytes
        /// of a following message would be consumed and skipped too.
        /// </summary>
        public static CG_GUILDWAR_REQ_STATISTIC Deserialize(Stream stream)
        {
            CG_GUILDWAR_REQ_STATISTIC instance = new CG_GUILDWAR_REQ_STATISTIC();
            CG_GUILDWAR_REQ_STATISTIC.Deserialize(stream, instance);
            return instance;
        }

        public static CG_GUILDWAR_REQ_STATISTIC DeserializeLengthDelimited(Stream stream)
        {
            CG_GUILDWAR_REQ_STATISTIC instance = new CG_GUILDWAR_REQ_STATISTIC();
            CG_GUILDWAR_REQ_STATISTIC.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static CG_GUILDWAR_REQ_STATISTIC DeserializeLength(Stream stream, int length)
        {
            CG_GUILDWAR_REQ_STATISTIC instance = new CG_GUILDWAR_REQ_STATISTIC();
            CG_GUILDWAR_REQ_STATISTIC.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CG_GUILDWAR_REQ_STATISTIC Deserialize(byte[] buffer)
        {
            CG_GUILDWAR_REQ_STATISTIC instance = new CG_GUILDWAR_REQ_STATISTIC();
            using (MemoryStream stream = new MemoryStream(buffer))
                CG_GUILDWAR_REQ_STATISTIC.Deserialize(stream, instance);
            return instance;
        }

        public static CG_GUILDWAR_REQ_STATISTIC Deserialize(byte[] buffer, CG_GUILDWAR_REQ_STATISTIC instance)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
                return CG_GUILDWAR_REQ_STATISTIC.Deserialize(stream, instance);
        }

        /// <summary>
        /// Unframed parse: a ReadByte result of -1 is the normal end. Because no field is known,
        /// each key is read and its value passed over by SkipKey, and the instance comes back
        /// unchanged.
        /// </summary>
        public static CG_GUILDWAR_REQ_STATISTIC Deserialize(Stream stream, CG_GUILDWAR_REQ_STATISTIC instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Field number 0 cannot occur in valid protobuf data, so it signals a misaligned
                // or corrupt stream rather than an unknown field.
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static CG_GUILDWAR_REQ_STATISTIC DeserializeLengthDelimited(Stream stream, CG_GUILDWAR_REQ_STATISTIC instance)
        {
            // The prefix is a varint byte count, and limit is computed after reading it, so it
            // covers only the body; with a prefix of 0 the loop exits on its first check.
            long length = ProtocolParser.ReadUInt32(stream);
            long limit = length + stream.Position;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    // Landing exactly on limit ends the message; being past it means a skipped
                    // value ran over the declared length, which is reported as an error.
                    if (stream.Position == limit)
                        break;
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Unlike the unframed loop, running out of data before limit is an error, because
                // the prefix promised more bytes.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static CG_GUILDWAR_REQ_STATISTIC DeserializeLength(Stream stream, int length, CG_GUILDWAR_REQ_STATISTIC instance)
        {
            // Same bounded loop, but the caller supplies the body length and the body is taken to
            // start at the current position.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// No fields to write, so the body is always empty.
        /// </summary>
        public static void Serialize(Stream stream, CG_GUILDWAR_REQ_STATISTIC instance)
        {
        }

        public static byte[] SerializeToBytes(CG_GUILDWAR_REQ_STATISTIC instance)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                CG_GUILDWAR_REQ_STATISTIC.Serialize(stream, instance);
                return stream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, CG_GUILDWAR_REQ_STATISTIC instance)
        {
            byte[] buffer = CG_GUILDWAR_REQ_STATISTIC.SerializeToBytes(instance);
            // For this empty body the prefix is the single varint byte 0, followed by no data.
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
