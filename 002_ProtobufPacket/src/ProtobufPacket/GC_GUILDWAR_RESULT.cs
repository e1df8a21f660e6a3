/*
 * Holds a guild-war result as a protobuf message and converts it to and from bytes. Two scalar
 * ints (result and isneedtoshowui) sit beside nine repeated lists. Each field has a has_ flag that
 * only its property setter raises. The three deserialize loops share one switch on the first key
 * byte, where each case value is the field number shifted left by three plus the wire type.
 * Unknown keys drop to a generic skip. Serialize writes fields in ascending field order with one
 * key per list element, and the byte-array and length-prefix helpers wrap it.
 */
namespace ProtobufPacket
{
	using System;
	
	using SilentOrbit.ProtocolBuffers;
	
	using System.Collections.Generic;
	
	[Serializable]
	public class GC_GUILDWAR_RESULT
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the field below it and is set only through that field's
		/// property setter. The deserializers call Add on the lists directly, so decoding list
		/// entries leaves the list flags unchanged.
		/// </summary>
		private bool  m_isHave_result;
		private int  m_result;
		private bool  m_isHave_rewardid;
		/// <summary>
		/// The lists start empty rather than null, so a new instance can be appended to and
		/// serialized without null checks.
		/// </summary>
		private List<int> m_rewardid = new List<int>();
		private bool  m_isHave_memberguid;
		private List<ulong> m_memberguid = new List<ulong>();
		private bool  m_isHave_memberName;
		private List<string> m_memberName = new List<string>();
		private bool  m_isHave_memberguildguid;
		private List<ulong> m_memberguildguid = new List<ulong>();
		private bool  m_isHave_memberscore;
		private List<int> m_memberscore = new List<int>();
		private bool  m_isHave_membercapture;
		private List<int> m_membercapture = new List<int>();
		private bool  m_isHave_membercollect;
		private List<int> m_membercollect = new List<int>();
		private bool  m_isHave_memberkill;
		private List<int> m_memberkill = new List<int>();
		private bool  m_isHave_pozhencount;
		private List<int> m_pozhencount = new List<int>();
		private bool  m_isHave_isneedtoshowui;
		private int  m_isneedtoshowui;
		
		/// <summary>
		/// Leaves every flag false and every list empty. Serializing such an instance still writes
		/// result and isneedtoshowui, both as 0.
		/// </summary>
		public GC_GUILDWAR_RESULT(){}

		/// <summary>
		/// Reads until the stream ends, so the stream must contain this message alone.
		/// </summary>
		public static GC_GUILDWAR_RESULT Deserialize(System.IO.Stream stream)
		{
			var instance = new GC_GUILDWAR_RESULT();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GC_GUILDWAR_RESULT DeserializeLengthDelimited(System.IO.Stream stream)
		{
			var instance = new GC_GUILDWAR_RESULT();
    		DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GC_GUILDWAR_RESULT DeserializeLength(System.IO.Stream stream, int length)
		{
			var instance = new GC_GUILDWAR_RESULT();
    		DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GC_GUILDWAR_RESULT Deserialize(byte[] buffer)
		{
			var instance = new GC_GUILDWAR_RESULT();
			using(var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_GUILDWAR_RESULT Deserialize(byte[] buffer, GC_GUILDWAR_RESULT instance)
		{
			using(var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Lists are appended to, not cleared. An instance that already holds entries ends up with
		/// the old entries followed by the decoded ones.
		/// </summary>
		public static GC_GUILDWAR_RESULT Deserialize(System.IO.Stream stream, GC_GUILDWAR_RESULT instance)
		{
			// A list that a caller set to null is replaced here through its setter, which also
			// turns that list's has_ flag on.
			if(instance.rewardid == null)
				instance.rewardid = new List<int>();
			if(instance.memberguid == null)
				instance.memberguid = new List<ulong>();
			if(instance.memberName == null)
				instance.memberName = new List<string>();
			if(instance.memberguildguid == null)
				instance.memberguildguid = new List<ulong>();
			if(instance.memberscore == null)
				instance.memberscore = new List<int>();
			if(instance.membercapture == null)
				instance.membercapture = new List<int>();
			if(instance.membercollect == null)
				instance.membercollect = new List<int>();
			if(instance.memberkill == null)
				instance.memberkill = new List<int>();
			if(instance.pozhencount == null)
				instance.pozhencount = new List<int>();
			// Each case ends with continue, which goes back to the while loop for the next key.
			// The loop ends only when ReadByte returns -1 at end of stream.
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				
				// Matching on the raw first byte works because fields 1 to 11 all fit in a
				// one-byte key. 34 is field 4 with wire type 2 (a length-delimited string), and
				// every other case is a varint with wire type 0, e.g. 88 = 11 << 3.
				switch(keyByte)
				{
					
					//m_result
					case 8:
						// Serialize sign-extends a negative int to a 64-bit varint, and this cast
						// keeps the low 32 bits, which restores the value. For example, -1 goes
						// out as 0xFFFFFFFFFFFFFFFF and reads back as -1. Assigning through the
						// property raises has_result.
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					//m_rewardid
					case 16:
						// Repeated fields arrive with one key per element, so each occurrence adds
						// one item in the order received.
						instance.rewardid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberguid
					case 24:
						instance.memberguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberName
					case 34:
						// Reads one length-prefixed string per key 34. The bytes are UTF-8,
						// matching what Serialize writes.
						instance.memberName.Add(ProtocolParser.ReadString(stream));
						continue;
					//m_memberguildguid
					case 40:
						instance.memberguildguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberscore
					case 48:
						instance.memberscore.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_membercapture
					case 56:
						instance.membercapture.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_membercollect
					case 64:
						instance.membercollect.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberkill
					case 72:
						instance.memberkill.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_pozhencount
					case 80:
						instance.pozhencount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_isneedtoshowui
					case 88:
						instance.isneedtoshowui = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other byte is either the first byte of a multi-byte key or a field
						// this switch does not list. ReadKey completes the key and SkipKey
						// discards its value according to its wire type, so extra fields do not
						// stop decoding.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			return instance;
		}
	
		/// <summary>
		/// Runs the same per-key switch as Deserialize(stream, instance), but stops at a length
		/// read from a varint prefix instead of at the end of the stream.
		/// </summary>
		public static GC_GUILDWAR_RESULT DeserializeLengthDelimited(System.IO.Stream stream, GC_GUILDWAR_RESULT instance)
		{
			if(instance.rewardid == null)
				instance.rewardid = new List<int>();
			if(instance.memberguid == null)
				instance.memberguid = new List<ulong>();
			if(instance.memberName == null)
				instance.memberName = new List<string>();
			if(instance.memberguildguid == null)
				instance.memberguildguid = new List<ulong>();
			if(instance.memberscore == null)
				instance.memberscore = new List<int>();
			if(instance.membercapture == null)
				instance.membercapture = new List<int>();
			if(instance.membercollect == null)
				instance.membercollect = new List<int>();
			if(instance.memberkill == null)
				instance.memberkill = new List<int>();
			if(instance.pozhencount == null)
				instance.pozhencount = new List<int>();
			// The prefix is widened to long before it is added to Position, so the sum cannot
			// overflow int.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// The stream ending before limit means the message was cut short, so this is an
				// error here, not a normal end.
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					//m_result
					case 8:
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					//m_rewardid
					case 16:
						instance.rewardid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberguid
					case 24:
						instance.memberguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberName
					case 34:
						instance.memberName.Add(ProtocolParser.ReadString(stream));
						continue;
					//m_memberguildguid
					case 40:
						instance.memberguildguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberscore
					case 48:
						instance.memberscore.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_membercapture
					case 56:
						instance.membercapture.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_membercollect
					case 64:
						instance.membercollect.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberkill
					case 72:
						instance.memberkill.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_pozhencount
					case 80:
						instance.pozhencount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_isneedtoshowui
					case 88:
						instance.isneedtoshowui = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			// Position passes limit only when the last value extends beyond the declared length.
			// For example, with length 3, a key 8 followed by a 3-byte varint ends at offset 4 and
			// throws here.
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");

			return instance;
		}
		
		/// <summary>
		/// The caller supplies length, for example from an outer frame. The stream must support
		/// Position because limit is computed from it.
		/// </summary>
		public static GC_GUILDWAR_RESULT DeserializeLength(System.IO.Stream stream, int length, GC_GUILDWAR_RESULT instance)
		{
			if(instance.rewardid == null)
				instance.rewardid = new List<int>();
			if(instance.memberguid == null)
				instance.memberguid = new List<ulong>();
			if(instance.memberName == null)
				instance.memberName = new List<string>();
			if(instance.memberguildguid == null)
				instance.memberguildguid = new List<ulong>();
			if(instance.memberscore == null)
				instance.memberscore = new List<int>();
			if(instance.membercapture == null)
				instance.membercapture = new List<int>();
			if(instance.membercollect == null)
				instance.membercollect = new List<int>();
			if(instance.memberkill == null)
				instance.memberkill = new List<int>();
			if(instance.pozhencount == null)
				instance.pozhencount = new List<int>();
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch(keyByte)
				{
					//m_result
					case 8:
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					//m_rewardid
					case 16:
						instance.rewardid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberguid
					case 24:
						instance.memberguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberName
					case 34:
						instance.memberName.Add(ProtocolParser.ReadString(stream));
						continue;
					//m_memberguildguid
					case 40:
						instance.memberguildguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberscore
					case 48:
						instance.memberscore.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_membercapture
					case 56:
						instance.membercapture.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_membercollect
					case 64:
						instance.membercollect.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_memberkill
					case 72:
						instance.memberkill.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_pozhencount
					case 80:
						instance.pozhencount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					//m_isneedtoshowui
					case 88:
						instance.isneedtoshowui = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}

			// Same overrun guard as the length-delimited form, applied to the caller's length.
			if(stream.Position != limit)
				throw new System.InvalidOperationException("Read past max limit");

			return instance;
		}

		/// <summary>
		/// Writes result and isneedtoshowui even when their has_ flags are false, so an unset value
		/// goes out as 0. Null lists are skipped, and empty lists emit nothing.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, GC_GUILDWAR_RESULT instance)
		{
			
			//m_result
			stream.WriteByte(8);
			// The int is sign-extended to ulong, so a negative result takes ten varint bytes,
			// while a value from 0 to 127 takes one.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.result);
			//m_rewardid
			if(instance.rewardid != null)
			{
				
				// Each element gets its own key byte 16 (field 2, varint) rather than one packed
				// block, which matches how the deserializers read it back.
				foreach(int entry in instance.rewardid)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)entry);
				}
			}
			//m_memberguid
			if(instance.memberguid != null)
			{
				
				foreach(ulong entry in instance.memberguid)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, entry);
				}
			}
			//m_memberName
			if(instance.memberName != null)
			{
				
				foreach(string entry in instance.memberName)
				{
					stream.WriteByte(34);
					// Strings go out as UTF-8 with a varint length prefix via WriteBytes. GetBytes
					// throws on a null string, so the list must not contain null entries.
					byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(entry);
					ProtocolParser.WriteBytes(stream, strBytes);
				}
			}
			//m_memberguildguid
			if(instance.memberguildguid != null)
			{
				
				foreach(ulong entry in instance.memberguildguid)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, entry);
				}
			}
			//m_memberscore
			if(instance.memberscore != null)
			{
				
				foreach(int entry in instance.memberscore)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)entry);
				}
			}
			//m_membercapture
			if(instance.membercapture != null)
			{
				
				foreach(int entry in instance.membercapture)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)entry);
				}
			}
			//m_membercollect
			if(instance.membercollect != null)
			{
				
				foreach(int entry in instance.membercollect)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)entry);
				}
			}
			//m_memberkill
			if(instance.memberkill != null)
			{
				
				foreach(int entry in instance.memberkill)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)entry);
				}
			}
			//m_pozhencount
			if(instance.pozhencount != null)
			{
				
				foreach(int entry in instance.pozhencount)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)entry);
				}
			}
			//m_isneedtoshowui
			stream.WriteByte(88);
			// Like result, this is written whether or not has_isneedtoshowui is set.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.isneedtoshowui);
		}
		
		/// <summary>
		/// The MemoryStream collects the whole message so its length is known before anything
		/// reaches the caller's stream.
		/// </summary>
		public static byte[] SerializeToBytes(GC_GUILDWAR_RESULT instance)
		{
			using(var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Writes the byte count as a varint and then the bytes, which is the framing
		/// DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, GC_GUILDWAR_RESULT instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	
		/// <summary>
		/// has_result becomes true only through the result setter, including when a deserializer
		/// meets key 8. Serialize never reads it.
		/// </summary>
		public bool  has_result
		{
			get{ return m_isHave_result; }
		}
		public int result
		{
            get{ return m_result;}
            set
            {
                m_result = value;
                m_isHave_result = true;
            }
		}
	
		public bool  has_rewardid
		{
			get{ return m_isHave_rewardid; }
		}
		/// <summary>
		/// The getter returns the live list, so a caller's Add does not raise has_rewardid. Only
		/// assigning a list, even null, raises it.
		/// </summary>
		public List<int> rewardid
		{
            get{ return m_rewardid;}
            set
            {
                m_rewardid = value;
                m_isHave_rewardid = true;
            }
		}
	
		public bool  has_memberguid
		{
			get{ return m_isHave_memberguid; }
		}
		public List<ulong> memberguid
		{
            get{ return m_memberguid;}
            set
            {
                m_memberguid = value;
                m_isHave_memberguid = true;
            }
		}
	
		public bool  has_memberName
		{
			get{ return m_isHave_memberName; }
		}
		public List<string> memberName
		{
            get{ return m_memberName;}
            set
            {
                m_memberName = value;
                m_isHave_memberName = true;
            }
		}
	
		public bool  has_memberguildguid
		{
			get{ return m_isHave_memberguildguid; }
		}
		public List<ulong> memberguildguid
		{
            get{ return m_memberguildguid;}
            set
            {
                m_memberguildguid = value;
                m_isHave_memberguildguid = true;
            }
		}
	
		public bool  has_memberscore
		{
			get{ return m_isHave_memberscore; }
		}
		public List<int> memberscore
		{
            get{ return m_memberscore;}
            set
            {
                m_memberscore = value;
                m_isHave_memberscore = true;
            }
		}
	
		public bool  has_membercapture
		{
			get{ return m_isHave_membercapture; }
		}
		public List<int> membercapture
		{
            get{ return m_membercapture;}
            set
            {
                m_membercapture = value;
                m_isHave_membercapture = true;
            }
		}
	
		public bool  has_membercollect
		{
			get{ return m_isHave_membercollect; }
		}
		public List<int> membercollect
		{
            get{ return m_membercollect;}
            set
            {
                m_membercollect = value;
                m_isHave_membercollect = true;
            }
		}
	
		public bool  has_memberkill
		{
			get{ return m_isHave_memberkill; }
		}
		public List<int> memberkill
		{
            get{ return m_memberkill;}
            set
            {
                m_memberkill = value;
                m_isHave_memberkill = true;
            }
		}
	
		public bool  has_pozhencount
		{
			get{ return m_isHave_pozhencount; }
		}
		public List<int> pozhencount
		{
            get{ return m_pozhencount;}
            set
            {
                m_pozhencount = value;
                m_isHave_pozhencount = true;
            }
		}
	
		public bool  has_isneedtoshowui
		{
			get{ return m_isHave_isneedtoshowui; }
		}
		/// <summary>
		/// Setting this raises has_isneedtoshowui. No member of the class ever clears a has_ flag
		/// once it is set.
		/// </summary>
		public int isneedtoshowui
		{
            get{ return m_isneedtoshowui;}
            set
            {
                m_isneedtoshowui = value;
                m_isHave_isneedtoshowui = true;
            }
		}
	}
	
}
