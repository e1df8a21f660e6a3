/*
 * Carries one optional unsigned 64-bit value as protobuf field 1, read and written as a varint.
 * The ApprenticeGuid setter records presence in a flag that has_ApprenticeGuid exposes.
 * Deserialization assigns through that setter, so a parsed field marks the value as present. The
 * Deserialize overloads without an instance create one and pass it to the overload that fills a
 * given instance. SerializeLengthDelimited builds the body with SerializeToBytes before writing
 * its length prefix.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[System.Serializable]
	public class CG_MASTER_PROAPPRENTICE_ADD
	{
		
		/// <summary>
		/// Stays false until the ApprenticeGuid setter runs; nothing in this class sets it back to
		/// false.
		/// </summary>
		private bool m_isHave_ApprenticeGuid;
		private ulong m_ApprenticeGuid = default(ulong);
		public bool has_ApprenticeGuid
		{
			get{ return m_isHave_ApprenticeGuid;}
		}
		public ulong ApprenticeGuid
		{
			get{ return m_ApprenticeGuid; }
			set { 
				m_ApprenticeGuid = value;
				m_isHave_ApprenticeGuid = true;
			}
		}
		
		public CG_MASTER_PROAPPRENTICE_ADD()
		{
		}
		
		
		public static CG_MASTER_PROAPPRENTICE_ADD Deserialize(Stream stream)
		{
			CG_MASTER_PROAPPRENTICE_ADD instance = new CG_MASTER_PROAPPRENTICE_ADD();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_MASTER_PROAPPRENTICE_ADD DeserializeLengthDelimited(Stream stream)
		{
			CG_MASTER_PROAPPRENTICE_ADD instance = new CG_MASTER_PROAPPRENTICE_ADD();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_MASTER_PROAPPRENTICE_ADD DeserializeLength(Stream stream, int length)
		{
			CG_MASTER_PROAPPRENTICE_ADD instance = new CG_MASTER_PROAPPRENTICE_ADD();
			DeserializeLength(stream, length, instance);
			return instance;
		}

        public static CG_MASTER_PROAPPRENTICE_ADD Deserialize(byte[] buffer)
        {
            CG_MASTER_PROAPPRENTICE_ADD instance = new CG_MASTER_PROAPPRENTICE_ADD();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Fills the caller's instance. A field 1 in the buffer overwrites ApprenticeGuid; if the
        /// buffer has none, the existing value and flag are left as they were.
        /// </summary>
        public static CG_MASTER_PROAPPRENTICE_ADD Deserialize(byte[] buffer, CG_MASTER_PROAPPRENTICE_ADD instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		public static CG_MASTER_PROAPPRENTICE_ADD Deserialize(Stream stream, CG_MASTER_PROAPPRENTICE_ADD instance)
		{
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				// Tag byte 8 is field 1 with wire type 0 (1 << 3 | 0), a varint. Matching the
				// whole tag byte handles this field without a ReadKey call. Any other byte falls
				// through, is decoded as a key, and its value is skipped.
				switch (b)
				{
					case 8:
						instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
						continue;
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
		/// Reads a varint byte count, then parses until Position is exactly that many bytes past
		/// where the count ended. Overshooting the limit throws, and running out of stream throws
		/// EndOfStreamException. If field 1 appears more than once, the last value wins.
		/// </summary>
		public static CG_MASTER_PROAPPRENTICE_ADD DeserializeLengthDelimited(Stream stream, CG_MASTER_PROAPPRENTICE_ADD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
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
					case 8:
						instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static CG_MASTER_PROAPPRENTICE_ADD DeserializeLength(Stream stream, int length, CG_MASTER_PROAPPRENTICE_ADD instance)
		{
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
					case 8:
						instance.ApprenticeGuid = ProtocolParser.ReadUInt64(stream);
						continue;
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
		/// Writes field 1 whether or not has_ApprenticeGuid is set, so an unset value goes out as
		/// 0. For example, ApprenticeGuid = 300 produces the bytes 08 AC 02.
		/// </summary>
		public static void Serialize(Stream stream, CG_MASTER_PROAPPRENTICE_ADD instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.ApprenticeGuid);
		}

        public static byte[] SerializeToBytes(CG_MASTER_PROAPPRENTICE_ADD instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
		
		public static void SerializeLengthDelimited(Stream stream, CG_MASTER_PROAPPRENTICE_ADD instance)
		{
            byte[] buffer = CG_MASTER_PROAPPRENTICE_ADD.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
