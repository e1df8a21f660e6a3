/*
 * Holds one optional unsigned 64-bit value, ApprenticeGuid, and reads and writes it as varint
 * field 1 of a protocol buffer message. The byte-array and single-argument overloads create or
 * wrap and then hand off to the stream parsers, which differ only in where they stop: at end of
 * stream, at a varint length prefix, or at a caller-given length. Serialize always emits the
 * field, and the length-delimited writer builds the body in memory first to get its size.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket
{
    [Serializable]
    public class CG_MASTER_PROAPPRENTICE_CANCEL
    {
        /// <summary>
        /// Tracks whether ApprenticeGuid has ever been assigned; a new instance starts with it
        /// false and only the setter turns it true.
        /// </summary>
        private bool m_isHave_ApprenticeGuid;
        private ulong m_ApprenticeGuid;
        public CG_MASTER_PROAPPRENTICE_CANCEL()
        {
        }
        /// <summary>
        /// Reads to the end of the stream, so bytes that follow this message in the same stream are
        /// treated as more of its fields.
        /// </summary>
        public static CG_MASTER_PROAPPRENTICE_CANCEL Deserialize(Stream stream)
        {
            CG_MASTER_PROAPPRENTICE_CANCEL instance = new CG_MASTER_PROAPPRENTICE_CANCEL();
            Deserialize(stream, instance);
            return instance;
        }
        public static CG_MASTER_PROAPPRENTICE_CANCEL DeserializeLengthDelimited(Stream stream)
        {
            CG_MASTER_PROAPPRENTICE_CANCEL instance = new CG_MASTER_PROAPPRENTICE_CANCEL();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static CG_MASTER_PROAPPRENTICE_CANCEL DeserializeLength(Stream stream, int length)
        {
            CG_MASTER_PROAPPRENTICE_CANCEL instance = new CG_MASTER_PROAPPRENTICE_CANCEL();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static CG_MASTER_PROAPPRENTICE_CANCEL Deserialize(byte[] buffer)
        {
            CG_MASTER_PROAPPRENTICE_CANCEL instance = new CG_MASTER_PROAPPRENTICE_CANCEL();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Parses into the given instance rather than a new one: a field absent from the buffer
        /// leaves its earlier value and has_ flag as they were.
        /// </summary>
        public static CG_MASTER_PROAPPRENTICE_CANCEL Deserialize(byte[] buffer, CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static CG_MASTER_PROAPPRENTICE_CANCEL Deserialize(Stream stream, CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Only key byte 8, field 1 as a varint, takes the fast path; every other key,
                // including field 1 in a different wire type, is decoded and skipped.
                if (keyByte == 8)
                {
                    instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Field number 0 is not valid in the protocol buffer format, so a key that decodes
                // to it signals a misaligned or corrupt stream.
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }
        public static CG_MASTER_PROAPPRENTICE_CANCEL DeserializeLengthDelimited(Stream stream, CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                if (keyByte == 8)
                {
                    instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static CG_MASTER_PROAPPRENTICE_CANCEL DeserializeLength(Stream stream, int length, CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            // A length of 0 skips the loop and returns the instance unchanged; a negative length
            // puts the limit behind Position, skips the loop and then fails the equality check
            // below.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                if (keyByte == 8)
                {
                    instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static void Serialize(Stream stream, CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            // Written whether or not the value was set, so a zero ApprenticeGuid still costs the
            // two bytes 08 00.
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, instance.ApprenticeGuid);
        }
        public static byte[] SerializeToBytes(CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        public static void SerializeLengthDelimited(Stream stream, CG_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            // For ApprenticeGuid 1 the body is 08 01, two bytes, so the stream receives 02 08 01.
            byte[] buffer = CG_MASTER_PROAPPRENTICE_CANCEL.SerializeToBytes(instance);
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
    }
}
