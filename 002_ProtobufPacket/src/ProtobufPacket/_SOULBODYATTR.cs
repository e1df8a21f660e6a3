/*
 * Reads and writes a five-field message in the protocol buffers wire format: a bool in field 1 and
 * ints in fields 2 to 5, all varint-encoded. It is the element type of _SOULBODY's repeated field
 * 3, which reads each element with DeserializeLengthDelimited and writes it with Serialize behind
 * its own length prefix. The three instance-filling readers share one field switch and differ only
 * in where they stop, and the other readers wrap them. Setters raise has_ flags that Serialize
 * does not consult.
 */
using System;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
    [Serializable]
    public class _SOULBODYATTR 
    {
        public _SOULBODYATTR() 
        {
        }
        /// <summary>
        /// Stops only at end of stream; inside a _SOULBODY the length-delimited reader is used
        /// instead, because more data follows each element.
        /// </summary>
        public static _SOULBODYATTR Deserialize(System.IO.Stream stream)
        {
            _SOULBODYATTR instance = new _SOULBODYATTR();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Used by _SOULBODY for each field 3 entry: it reads the varint length written ahead of
        /// the element, then the body up to that length.
        /// </summary>
        public static _SOULBODYATTR DeserializeLengthDelimited(System.IO.Stream stream)
        {
            _SOULBODYATTR instance = new _SOULBODYATTR();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static _SOULBODYATTR DeserializeLength(System.IO.Stream stream, int length)
        {
            _SOULBODYATTR instance = new _SOULBODYATTR();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static _SOULBODYATTR Deserialize(byte[] buffer)
        {
            _SOULBODYATTR instance = new _SOULBODYATTR();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static _SOULBODYATTR Deserialize(byte[] buffer, _SOULBODYATTR instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
    
        public static _SOULBODYATTR Deserialize(System.IO.Stream stream, _SOULBODYATTR instance)
        {
            int keyByte;
            while ((keyByte = stream.ReadByte()) != -1) 
            {
                // Key bytes 8 to 40 in steps of 8 are fields 1 to 5 as varints; here field 1 is
                // the bool, whereas in _SOULBODY field 1 is the int id.
                switch(keyByte) 
                {
                    case 8:
                    {
                        instance.isactive = ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 16:
                    {
                        // The 64-bit varint is truncated to int, so a value of 4294967297 (2^32 +
                        // 1) read here becomes 1.
                        instance.level = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.mainattrvalue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.assistattrtype = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.assistattrvalue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
                
                // Any byte outside the five cases is decoded as a full key. Field number 0 is
                // never valid in the format, so it is taken as a sign that the reader is
                // misaligned with the data.
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        
        public static _SOULBODYATTR DeserializeLengthDelimited(System.IO.Stream stream, _SOULBODYATTR instance)
        {
            // Reading the prefix advances the stream, so the limit counts from the first body
            // byte: a prefix of 10 read with the position then at 3 sets the limit to 13.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true) 
            {
                if (stream.Position >= limit)
                {
                    // Arriving exactly at the limit ends the element and leaves the stream on the
                    // parent's next key; passing it means a field crossed the element boundary.
                    if (stream.Position == limit)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte) 
                {
                    case 8:
                    {
                        instance.isactive = ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.level = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.mainattrvalue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.assistattrtype = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.assistattrvalue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        
        public static _SOULBODYATTR DeserializeLength(System.IO.Stream stream, int length, _SOULBODYATTR instance)
        {
            // No check is made against the stream's length; if fewer than length bytes remain, the
            // key read below reaches end of stream and throws.
            long limit = stream.Position + length;
            while (true) 
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte) 
                {
                    case 8:
                    {
                        instance.isactive = ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.level = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.mainattrvalue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.assistattrtype = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.assistattrvalue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        public static void Serialize(System.IO.Stream stream, _SOULBODYATTR instance)
        {
            // Writes all five fields in field order whatever the has_ flags say. A fresh instance
            // yields 8,0,16,0,24,0,32,0,40,0, which is ten bytes and the size _SOULBODY puts in
            // each element's length prefix.
            stream.WriteByte(8);
            ProtocolParser.WriteBool(stream, instance.isactive);
            stream.WriteByte(16);
            // A negative int sign-extends to ulong, so level = -1 takes ten varint bytes and a
            // default element grows from 10 to 19 bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.mainattrvalue);
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.assistattrtype);
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.assistattrvalue);
        }
        
        /// <summary>
        /// ToArray copies only the written bytes, so the length of the result equals the serialized
        /// size.
        /// </summary>
        public static byte[] SerializeToBytes(_SOULBODYATTR instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Writes the varint size and then the body; a default instance gives the byte 10 followed
        /// by its ten bytes.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, _SOULBODYATTR instance)
        {
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
        /// <summary>
        /// Set only by the setter. Readers go through the setters for every field they decode, so
        /// after a read into a fresh instance the flag shows whether the field was present in the
        /// input.
        /// </summary>
        private bool m_isHave_isactive = false;
        public bool has_isactive
        {
            get { return m_isHave_isactive; }
        }
        private bool m_isactive;
        
        public bool isactive
        {
            get { return m_isactive; }
            set { m_isactive = value; m_isHave_isactive = true; }
        }
        private bool m_isHave_level = false;
        public bool has_level
        {
            get { return m_isHave_level; }
        }
        private int m_level;
        
        public int level
        {
            get { return m_level; }
            set { m_level = value; m_isHave_level = true; }
        }
        private bool m_isHave_mainattrvalue = false;
        public bool has_mainattrvalue
        {
            get { return m_isHave_mainattrvalue; }
        }
        private int m_mainattrvalue;
        
        public int mainattrvalue
        {
            get { return m_mainattrvalue; }
            set { m_mainattrvalue = value; m_isHave_mainattrvalue = true; }
        }
        private bool m_isHave_assistattrtype = false;
        public bool has_assistattrtype
        {
            get { return m_isHave_assistattrtype; }
        }
        private int m_assistattrtype;
        
        public int assistattrtype
        {
            get { return m_assistattrtype; }
            set { m_assistattrtype = value; m_isHave_assistattrtype = true; }
        }
        private bool m_isHave_assistattrvalue = false;
        public bool has_assistattrvalue
        {
            get { return m_isHave_assistattrvalue; }
        }
        private int m_assistattrvalue;
        
        public int assistattrvalue
        {
            get { return m_assistattrvalue; }
            set { m_assistattrvalue = value; m_isHave_assistattrvalue = true; }
        }
    }
}
