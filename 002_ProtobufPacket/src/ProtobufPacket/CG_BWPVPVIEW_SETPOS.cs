/*
 * Parses and writes a client message carrying two float coordinates: posx as field 1 and posz as
 * field 2, both in fixed 32-bit encoding. Each parsing path matches the raw key bytes 13 and 21
 * itself and reads the float with a BinaryReader over the same stream. Any other key goes to
 * ProtocolParser to be skipped. The three stream parsers differ only in where they stop. Serialize
 * ignores the presence flags and always emits both fields.
 */
namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_BWPVPVIEW_SETPOS
	{
		public CG_BWPVPVIEW_SETPOS()
		{
		}

		#region Deserialize
		
		public static CG_BWPVPVIEW_SETPOS Deserialize(global::System.IO.Stream stream)
		{
			CG_BWPVPVIEW_SETPOS instance = new CG_BWPVPVIEW_SETPOS();
			Deserialize(stream, instance);
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_BWPVPVIEW_SETPOS instance = new CG_BWPVPVIEW_SETPOS();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_BWPVPVIEW_SETPOS instance = new CG_BWPVPVIEW_SETPOS();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS Deserialize(byte[] buffer)
		{
			CG_BWPVPVIEW_SETPOS instance = new CG_BWPVPVIEW_SETPOS();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS Deserialize(byte[] buffer, CG_BWPVPVIEW_SETPOS instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS Deserialize(global::System.IO.Stream stream, CG_BWPVPVIEW_SETPOS instance)
		{
			global::System.IO.BinaryReader br = new global::System.IO.BinaryReader(stream);
			while (true)
			{
				int keyByte = stream.ReadByte();
				// End of stream is the only exit in this overload; there is no length check, so it
				// consumes everything left in the stream.
				if (keyByte == -1)
					break;
				
				// 13 is (1 << 3) | 5, field 1 with fixed32 wire type. The BinaryReader then takes
				// the next four bytes as a little-endian float.
				if(keyByte == 13)
				{
					instance.posx = br.ReadSingle();
					continue;
				}

				// 21 is (2 << 3) | 5, field 2 fixed32. A field 1 or 2 sent with another wire type
				// misses these checks and is skipped below, so the coordinate stays unset.
				if(keyByte== 21)
				{
					instance.posz = br.ReadSingle();
					continue;
				}

				global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS DeserializeLengthDelimited(global::System.IO.Stream stream, CG_BWPVPVIEW_SETPOS instance)
		{
			global::System.IO.BinaryReader br = new global::System.IO.BinaryReader(stream);
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The end is absolute and counted from just after the prefix. A prefix of 10 read at
			// Position 0 leaves Position 1, so endPosition is 11.
			long endPosition = length + stream.Position;
			while (true)
			{
				// This check runs before each key, so a float or skipped value that overruns the
				// end is caught on the next pass and reported as a read past the limit.
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
						break;
					else throw new global::System.InvalidOperationException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// Inside a declared length the bytes must exist, so an early end of stream throws.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				if(keyByte == 13)
				{
					instance.posx = br.ReadSingle();
					continue;
				}

				if(keyByte== 21)
				{
					instance.posz = br.ReadSingle();
					continue;
				}

				global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static CG_BWPVPVIEW_SETPOS DeserializeLength(global::System.IO.Stream stream, int length, CG_BWPVPVIEW_SETPOS instance)
		{
			global::System.IO.BinaryReader br = new global::System.IO.BinaryReader(stream);
			// This is the same bounded loop as the length-delimited path, but the caller supplies
			// the length and no prefix is read.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
						break;
					else throw new global::System.InvalidOperationException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				if(keyByte == 13)
				{
					instance.posx = br.ReadSingle();
					continue;
				}

				if(keyByte== 21)
				{
					instance.posz = br.ReadSingle();
					continue;
				}

				global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		#endregion

		#region Serialize

		public static void Serialize(global::System.IO.Stream stream, CG_BWPVPVIEW_SETPOS instance)
		{
			global::System.IO.BinaryWriter bw = new global::System.IO.BinaryWriter(stream);
			// Both fields are written whether or not they were set, so an unset coordinate goes
			// out as 0.0f. The output is always 10 bytes: key 13, four float bytes, key 21, four
			// float bytes.
			stream.WriteByte(13);
			bw.Write(instance.posx);
			
			stream.WriteByte(21);
			bw.Write(instance.posz);
			
		}
		
		public static byte[] SerializeToBytes(CG_BWPVPVIEW_SETPOS instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_BWPVPVIEW_SETPOS instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Because the body is fixed, this prefix is always 10, which fits in one varint byte.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

        private bool m_isHave_posx;
		public bool has_posx {
			get{ return m_isHave_posx; }
		}
		
		private float m_posx;
		public float posx
		{
			get { return m_posx; }
			// The deserializers assign through this setter, so has_posx shows whether field 1
			// arrived in fixed32 form.
			set { m_posx = value; m_isHave_posx = true; }
		}

        private bool m_isHave_posz;
		public bool has_posz {
			get{ return m_isHave_posz; }
		}
		
		private float m_posz;
		public float posz
		{
			get { return m_posz; }
			set { m_posz = value; m_isHave_posz = true; }
		}
	}
	
}
