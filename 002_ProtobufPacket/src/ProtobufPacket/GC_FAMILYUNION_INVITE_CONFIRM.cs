/*
 * Carries six fields, encoded as protobuf field numbers 1 to 6: two 64-bit ids, two UTF-8 strings
 * and two ints. Both deserialize loops match each single-byte key against the expected tag (field
 * number shifted left three bits, plus wire type) and read the value directly. Any other key goes
 * through ProtocolParser.ReadKey and is skipped. Every property setter also raises its has_ flag,
 * so after decoding the flags show which fields appeared. Serialize writes all six fields in field
 * order regardless of those flags.
 */
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{	
	[global::System.Serializable]
	public class GC_FAMILYUNION_INVITE_CONFIRM
	{
		public GC_FAMILYUNION_INVITE_CONFIRM()
		{

		}

		// Deserialize methods

		public static GC_FAMILYUNION_INVITE_CONFIRM Deserialize(global::System.IO.Stream stream)
		{
			GC_FAMILYUNION_INVITE_CONFIRM instance = new GC_FAMILYUNION_INVITE_CONFIRM();
			Deserialize(stream, instance);
			return instance;
		}

		public static GC_FAMILYUNION_INVITE_CONFIRM DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GC_FAMILYUNION_INVITE_CONFIRM instance = new GC_FAMILYUNION_INVITE_CONFIRM();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GC_FAMILYUNION_INVITE_CONFIRM DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GC_FAMILYUNION_INVITE_CONFIRM instance = new GC_FAMILYUNION_INVITE_CONFIRM();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// Wraps the buffer in a MemoryStream, whose end supplies the -1 that stops the decode
		/// loop.
		/// </summary>
		public static GC_FAMILYUNION_INVITE_CONFIRM Deserialize(byte[] buffer)
		{
			GC_FAMILYUNION_INVITE_CONFIRM instance = new GC_FAMILYUNION_INVITE_CONFIRM();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills the given instance, so fields absent from the buffer keep their earlier values and
		/// has_ flags.
		/// </summary>
		public static GC_FAMILYUNION_INVITE_CONFIRM Deserialize(byte[] buffer, GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_FAMILYUNION_INVITE_CONFIRM Deserialize(global::System.IO.Stream stream, GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Tags: 8 = field 1 varint, 16 = field 2 varint, 26 = field 3 length-delimited
				// (3<<3 | 2), 34 = field 4 length-delimited, 40 and 48 = fields 5 and 6 varint. A
				// field seen twice keeps its last value.
				switch (keyByte)
				{
					case 8:
						instance.inviterGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.inviterFamilyGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						// Field 3 is length-delimited: ReadString consumes a length prefix and
						// then the bytes it counts.
						instance.inviterName = ProtocolParser.ReadString(stream);
						continue;
					case 34:
						instance.inviterFamilyName = ProtocolParser.ReadString(stream);
						continue;
					case 40:
						// The varint is truncated to int. A negative value written as a ten-byte
						// 64-bit varint (for -1, all bits set) therefore comes back as -1.
						instance.inviterSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.inviteType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				// Reached for unknown tags, for known field numbers arriving with a different wire
				// type, and for keys longer than one byte. ReadKey consumes the rest of the key
				// from the stream.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static GC_FAMILYUNION_INVITE_CONFIRM DeserializeLengthDelimited(global::System.IO.Stream stream, GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static GC_FAMILYUNION_INVITE_CONFIRM DeserializeLength(global::System.IO.Stream stream, int length, GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			// Same fast-path matching as Deserialize, but bounded: reading stops when Position
			// reaches start + length, so data after the body is left in the stream.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
                    {
						break;
                    }
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.inviterGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.inviterFamilyGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						instance.inviterName = ProtocolParser.ReadString(stream);
						continue;
					case 34:
						instance.inviterFamilyName = ProtocolParser.ReadString(stream);
						continue;
					case 40:
						instance.inviterSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.inviteType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		/// <summary>
		/// Each value follows its one-byte tag; for example, inviterGuid = 300 is written as 08 AC
		/// 02. A null inviterName or inviterFamilyName throws ArgumentNullException, and by then
		/// the preceding fields are already in the stream.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.inviterGuid);
			
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, instance.inviterFamilyGuid);
			if(instance.inviterName == null)
				throw new global::System.ArgumentNullException("inviterName", "Required by proto specification.");
			stream.WriteByte(26);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.inviterName));
			
			if(instance.inviterFamilyName == null)
				throw new global::System.ArgumentNullException("inviterFamilyName", "Required by proto specification.");
			stream.WriteByte(34);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.inviterFamilyName));
			
			stream.WriteByte(40);
			// A negative int is sign-extended when cast to ulong, so it always takes ten bytes on
			// the wire.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.inviterSignCode);
			
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.inviteType);
		}

		public static byte[] SerializeToBytes(GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_FAMILYUNION_INVITE_CONFIRM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
		/// <summary>
		/// The has_ flags start false and are set only by the matching setters. Nothing here clears
		/// them, so a reused instance keeps flags from earlier assignments.
		/// </summary>
		private bool m_isHave_inviterGuid = false;
		public bool has_inviterGuid
		{
			get { return m_isHave_inviterGuid; }
		}
		private ulong m_inviterGuid;
		public ulong inviterGuid
		{
			get {
				return m_inviterGuid;
			}
			set {
				m_inviterGuid = value;
				m_isHave_inviterGuid = true;
			}
		}
		
		private bool m_isHave_inviterFamilyGuid = false;
		public bool has_inviterFamilyGuid
		{
			get { return m_isHave_inviterFamilyGuid; }
		}
		private ulong m_inviterFamilyGuid;
		public ulong inviterFamilyGuid
		{
			get {
				return m_inviterFamilyGuid;
			}
			set {
				m_inviterFamilyGuid = value;
				m_isHave_inviterFamilyGuid = true;
			}
		}
		
		private bool m_isHave_inviterName = false;
		public bool has_inviterName
		{
			get { return m_isHave_inviterName; }
		}
		private string m_inviterName;
		public string inviterName
		{
			get {
				return m_inviterName;
			}
			set {
				m_inviterName = value;
				m_isHave_inviterName = true;
			}
		}
		
		private bool m_isHave_inviterFamilyName = false;
		public bool has_inviterFamilyName
		{
			get { return m_isHave_inviterFamilyName; }
		}
		private string m_inviterFamilyName;
		public string inviterFamilyName
		{
			get {
				return m_inviterFamilyName;
			}
			set {
				m_inviterFamilyName = value;
				m_isHave_inviterFamilyName = true;
			}
		}
		
		private bool m_isHave_inviterSignCode = false;
		public bool has_inviterSignCode
		{
			get { return m_isHave_inviterSignCode; }
		}
		private int m_inviterSignCode;
		public int inviterSignCode
		{
			get {
				return m_inviterSignCode;
			}
			set {
				m_inviterSignCode = value;
				m_isHave_inviterSignCode = true;
			}
		}
		
		private bool m_isHave_inviteType = false;
		public bool has_inviteType
		{
			get { return m_isHave_inviteType; }
		}
		private int m_inviteType;
		public int inviteType
		{
			get {
				return m_inviteType;
			}
			set {
				m_inviteType = value;
				m_isHave_inviteType = true;
			}
		}
	
	}
	
}
