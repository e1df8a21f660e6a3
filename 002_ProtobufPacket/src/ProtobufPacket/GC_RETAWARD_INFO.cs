/*
 * Carries a name string and three ints as protobuf fields 1 to 4. Decoding matches single-byte
 * tags directly and skips any other key. One unbounded and one length-bounded loop share the same
 * field handling, and each setter flags its field as present. Serialize writes PlayerName, waytype
 * and ItemId unconditionally, but writes boxid only when has_boxid is set.
 */
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{	
	[global::System.Serializable]
	public class GC_RETAWARD_INFO
	{
		public GC_RETAWARD_INFO()
		{

		}

		// Deserialize methods

		public static GC_RETAWARD_INFO Deserialize(global::System.IO.Stream stream)
		{
			GC_RETAWARD_INFO instance = new GC_RETAWARD_INFO();
			Deserialize(stream, instance);
			return instance;
		}

		public static GC_RETAWARD_INFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GC_RETAWARD_INFO instance = new GC_RETAWARD_INFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GC_RETAWARD_INFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GC_RETAWARD_INFO instance = new GC_RETAWARD_INFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GC_RETAWARD_INFO Deserialize(byte[] buffer)
		{
			GC_RETAWARD_INFO instance = new GC_RETAWARD_INFO();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_RETAWARD_INFO Deserialize(byte[] buffer, GC_RETAWARD_INFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_RETAWARD_INFO Deserialize(global::System.IO.Stream stream, GC_RETAWARD_INFO instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// 10 is field 1 with wire type 2 (1<<3 | 2) for the string; 16, 24 and 32 are
				// fields 2, 3 and 4 as varints.
				switch (keyByte)
				{
					case 10:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 16:
						// Values are 64-bit varints truncated to int, so only the low 32 bits
						// survive. For instance, a varint of 4294967297 (2^32 + 1) decodes as 1.
						instance.waytype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.boxid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ItemId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				// A byte not matched above is the start of a general key. Field 0 means the key is
				// corrupt, and any other field is passed to SkipKey so its value is stepped over.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static GC_RETAWARD_INFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_RETAWARD_INFO instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static GC_RETAWARD_INFO DeserializeLength(global::System.IO.Stream stream, int length, GC_RETAWARD_INFO instance)
		{
			// Position must be available on the stream. Example: starting at Position 5 with
			// length 12, the loop ends at 17. A string whose bytes run to 18 makes it throw "Read
			// past max limit".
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
					case 10:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 16:
						instance.waytype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.boxid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.ItemId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static void Serialize(global::System.IO.Stream stream, GC_RETAWARD_INFO instance)
		{
			// PlayerName is checked before anything is written, so a null name leaves the stream
			// untouched.
			if(instance.PlayerName == null)
				throw new global::System.ArgumentNullException("PlayerName", "Required by proto specification.");
			stream.WriteByte(10);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
			
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.waytype);
			// This is the only field gated by its flag. An instance whose boxid was never assigned
			// omits tag 24 entirely, while an explicit boxid = 0 still emits 18 00.
			if(instance.has_boxid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.boxid);
			}
			// ItemId is always written, even when has_ItemId is false, in which case it carries
			// the default 0.
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemId);
		}

		public static byte[] SerializeToBytes(GC_RETAWARD_INFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_RETAWARD_INFO instance)
		{
			// Encodes into a temporary buffer first because the varint length prefix must precede
			// the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
		/// <summary>
		/// The has_ flags are set by the property setters, including those called while decoding,
		/// and are never reset here.
		/// </summary>
		private bool m_isHave_PlayerName = false;
		public bool has_PlayerName
		{
			get { return m_isHave_PlayerName; }
		}
		private string m_PlayerName;
		public string PlayerName
		{
			get {
				return m_PlayerName;
			}
			set {
				m_PlayerName = value;
				m_isHave_PlayerName = true;
			}
		}
	
		private bool m_isHave_waytype = false;
		public bool has_waytype
		{
			get { return m_isHave_waytype; }
		}
		private int m_waytype;
		public int waytype
		{
			get {
				return m_waytype;
			}
			set {
				m_waytype = value;
				m_isHave_waytype = true;
			}
		}
		
		private bool m_isHave_boxid = false;
		public bool has_boxid
		{
			get { return m_isHave_boxid; }
		}
		private int m_boxid;
		public int boxid
		{
			get {
				return m_boxid;
			}
			set {
				m_boxid = value;
				m_isHave_boxid = true;
			}
		}
		
		private bool m_isHave_ItemId = false;
		public bool has_ItemId
		{
			get { return m_isHave_ItemId; }
		}
		private int m_ItemId;
		public int ItemId
		{
			get {
				return m_ItemId;
			}
			set {
				m_ItemId = value;
				m_isHave_ItemId = true;
			}
		}
	
	}
	
}
