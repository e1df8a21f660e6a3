/*
 * Reads and writes a message with an int in field 1, a bool in field 2 and a repeated nested
 * _SOULBODYATTR in field 3, in the protocol buffers wire format. The overloads that create an
 * instance defer to three instance-filling readers, which share the same field switch and differ
 * only in how they find the end of the message. Each nested element is read and written as its own
 * length-prefixed message, so _SOULBODYATTR's length-delimited reader and its Serialize take part
 * in every pass. Setters raise has_ flags; Serialize ignores them for id and isactive but writes
 * no elements when the list is null.
 */
using System;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
    [Serializable]
    public class _SOULBODY 
    {
        public _SOULBODY() 
        {
        }
        /// <summary>
        /// Reads to end of stream, but nested elements go through a Position-based reader, so the
        /// stream must report Position even here.
        /// </summary>
        public static _SOULBODY Deserialize(System.IO.Stream stream)
        {
            _SOULBODY instance = new _SOULBODY();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static _SOULBODY DeserializeLengthDelimited(System.IO.Stream stream)
        {
            _SOULBODY instance = new _SOULBODY();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static _SOULBODY DeserializeLength(System.IO.Stream stream, int length)
        {
            _SOULBODY instance = new _SOULBODY();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static _SOULBODY Deserialize(byte[] buffer)
        {
            _SOULBODY instance = new _SOULBODY();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static _SOULBODY Deserialize(byte[] buffer, _SOULBODY instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
    
        public static _SOULBODY Deserialize(System.IO.Stream stream, _SOULBODY instance)
        {
            // The list may have been set to null through the setter, and recreating it here lets
            // field 3 elements be added. Assigning through the setter also raises has_attr, which
            // adding elements alone does not do.
            if(instance.attr == null)
                instance.attr = new System.Collections.Generic.List<_SOULBODYATTR>();
            int keyByte;
            while ((keyByte = stream.ReadByte()) != -1) 
            {
                switch(keyByte) 
                {
                    case 8:
                    {
                        instance.id = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.isactive = ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    // 26 is field 3 with wire type 2 (length-delimited). The element reader
                    // consumes the element's own varint length and body, and each occurrence
                    // appends one element, so reading into a reused instance keeps the earlier
                    // elements.
                    case 26:
                    {
                        instance.attr.Add(_SOULBODYATTR.DeserializeLengthDelimited(stream));
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        
        public static _SOULBODY DeserializeLengthDelimited(System.IO.Stream stream, _SOULBODY instance)
        {
            if(instance.attr == null)
                instance.attr = new System.Collections.Generic.List<_SOULBODYATTR>();
            // The prefix plus the position after it gives the absolute end. Nested element reads
            // must finish at or before this limit, or the overshoot check below throws.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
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
                        instance.id = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.isactive = ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 26:
                    {
                        instance.attr.Add(_SOULBODYATTR.DeserializeLengthDelimited(stream));
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        
        public static _SOULBODY DeserializeLength(System.IO.Stream stream, int length, _SOULBODY instance)
        {
            if(instance.attr == null)
                instance.attr = new System.Collections.Generic.List<_SOULBODYATTR>();
            // The limit counts from the position at entry; nested elements still read their own
            // length prefixes inside this span.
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
                        instance.id = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.isactive = ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 26:
                    {
                        instance.attr.Add(_SOULBODYATTR.DeserializeLengthDelimited(stream));
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        public static void Serialize(System.IO.Stream stream, _SOULBODY instance)
        {
            // id and isactive are always written, each as a key byte followed by a varint, even
            // when they were never assigned.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.id);
            stream.WriteByte(16);
            ProtocolParser.WriteBool(stream, instance.isactive);
            // A null list writes nothing for field 3, and so does an empty one, so both read back
            // as an empty list.
            if(instance.attr != null)
            {
                foreach(var element in instance.attr)
                {
                    stream.WriteByte(26);
                    // Each element is serialized to a scratch stream first because its length must
                    // come before it. GetBuffer returns the stream's whole internal buffer, which
                    // can be longer than the data, so only length bytes are copied. A default
                    // element is 10 bytes, so it goes out as 26, then 10, then the body: 12 bytes
                    // in all.
                    using(var ms = new System.IO.MemoryStream())
                    {
                        _SOULBODYATTR.Serialize(ms, element);
                        uint length = (uint)ms.Length;
                        ProtocolParser.WriteUInt32(stream, length);
                        stream.Write(ms.GetBuffer(), 0, (int)length);
                    }
                }
            }
        }
        
        public static byte[] SerializeToBytes(_SOULBODY instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Prefixes the body with its varint length; a fresh instance with one default element has
        /// a 4 + 12 = 16 byte body, so the prefix is 16.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, _SOULBODY instance)
        {
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
        private bool m_isHave_id = false;
        public bool has_id
        {
            get { return m_isHave_id; }
        }
        private int m_id;
        
        public int id
        {
            get { return m_id; }
            set { m_id = value; m_isHave_id = true; }
        }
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
        /// <summary>
        /// m_attr starts as an empty list, so attr is non-null on a fresh instance even though
        /// has_attr is false.
        /// </summary>
        private bool m_isHave_attr = false;
        public bool has_attr
        {
            get { return m_isHave_attr; }
        }
        private System.Collections.Generic.List<_SOULBODYATTR> m_attr = new System.Collections.Generic.List<_SOULBODYATTR>();
        
        public System.Collections.Generic.List<_SOULBODYATTR> attr
        {
            get { return m_attr; }
            set { m_attr = value; m_isHave_attr = true; }
        }
    }
}
