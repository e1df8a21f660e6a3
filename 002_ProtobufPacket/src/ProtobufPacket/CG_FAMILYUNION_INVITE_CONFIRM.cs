/*
 * Holds a six-field protocol buffer message, reading it from and writing it to streams or byte
 * arrays through the SilentOrbit ProtocolParser helpers. The decoders fill an instance key by key:
 * one runs to end of stream, one to a given byte count, and one reads a varint length prefix
 * first. Serialize writes all six fields in field order, and SerializeLengthDelimited buffers that
 * output to prefix its length. Each property setter also raises a matching has_ flag, so after
 * decoding the flags show which fields the input carried.
 */
namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_FAMILYUNION_INVITE_CONFIRM
	{
		public CG_FAMILYUNION_INVITE_CONFIRM()
		{
		}

		#region Deserialize
		
		/// <summary>
		/// Parses until the stream ends, so the stream must hold exactly one message and nothing
		/// after it.
		/// </summary>
		public static CG_FAMILYUNION_INVITE_CONFIRM Deserialize(global::System.IO.Stream stream)
		{
			CG_FAMILYUNION_INVITE_CONFIRM instance = new CG_FAMILYUNION_INVITE_CONFIRM();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message body, as written by
		/// SerializeLengthDelimited.
		/// </summary>
		public static CG_FAMILYUNION_INVITE_CONFIRM DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_FAMILYUNION_INVITE_CONFIRM instance = new CG_FAMILYUNION_INVITE_CONFIRM();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE_CONFIRM DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_FAMILYUNION_INVITE_CONFIRM instance = new CG_FAMILYUNION_INVITE_CONFIRM();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE_CONFIRM Deserialize(byte[] buffer)
		{
			CG_FAMILYUNION_INVITE_CONFIRM instance = new CG_FAMILYUNION_INVITE_CONFIRM();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills the given instance rather than a new one, so fields absent from the buffer keep
		/// the values and has_ flags they already had.
		/// </summary>
		public static CG_FAMILYUNION_INVITE_CONFIRM Deserialize(byte[] buffer, CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE_CONFIRM Deserialize(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			while (true)
			{
				// A key byte is (field number << 3) | wire type, so for fields 1 to 6 the whole
				// key fits in this one byte.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// 8 is field 1 with wire type 0 (varint); 16, 24, 40 and 48 are fields 2, 3, 5 and
				// 6 the same way.
				if(keyByte == 8)
				{
					instance.inviterGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 16)
				{
					instance.inviterFamilyGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 24)
				{
					// The varint is read as 64 bits and truncated, so a negative value written as
					// a ten-byte varint comes back as the same int.
					instance.agree = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				// 34 is field 4 with wire type 2, a length-prefixed UTF-8 string.
				if(keyByte == 34)
				{
					instance.inviterName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
					continue;
				}

				if(keyByte == 40)
				{
					instance.inviterSignCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 48)
				{
					instance.inviteType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				// Any other key, including multi-byte keys of higher fields or a known field sent
				// with another wire type, is decoded here from its first byte and then skipped.
				global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is not allowed in protocol buffers, so it signals a corrupt or
				// misaligned stream.
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static CG_FAMILYUNION_INVITE_CONFIRM DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			// The prefix is a varint byte count, not a field count.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static CG_FAMILYUNION_INVITE_CONFIRM DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			// Needs a stream that reports Position; reading stops when it reaches exactly length
			// bytes past the starting point.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					// Landing past the limit means a field ran over the declared length, which is
					// reported instead of being ignored.
					if (stream.Position == endPosition)
						break;
					else throw new global::System.InvalidOperationException("Read past max limit");
				}

				// Unlike the unbounded decoder, ending before the limit is an error, because the
				// declared length promised more bytes.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				if(keyByte == 8)
				{
					instance.inviterGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 16)
				{
					instance.inviterFamilyGuid = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 24)
				{
					instance.agree = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 34)
				{
					instance.inviterName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
					continue;
				}

				if(keyByte == 40)
				{
					instance.inviterSignCode = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
					continue;
				}

				if(keyByte == 48)
				{
					instance.inviteType = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

		/// <summary>
		/// Writes every field whether or not its has_ flag is set, so unset fields go out as 0; the
		/// output is the bare body with no length prefix.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.inviterGuid);
			
			stream.WriteByte(16);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, instance.inviterFamilyGuid);
			
			stream.WriteByte(24);
			// Casting a negative int to ulong sign-extends it, so -1 becomes 0xFFFFFFFFFFFFFFFF
			// and takes ten varint bytes.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.agree);
			
			// This check runs after fields 1 to 3 are already on the stream, so a null name throws
			// with part of a message written.
			if (instance.inviterName == null)
				throw new global::System.ArgumentNullException("inviterName", "Required by proto specification.");
			stream.WriteByte(34);
			// WriteBytes puts the byte count of the UTF-8 encoding before the bytes, so a name
			// with multi-byte characters counts bytes, not characters.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.inviterName));
			
			stream.WriteByte(40);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.inviterSignCode);
			
			stream.WriteByte(48);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.inviteType);
			
		}
		
		/// <summary>
		/// Encodes into a MemoryStream and returns a copy of its contents.
		/// </summary>
		public static byte[] SerializeToBytes(CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The whole message is encoded first because its byte count has to be written before the
		/// body.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE_CONFIRM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

        /// <summary>
        /// Set only through the inviterGuid setter, either directly or during decoding, and never
        /// cleared anywhere in the class.
        /// </summary>
        private bool m_isHave_inviterGuid;
		public bool has_inviterGuid {
			get{ return m_isHave_inviterGuid; }
		}
		
		private ulong m_inviterGuid;
		public ulong inviterGuid
		{
			get { return m_inviterGuid; }
			set { m_inviterGuid = value; m_isHave_inviterGuid = true; }
		}

        private bool m_isHave_inviterFamilyGuid;
		public bool has_inviterFamilyGuid {
			get{ return m_isHave_inviterFamilyGuid; }
		}
		
		private ulong m_inviterFamilyGuid;
		public ulong inviterFamilyGuid
		{
			get { return m_inviterFamilyGuid; }
			set { m_inviterFamilyGuid = value; m_isHave_inviterFamilyGuid = true; }
		}

        private bool m_isHave_agree;
		public bool has_agree {
			get{ return m_isHave_agree; }
		}
		
		private int m_agree;
		public int agree
		{
			get { return m_agree; }
			set { m_agree = value; m_isHave_agree = true; }
		}

        private bool m_isHave_inviterName;
		public bool has_inviterName {
			get{ return m_isHave_inviterName; }
		}
		
		private string m_inviterName;
		public string inviterName
		{
			get { return m_inviterName; }
			// Assigning null still sets the has_ flag to true, yet Serialize rejects a null name.
			set { m_inviterName = value; m_isHave_inviterName = true; }
		}

        private bool m_isHave_inviterSignCode;
		public bool has_inviterSignCode {
			get{ return m_isHave_inviterSignCode; }
		}
		
		private int m_inviterSignCode;
		public int inviterSignCode
		{
			get { return m_inviterSignCode; }
			set { m_inviterSignCode = value; m_isHave_inviterSignCode = true; }
		}

        private bool m_isHave_inviteType;
		public bool has_inviteType {
			get{ return m_isHave_inviteType; }
		}
		
		private int m_inviteType;
		public int inviteType
		{
			get { return m_inviteType; }
			set { m_inviteType = value; m_isHave_inviteType = true; }
		}
	}
	
}
