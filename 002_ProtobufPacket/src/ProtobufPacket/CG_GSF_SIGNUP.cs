/*
 * Defines a message with no fields: parsing reads and discards every field it meets, and
 * serializing writes no bytes. The Deserialize overloads that take no instance create one and pass
 * it to the overload that fills a given instance. Those filling overloads differ only in how they
 * stop: at end of stream, at a varint length prefix, or at a length the caller gives.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[System.Serializable]
	public class CG_GSF_SIGNUP
	{
		
		public CG_GSF_SIGNUP()
		{
		}
		
		
		public static CG_GSF_SIGNUP Deserialize(Stream stream)
		{
			CG_GSF_SIGNUP instance = new CG_GSF_SIGNUP();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_GSF_SIGNUP DeserializeLengthDelimited(Stream stream)
		{
			CG_GSF_SIGNUP instance = new CG_GSF_SIGNUP();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_GSF_SIGNUP DeserializeLength(Stream stream, int length)
		{
			CG_GSF_SIGNUP instance = new CG_GSF_SIGNUP();
			DeserializeLength(stream, length, instance);
			return instance;
		}

        public static CG_GSF_SIGNUP Deserialize(byte[] buffer)
        {
            CG_GSF_SIGNUP instance = new CG_GSF_SIGNUP();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static CG_GSF_SIGNUP Deserialize(byte[] buffer, CG_GSF_SIGNUP instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		public static CG_GSF_SIGNUP Deserialize(Stream stream, CG_GSF_SIGNUP instance)
		{
			// Reads to end of stream, so the stream must hold this message and nothing after it. A
			// -1 from ReadByte ends the loop normally and is not an error.
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				// With no cases, every tag byte goes to ReadKey and its value is skipped. Field
				// number 0 is rejected because protobuf field numbers start at 1.
				switch (b)
				{
				}
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static CG_GSF_SIGNUP DeserializeLengthDelimited(Stream stream, CG_GSF_SIGNUP instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// For example, a length of 3 read ending at Position 10 gives a limit of 13. A skipped
			// value ending at 14 then throws instead of breaking out of the loop.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				int b = stream.ReadByte();
				if (b == -1)
					throw new EndOfStreamException();
				switch (b)
				{
				}
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static CG_GSF_SIGNUP DeserializeLength(Stream stream, int length, CG_GSF_SIGNUP instance)
		{
			// The caller supplies the byte count, so no prefix is read. If the stream ends before
			// the limit, EndOfStreamException is thrown.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				int b = stream.ReadByte();
				if (b == -1)
					throw new EndOfStreamException();
				switch (b)
				{
				}
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		/// <summary>
		/// Writes nothing, so SerializeToBytes returns an empty array. SerializeLengthDelimited
		/// therefore emits only the single varint byte 0 as its prefix.
		/// </summary>
		public static void Serialize(Stream stream, CG_GSF_SIGNUP instance)
		{
		}

        public static byte[] SerializeToBytes(CG_GSF_SIGNUP instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
		
		public static void SerializeLengthDelimited(Stream stream, CG_GSF_SIGNUP instance)
		{
            byte[] buffer = CG_GSF_SIGNUP.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
