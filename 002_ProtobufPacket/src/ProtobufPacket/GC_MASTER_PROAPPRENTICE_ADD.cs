/*
 * Holds two optional values, an unsigned 64-bit ApprenticeGuid as field 1 and a signed 32-bit
 * ProIndex as field 2, and moves them to and from protocol buffer bytes. Parsing runs through
 * three stream loops that share one dispatch on the key byte and differ only in how they decide
 * where the message ends; the byte-array overloads wrap a MemoryStream around the same loop.
 * ProIndex travels as a 64-bit varint, so it is widened on write and narrowed on read. Serialize
 * always writes both fields, and the length-delimited writer prefixes the in-memory body with its
 * size.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket
{
    [Serializable]
    public class GC_MASTER_PROAPPRENTICE_ADD
    {
        private bool m_isHave_ApprenticeGuid;
        private ulong m_ApprenticeGuid;
        /// <summary>
        /// Turned on by the ProIndex setter, including when a parse loop stores field 2; a ProIndex
        /// set to 0 still counts as present.
        /// </summary>
        private bool m_isHave_ProIndex;
        private int m_ProIndex;
        public GC_MASTER_PROAPPRENTICE_ADD()
        {
        }
        public static GC_MASTER_PROAPPRENTICE_ADD Deserialize(Stream stream)
        {
            GC_MASTER_PROAPPRENTICE_ADD instance = new GC_MASTER_PROAPPRENTICE_ADD();
            Deserialize(stream, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_ADD DeserializeLengthDelimited(Stream stream)
        {
            GC_MASTER_PROAPPRENTICE_ADD instance = new GC_MASTER_PROAPPRENTICE_ADD();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_ADD DeserializeLength(Stream stream, int length)
        {
            GC_MASTER_PROAPPRENTICE_ADD instance = new GC_MASTER_PROAPPRENTICE_ADD();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Wraps the whole array as one message; an empty array yields an instance with both has_
        /// flags false.
        /// </summary>
        public static GC_MASTER_PROAPPRENTICE_ADD Deserialize(byte[] buffer)
        {
            GC_MASTER_PROAPPRENTICE_ADD instance = new GC_MASTER_PROAPPRENTICE_ADD();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_ADD Deserialize(byte[] buffer, GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_ADD Deserialize(Stream stream, GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                if (keyByte != 8)
                {
                    if (keyByte != 16)
                    {
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    // The cast keeps the low 32 bits in the default unchecked context, so a wire
                    // value of 0xFFFFFFFFFFFFFFFF returns -1 and 4294967301 (2^32 + 5) returns 5.
                    instance.ProIndex = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
            }
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_ADD DeserializeLengthDelimited(Stream stream, GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            // The prefix is read as a varint before the limit is fixed, so the limit counts from
            // the first byte after the prefix.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data before the limit means the prefix claimed more bytes than
                // the stream holds.
                if (keyByte == -1)
                    throw new EndOfStreamException();
                if (keyByte != 8)
                {
                    if (keyByte != 16)
                    {
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    instance.ProIndex = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
            }
            // Fails when a value that started inside the limit ran past it, for example a varint
            // whose last byte lies beyond the declared length.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_ADD DeserializeLength(Stream stream, int length, GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            // The caller supplies the length directly, so no prefix is read; the stream must
            // support Position because the loop reads it on every pass.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                if (keyByte != 8)
                {
                    if (keyByte != 16)
                    {
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    instance.ProIndex = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static void Serialize(Stream stream, GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, instance.ApprenticeGuid);
            stream.WriteByte((byte)16);
            // Casting a negative int to ulong sign-extends it, so ProIndex -1 goes out as ten
            // varint bytes while ProIndex 5 is just 10 05.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ProIndex);
        }
        public static byte[] SerializeToBytes(GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        public static void SerializeLengthDelimited(Stream stream, GC_MASTER_PROAPPRENTICE_ADD instance)
        {
            // The body is built first so its length can be written ahead of it as a varint.
            byte[] buffer = GC_MASTER_PROAPPRENTICE_ADD.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        public bool has_ApprenticeGuid
        {
            get
            {
                return m_isHave_ApprenticeGuid;
            }
        }
        public ulong ApprenticeGuid
        {
            get
            {
                return m_ApprenticeGuid;
            }
            set
            {
                m_ApprenticeGuid = value;
                m_isHave_ApprenticeGuid = true;
            }
        }
        public bool has_ProIndex
        {
            get
            {
                return m_isHave_ProIndex;
            }
        }
        public int ProIndex
        {
            get
            {
                return m_ProIndex;
            }
            set
            {
                m_ProIndex = value;
                m_isHave_ProIndex = true;
            }
        }
    }
}
