/*
 * Holds two optional unsigned 64-bit values, MemAGuid and MemBGuid, and converts them to and from
 * protocol buffer wire bytes as varint fields 1 and 2. Each Deserialize overload ends in one of
 * three parse loops: read until the stream ends, read a varint length prefix and then that many
 * bytes, or read a length the caller supplies. All three dispatch on the key byte and store values
 * through the property setters, which also raise the matching has_ flags. Serialize writes both
 * fields, SerializeToBytes collects that output in a MemoryStream, and SerializeLengthDelimited
 * puts the byte count in front of it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
namespace ProtobufPacket
{
    [Serializable]
    public class CG_BWPVPFINAL_ASKVIEW
    {
        /// <summary>
        /// Set to true only by the MemAGuid setter, whether that setter is called directly or by a
        /// parse loop; nothing here resets it, so once set it stays set for the life of the
        /// instance.
        /// </summary>
        private bool m_isHave_MemAGuid;
        private ulong m_MemAGuid;
        private bool m_isHave_MemBGuid;
        private ulong m_MemBGuid;
        public CG_BWPVPFINAL_ASKVIEW()
        {
        }
        public static CG_BWPVPFINAL_ASKVIEW Deserialize(Stream stream)
        {
            CG_BWPVPFINAL_ASKVIEW instance = new CG_BWPVPFINAL_ASKVIEW();
            Deserialize(stream, instance);
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW DeserializeLengthDelimited(Stream stream)
        {
            CG_BWPVPFINAL_ASKVIEW instance = new CG_BWPVPFINAL_ASKVIEW();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW DeserializeLength(Stream stream, int length)
        {
            CG_BWPVPFINAL_ASKVIEW instance = new CG_BWPVPFINAL_ASKVIEW();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW Deserialize(byte[] buffer)
        {
            CG_BWPVPFINAL_ASKVIEW instance = new CG_BWPVPFINAL_ASKVIEW();
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW Deserialize(byte[] buffer, CG_BWPVPFINAL_ASKVIEW instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW Deserialize(Stream stream, CG_BWPVPFINAL_ASKVIEW instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                // ReadByte gives -1 only at end of stream, which is the normal way out of this
                // unbounded loop.
                if (keyByte == -1)
                    break;
                // 8 is the key for field 1 with varint wire type (1 << 3 | 0) and 16 is field 2 (2
                // << 3 | 0); a field 1 value sent with another wire type, such as key 9, fails
                // both tests and is skipped below.
                if (keyByte != 8)
                {
                    if (keyByte != 16)
                    {
                        // ReadKey may read more key bytes when the field number needs them, and
                        // SkipKey then steps over the value by its wire type, so unknown fields do
                        // not stop the parse.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new Exception("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                    instance.MemBGuid = ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                // A field that appears twice is simply overwritten, so the last value in the
                // stream wins.
                instance.MemAGuid = ProtocolParser.ReadUInt64(stream);
            }
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW DeserializeLengthDelimited(Stream stream, CG_BWPVPFINAL_ASKVIEW instance)
        {
            // The limit is the varint prefix plus the position just after it; a prefix of 4 that
            // ends at position 1 gives limit 5. The stream must support Position, because it is
            // read here and on every pass of the loop.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Inside the bounded region, end of stream means the prefix promised more bytes
                // than exist, so it is an error rather than a normal finish.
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
                    instance.MemBGuid = ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.MemAGuid = ProtocolParser.ReadUInt64(stream);
            }
            // The loop leaves with Position at or past the limit; a value that began before the
            // limit and ended after it leaves Position beyond it and is rejected here.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static CG_BWPVPFINAL_ASKVIEW DeserializeLength(Stream stream, int length, CG_BWPVPFINAL_ASKVIEW instance)
        {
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
                    instance.MemBGuid = ProtocolParser.ReadUInt64(stream);
                    continue;
                }
                instance.MemAGuid = ProtocolParser.ReadUInt64(stream);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }
        public static void Serialize(Stream stream, CG_BWPVPFINAL_ASKVIEW instance)
        {
            // Both fields are written even when never set, so a parsed copy reports has_ true for
            // both; MemAGuid 300 becomes the bytes 08 AC 02.
            stream.WriteByte((byte)8);
            ProtocolParser.WriteUInt64(stream, instance.MemAGuid);
            stream.WriteByte((byte)16);
            ProtocolParser.WriteUInt64(stream, instance.MemBGuid);
        }
        public static byte[] SerializeToBytes(CG_BWPVPFINAL_ASKVIEW instance)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        public static void SerializeLengthDelimited(Stream stream, CG_BWPVPFINAL_ASKVIEW instance)
        {
            // Serializing to a separate array first is what makes the length known before it is
            // written as the varint prefix.
            byte[] buffer = CG_BWPVPFINAL_ASKVIEW.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        public bool has_MemAGuid
        {
            get
            {
                return m_isHave_MemAGuid;
            }
        }
        public ulong MemAGuid
        {
            get
            {
                return m_MemAGuid;
            }
            set
            {
                m_MemAGuid = value;
                m_isHave_MemAGuid = true;
            }
        }
        public bool has_MemBGuid
        {
            get
            {
                return m_isHave_MemBGuid;
            }
        }
        public ulong MemBGuid
        {
            get
            {
                return m_MemBGuid;
            }
            set
            {
                m_MemBGuid = value;
                m_isHave_MemBGuid = true;
            }
        }
    }
}
