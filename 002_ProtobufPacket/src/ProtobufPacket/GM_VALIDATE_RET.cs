/*
 * Holds a three-field reply message and converts it to and from the protobuf wire format through
 * SilentOrbit's ProtocolParser. Each property setter also raises a presence flag, and every reader
 * fills an instance through those setters, so the has_ properties after parsing show which fields
 * appeared in the input. The overloads that take no instance create one and pass it to the stream
 * readers. Serialize writes all three fields, and SerializeToBytes and SerializeLengthDelimited
 * build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace ProtobufPacket
{
    /// <summary>
    /// Fields start as false and 0 with their presence flags cleared until a setter or a parsed
    /// field changes them; nothing in the class clears a flag again.
    /// </summary>
    [Serializable]
    public class GM_VALIDATE_RET
    {
        
        private bool m_isHave_ValidateRet;
        private bool m_ValidateRet = new bool();
        
        private bool m_isHave_ConfigLine;
        private int m_ConfigLine = new int();
        
        private bool m_isHave_BWWorld;
        private int m_BWWorld;
        
        public GM_VALIDATE_RET() {}

            
         public bool has_ValidateRet
         {
             get { return m_isHave_ValidateRet;}
         }

         public bool ValidateRet
         {
             get { return m_ValidateRet;}
             // Assigning any value, even the default false, marks the field present, and the
             // readers rely on this to record which keys they saw.
             set
             {
                 m_ValidateRet = value;
                 m_isHave_ValidateRet = true;
             }
         }
            
         public bool has_ConfigLine
         {
             get { return m_isHave_ConfigLine;}
         }

         public int ConfigLine
         {
             get { return m_ConfigLine;}
             set
             {
                 m_ConfigLine = value;
                 m_isHave_ConfigLine = true;
             }
         }
            
         public bool has_BWWorld
         {
             get { return m_isHave_BWWorld;}
         }

         public int BWWorld
         {
             get { return m_BWWorld;}
             set
             {
                 m_BWWorld = value;
                 m_isHave_BWWorld = true;
             }
         }

        //===== STATIC METHOD =====

        public static GM_VALIDATE_RET Deserialize(Stream stream)
        {
            GM_VALIDATE_RET instance = new GM_VALIDATE_RET();
            GM_VALIDATE_RET.Deserialize(stream, instance);
            return instance;
        }
      
        public static GM_VALIDATE_RET DeserializeLengthDelimited(Stream stream)
        {
            GM_VALIDATE_RET instance = new GM_VALIDATE_RET();
            GM_VALIDATE_RET.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
 
        public static GM_VALIDATE_RET DeserializeLength(Stream stream, int length)
        {
            GM_VALIDATE_RET instance = new GM_VALIDATE_RET();
            GM_VALIDATE_RET.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static GM_VALIDATE_RET Deserialize(byte[] buffer)
        {
            GM_VALIDATE_RET instance = new GM_VALIDATE_RET();
            using (var ms = new MemoryStream(buffer))
                GM_VALIDATE_RET.Deserialize(ms, instance);
            return instance;
        }

        public static GM_VALIDATE_RET Deserialize(byte[] buffer, GM_VALIDATE_RET instance)
        {
            using (var ms = new MemoryStream(buffer))
                GM_VALIDATE_RET.Deserialize(ms, instance);
			return instance;
        }

        /// <summary>
        /// Reads keys until ReadByte reports end of stream, so the stream must end where the
        /// message ends. A repeated key overwrites the earlier value. Fields missing from the input
        /// keep whatever the passed instance already held.
        /// </summary>
        public static GM_VALIDATE_RET Deserialize(Stream stream, GM_VALIDATE_RET instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                
                      // Single-byte keys are (field number << 3) | wire type, so 8, 16 and 24 are
                      // fields 1, 2 and 3 as varints, matched here without the general key
                      // decoder.
                      switch (keyByte)
                      {
                          case 8:
                              instance.ValidateRet = ProtocolParser.ReadBool(stream);
                              continue;
                          case 16:
                              // The varint is read as 64 bits and cast to int, so a negative value
                              // that Serialize wrote as a ten-byte varint comes back unchanged,
                              // e.g. -1 -> 0xFFFFFFFFFFFFFFFF -> -1.
                              instance.ConfigLine = (int) ProtocolParser.ReadUInt64(stream);
                              continue;
                          case 24:
                              instance.BWWorld = (int) ProtocolParser.ReadUInt64(stream);
                              continue;

                      }
                      
						// Any other byte may begin a multi-byte key, so ReadKey finishes decoding
						// it. Field number 0 is invalid in protobuf and throws, and any other
						// unrecognized field is skipped according to its wire type.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					if (key.Field == 0)
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Reads a varint byte count, then parses fields until Position reaches the start plus that
        /// count, so the stream must support Position. Data ending inside the message throws
        /// EndOfStreamException.
        /// </summary>
        public static GM_VALIDATE_RET DeserializeLengthDelimited(Stream stream, GM_VALIDATE_RET instance)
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
                              instance.ValidateRet = ProtocolParser.ReadBool(stream);
                              continue;
                          case 16:
                              instance.ConfigLine = (int) ProtocolParser.ReadUInt64(stream);
                              continue;
                          case 24:
                              instance.BWWorld = (int) ProtocolParser.ReadUInt64(stream);
                              continue;

                      }
                      
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					if (key.Field == 0)
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
            }
            // Position passes the limit only when the last field's value runs beyond the declared
            // length, e.g. a limit of 6 with a varint that ends at 7.
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }

        public static GM_VALIDATE_RET DeserializeLength(Stream stream, int length, GM_VALIDATE_RET instance)
        {
            // Works like the length-delimited reader, but the byte count comes from the caller
            // instead of a prefix in the stream.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
				
                      switch (keyByte)
                      {
                          case 8:
                              instance.ValidateRet = ProtocolParser.ReadBool(stream);
                              continue;
                          case 16:
                              instance.ConfigLine = (int) ProtocolParser.ReadUInt64(stream);
                              continue;
                          case 24:
                              instance.BWWorld = (int) ProtocolParser.ReadUInt64(stream);
                              continue;

                      }
                      
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
					if (key.Field == 0)
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					ProtocolParser.SkipKey(stream, key);
            }
            if (stream.Position != limit)
                throw new InvalidOperationException("Read past max limit");
            return instance;
        }

        

        /// <summary>
        /// Writes every field in field order regardless of the has_ flags, so unset fields go out
        /// as false or 0. For example, true, 3 and 5 produce 08 01 10 03 18 05.
        /// </summary>
        public static void Serialize(Stream stream, GM_VALIDATE_RET instance)
        {
            
              stream.WriteByte((byte)8);
              ProtocolParser.WriteBool(stream, instance.ValidateRet);
                
              stream.WriteByte((byte)16);
              ProtocolParser.WriteUInt64(stream, (ulong) instance.ConfigLine);
                
              stream.WriteByte((byte)24);
              ProtocolParser.WriteUInt64(stream, (ulong) instance.BWWorld);
        }
        
        public static byte[] SerializeToBytes(GM_VALIDATE_RET instance)
        {
            using (var ms = new MemoryStream())
            {
                GM_VALIDATE_RET.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The body goes into a temporary buffer first because its length has to be written as a
        /// varint before it. The six-byte example above gets the prefix 06.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, GM_VALIDATE_RET instance)
        {
            byte[] buffer = GM_VALIDATE_RET.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
