/*
 * Encodes and decodes a protobuf message holding one optional int, id, on field 1. The Deserialize
 * overloads differ only in how the end of the message is found: end of stream, a varint length
 * prefix, or a caller-given length. Each one decodes key byte 8 through the id setter and skips
 * any other field. Serialize writes the field only when has_id is set, so an instance whose id was
 * never assigned serializes to zero bytes.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
    [Serializable]
    public class GC_COPYSCENE_DEATHNOTICE
    {
        /// <summary>
        /// Becomes true on any assignment to id, including decoding, and decides whether Serialize
        /// emits the field.
        /// </summary>
        private bool m_isHave_id;
        private int m_id;

        public static GC_COPYSCENE_DEATHNOTICE Deserialize(Stream stream)
        {
            GC_COPYSCENE_DEATHNOTICE instance = new GC_COPYSCENE_DEATHNOTICE();
            GC_COPYSCENE_DEATHNOTICE.Deserialize(stream, instance);
            return instance;
        }

        public static GC_COPYSCENE_DEATHNOTICE DeserializeLengthDelimited(Stream stream)
        {
            GC_COPYSCENE_DEATHNOTICE instance = new GC_COPYSCENE_DEATHNOTICE();
            GC_COPYSCENE_DEATHNOTICE.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_COPYSCENE_DEATHNOTICE DeserializeLength(Stream stream, int length)
        {
            GC_COPYSCENE_DEATHNOTICE instance = new GC_COPYSCENE_DEATHNOTICE();
            GC_COPYSCENE_DEATHNOTICE.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the buffer in a MemoryStream and uses the unframed parse, so the whole buffer is
        /// one message.
        /// </summary>
        public static GC_COPYSCENE_DEATHNOTICE Deserialize(byte[] buffer)
        {
            GC_COPYSCENE_DEATHNOTICE instance = new GC_COPYSCENE_DEATHNOTICE();
            using (MemoryStream stream = new MemoryStream(buffer))
                GC_COPYSCENE_DEATHNOTICE.Deserialize(stream, instance);
            return instance;
        }

        public static GC_COPYSCENE_DEATHNOTICE Deserialize(byte[] buffer, GC_COPYSCENE_DEATHNOTICE instance)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
                return GC_COPYSCENE_DEATHNOTICE.Deserialize(stream, instance);
        }

        /// <summary>
        /// A reused instance keeps its earlier id when the stream has no field 1; if field 1
        /// repeats, the last value wins.
        /// </summary>
        public static GC_COPYSCENE_DEATHNOTICE Deserialize(Stream stream, GC_COPYSCENE_DEATHNOTICE instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Key byte 8 is field 1 with varint wire type; the value is read as ulong and cast
                // to int, keeping the low 32 bits in the default unchecked context.
                if (keyByte == 8)
                    instance.id = (int)ProtocolParser.ReadUInt64(stream);
                else
                {
                    // Other keys are skipped; field number 0 means the stream is out of step and
                    // aborts the parse.
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new Exception("Invalid field id: 0, something went wrong in the stream");
                    ProtocolParser.SkipKey(stream, key);
                }
            }
            return instance;
        }

        public static GC_COPYSCENE_DEATHNOTICE DeserializeLengthDelimited(Stream stream, GC_COPYSCENE_DEATHNOTICE instance)
        {
            long length = ProtocolParser.ReadUInt32(stream);
            // Limit is an absolute position just after the prefix, and the loop must end exactly
            // on it.
            long limit = length + stream.Position;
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
                if (keyByte == 8)
                    instance.id = (int)ProtocolParser.ReadUInt64(stream);
                else
                {
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new Exception("Invalid field id: 0, something went wrong in the stream");
                    ProtocolParser.SkipKey(stream, key);
                }
            }
            return instance;
        }

        public static GC_COPYSCENE_DEATHNOTICE DeserializeLength(Stream stream, int length, GC_COPYSCENE_DEATHNOTICE instance)
        {
            // Bounded by the caller's length, and the position at entry is taken as the start of
            // the body.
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
                if (keyByte == 8)
                    instance.id = (int)ProtocolParser.ReadUInt64(stream);
                else
                {
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new Exception("Invalid field id: 0, something went wrong in the stream");
                    ProtocolParser.SkipKey(stream, key);
                }
            }
            return instance;
        }

        public static void Serialize(Stream stream, GC_COPYSCENE_DEATHNOTICE instance)
        {
            // Presence, not value, decides the output: an id never set gives no bytes, while an id
            // set to 0 gives 08 00.
            if (!instance.has_id)
                return;
            stream.WriteByte(8);
            // A negative id is sign-extended by the ulong cast into a ten-byte varint; decoding
            // casts it back to the same int.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.id);
        }

        public static byte[] SerializeToBytes(GC_COPYSCENE_DEATHNOTICE instance)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                GC_COPYSCENE_DEATHNOTICE.Serialize(stream, instance);
                return stream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, GC_COPYSCENE_DEATHNOTICE instance)
        {
            byte[] buffer = GC_COPYSCENE_DEATHNOTICE.SerializeToBytes(instance);
            // Example: id 5 gives body 08 05, written as prefix 02 followed by those two bytes; an
            // unset id gives just 00.
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        public bool has_id
        {
            get
            {
                return this.m_isHave_id;
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
            // Marks id present even when 0 is assigned, which changes what Serialize writes.
            set
            {
                this.m_id = value;
                this.m_isHave_id = true;
            }
        }
    }
}
