/*
 * Defines three protobuf message classes, each with its own readers and writers built on
 * ProtocolParser: one with three int fields, one carrying only an area id, and one carrying one
 * string. In each class, setters raise per-field presence flags and every reader assigns through
 * those setters, so the has_ properties after parsing reflect what the input contained. The
 * convenience overloads either create an instance or wrap a byte array in a MemoryStream, then
 * call the stream readers. SerializeToBytes and SerializeLengthDelimited build on Serialize. The
 * classes share no state.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
    /// <summary>
    /// Three varint-encoded int fields whose presence flags start false.
    /// </summary>
    [Serializable]
    public class GC_CREATE_CUTSCENE_TRIGGER
    {
        /// <summary>
        /// Names the values 0 and 1. TriggerType itself is a plain int, and neither its setter nor
        /// the readers check that a value falls within this enum.
        /// </summary>
        public enum TRIGGERTYPE
        {
            MAINPLAYER = 0,
            PLAYER = 1
        }

        private bool m_isHave_DynamicAreaId;
        private int m_DynamicAreaId;

        private bool m_isHave_CutsceneId;
        private int m_CutsceneId;

        private bool m_isHave_TriggerType;
        private int m_TriggerType = new int();

        public GC_CREATE_CUTSCENE_TRIGGER() { }


        public bool has_DynamicAreaId
        {
            get { return m_isHave_DynamicAreaId; }
        }

        public int DynamicAreaId
        {
            get { return m_DynamicAreaId; }
            set
            {
                m_DynamicAreaId = value;
                m_isHave_DynamicAreaId = true;
            }
        }

        public bool has_CutsceneId
        {
            get { return m_isHave_CutsceneId; }
        }

        public int CutsceneId
        {
            get { return m_CutsceneId; }
            set
            {
                m_CutsceneId = value;
                m_isHave_CutsceneId = true;
            }
        }

        public bool has_TriggerType
        {
            get { return m_isHave_TriggerType; }
        }

        public int TriggerType
        {
            get { return m_TriggerType; }
            // Setting any value, including 0 (MAINPLAYER), marks the field present.
            set
            {
                m_TriggerType = value;
                m_isHave_TriggerType = true;
            }
        }

        //===== STATIC METHOD =====

        public static GC_CREATE_CUTSCENE_TRIGGER Deserialize(Stream stream)
        {
            GC_CREATE_CUTSCENE_TRIGGER instance = new GC_CREATE_CUTSCENE_TRIGGER();
            GC_CREATE_CUTSCENE_TRIGGER.Deserialize(stream, instance);
            return instance;
        }

        public static GC_CREATE_CUTSCENE_TRIGGER DeserializeLengthDelimited(Stream stream)
        {
            GC_CREATE_CUTSCENE_TRIGGER instance = new GC_CREATE_CUTSCENE_TRIGGER();
            GC_CREATE_CUTSCENE_TRIGGER.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_CREATE_CUTSCENE_TRIGGER DeserializeLength(Stream stream, int length)
        {
            GC_CREATE_CUTSCENE_TRIGGER instance = new GC_CREATE_CUTSCENE_TRIGGER();
            GC_CREATE_CUTSCENE_TRIGGER.DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the whole array, so every byte in it is parsed as part of this one message.
        /// </summary>
        public static GC_CREATE_CUTSCENE_TRIGGER Deserialize(byte[] buffer)
        {
            GC_CREATE_CUTSCENE_TRIGGER instance = new GC_CREATE_CUTSCENE_TRIGGER();
            using (var ms = new MemoryStream(buffer))
                GC_CREATE_CUTSCENE_TRIGGER.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges into an existing instance: fields absent from the buffer keep their earlier
        /// values and presence flags.
        /// </summary>
        public static GC_CREATE_CUTSCENE_TRIGGER Deserialize(byte[] buffer, GC_CREATE_CUTSCENE_TRIGGER instance)
        {
            using (var ms = new MemoryStream(buffer))
                GC_CREATE_CUTSCENE_TRIGGER.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Parses until end of stream, taking all remaining data as this message. Keys 8, 16 and 24
        /// are fields 1 to 3 with varint wire type, and a repeated key overwrites the earlier
        /// value.
        /// </summary>
        public static GC_CREATE_CUTSCENE_TRIGGER Deserialize(Stream stream, GC_CREATE_CUTSCENE_TRIGGER instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;


                switch (keyByte)
                {
                    case 8:
                        // The 64-bit read is cast to int, which restores a negative id that
                        // Serialize wrote as a ten-byte varint.
                        instance.DynamicAreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.CutsceneId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.TriggerType = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                }

                // For any other first byte, ReadKey completes a possibly multi-byte key. Field
                // number 0 throws, and any other unrecognized field is skipped by its wire type.
                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// The limit is the varint length prefix plus the position after reading it. For example,
        /// prefix 06 read at position 0 leaves Position at 1 and the limit at 7.
        /// </summary>
        public static GC_CREATE_CUTSCENE_TRIGGER DeserializeLengthDelimited(Stream stream, GC_CREATE_CUTSCENE_TRIGGER instance)
        {
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data before the limit is an error here, unlike the unbounded
                // reader, where end of stream simply ends the message.
                if (keyByte == -1)
                    throw new EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.DynamicAreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.CutsceneId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.TriggerType = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // Throws when the final field extended past the declared length instead of ending
            // exactly on it.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// The caller supplies the byte count, and parsing starts at the current Position with the
        /// same limit checks as the length-delimited reader.
        /// </summary>
        public static GC_CREATE_CUTSCENE_TRIGGER DeserializeLength(Stream stream, int length, GC_CREATE_CUTSCENE_TRIGGER instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.DynamicAreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.CutsceneId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.TriggerType = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }



        /// <summary>
        /// Writes all three fields unconditionally in field order. DynamicAreaId 12, CutsceneId 3
        /// and TriggerType 1 produce 08 0C 10 03 18 01. A negative int becomes a ten-byte varint
        /// after the ulong cast.
        /// </summary>
        public static void Serialize(Stream stream, GC_CREATE_CUTSCENE_TRIGGER instance)
        {

            stream.WriteByte((byte) 8);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.DynamicAreaId);

            stream.WriteByte((byte) 16);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.CutsceneId);

            stream.WriteByte((byte) 24);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.TriggerType);
        }

        public static byte[] SerializeToBytes(GC_CREATE_CUTSCENE_TRIGGER instance)
        {
            using (var ms = new MemoryStream())
            {
                GC_CREATE_CUTSCENE_TRIGGER.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializes into a temporary buffer to learn the length, writes that length as a varint,
        /// then writes the body. The six-byte example above gains the prefix 06.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, GC_CREATE_CUTSCENE_TRIGGER instance)
        {
            byte[] buffer = GC_CREATE_CUTSCENE_TRIGGER.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}


namespace ProtobufPacket
{
    /// <summary>
    /// Carries only the area id, encoded with the same key 8 that the create message uses for its
    /// area id.
    /// </summary>
    [Serializable]
    public class GC_DELETE_CUTSCENE_TRIGGER
    {
        private bool m_isHave_DynamicAreaId;
        private int m_DynamicAreaId;

        public GC_DELETE_CUTSCENE_TRIGGER() { }


        public bool has_DynamicAreaId
        {
            get { return m_isHave_DynamicAreaId; }
        }

        public int DynamicAreaId
        {
            get { return m_DynamicAreaId; }
            set
            {
                m_DynamicAreaId = value;
                m_isHave_DynamicAreaId = true;
            }
        }

        //===== STATIC METHOD =====

        public static GC_DELETE_CUTSCENE_TRIGGER Deserialize(Stream stream)
        {
            GC_DELETE_CUTSCENE_TRIGGER instance = new GC_DELETE_CUTSCENE_TRIGGER();
            GC_DELETE_CUTSCENE_TRIGGER.Deserialize(stream, instance);
            return instance;
        }

        public static GC_DELETE_CUTSCENE_TRIGGER DeserializeLengthDelimited(Stream stream)
        {
            GC_DELETE_CUTSCENE_TRIGGER instance = new GC_DELETE_CUTSCENE_TRIGGER();
            GC_DELETE_CUTSCENE_TRIGGER.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_DELETE_CUTSCENE_TRIGGER DeserializeLength(Stream stream, int length)
        {
            GC_DELETE_CUTSCENE_TRIGGER instance = new GC_DELETE_CUTSCENE_TRIGGER();
            GC_DELETE_CUTSCENE_TRIGGER.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GC_DELETE_CUTSCENE_TRIGGER Deserialize(byte[] buffer)
        {
            GC_DELETE_CUTSCENE_TRIGGER instance = new GC_DELETE_CUTSCENE_TRIGGER();
            using (var ms = new MemoryStream(buffer))
                GC_DELETE_CUTSCENE_TRIGGER.Deserialize(ms, instance);
            return instance;
        }

        public static GC_DELETE_CUTSCENE_TRIGGER Deserialize(byte[] buffer, GC_DELETE_CUTSCENE_TRIGGER instance)
        {
            using (var ms = new MemoryStream(buffer))
                GC_DELETE_CUTSCENE_TRIGGER.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Only key 8 is recognized. Every other field, including the 16 and 24 a create message
        /// would carry, is decoded by ReadKey and skipped.
        /// </summary>
        public static GC_DELETE_CUTSCENE_TRIGGER Deserialize(Stream stream, GC_DELETE_CUTSCENE_TRIGGER instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;


                switch (keyByte)
                {
                    case 8:
                        instance.DynamicAreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static GC_DELETE_CUTSCENE_TRIGGER DeserializeLengthDelimited(Stream stream, GC_DELETE_CUTSCENE_TRIGGER instance)
        {
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.DynamicAreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // Throws when the last field ran past the declared length.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }

        public static GC_DELETE_CUTSCENE_TRIGGER DeserializeLength(Stream stream, int length, GC_DELETE_CUTSCENE_TRIGGER instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.DynamicAreaId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }



        /// <summary>
        /// Always writes key 8, so an instance whose id was never set serializes as 08 00, and a
        /// reader then reports has_DynamicAreaId as true with value 0.
        /// </summary>
        public static void Serialize(Stream stream, GC_DELETE_CUTSCENE_TRIGGER instance)
        {

            stream.WriteByte((byte) 8);
            ProtocolParser.WriteUInt64(stream, (ulong) instance.DynamicAreaId);
        }

        public static byte[] SerializeToBytes(GC_DELETE_CUTSCENE_TRIGGER instance)
        {
            using (var ms = new MemoryStream())
            {
                GC_DELETE_CUTSCENE_TRIGGER.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The result is a varint length followed by the body. For example, area id 5 gives 02 08
        /// 05, because the two-byte body fits in a one-byte prefix.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, GC_DELETE_CUTSCENE_TRIGGER instance)
        {
            byte[] buffer = GC_DELETE_CUTSCENE_TRIGGER.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}


namespace ProtobufPacket
{
    /// <summary>
    /// A single string field that stays null, with its flag false, until it is set.
    /// </summary>
    [Serializable]
    public class GC_PLAYCG
    {

        private bool m_isHave_CGName;
        private string m_CGName;

        public GC_PLAYCG() { }


        public bool has_CGName
        {
            get { return m_isHave_CGName; }
        }

        public string CGName
        {
            get { return m_CGName; }
            set
            {
                // Assigning null also marks the field present, but Serialize then rejects the
                // instance.
                m_CGName = value;
                m_isHave_CGName = true;
            }
        }

        //===== STATIC METHOD =====

        public static GC_PLAYCG Deserialize(Stream stream)
        {
            GC_PLAYCG instance = new GC_PLAYCG();
            GC_PLAYCG.Deserialize(stream, instance);
            return instance;
        }

        public static GC_PLAYCG DeserializeLengthDelimited(Stream stream)
        {
            GC_PLAYCG instance = new GC_PLAYCG();
            GC_PLAYCG.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static GC_PLAYCG DeserializeLength(Stream stream, int length)
        {
            GC_PLAYCG instance = new GC_PLAYCG();
            GC_PLAYCG.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GC_PLAYCG Deserialize(byte[] buffer)
        {
            GC_PLAYCG instance = new GC_PLAYCG();
            using (var ms = new MemoryStream(buffer))
                GC_PLAYCG.Deserialize(ms, instance);
            return instance;
        }

        public static GC_PLAYCG Deserialize(byte[] buffer, GC_PLAYCG instance)
        {
            using (var ms = new MemoryStream(buffer))
                GC_PLAYCG.Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Key 10 is field 1 with wire type 2, a length-prefixed payload that ReadString turns into
        /// a string. A repeated key replaces the earlier string rather than appending to it.
        /// </summary>
        public static GC_PLAYCG Deserialize(Stream stream, GC_PLAYCG instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;


                switch (keyByte)
                {
                    case 10:
                        instance.CGName = ProtocolParser.ReadString(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Reads the varint length prefix and parses up to Position plus that count, so the stream
        /// must support Position.
        /// </summary>
        public static GC_PLAYCG DeserializeLengthDelimited(Stream stream, GC_PLAYCG instance)
        {
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();

                switch (keyByte)
                {
                    case 10:
                        instance.CGName = ProtocolParser.ReadString(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // Throws when the string's declared byte count carried the read past the message
            // limit.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }

        /// <summary>
        /// Uses the caller's byte count instead of a prefix, starting at the current Position.
        /// </summary>
        public static GC_PLAYCG DeserializeLength(Stream stream, int length, GC_PLAYCG instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();

                switch (keyByte)
                {
                    case 10:
                        instance.CGName = ProtocolParser.ReadString(stream);
                        continue;

                }

                Key key = ProtocolParser.ReadKey((byte) keyByte, stream);
                if (key.Field == 0)
                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }



        /// <summary>
        /// This writer checks its input: a null CGName throws before any byte is written, so the
        /// target stream is left untouched.
        /// </summary>
        public static void Serialize(Stream stream, GC_PLAYCG instance)
        {
            if (instance.CGName == null)
                throw new ArgumentNullException("CGName", "Required by proto specification.");

            stream.WriteByte((byte) 10);
            // Written as key 10, a varint byte count and the UTF-8 bytes. For example, "ab" gives
            // 0A 02 61 62. A character outside ASCII takes several bytes, so the count can exceed
            // the string's length.
            ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.CGName));
        }

        /// <summary>
        /// An exception from Serialize propagates out of this method, and the using block still
        /// disposes the MemoryStream.
        /// </summary>
        public static byte[] SerializeToBytes(GC_PLAYCG instance)
        {
            using (var ms = new MemoryStream())
            {
                GC_PLAYCG.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// A null CGName throws inside SerializeToBytes before the length prefix reaches the
        /// stream, so nothing partial is written.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, GC_PLAYCG instance)
        {
            byte[] buffer = GC_PLAYCG.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
