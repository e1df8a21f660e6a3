/*
 * Defines two protobuf messages: GC_MULPVP_FIGHTSTATE, with an int stateType on field 1 and a bool
 * isLeader on field 2, and CG_MULPVP_AGREEAGAIN, with no fields. Both classes offer the same
 * Deserialize variants. One-argument overloads create an instance and delegate to the two-argument
 * forms, which read keys until end of stream or until a byte limit taken from a varint prefix or
 * from the caller. Known keys are decoded through the property setters, which also set the
 * matching has_ flags, and unknown keys are skipped. Serialize output is buffered by
 * SerializeToBytes and then prefixed with its length by SerializeLengthDelimited.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;

namespace ProtobufPacket
{
    [Serializable]
    public class GC_MULPVP_FIGHTSTATE
    {
        /// <summary>
        /// Presence flags are set only by the setters and never cleared; Serialize ignores them and
        /// writes both fields.
        /// </summary>
        private bool m_isHave_stateType;
        private int m_stateType;
        private bool m_isHave_isLeader;
        private bool m_isLeader;

        /// <summary>
        /// Declared value set for stateType; the int property is not checked against it, so any
        /// decoded number is stored.
        /// </summary>
        public enum STATE
        {
            STATE_WIN = 1,
            STATE_FAIL = 2,
            STATE_START = 3,
        }

        public static GC_MULPVP_FIGHTSTATE Deserialize(Stream stream)
        {
            GC_MULPVP_FIGHTSTATE instance = new GC_MULPVP_FIGHTSTATE();
            // The new instance keeps its has_ flags false for fields absent from the stream.
            Deserialize(stream, instance);
            return instance;
        }

        public static GC_MULPVP_FIGHTSTATE DeserializeLengthDelimited(Stream stream)
        {
            GC_MULPVP_FIGHTSTATE instance = new GC_MULPVP_FIGHTSTATE();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_MULPVP_FIGHTSTATE DeserializeLength(Stream stream, int length)
        {
            GC_MULPVP_FIGHTSTATE instance = new GC_MULPVP_FIGHTSTATE();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The buffer is treated as exactly one message, and its end ends the parse.
        /// </summary>
        public static GC_MULPVP_FIGHTSTATE Deserialize(byte[] buffer)
        {
            GC_MULPVP_FIGHTSTATE instance = new GC_MULPVP_FIGHTSTATE();
            using (MemoryStream stream = new MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Fills the given instance instead of creating one, so fields absent from the buffer keep
        /// their earlier values and has_ flags.
        /// </summary>
        public static GC_MULPVP_FIGHTSTATE Deserialize(byte[] buffer, GC_MULPVP_FIGHTSTATE instance)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
                return Deserialize(stream, instance);
        }

        /// <summary>
        /// Unframed parse ending when ReadByte returns -1; if a field appears twice, the later
        /// value overwrites the earlier one.
        /// </summary>
        public static GC_MULPVP_FIGHTSTATE Deserialize(Stream stream, GC_MULPVP_FIGHTSTATE instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // Key byte 8 is field 1 with varint wire type, decoded as ulong and narrowed
                    // to int.
                    case 8:
                        instance.stateType = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Key byte 16 is field 2 with varint wire type, read as a bool.
                    case 16:
                        instance.isLeader = ProtocolParser.ReadBool(stream);
                        continue;
                    // ReadKey decodes the key starting from the byte already read, giving the
                    // field number and wire type so that SkipKey can pass over the value.
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static GC_MULPVP_FIGHTSTATE DeserializeLengthDelimited(Stream stream, GC_MULPVP_FIGHTSTATE instance)
        {
            // Limit counts from just after the prefix. Example: prefix 4 read at position 0 leaves
            // Position 1, so limit is 5 and the body 08 03 10 01 ends exactly there.
            long length = ProtocolParser.ReadUInt32(stream);
            long limit = length + stream.Position;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    // Stopping exactly at limit is the only clean exit; data ending early throws
                    // EndOfStreamException and overshooting throws InvalidOperationException.
                    if (stream.Position == limit)
                        break;
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.stateType = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.isLeader = ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static GC_MULPVP_FIGHTSTATE DeserializeLength(Stream stream, int length, GC_MULPVP_FIGHTSTATE instance)
        {
            // Caller-supplied length; a length of 0 returns the instance untouched.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    // Overshoot happens when a value crosses the declared length. Example: length
                    // 1 over bytes 08 03 reads the key and its varint, leaving Position one past
                    // limit, and the next check throws.
                    throw new InvalidOperationException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.stateType = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.isLeader = ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        /// <summary>
        /// Both fields are written unconditionally, so a fresh instance serializes as 08 00 10 00.
        /// With stateType 3 and isLeader true the bytes are 08 03 10 01. A negative stateType is
        /// sign-extended into a ten-byte varint.
        /// </summary>
        public static void Serialize(Stream stream, GC_MULPVP_FIGHTSTATE instance)
        {
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.stateType);
            stream.WriteByte(16);
            ProtocolParser.WriteBool(stream, instance.isLeader);
        }

        public static byte[] SerializeToBytes(GC_MULPVP_FIGHTSTATE instance)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                GC_MULPVP_FIGHTSTATE.Serialize(stream, instance);
                return stream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, GC_MULPVP_FIGHTSTATE instance)
        {
            // SerializeToBytes buffers the body first so its length is known before the prefix is
            // written.
            byte[] buffer = GC_MULPVP_FIGHTSTATE.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// True once stateType has been assigned, by the setter or by decoding field 1; nothing
        /// resets it.
        /// </summary>
        public bool has_stateType
        {
            get
            {
                return this.m_isHave_stateType;
            }
        }

        public int stateType
        {
            get
            {
                return this.m_stateType;
            }
            set
            {
                // Any assignment, even of the default 0, marks the field present.
                this.m_stateType = value;
                this.m_isHave_stateType = true;
            }
        }

        public bool has_isLeader
        {
            get
            {
                return this.m_isHave_isLeader;
            }
        }

        public bool isLeader
        {
            get
            {
                return this.m_isLeader;
            }
            set
            {
                this.m_isLeader = value;
                this.m_isHave_isLeader = true;
            }
        }
    }

    /// <summary>
    /// Message with no fields and no state.
    /// </summary>
    [Serializable]
    public class CG_MULPVP_AGREEAGAIN
    {
        /// <summary>
        /// Returns a new, empty instance after the stream has been walked to its end.
        /// </summary>
        public static CG_MULPVP_AGREEAGAIN Deserialize(Stream stream)
        {
            CG_MULPVP_AGREEAGAIN instance = new CG_MULPVP_AGREEAGAIN();
            CG_MULPVP_AGREEAGAIN.Deserialize(stream, instance);
            return instance;
        }

        public static CG_MULPVP_AGREEAGAIN DeserializeLengthDelimited(Stream stream)
        {
            CG_MULPVP_AGREEAGAIN instance = new CG_MULPVP_AGREEAGAIN();
            CG_MULPVP_AGREEAGAIN.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static CG_MULPVP_AGREEAGAIN DeserializeLength(Stream stream, int length)
        {
            CG_MULPVP_AGREEAGAIN instance = new CG_MULPVP_AGREEAGAIN();
            CG_MULPVP_AGREEAGAIN.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CG_MULPVP_AGREEAGAIN Deserialize(byte[] buffer)
        {
            CG_MULPVP_AGREEAGAIN instance = new CG_MULPVP_AGREEAGAIN();
            using (MemoryStream stream = new MemoryStream(buffer))
                CG_MULPVP_AGREEAGAIN.Deserialize(stream, instance);
            return instance;
        }

        public static CG_MULPVP_AGREEAGAIN Deserialize(byte[] buffer, CG_MULPVP_AGREEAGAIN instance)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
                return CG_MULPVP_AGREEAGAIN.Deserialize(stream, instance);
        }

        /// <summary>
        /// Every key is skipped; the data is checked only for structure, and the same instance is
        /// returned.
        /// </summary>
        public static CG_MULPVP_AGREEAGAIN Deserialize(Stream stream, CG_MULPVP_AGREEAGAIN instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static CG_MULPVP_AGREEAGAIN DeserializeLengthDelimited(Stream stream, CG_MULPVP_AGREEAGAIN instance)
        {
            // For the empty body written by SerializeLengthDelimited the prefix is 0, so limit
            // equals the current position and the loop exits on its first check.
            long length = ProtocolParser.ReadUInt32(stream);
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
                Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if (field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static CG_MULPVP_AGREEAGAIN DeserializeLength(Stream stream, int length, CG_MULPVP_AGREEAGAIN instance)
        {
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
        /// Writes nothing; the serialized form of this message is zero bytes.
        /// </summary>
        public static void Serialize(Stream stream, CG_MULPVP_AGREEAGAIN instance)
        {
        }

        public static byte[] SerializeToBytes(CG_MULPVP_AGREEAGAIN instance)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                CG_MULPVP_AGREEAGAIN.Serialize(stream, instance);
                return stream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, CG_MULPVP_AGREEAGAIN instance)
        {
            byte[] buffer = CG_MULPVP_AGREEAGAIN.SerializeToBytes(instance);
            // Emits only the prefix byte 0 and an empty body.
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
