/*
 * Reads and writes a six-field message in the protocol buffers wire format, with every field an
 * int carried as a varint under field numbers 1 to 6. The overloads that create an instance or
 * take a byte array hand off to one of three instance-filling readers. These readers share one
 * field switch and differ only in where they stop: at end of stream, at a varint length prefix, or
 * at a length the caller gives. Each property setter also raises a private has_ flag, so after a
 * read the flags show which fields arrived. Serialize writes all six fields whatever the flags
 * say, and SerializeLengthDelimited pairs with DeserializeLengthDelimited.
 */
using System;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
    [Serializable]
    public class GC_GSF_SYNCPOINT 
    {
        public GC_GSF_SYNCPOINT() 
        {
        }
        /// <summary>
        /// Reads fields until the stream reports its end, so the message must be the last thing in
        /// the stream; for a message followed by other data, use one of the length-based readers.
        /// </summary>
        public static GC_GSF_SYNCPOINT Deserialize(System.IO.Stream stream)
        {
            // A fresh object means every has_ flag starts false, so after the call the flags mark
            // exactly the fields decoded from the stream.
            GC_GSF_SYNCPOINT instance = new GC_GSF_SYNCPOINT();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the message body, as written by
        /// SerializeLengthDelimited.
        /// </summary>
        public static GC_GSF_SYNCPOINT DeserializeLengthDelimited(System.IO.Stream stream)
        {
            GC_GSF_SYNCPOINT instance = new GC_GSF_SYNCPOINT();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Same field handling as the length-prefixed reader, but the caller supplies the byte
        /// count instead of it being read from the stream.
        /// </summary>
        public static GC_GSF_SYNCPOINT DeserializeLength(System.IO.Stream stream, int length)
        {
            GC_GSF_SYNCPOINT instance = new GC_GSF_SYNCPOINT();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the buffer in a MemoryStream and reads to its end, so the whole array must hold
        /// exactly one message.
        /// </summary>
        public static GC_GSF_SYNCPOINT Deserialize(byte[] buffer)
        {
            GC_GSF_SYNCPOINT instance = new GC_GSF_SYNCPOINT();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills an existing instance: fields absent from the buffer keep their prior values and
        /// has_ flags, so reusing an instance can mix old and new data.
        /// </summary>
        public static GC_GSF_SYNCPOINT Deserialize(byte[] buffer, GC_GSF_SYNCPOINT instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
    
        public static GC_GSF_SYNCPOINT Deserialize(System.IO.Stream stream, GC_GSF_SYNCPOINT instance)
        {
            int keyByte;
            // ReadByte returns -1 only at end of stream, which is the one clean exit from this
            // loop.
            while ((keyByte = stream.ReadByte()) != -1) 
            {
                // Each key byte is (field number << 3) | wire type, so 8, 16, 24, 32, 40 and 48
                // are fields 1 to 6 with wire type 0 (varint). A known field number that arrives
                // with another wire type, e.g. 9 for field 1 as fixed64, matches no case here and
                // is skipped below.
                switch(keyByte) 
                {
                    case 8:
                    {
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits; a negative int written by Serialize, e.g. -1 sent as
                        // 0xFFFFFFFFFFFFFFFF, comes back as -1. If a field appears more than once,
                        // the last value wins.
                        instance.m_stuffCountHigh = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.m_stuffCountMid = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.m_stuffCountLow = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.m_leftSubmitTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.m_leftTeamSubmitTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 48:
                    {
                        instance.m_selfTotalPoint = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
                
                // A byte that matches no case may be the first byte of a multi-byte key (field
                // numbers above 15), so ReadKey finishes decoding the key from the stream.
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                // SkipKey consumes the unknown field's payload according to its wire type, so the
                // next pass of the loop starts on a key.
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        
        public static GC_GSF_SYNCPOINT DeserializeLengthDelimited(System.IO.Stream stream, GC_GSF_SYNCPOINT instance)
        {
            // The length prefix is a varint; adding the position reached after reading it turns it
            // into an absolute end offset, which needs a stream that reports Position. E.g. a
            // prefix of 12 read with the position then at 5 gives a limit of 17.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true) 
            {
                // Landing exactly on limit ends the message; being past it means a field ran
                // beyond the declared length, and the read is rejected.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new System.InvalidOperationException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                // Running out of data before limit is an error here, unlike the unbounded reader,
                // where end of stream is the normal exit.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte) 
                {
                    case 8:
                    {
                        instance.m_stuffCountHigh = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.m_stuffCountMid = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.m_stuffCountLow = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.m_leftSubmitTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.m_leftTeamSubmitTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 48:
                    {
                        instance.m_selfTotalPoint = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        
        public static GC_GSF_SYNCPOINT DeserializeLength(System.IO.Stream stream, int length, GC_GSF_SYNCPOINT instance)
        {
            // The end offset counts from the position at entry, so length is the number of bytes
            // from here on; a length of 0 returns at once with no fields read.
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
                        instance.m_stuffCountHigh = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.m_stuffCountMid = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.m_stuffCountLow = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.m_leftSubmitTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.m_leftTeamSubmitTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 48:
                    {
                        instance.m_selfTotalPoint = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                }
                
                var key = ProtocolParser.ReadKey((byte)keyByte, stream);
                if(key.Field == 0)
                    throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key); continue;
            } return instance;
        }
        /// <summary>
        /// Writes all six fields in field-number order with no check of the has_ flags, so unset
        /// fields go out as 0. A fresh instance gives 12 bytes, one key byte plus a one-byte varint
        /// 0 per field; a value of 300 would instead take two varint bytes, 0xAC 0x02.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, GC_GSF_SYNCPOINT instance)
        {
            stream.WriteByte(8);
            // The int-to-ulong cast sign-extends in the default unchecked context, so a negative
            // value always takes the full ten varint bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.m_stuffCountHigh);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.m_stuffCountMid);
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.m_stuffCountLow);
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.m_leftSubmitTime);
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.m_leftTeamSubmitTime);
            stream.WriteByte(48);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.m_selfTotalPoint);
        }
        
        /// <summary>
        /// Serializes into a growable MemoryStream, and ToArray copies out exactly the bytes
        /// written.
        /// </summary>
        public static byte[] SerializeToBytes(GC_GSF_SYNCPOINT instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// The body is built first because its byte count has to be written, as a varint, ahead of
        /// it.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, GC_GSF_SYNCPOINT instance)
        {
            var data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
        /// <summary>
        /// Starts false and is set only by the setter below; nothing in this class clears it, so it
        /// records that a value was assigned at some point, either by a caller or by a reader.
        /// </summary>
        private bool m_isHave_m_stuffCountHigh = false;
        public bool has_m_stuffCountHigh
        {
            get { return m_isHave_m_stuffCountHigh; }
        }
        private int m_m_stuffCountHigh;
        
        /// <summary>
        /// Every setter in this class follows this pattern: store the value and raise the matching
        /// has_ flag, so assigning 0 still counts as present.
        /// </summary>
        public int m_stuffCountHigh
        {
            get { return m_m_stuffCountHigh; }
            set { m_m_stuffCountHigh = value; m_isHave_m_stuffCountHigh = true; }
        }
        private bool m_isHave_m_stuffCountMid = false;
        public bool has_m_stuffCountMid
        {
            get { return m_isHave_m_stuffCountMid; }
        }
        private int m_m_stuffCountMid;
        
        public int m_stuffCountMid
        {
            get { return m_m_stuffCountMid; }
            set { m_m_stuffCountMid = value; m_isHave_m_stuffCountMid = true; }
        }
        private bool m_isHave_m_stuffCountLow = false;
        public bool has_m_stuffCountLow
        {
            get { return m_isHave_m_stuffCountLow; }
        }
        private int m_m_stuffCountLow;
        
        public int m_stuffCountLow
        {
            get { return m_m_stuffCountLow; }
            set { m_m_stuffCountLow = value; m_isHave_m_stuffCountLow = true; }
        }
        private bool m_isHave_m_leftSubmitTime = false;
        public bool has_m_leftSubmitTime
        {
            get { return m_isHave_m_leftSubmitTime; }
        }
        private int m_m_leftSubmitTime;
        
        public int m_leftSubmitTime
        {
            get { return m_m_leftSubmitTime; }
            set { m_m_leftSubmitTime = value; m_isHave_m_leftSubmitTime = true; }
        }
        private bool m_isHave_m_leftTeamSubmitTime = false;
        public bool has_m_leftTeamSubmitTime
        {
            get { return m_isHave_m_leftTeamSubmitTime; }
        }
        private int m_m_leftTeamSubmitTime;
        
        public int m_leftTeamSubmitTime
        {
            get { return m_m_leftTeamSubmitTime; }
            set { m_m_leftTeamSubmitTime = value; m_isHave_m_leftTeamSubmitTime = true; }
        }
        private bool m_isHave_m_selfTotalPoint = false;
        public bool has_m_selfTotalPoint
        {
            get { return m_isHave_m_selfTotalPoint; }
        }
        private int m_m_selfTotalPoint;
        
        public int m_selfTotalPoint
        {
            get { return m_m_selfTotalPoint; }
            set { m_m_selfTotalPoint = value; m_isHave_m_selfTotalPoint = true; }
        }
    }
}
