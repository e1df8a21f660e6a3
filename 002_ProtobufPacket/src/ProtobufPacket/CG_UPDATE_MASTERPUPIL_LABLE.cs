/*
 * Carries a repeated list of int values on protobuf field 1 and converts it to and from the wire
 * format. Each Deserialize overload first makes sure the list exists, then appends one entry per
 * key byte 8 and skips every other field. The unframed form reads to the end of the stream, while
 * the length-delimited and length-bounded forms stop at a computed limit. Serialize writes one key
 * and varint per element, and the presence flag changes only through the property setter.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace ProtobufPacket
{
    [Serializable]
    public class CG_UPDATE_MASTERPUPIL_LABLE
    {
        /// <summary>
        /// Set true by the list setter, including when a Deserialize overload replaces a null list;
        /// a fresh instance has an empty list but this flag false.
        /// </summary>
        private bool m_isHave_masterandpupillable;
        private List<int> m_masterandpupillable = new List<int>();

        public static CG_UPDATE_MASTERPUPIL_LABLE Deserialize(Stream stream)
        {
            CG_UPDATE_MASTERPUPIL_LABLE instance = new CG_UPDATE_MASTERPUPIL_LABLE();
            CG_UPDATE_MASTERPUPIL_LABLE.Deserialize(stream, instance);
            return instance;
        }

        public static CG_UPDATE_MASTERPUPIL_LABLE DeserializeLengthDelimited(Stream stream)
        {
            CG_UPDATE_MASTERPUPIL_LABLE instance = new CG_UPDATE_MASTERPUPIL_LABLE();
            CG_UPDATE_MASTERPUPIL_LABLE.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static CG_UPDATE_MASTERPUPIL_LABLE DeserializeLength(Stream stream, int length)
        {
            CG_UPDATE_MASTERPUPIL_LABLE instance = new CG_UPDATE_MASTERPUPIL_LABLE();
            CG_UPDATE_MASTERPUPIL_LABLE.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static CG_UPDATE_MASTERPUPIL_LABLE Deserialize(byte[] buffer)
        {
            CG_UPDATE_MASTERPUPIL_LABLE instance = new CG_UPDATE_MASTERPUPIL_LABLE();
            using (MemoryStream stream = new MemoryStream(buffer))
                CG_UPDATE_MASTERPUPIL_LABLE.Deserialize(stream, instance);
            return instance;
        }

        public static CG_UPDATE_MASTERPUPIL_LABLE Deserialize(byte[] buffer, CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            using (MemoryStream stream = new MemoryStream(buffer))
                return CG_UPDATE_MASTERPUPIL_LABLE.Deserialize(stream, instance);
        }

        public static CG_UPDATE_MASTERPUPIL_LABLE Deserialize(Stream stream, CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            // A null list is replaced through the setter, which also sets has_masterandpupillable.
            // Existing entries are kept, so parsing into a reused instance appends to them.
            if (instance.masterandpupillable == null)
                instance.masterandpupillable = new List<int>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Key byte 8 is field 1 with varint wire type, and each occurrence adds one
                // element. The ulong is cast to int, which in the default unchecked context keeps
                // the low 32 bits, so an int written sign-extended, such as -1, reads back as -1.
                if (keyByte == 8)
                    instance.masterandpupillable.Add((int)ProtocolParser.ReadUInt64(stream));
                else
                {
                    // Any other key is skipped, including field 1 in packed form, which arrives as
                    // key byte 10 with the length-delimited wire type.
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new Exception("Invalid field id: 0, something went wrong in the stream");
                    ProtocolParser.SkipKey(stream, key);
                }
            }
            return instance;
        }

        public static CG_UPDATE_MASTERPUPIL_LABLE DeserializeLengthDelimited(Stream stream, CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            if (instance.masterandpupillable == null)
                instance.masterandpupillable = new List<int>();
            // Limit is an absolute stream position taken after the prefix, so the stream must
            // support Position.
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
                if (keyByte == 8)
                    instance.masterandpupillable.Add((int)ProtocolParser.ReadUInt64(stream));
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

        public static CG_UPDATE_MASTERPUPIL_LABLE DeserializeLength(Stream stream, int length, CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            if (instance.masterandpupillable == null)
                instance.masterandpupillable = new List<int>();
            // An element whose varint crosses limit leaves Position beyond it, and the next pass
            // throws below.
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
                    instance.masterandpupillable.Add((int)ProtocolParser.ReadUInt64(stream));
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

        public static void Serialize(Stream stream, CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            // A null list writes nothing, as does an empty one; has_masterandpupillable is not
            // consulted.
            if (instance.masterandpupillable == null)
                return;
            foreach (int v in instance.masterandpupillable)
            {
                // Each element gets its own key byte, unpacked. Example: the list [3, 300] gives
                // 08 03 08 AC 02. A negative value is sign-extended by the ulong cast and takes
                // ten bytes.
                stream.WriteByte(8);
                ProtocolParser.WriteUInt64(stream, (ulong)v);
            }
        }

        public static byte[] SerializeToBytes(CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                CG_UPDATE_MASTERPUPIL_LABLE.Serialize(stream, instance);
                return stream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, CG_UPDATE_MASTERPUPIL_LABLE instance)
        {
            byte[] buffer = CG_UPDATE_MASTERPUPIL_LABLE.SerializeToBytes(instance);
            // The prefix is the varint byte count of the body; for [3, 300] it is 5.
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        public bool has_masterandpupillable
        {
            get
            {
                return this.m_isHave_masterandpupillable;
            }
        }

        public List<int> masterandpupillable
        {
            get
            {
                return this.m_masterandpupillable;
            }
            set
            {
                // Stores the reference as given, null included, and marks the field present;
                // Serialize then writes nothing for null, and Deserialize replaces null with a new
                // list.
                this.m_masterandpupillable = value;
                this.m_isHave_masterandpupillable = true;
            }
        }
    }
}
