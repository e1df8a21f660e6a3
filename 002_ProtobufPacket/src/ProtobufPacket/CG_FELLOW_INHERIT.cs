/*
 * Carries two unsigned 64-bit values and two flags and converts them to and from protocol buffer
 * wire bytes. All four fields use the varint wire type, so each single-byte key is the field
 * number shifted left by three: 8, 16, 24 and 32. The Deserialize variants share one loop that
 * assigns recognised keys through the setters, which mark each field present, and decodes and
 * skips any other key. The variants differ only in where they stop. Serialize writes all four
 * fields whatever their has_ flags say, and SerializeLengthDelimited puts the body length in
 * front.
 */
namespace ProtobufPacket
{
	
	[global::System.Serializable]
	public class CG_FELLOW_INHERIT
	{
		
	public CG_FELLOW_INHERIT()
		{
		}
		/// <summary>
		/// Each value is paired with a flag that only its setter sets, so after reading a message
		/// only the fields that appeared in it are marked present.
		/// </summary>
		private bool m_isHave_MainFellowGuid;
		private ulong m_MainFellowGuid;
		/// <summary>
		///  1
		/// </summary>
		public bool has_MainFellowGuid
		{
			get{return m_isHave_MainFellowGuid;}
		}
		/// <summary>
		///  1
		/// </summary>
		public ulong MainFellowGuid
		{
			get{return m_MainFellowGuid;}
			set	{m_MainFellowGuid = value; m_isHave_MainFellowGuid=true;}
		}

		private bool m_isHave_MaterialFellowGuid;
		private ulong m_MaterialFellowGuid;
		/// <summary>
		///  2
		/// </summary>
		public bool has_MaterialFellowGuid
		{
			get{return m_isHave_MaterialFellowGuid;}
		}
		/// <summary>
		///  2
		/// </summary>
		public ulong MaterialFellowGuid
		{
			get{return m_MaterialFellowGuid;}
			set	{m_MaterialFellowGuid = value; m_isHave_MaterialFellowGuid=true;}
		}

		/// <summary>
		/// The value and its flag are separate: a false value with a true flag means false was
		/// assigned or read, while a false flag means neither happened.
		/// </summary>
		private bool m_isHave_IsUseMainFellowZizhi;
		private bool m_IsUseMainFellowZizhi;
		/// <summary>
		///  3
		/// </summary>
		public bool has_IsUseMainFellowZizhi
		{
			get{return m_isHave_IsUseMainFellowZizhi;}
		}
		/// <summary>
		///  3
		/// </summary>
		public bool IsUseMainFellowZizhi
		{
			get{return m_IsUseMainFellowZizhi;}
			set	{m_IsUseMainFellowZizhi = value; m_isHave_IsUseMainFellowZizhi=true;}
		}

		private bool m_isHave_IsUseMainFellowModel;
		private bool m_IsUseMainFellowModel;
		/// <summary>
		///  4
		/// </summary>
		public bool has_IsUseMainFellowModel
		{
			get{return m_isHave_IsUseMainFellowModel;}
		}
		/// <summary>
		///  4
		/// </summary>
		public bool IsUseMainFellowModel
		{
			get{return m_IsUseMainFellowModel;}
			set	{m_IsUseMainFellowModel = value; m_isHave_IsUseMainFellowModel=true;}
		}
	
	public static CG_FELLOW_INHERIT Deserialize(global::System.IO.Stream stream)
	{
		CG_FELLOW_INHERIT instance = new CG_FELLOW_INHERIT();
		Deserialize(stream, instance);
		return instance;
	}
	
	public static CG_FELLOW_INHERIT DeserializeLengthDelimited(global::System.IO.Stream stream)
	{
		CG_FELLOW_INHERIT instance = new CG_FELLOW_INHERIT();
		DeserializeLengthDelimited(stream, instance);
		return instance;
	}
	
	public static CG_FELLOW_INHERIT DeserializeLength(global::System.IO.Stream stream, int length)
	{
		CG_FELLOW_INHERIT instance = new CG_FELLOW_INHERIT();
		DeserializeLength(stream, length, instance);
		return instance;
	}
	
	public static CG_FELLOW_INHERIT Deserialize(byte[] buffer)
	{
		CG_FELLOW_INHERIT instance = new CG_FELLOW_INHERIT();
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	/// <summary>
	/// Fills an existing instance, so fields missing from the buffer keep their earlier values and
	/// has_ flags.
	/// </summary>
	public static CG_FELLOW_INHERIT Deserialize(byte[] buffer, CG_FELLOW_INHERIT instance)
	{
		using (var ms = new global::System.IO.MemoryStream(buffer))
			Deserialize(ms, instance);
		return instance;
	}
	
		public static CG_FELLOW_INHERIT Deserialize(global::System.IO.Stream stream, CG_FELLOW_INHERIT instance)
		{
			while (true)
			{
				// End of stream is the normal end of the message here, so the stream must hold
				// only this message from its current position onward.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Keys may arrive in any order; each case reads only its own value, and if a
					// field repeats, the last value wins.
					case 8:
						instance.MainFellowGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.MaterialFellowGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.IsUseMainFellowZizhi = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 32:
						instance.IsUseMainFellowModel = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
				}
				
				// Unknown field numbers and keys longer than one byte are decoded here and stepped
				// over by SkipKey.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
				default:
					// Field number 0 is not valid in protocol buffers, so it points to corrupt or
					// misaligned input.
					if(key.Field == 0)
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
					continue;
				}
				
			}

			return instance;

		}
	
	public static CG_FELLOW_INHERIT DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FELLOW_INHERIT instance)
		{
			// The prefix is read first, so limit is an absolute position: a one-byte prefix of 8
			// read from position 10 leaves Position at 11 and sets limit to 19.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly at limit ends the message; being past it means a value ran
					// over the declared length.
					if (stream.Position == limit)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of bytes is an error rather than a normal
				// end.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.MainFellowGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.MaterialFellowGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.IsUseMainFellowZizhi = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 32:
						instance.IsUseMainFellowModel = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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

	public static CG_FELLOW_INHERIT DeserializeLength(global::System.IO.Stream stream, int length, CG_FELLOW_INHERIT instance)
		{
			// The caller supplies the length from the current Position; a negative length makes
			// the first check throw.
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
						instance.MainFellowGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.MaterialFellowGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.IsUseMainFellowZizhi = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
						continue;
					case 32:
						instance.IsUseMainFellowModel = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
		
		public static void Serialize(global::System.IO.Stream stream, CG_FELLOW_INHERIT instance)
		{
	
				// All four fields are written without checking their flags, so an unset field goes
				// out as 0 or false, and after a round trip every has_ flag reads true. For
				// example, with MainFellowGuid 5, MaterialFellowGuid 7 and neither bool set, the
				// body is 08 05 10 07 18 00 20 00, eight bytes.
				stream.WriteByte(8);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.MainFellowGuid);
		
				stream.WriteByte(16);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.MaterialFellowGuid);
		
				stream.WriteByte(24);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsUseMainFellowZizhi);
		
				stream.WriteByte(32);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsUseMainFellowModel);
	}
		/// <summary>
		/// The result is never empty: four keys, each with a value of at least one byte, make at
		/// least eight bytes.
		/// </summary>
		public static byte[] SerializeToBytes(CG_FELLOW_INHERIT instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FELLOW_INHERIT instance)
		{
			byte[] data = SerializeToBytes(instance);
			// For the eight-byte body above, this writes the prefix 0x08 and then the body.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
