/*
 * Holds a protocol buffers message with one scalar field (field 1) and thirteen repeated fields
 * (fields 2 to 14), and converts it to and from the wire format through SilentOrbit's
 * ProtocolParser. The three decoders share the same per-field switch and differ only in where they
 * stop: at the end of the stream, at a varint length prefix, or at a length the caller supplies.
 * Decoding appends into an instance's lists, so the overloads that take an instance merge into it
 * rather than replace it. Serialize writes field 1 and then every list element in field order, and
 * SerializeLengthDelimited adds the prefix that DeserializeLengthDelimited expects.
 */
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace ProtobufPacket
{
	/// <summary>
	/// The attribute only marks the type for .NET runtime serialization; the protobuf wire format
	/// produced below does not depend on it.
	/// </summary>
	[global::System.Serializable]
	public class GC_FAMILY_RET_LIST
	{

		public GC_FAMILY_RET_LIST() {}
		
		/// <summary>
		/// Each m_isHave_ flag becomes true only through its property's setter and is never
		/// cleared; only the has_ properties read these flags, and Serialize ignores them.
		/// </summary>
		private bool m_isHave_preserveFamilyGuid;
		private ulong m_preserveFamilyGuid;
		private bool m_isHave_familyGuid;
		/// <summary>
		/// Every list starts non-null and empty, so a fresh instance decodes without the null
		/// checks in the decoders ever firing; those checks matter only if a caller assigned null
		/// through a setter.
		/// </summary>
		private global::System.Collections.Generic.List<ulong> m_familyGuid = new global::System.Collections.Generic.List<ulong>();
		private bool m_isHave_familyName;
		private global::System.Collections.Generic.List<string> m_familyName = new global::System.Collections.Generic.List<string>();
		private bool m_isHave_familyChiefName;
		private global::System.Collections.Generic.List<string> m_familyChiefName = new global::System.Collections.Generic.List<string>();
		private bool m_isHave_familyMemberNum;
		private global::System.Collections.Generic.List<int> m_familyMemberNum = new global::System.Collections.Generic.List<int>();
		private bool m_isHave_familyCombat;
		private global::System.Collections.Generic.List<int> m_familyCombat = new global::System.Collections.Generic.List<int>();
		private bool m_isHave_openRecuit;
		private global::System.Collections.Generic.List<bool> m_openRecuit = new global::System.Collections.Generic.List<bool>();
		private bool m_isHave_familyChiefGuid;
		private global::System.Collections.Generic.List<ulong> m_familyChiefGuid = new global::System.Collections.Generic.List<ulong>();
		private bool m_isHave_recuitCombat;
		private global::System.Collections.Generic.List<int> m_recuitCombat = new global::System.Collections.Generic.List<int>();
		private bool m_isHave_professionQY;
		private global::System.Collections.Generic.List<bool> m_professionQY = new global::System.Collections.Generic.List<bool>();
		private bool m_isHave_professionTY;
		private global::System.Collections.Generic.List<bool> m_professionTY = new global::System.Collections.Generic.List<bool>();
		private bool m_isHave_professionGW;
		private global::System.Collections.Generic.List<bool> m_professionGW = new global::System.Collections.Generic.List<bool>();
		private bool m_isHave_professionHH;
		private global::System.Collections.Generic.List<bool> m_professionHH = new global::System.Collections.Generic.List<bool>();
		private bool m_isHave_professionFX;
		private global::System.Collections.Generic.List<bool> m_professionFX = new global::System.Collections.Generic.List<bool>();

		#region static deserialize interface
		/// <summary>
		/// Reads the whole stream as one message, so the stream must end where the message ends;
		/// trailing bytes from another message would be parsed as more fields of this one.
		/// </summary>
		public static GC_FAMILY_RET_LIST Deserialize(Stream stream)
		{
			GC_FAMILY_RET_LIST instance = new GC_FAMILY_RET_LIST();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message body, as SerializeLengthDelimited writes
		/// it; the stream must report Position.
		/// </summary>
		public static GC_FAMILY_RET_LIST DeserializeLengthDelimited(Stream stream)
		{
			GC_FAMILY_RET_LIST instance = new GC_FAMILY_RET_LIST();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// For framing the caller already knows: exactly length bytes from the current position are
		/// parsed, and no prefix is read.
		/// </summary>
		public static GC_FAMILY_RET_LIST DeserializeLength(Stream stream, int length)
		{
			GC_FAMILY_RET_LIST instance = new GC_FAMILY_RET_LIST();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		/// <summary>
		/// The whole array is treated as one message, and the MemoryStream is disposed once parsing
		/// ends.
		/// </summary>
		public static GC_FAMILY_RET_LIST Deserialize(byte[] buffer)
		{
			GC_FAMILY_RET_LIST instance = new GC_FAMILY_RET_LIST();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Merges the buffer into an existing instance: preserveFamilyGuid is overwritten when
		/// field 1 is present, and list elements are appended after any already there, so clear the
		/// lists first to replace them. Returns the same instance that was passed in.
		/// </summary>
		public static GC_FAMILY_RET_LIST Deserialize(byte[] buffer, GC_FAMILY_RET_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		#endregion
		
		/// <summary>
		/// Consumes bytes until ReadByte reports end of stream at a key position; an end inside a
		/// field is left to ProtocolParser's readers. Returns the instance passed in.
		/// </summary>
		public static GC_FAMILY_RET_LIST Deserialize(Stream stream, GC_FAMILY_RET_LIST instance)
		{
			// These guards restore any list a caller set to null, because the switch below calls
			// Add without checking. Assigning through the setter here sets the matching has_ flag,
			// while adding to an existing list never does.
			if(instance.familyGuid == null)
				instance.familyGuid = new global::System.Collections.Generic.List<ulong>();
			if(instance.familyName == null)
				instance.familyName = new global::System.Collections.Generic.List<string>();
			if(instance.familyChiefName == null)
				instance.familyChiefName = new global::System.Collections.Generic.List<string>();
			if(instance.familyMemberNum == null)
				instance.familyMemberNum = new global::System.Collections.Generic.List<int>();
			if(instance.familyCombat == null)
				instance.familyCombat = new global::System.Collections.Generic.List<int>();
			if(instance.openRecuit == null)
				instance.openRecuit = new global::System.Collections.Generic.List<bool>();
			if(instance.familyChiefGuid == null)
				instance.familyChiefGuid = new global::System.Collections.Generic.List<ulong>();
			if(instance.recuitCombat == null)
				instance.recuitCombat = new global::System.Collections.Generic.List<int>();
			if(instance.professionQY == null)
				instance.professionQY = new global::System.Collections.Generic.List<bool>();
			if(instance.professionTY == null)
				instance.professionTY = new global::System.Collections.Generic.List<bool>();
			if(instance.professionGW == null)
				instance.professionGW = new global::System.Collections.Generic.List<bool>();
			if(instance.professionHH == null)
				instance.professionHH = new global::System.Collections.Generic.List<bool>();
			if(instance.professionFX == null)
				instance.professionFX = new global::System.Collections.Generic.List<bool>();
			// Each pass reads one key and its value. A single-byte key encodes (field << 3) |
			// wireType: 8 is field 1 as a varint, 26 is field 3 length-delimited, and 112 is field
			// 14 as a varint.
			while (true)
			{
				int keyByte = stream.ReadByte();
				// Here -1 means a clean end between fields, which is the only normal exit from
				// this loop.
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// A repeated field 1 simply overwrites the earlier value, so the last
					// occurrence wins; the setter also sets has_preserveFamilyGuid.
					case 8:
						instance.preserveFamilyGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					// Unpacked repeated encoding: each element arrives with its own key 16 and is
					// appended in arrival order.
					case 16:
						instance.familyGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					// 26 = (3 << 3) | 2, a length-prefixed UTF-8 string.
					case 26:
						instance.familyName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 34:
						instance.familyChiefName.Add(ProtocolParser.ReadString(stream));
						continue;
					// The 64-bit varint is truncated to int, which wraps unless the project
					// compiles with overflow checking. A negative value written by Serialize, such
					// as -1, travels as 0xFFFFFFFFFFFFFFFF and truncates back to -1.
					case 40:
						instance.familyMemberNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 48:
						instance.familyCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// The bool lists (field 7 and fields 10 to 14) use wire type 0, for example 56
					// = (7 << 3) | 0.
					case 56:
						instance.openRecuit.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 64:
						instance.familyChiefGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 72:
						instance.recuitCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 80:
						instance.professionQY.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 88:
						instance.professionTY.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 96:
						instance.professionGW.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 104:
						instance.professionHH.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 112:
						instance.professionFX.Add(ProtocolParser.ReadBool(stream));
						continue;
					// Anything else lands here: multi-byte keys (field numbers 16 and up), or a
					// known field sent under another wire type. For example, key 18 is field 2
					// length-delimited, as a packed encoder would send it; it is skipped instead
					// of being decoded into familyGuid.
					default:
						// ReadKey takes the first byte that was already read and reads any
						// remaining key bytes.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid in protobuf, so it signals corrupted or
						// misaligned input.
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						
						// SkipKey moves past the unknown field's value according to its wire type,
						// so later fields stay aligned; the skipped data is discarded and is not
						// written again by Serialize.
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}
		
		/// <summary>
		/// Uses the same field handling as the unbounded decoder, but is bounded by a length prefix
		/// read from the stream.
		/// </summary>
		public static GC_FAMILY_RET_LIST DeserializeLengthDelimited(Stream stream, GC_FAMILY_RET_LIST instance)
		{
			if(instance.familyGuid == null)
				instance.familyGuid = new global::System.Collections.Generic.List<ulong>();
			if(instance.familyName == null)
				instance.familyName = new global::System.Collections.Generic.List<string>();
			if(instance.familyChiefName == null)
				instance.familyChiefName = new global::System.Collections.Generic.List<string>();
			if(instance.familyMemberNum == null)
				instance.familyMemberNum = new global::System.Collections.Generic.List<int>();
			if(instance.familyCombat == null)
				instance.familyCombat = new global::System.Collections.Generic.List<int>();
			if(instance.openRecuit == null)
				instance.openRecuit = new global::System.Collections.Generic.List<bool>();
			if(instance.familyChiefGuid == null)
				instance.familyChiefGuid = new global::System.Collections.Generic.List<ulong>();
			if(instance.recuitCombat == null)
				instance.recuitCombat = new global::System.Collections.Generic.List<int>();
			if(instance.professionQY == null)
				instance.professionQY = new global::System.Collections.Generic.List<bool>();
			if(instance.professionTY == null)
				instance.professionTY = new global::System.Collections.Generic.List<bool>();
			if(instance.professionGW == null)
				instance.professionGW = new global::System.Collections.Generic.List<bool>();
			if(instance.professionHH == null)
				instance.professionHH = new global::System.Collections.Generic.List<bool>();
			if(instance.professionFX == null)
				instance.professionFX = new global::System.Collections.Generic.List<bool>();
			// The prefix is read as a 32-bit varint. For example, prefix byte 0x05 at position 0
			// leaves Position at 1, giving limit = 5 + 1 = 6.
			long limit = ProtocolParser.ReadUInt32(stream);
			// Position is read after the prefix, so the limit counts body bytes only; this needs a
			// stream that reports Position.
			limit += stream.Position;
			while (stream.Position < limit)
			{
				// Reaching end of stream inside the declared body is an error here, unlike in the
				// unbounded decoder, because the prefix promised more bytes.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.preserveFamilyGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.familyGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 26:
						instance.familyName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 34:
						instance.familyChiefName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 40:
						instance.familyMemberNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 48:
						instance.familyCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 56:
						instance.openRecuit.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 64:
						instance.familyChiefGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 72:
						instance.recuitCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 80:
						instance.professionQY.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 88:
						instance.professionTY.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 96:
						instance.professionGW.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 104:
						instance.professionHH.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 112:
						instance.professionFX.Add(ProtocolParser.ReadBool(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// The loop exits once Position reaches or passes limit. Landing beyond it means the
			// last field's value straddled the declared length, for example a field ending at
			// position 8 against a limit of 6.
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Like DeserializeLengthDelimited, but the body length comes from the caller instead of
		/// the stream.
		/// </summary>
		public static GC_FAMILY_RET_LIST DeserializeLength(Stream stream, int length, GC_FAMILY_RET_LIST instance)
		{
			if(instance.familyGuid == null)
				instance.familyGuid = new global::System.Collections.Generic.List<ulong>();
			if(instance.familyName == null)
				instance.familyName = new global::System.Collections.Generic.List<string>();
			if(instance.familyChiefName == null)
				instance.familyChiefName = new global::System.Collections.Generic.List<string>();
			if(instance.familyMemberNum == null)
				instance.familyMemberNum = new global::System.Collections.Generic.List<int>();
			if(instance.familyCombat == null)
				instance.familyCombat = new global::System.Collections.Generic.List<int>();
			if(instance.openRecuit == null)
				instance.openRecuit = new global::System.Collections.Generic.List<bool>();
			if(instance.familyChiefGuid == null)
				instance.familyChiefGuid = new global::System.Collections.Generic.List<ulong>();
			if(instance.recuitCombat == null)
				instance.recuitCombat = new global::System.Collections.Generic.List<int>();
			if(instance.professionQY == null)
				instance.professionQY = new global::System.Collections.Generic.List<bool>();
			if(instance.professionTY == null)
				instance.professionTY = new global::System.Collections.Generic.List<bool>();
			if(instance.professionGW == null)
				instance.professionGW = new global::System.Collections.Generic.List<bool>();
			if(instance.professionHH == null)
				instance.professionHH = new global::System.Collections.Generic.List<bool>();
			if(instance.professionFX == null)
				instance.professionFX = new global::System.Collections.Generic.List<bool>();
			// With length 0 the loop never runs and the instance is returned unchanged.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.preserveFamilyGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.familyGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 26:
						instance.familyName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 34:
						instance.familyChiefName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 40:
						instance.familyMemberNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 48:
						instance.familyCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 56:
						instance.openRecuit.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 64:
						instance.familyChiefGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 72:
						instance.recuitCombat.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 80:
						instance.professionQY.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 88:
						instance.professionTY.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 96:
						instance.professionGW.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 104:
						instance.professionHH.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 112:
						instance.professionFX.Add(ProtocolParser.ReadBool(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");

						
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// Same overrun check as in the length-prefixed decoder.
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Writes only the message body, with no length prefix. preserveFamilyGuid is written even
		/// when has_preserveFamilyGuid is false, so the default 0 still appears as bytes 8, 0.
		/// </summary>
		public static void Serialize(Stream stream, GC_FAMILY_RET_LIST instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.preserveFamilyGuid);
			
			// A null list is skipped and an empty list writes nothing, so the two produce the same
			// bytes and both decode back as empty lists.
			if(instance.familyGuid != null)
			{
				foreach(ulong elem in instance.familyGuid)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, elem);
				}
			}
			if(instance.familyName != null)
			{
				foreach(string elem in instance.familyName)
				{
					stream.WriteByte(26);
					// Strings are encoded as UTF-8 and written with a length prefix. A null
					// element makes Encoding.GetBytes throw ArgumentNullException, leaving a
					// partly written stream.
					ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(elem));
				}
			}
			if(instance.familyChiefName != null)
			{
				foreach(string elem in instance.familyChiefName)
				{
					stream.WriteByte(34);
					ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(elem));
				}
			}
			if(instance.familyMemberNum != null)
			{
				foreach(int elem in instance.familyMemberNum)
				{
					stream.WriteByte(40);
					// Casting to ulong sign-extends negative ints, so -1 becomes a 10-byte varint;
					// non-negative values use as few bytes as their size needs, for example 300
					// writes 0xAC 0x02.
					ProtocolParser.WriteUInt64(stream, (ulong)elem);
				}
			}
			if(instance.familyCombat != null)
			{
				foreach(int elem in instance.familyCombat)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)elem);
				}
			}
			if(instance.openRecuit != null)
			{
				foreach(bool elem in instance.openRecuit)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteBool(stream, elem);
				}
			}
			if(instance.familyChiefGuid != null)
			{
				foreach(ulong elem in instance.familyChiefGuid)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, elem);
				}
			}
			if(instance.recuitCombat != null)
			{
				foreach(int elem in instance.recuitCombat)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)elem);
				}
			}
			if(instance.professionQY != null)
			{
				foreach(bool elem in instance.professionQY)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteBool(stream, elem);
				}
			}
			if(instance.professionTY != null)
			{
				foreach(bool elem in instance.professionTY)
				{
					stream.WriteByte(88);
					ProtocolParser.WriteBool(stream, elem);
				}
			}
			if(instance.professionGW != null)
			{
				foreach(bool elem in instance.professionGW)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteBool(stream, elem);
				}
			}
			if(instance.professionHH != null)
			{
				foreach(bool elem in instance.professionHH)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteBool(stream, elem);
				}
			}
			if(instance.professionFX != null)
			{
				foreach(bool elem in instance.professionFX)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteBool(stream, elem);
				}
			}
		}
		
		/// <summary>
		/// Builds the message body in memory; SerializeLengthDelimited uses this to learn the body
		/// size before it writes the prefix.
		/// </summary>
		public static byte[] SerializeToBytes(GC_FAMILY_RET_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, GC_FAMILY_RET_LIST instance)
		{
			// The body is buffered first because the prefix must come before it, and the body's
			// length is not known until serialization finishes.
			byte[] buffer = SerializeToBytes(instance);
			// The length is written as a 32-bit varint, for example a 200-byte body gets the
			// prefix 0xC8 0x01.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Becomes true once the setter runs, including when a decoder reads field 1; it stays
		/// false on an instance that has only been serialized with the default 0.
		/// </summary>
		public bool has_preserveFamilyGuid {get{ return m_isHave_preserveFamilyGuid; }}  
		public ulong preserveFamilyGuid
		{
			get { return m_preserveFamilyGuid; }
			set { m_preserveFamilyGuid = value; m_isHave_preserveFamilyGuid=true; }
		}

		/// <summary>
		/// For every list property the flag means the setter was called, not that elements exist:
		/// decoding into a fresh instance fills the list with Add and leaves the flag false.
		/// Assigning any list, even an empty one or null, sets it.
		/// </summary>
		public bool has_familyGuid {get{ return m_isHave_familyGuid; }} 
		public global::System.Collections.Generic.List<ulong> familyGuid
		{
			get { return m_familyGuid; }
			// The list is stored by reference, so later changes made through the caller's
			// reference show up here and in Serialize.
			set { m_familyGuid = value; m_isHave_familyGuid=true; }
		}

		public bool has_familyName {get{ return m_isHave_familyName; }} 
		public global::System.Collections.Generic.List<string> familyName
		{
			get { return m_familyName; }
			set { m_familyName = value; m_isHave_familyName=true; }
		}

		public bool has_familyChiefName {get{ return m_isHave_familyChiefName; }} 
		public global::System.Collections.Generic.List<string> familyChiefName
		{
			get { return m_familyChiefName; }
			set { m_familyChiefName = value; m_isHave_familyChiefName=true; }
		}

		public bool has_familyMemberNum {get{ return m_isHave_familyMemberNum; }} 
		public global::System.Collections.Generic.List<int> familyMemberNum
		{
			get { return m_familyMemberNum; }
			set { m_familyMemberNum = value; m_isHave_familyMemberNum=true; }
		}

		public bool has_familyCombat {get{ return m_isHave_familyCombat; }} 
		public global::System.Collections.Generic.List<int> familyCombat
		{
			get { return m_familyCombat; }
			set { m_familyCombat = value; m_isHave_familyCombat=true; }
		}

		public bool has_openRecuit {get{ return m_isHave_openRecuit; }} 
		public global::System.Collections.Generic.List<bool> openRecuit
		{
			get { return m_openRecuit; }
			set { m_openRecuit = value; m_isHave_openRecuit=true; }
		}

		public bool has_familyChiefGuid {get{ return m_isHave_familyChiefGuid; }} 
		public global::System.Collections.Generic.List<ulong> familyChiefGuid
		{
			get { return m_familyChiefGuid; }
			set { m_familyChiefGuid = value; m_isHave_familyChiefGuid=true; }
		}

		public bool has_recuitCombat {get{ return m_isHave_recuitCombat; }} 
		public global::System.Collections.Generic.List<int> recuitCombat
		{
			get { return m_recuitCombat; }
			set { m_recuitCombat = value; m_isHave_recuitCombat=true; }
		}

		/// <summary>
		/// The five profession lists (fields 10 to 14) are independent: nothing here ties their
		/// lengths to one another or to familyGuid.
		/// </summary>
		public bool has_professionQY {get{ return m_isHave_professionQY; }} 
		public global::System.Collections.Generic.List<bool> professionQY
		{
			get { return m_professionQY; }
			set { m_professionQY = value; m_isHave_professionQY=true; }
		}

		public bool has_professionTY {get{ return m_isHave_professionTY; }} 
		public global::System.Collections.Generic.List<bool> professionTY
		{
			get { return m_professionTY; }
			set { m_professionTY = value; m_isHave_professionTY=true; }
		}

		public bool has_professionGW {get{ return m_isHave_professionGW; }} 
		public global::System.Collections.Generic.List<bool> professionGW
		{
			get { return m_professionGW; }
			set { m_professionGW = value; m_isHave_professionGW=true; }
		}

		public bool has_professionHH {get{ return m_isHave_professionHH; }} 
		public global::System.Collections.Generic.List<bool> professionHH
		{
			get { return m_professionHH; }
			set { m_professionHH = value; m_isHave_professionHH=true; }
		}

		public bool has_professionFX {get{ return m_isHave_professionFX; }} 
		public global::System.Collections.Generic.List<bool> professionFX
		{
			get { return m_professionFX; }
			set { m_professionFX = value; m_isHave_professionFX=true; }
		}
	}
}
