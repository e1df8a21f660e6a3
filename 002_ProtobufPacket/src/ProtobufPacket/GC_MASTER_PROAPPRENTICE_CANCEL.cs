/*
 * Holds an optional unsigned 64-bit ApprenticeGuid as field 1 and an optional signed 32-bit
 * CancelTime as field 2, converting both to and from protocol buffer bytes. The public Deserialize
 * family funnels into three parse loops that share one key dispatch and differ only in where they
 * stop: end of stream, a varint length prefix, or a length the caller passes. Values pass through
 * the property setters, so parsing also raises the has_ flags. Serialize writes both fields every
 * time, and the length-delimited writer prefixes the in-memory body with its size.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket
{
    [Serializable]
    public class GC_MASTER_PROAPPRENTICE_CANCEL
    {
        /// <summary>
        /// Starts false and becomes true the first time ApprenticeGuid is assigned; nothing in this
        /// class sets it back.
        /// </summary>
        private bool m_isHave_ApprenticeGuid;
        private ulong m_ApprenticeGuid;
        private bool m_isHave_CancelTime;
        private int m_CancelTime;
        public GC_MASTER_PROAPPRENTICE_CANCEL()
        {
        }
        /// <summary>
        /// Consumes the stream to its end, so it suits a stream that holds exactly one message.
        /// </summary>
        public static GC_MASTER_PROAPPRENTICE_CANCEL Deserialize(Stream stream)
        {
            GC_MASTER_PROAPPRENTICE_CANCEL instance = new GC_MASTER_PROAPPRENTICE_CANCEL();
            Deserialize(stream, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL DeserializeLengthDelimited(Stream stream)
        {
            GC_MASTER_PROAPPRENTICE_CANCEL instance = new GC_MASTER_PROAPPRENTICE_CANCEL();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL DeserializeLength(Stream stream, int length)
        {
            GC_MASTER_PROAPPRENTICE_CANCEL instance = new GC_MASTER_PROAPPRENTICE_CANCEL();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL Deserialize(byte[] buffer)
        {
            GC_MASTER_PROAPPRENTICE_CANCEL instance = new GC_MASTER_PROAPPRENTICE_CANCEL();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL Deserialize(byte[] buffer, GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL Deserialize(Stream stream, GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // ReadByte returning -1 is the only exit, so the call does not return until the
                // stream reports its end.
                if (keyByte == -1)
                    break;
                // Keys 8 and 16 are fields 1 and 2 with varint wire type; the raw byte is compared
                // directly, without decoding the key, for these two known fields.
                if (keyByte != 8)
                {
                    if (keyByte != 16)
                    {
                        // Other keys are decoded, checked for the invalid field number 0 and
                        // skipped by wire type, so extra fields do not stop the parse.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    // Narrowed to int by keeping the low 32 bits; a wire value of 4294967295 gives
                    // -1.
                    instance.CancelTime = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                // Repeated field 1 entries overwrite each other, leaving the last one.
                instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
            }
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL DeserializeLengthDelimited(Stream stream, GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            // A prefix of 0 sets the limit to the current position, so the loop never runs and the
            // instance comes back unchanged.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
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
                    instance.CancelTime = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
            }
            // Position ends past the limit only when the last value read crossed the declared
            // boundary, and that is rejected.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static GC_MASTER_PROAPPRENTICE_CANCEL DeserializeLength(Stream stream, int length, GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            // With the caller's length, for example Position 10 and length 4, parsing covers bytes
            // 10 through 13 and must stop exactly at 14.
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
                    instance.CancelTime = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static void Serialize(Stream stream, GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, instance.ApprenticeGuid);
            stream.WriteByte((byte)16);
            // Sign extension makes a negative CancelTime a ten-byte varint; CancelTime 60 is
            // written as 10 3C.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CancelTime);
        }
        public static byte[] SerializeToBytes(GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        public static void SerializeLengthDelimited(Stream stream, GC_MASTER_PROAPPRENTICE_CANCEL instance)
        {
            // A message with ApprenticeGuid 1 and CancelTime 1 has the four-byte body 08 01 10 01,
            // so the stream gets 04 followed by those bytes.
            byte[] buffer = GC_MASTER_PROAPPRENTICE_CANCEL.SerializeToBytes(instance);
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
        public bool has_CancelTime
        {
            get
            {
                return m_isHave_CancelTime;
            }
        }
        public int CancelTime
        {
            get
            {
                return m_CancelTime;
            }
            set
            {
                m_CancelTime = value;
                m_isHave_CancelTime = true;
            }
        }
    }
}
