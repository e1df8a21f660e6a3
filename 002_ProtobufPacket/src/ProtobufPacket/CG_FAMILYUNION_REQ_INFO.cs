/*
 * Carries one optional unsigned 64-bit value and converts it to and from protocol buffer wire
 * bytes. Every Deserialize variant shares one loop: key byte 8 reads a varint through the
 * FamilyGuid setter, which marks the field present, and other keys are decoded and skipped. The
 * variants differ only in where reading stops: at end of stream, at a leading varint length, or at
 * a length the caller gives. Serialize writes the field only when has_FamilyGuid is true, so an
 * instance that was never assigned gives empty output.
 */
namespace ProtobufPacket
{
	
	[global::System.Serializable]
	public class CG_FAMILYUNION_REQ_INFO
	{
		
	public CG_FAMILYUNION_REQ_INFO()
		{
		}
		/// <summary>
		/// This flag becomes true on the first assignment, including an assignment of 0, and is
		/// never reset.
		/// </summary>
		private bool m_isHave_FamilyGuid;
		private ulong m_FamilyGuid;
		public bool has_FamilyGuid
		{
			get{return m_isHave_FamilyGuid;}
		}
		public ulong FamilyGuid
		{
			get{return m_FamilyGuid;}
			set	{m_FamilyGuid = value; m_isHave_FamilyGuid=true;}
		}
	
	public static CG_FAMILYUNION_REQ_INFO Deserialize(global::System.IO.Stream stream)
	{
		CG_FAMILYUNION_REQ_INFO instance = new CG_FAMILYUNION_REQ_INFO();
		Deserialize(stream, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_REQ_INFO DeserializeLengthDelimited(global::System.IO.Stream stream)
	{
		CG_FAMILYUNION_REQ_INFO instance = new CG_FAMILYUNION_REQ_INFO();
		DeserializeLengthDelimited(stream, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_REQ_INFO DeserializeLength(global::System.IO.Stream stream, int length)
	{
		CG_FAMILYUNION_REQ_INFO instance = new CG_FAMILYUNION_REQ_INFO();
		DeserializeLength(stream, length, instance);
		return instance;
	}
	
	public static CG_FAMILYUNION_REQ_INFO Deserialize(byte[] buffer)
	{
		CG_FAMILYUNION_REQ_INFO instance = new CG_FAMILYUNION_REQ_INFO();
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	/// <summary>
	/// Fills an existing instance, so FamilyGuid and its flag keep their earlier values when the
	/// buffer has no field 1.
	/// </summary>
	public static CG_FAMILYUNION_REQ_INFO Deserialize(byte[] buffer, CG_FAMILYUNION_REQ_INFO instance)
	{
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
		public static CG_FAMILYUNION_REQ_INFO Deserialize(global::System.IO.Stream stream, CG_FAMILYUNION_REQ_INFO instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// 8 is (1 << 3) | 0, which is field 1 with the varint wire type; a later
					// occurrence replaces an earlier one.
					case 8:
						instance.FamilyGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				// Unknown field numbers and keys longer than one byte are decoded here and stepped
				// over by SkipKey.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;

		}
	
	public static CG_FAMILYUNION_REQ_INFO DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_REQ_INFO instance)
		{
			// The prefix is read first, so limit is an absolute position: a one-byte prefix of 3
			// read from position 0 gives a limit of 4.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly at limit ends the message; overshooting means a value ran
					// past the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.FamilyGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;
		}

	public static CG_FAMILYUNION_REQ_INFO DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILYUNION_REQ_INFO instance)
		{
			// The caller supplies the length and no prefix is read; it is measured from the
			// current Position.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.FamilyGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;

		}
		
		public static void Serialize(global::System.IO.Stream stream, CG_FAMILYUNION_REQ_INFO instance)
		{
			// The flag decides whether the field is written, not the value, so an explicitly set 0
			// is still written as 0x08 0x00.
			if(instance.has_FamilyGuid == true)
			{
				stream.WriteByte(8);
				// Varint example: 300 is written as 0xAC 0x02, low seven bits first, with the high
				// bit of each byte marking that more bytes follow; a ulong takes one to ten bytes.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.FamilyGuid);
			}
	}
		public static byte[] SerializeToBytes(CG_FAMILYUNION_REQ_INFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_REQ_INFO instance)
		{
			byte[] data = SerializeToBytes(instance);
			// The body length is written as a varint ahead of the body, which is the form
			// DeserializeLengthDelimited reads back.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
