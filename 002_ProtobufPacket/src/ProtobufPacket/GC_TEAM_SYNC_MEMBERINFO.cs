/*
 * Reads and writes one team-member record in the protocol buffer wire format, keeping a has-flag
 * beside each field except index so that only fields that were set get written. The three stream
 * readers share one tag loop. A single-byte key for fields 1 to 15 is matched directly, and any
 * other key is rebuilt by ProtocolParser.ReadKey and matched on field numbers 16 to 26. The
 * readers differ only in where they stop: at end of stream, at the end given by a varint length
 * prefix, or after a byte count the caller supplies. Serialize emits fields in ascending field
 * order, and SerializeLengthDelimited adds the length prefix that DeserializeLengthDelimited reads
 * back.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Message object in which each property setter also raises its matching has_ flag. The flags
	/// start false and nothing here clears them, so when an instance is reused for a second decode
	/// it keeps the values and flags of any field the second message omits.
	/// </summary>
	[global::System.Serializable]
	public class GC_TEAM_SYNC_MEMBERINFO 
	{
		/// <summary>
		/// All fields start at their type defaults with every has_ flag false, yet Serialize still
		/// writes index, as 0.
		/// </summary>
		public GC_TEAM_SYNC_MEMBERINFO()
		{
		}
		
		#region Deserialize
		/// <summary>
		/// Decodes until the stream reports end of data, so the message must fill the rest of the
		/// stream. A stream holding several messages in a row needs the length-delimited or
		/// length-bounded form instead.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO Deserialize(Stream stream)
		{
			GC_TEAM_SYNC_MEMBERINFO instance = new GC_TEAM_SYNC_MEMBERINFO();
			GC_TEAM_SYNC_MEMBERINFO.Deserialize(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// Expects a varint byte count before the message body, which is the framing
		/// SerializeLengthDelimited writes.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO DeserializeLengthDelimited(Stream stream)
		{
			GC_TEAM_SYNC_MEMBERINFO instance = new GC_TEAM_SYNC_MEMBERINFO();
			GC_TEAM_SYNC_MEMBERINFO.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// For callers that already know the body size from an outer frame. The stream must be able
		/// to report Position.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO DeserializeLength(Stream stream, int length)
		{
			GC_TEAM_SYNC_MEMBERINFO instance = new GC_TEAM_SYNC_MEMBERINFO();
			GC_TEAM_SYNC_MEMBERINFO.DeserializeLength(stream, length, instance);
			return instance;
		}
					
		/// <summary>
		/// Wraps the whole array in a MemoryStream, so every byte of the array counts as part of
		/// one message. An empty array yields an instance with all flags false.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO Deserialize(byte[] buffer)
		{
			GC_TEAM_SYNC_MEMBERINFO instance = new GC_TEAM_SYNC_MEMBERINFO();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Merges into an existing instance. Fields present in the buffer overwrite the old values,
		/// and fields absent from it keep their earlier values and flags.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO Deserialize(byte[] buffer, GC_TEAM_SYNC_MEMBERINFO instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Each key byte is the field number shifted left by three plus the wire type. For example,
		/// 8 is field 1 as a varint, 26 is field 3 length-delimited, and 85 is field 10 with wire
		/// type 5, a four-byte float. If a field appears twice, the later value overwrites the
		/// earlier one.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO Deserialize(Stream stream, GC_TEAM_SYNC_MEMBERINFO instance)
		{
			// BinaryReader always reads little-endian, which matches the byte order protobuf uses
			// for the four-byte float fields read through it.
			BinaryReader br = new BinaryReader(stream);
			int b;
			while (true)
			{
				// End of stream here is the normal way to stop, not an error, because it can only
				// be seen between fields.
				b = stream.ReadByte();
				if (b == -1)
					break;
				
				switch (b)
				{
// A continue inside this switch restarts the while loop, so each handled field moves straight on
// to the next key byte.
case 8:
	// Varints come back as ulong and are cast to int. A negative int written as (ulong)-1 takes
	// ten bytes and casts back to -1. In an unchecked context, a value such as 4294967297 is cut
	// to its low 32 bits and becomes 1.
	instance.index = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
	// memberGuid keeps the full 64-bit value, so there is no cast.
	instance.memberGuid = ProtocolParser.ReadUInt64(stream);
					continue;
				case 26:
	// Wire type 2: ReadString takes a varint byte length, then that many bytes of text.
	instance.memberName = ProtocolParser.ReadString(stream);
					continue;
				case 32:
	instance.memberLevel = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 40:
	instance.memberProf = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 48:
	instance.memberHP = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 56:
	instance.memberMaxHP = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 64:
	instance.sceneclass = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 72:
	instance.sceneinst = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 85:
	// Field 10 uses wire type 5, so its value is a fixed four-byte float rather than a varint.
	instance.posX = br.ReadSingle();
					continue;
				case 93:
	instance.posZ = br.ReadSingle();
					continue;
				case 96:
	instance.memberState = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 104:
	instance.memberSex = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 112:
	instance.memberBodyId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 120:
	instance.memberFaceId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					// Field numbers above 15 need a key wider than one byte, so the byte already
					// read is handed back and ReadKey reads the rest. A varint on field 16 arrives
					// as the bytes 128 and 1.
					Key key = ProtocolParser.ReadKey((byte)b, stream);
					switch (key.Field)
					{
						// Zero is not a valid protobuf field number, so reaching it means the
						// reader has lost its place in the data.
						case 0:
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
case 16:
					// Fields 16 to 26 are decoded only when the key carries the varint wire type.
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 17:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberTalismanId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 19:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberHairId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 20:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberVipLevel = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 21:
					if(key.WireType != Wire.Varint)
						break;
	instance.familyGuid = ProtocolParser.ReadUInt64(stream);
					continue;
				case 22:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 23:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberbodycolorVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffHigh = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 25:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffMid = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 26:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffLow = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					// Unknown field numbers are skipped according to their wire type, so messages
					// that carry fields this class lacks still decode.
					ProtocolParser.SkipKey(stream, key);
					break;
				}

				// This break leaves the outer switch rather than the loop, so reading goes on with
				// the next key.
				break;
			}
			}
			return instance;
		}
		
		/// <summary>
		/// Reads a varint length prefix and turns it into an absolute end position, then decodes
		/// until Position reaches that end. For example, if the prefix is 5 and Position is 1 once
		/// the prefix has been read, the end is 6.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO DeserializeLengthDelimited(Stream stream, GC_TEAM_SYNC_MEMBERINFO instance)
		{
			BinaryReader br = new BinaryReader(stream);
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;

			while (stream.Position < length)
			{
				int b = stream.ReadByte();
				// Running out of data before the end position is an error here, unlike in the
				// unbounded Deserialize.
				if (b == -1)
					throw new EndOfStreamException();
				switch (b)
				{
case 8:
	instance.index = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
	instance.memberGuid = ProtocolParser.ReadUInt64(stream);
					continue;
				case 26:
	instance.memberName = ProtocolParser.ReadString(stream);
					continue;
				case 32:
	instance.memberLevel = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 40:
	instance.memberProf = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 48:
	instance.memberHP = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 56:
	instance.memberMaxHP = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 64:
	instance.sceneclass = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 72:
	instance.sceneinst = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 85:
	instance.posX = br.ReadSingle();
					continue;
				case 93:
	instance.posZ = br.ReadSingle();
					continue;
				case 96:
	instance.memberState = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 104:
	instance.memberSex = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 112:
	instance.memberBodyId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 120:
	instance.memberFaceId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)b, stream);
					switch (key.Field)
					{
						case 0:
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
case 16:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 17:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberTalismanId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 19:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberHairId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 20:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberVipLevel = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 21:
					if(key.WireType != Wire.Varint)
						break;
	instance.familyGuid = ProtocolParser.ReadUInt64(stream);
					continue;
				case 22:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 23:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberbodycolorVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffHigh = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 25:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffMid = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 26:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffLow = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					ProtocolParser.SkipKey(stream, key);
					break;
				}

				break;
			}
			}
			// Each field is read whole, so the last one may run past the end position. Finishing
			// anywhere other than exactly on the end is rejected.
			if (stream.Position != length)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Runs the same loop as the length-delimited form, but the byte count comes from the
		/// caller and no prefix is read. A length of 0 reads nothing and returns the instance
		/// unchanged.
		/// </summary>
		public static GC_TEAM_SYNC_MEMBERINFO DeserializeLength(Stream stream, int length, GC_TEAM_SYNC_MEMBERINFO instance)
		{
			BinaryReader br = new BinaryReader(stream);
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new EndOfStreamException();
				switch (b)
				{
case 8:
	instance.index = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
	instance.memberGuid = ProtocolParser.ReadUInt64(stream);
					continue;
				case 26:
	instance.memberName = ProtocolParser.ReadString(stream);
					continue;
				case 32:
	instance.memberLevel = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 40:
	instance.memberProf = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 48:
	instance.memberHP = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 56:
	instance.memberMaxHP = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 64:
	instance.sceneclass = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 72:
	instance.sceneinst = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 85:
	instance.posX = br.ReadSingle();
					continue;
				case 93:
	instance.posZ = br.ReadSingle();
					continue;
				case 96:
	instance.memberState = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 104:
	instance.memberSex = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 112:
	instance.memberBodyId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 120:
	instance.memberFaceId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					Key key = ProtocolParser.ReadKey((byte)b, stream);
					switch (key.Field)
					{
						case 0:
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
case 16:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 17:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberTalismanId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 19:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberHairId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 20:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberVipLevel = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 21:
					if(key.WireType != Wire.Varint)
						break;
	instance.familyGuid = ProtocolParser.ReadUInt64(stream);
					continue;
				case 22:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberWeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 23:
					if(key.WireType != Wire.Varint)
						break;
	instance.memberbodycolorVisual = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffHigh = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 25:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffMid = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 26:
					if(key.WireType != Wire.Varint)
						break;
	instance.guildStuffFightStuffLow = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
					ProtocolParser.SkipKey(stream, key);
					break;
				}

				break;
			}
			}
			// A field that straddles the limit leaves Position beyond it and lands here.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
        #endregion
		
		#region Serialize
		/// <summary>
		/// Writes fields in ascending field-number order, each as its key bytes followed by its
		/// value, and skips any field whose has_ flag is false.
		/// </summary>
		public static void Serialize(Stream stream, GC_TEAM_SYNC_MEMBERINFO instance)
		{
			BinaryWriter bw = new BinaryWriter(stream);
			// index is written without checking has_index, so even a fresh instance produces the
			// two bytes 8 and 0.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.index);
			
			if(instance.has_memberGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberGuid);
			}
			
			// The name is gated on null rather than on has_memberName, so assigning null raises
			// the flag but writes nothing.
			if(instance.memberName != null)
			{
				stream.WriteByte(26);
				// The text is encoded as UTF-8, and WriteBytes puts the varint byte count in
				// front, which is what ReadString on the decoding side expects.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.memberName));
			}
			
			if(instance.has_memberLevel)
			{
				stream.WriteByte(32);
				// Negative ints are sign-extended by the ulong cast, so -1 goes out as a ten-byte
				// varint, and the reader's int cast restores it to -1.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberLevel);
			}
			
			if(instance.has_memberProf)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberProf);
			}
			
			if(instance.has_memberHP)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberHP);
			}
			
			if(instance.has_memberMaxHP)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberMaxHP);
			}
			
			if(instance.has_sceneclass)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneclass);
			}
			
			if(instance.has_sceneinst)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneinst);
			}
			
			if(instance.has_posX)
			{
				stream.WriteByte(85);
				// BinaryWriter writes the float as four little-endian bytes, matching the wire
				// type 5 that key 85 announces.
				bw.Write(instance.posX);
			}
			
			if(instance.has_posZ)
			{
				stream.WriteByte(93);
				bw.Write(instance.posZ);
			}
			
			if(instance.has_memberState)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberState);
			}
			
			if(instance.has_memberSex)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberSex);
			}
			
			if(instance.has_memberBodyId)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberBodyId);
			}
			
			if(instance.has_memberFaceId)
			{
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberFaceId);
			}
			
			if(instance.has_memberWeaponId)
			{
				// Fields 16 and up need a two-byte key. 128 carries the low seven bits, all zero,
				// with the continuation bit set, and 1 carries the next bit. Together they decode
				// to 128, which is field 16 with wire type 0.
				stream.WriteByte(128); //field(16 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberWeaponId);
			}
			
			if(instance.has_memberTalismanId)
			{
				stream.WriteByte(136); //field(17 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberTalismanId);
			}
			
			if(instance.has_memberWeaponRefineVisual)
			{
				stream.WriteByte(144); //field(18 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberWeaponRefineVisual);
			}
			
			if(instance.has_memberHairId)
			{
				stream.WriteByte(152); //field(19 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberHairId);
			}
			
			if(instance.has_memberVipLevel)
			{
				stream.WriteByte(160); //field(20 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberVipLevel);
			}
			
			if(instance.has_familyGuid)
			{
				stream.WriteByte(168); //field(21 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.familyGuid);
			}
			
			if(instance.has_memberWeaponPolishVisual)
			{
				stream.WriteByte(176); //field(22 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberWeaponPolishVisual);
			}
			
			if(instance.has_memberbodycolorVisual)
			{
				stream.WriteByte(184); //field(23 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberbodycolorVisual);
			}
			
			if(instance.has_guildStuffFightStuffHigh)
			{
				stream.WriteByte(192); //field(24 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildStuffFightStuffHigh);
			}
			
			if(instance.has_guildStuffFightStuffMid)
			{
				stream.WriteByte(200); //field(25 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildStuffFightStuffMid);
			}
			
			if(instance.has_guildStuffFightStuffLow)
			{
				// The last key, 208 followed by 1, decodes to 208. That is field 26, the highest
				// field this class writes.
				stream.WriteByte(208); //field(26 << 3) + type(0)
				stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildStuffFightStuffLow);
			}
			
		}
		
		/// <summary>
		/// Serializes into a fresh MemoryStream and returns a copy of its contents.
		/// SerializeLengthDelimited relies on this to learn the size before it writes anything.
		/// </summary>
		public static byte[] SerializeToBytes(GC_TEAM_SYNC_MEMBERINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes the body length as a varint before the body, so a 12-byte body goes out as the
		/// byte 12 followed by those 12 bytes. This is the framing DeserializeLengthDelimited
		/// reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GC_TEAM_SYNC_MEMBERINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion
		
		
		
		#region Properties
        
		/// <summary>
		/// Each has_ flag is read-only from outside and is raised only by its matching setter. The
		/// decoder raises it too, because it assigns through the setters.
		/// </summary>
		public bool has_index
        {
			get{ return m_isHave_index; }
		}
        private bool m_isHave_index;
		private int m_index;
		/// <summary>
		/// Setting any value here, even 0, raises has_index. Serialize writes index whether or not
		/// the flag is set.
		/// </summary>
		public int index
		{
			get { return m_index;}
			set
			{
				m_index = value;
				m_isHave_index = true;
			}
		}

		public bool has_memberGuid
        {
			get{ return m_isHave_memberGuid; }
		}
        private bool m_isHave_memberGuid;
		private ulong m_memberGuid;
		public ulong memberGuid
		{
			get { return m_memberGuid;}
			set
			{
				m_memberGuid = value;
				m_isHave_memberGuid = true;
			}
		}

		public bool has_memberName
        {
			get{ return m_isHave_memberName; }
		}
        private bool m_isHave_memberName;
		private string m_memberName;
		public string memberName
		{
			get { return m_memberName;}
			set
			{
				m_memberName = value;
				m_isHave_memberName = true;
			}
		}

		public bool has_memberLevel
        {
			get{ return m_isHave_memberLevel; }
		}
        private bool m_isHave_memberLevel;
		private int m_memberLevel;
		public int memberLevel
		{
			get { return m_memberLevel;}
			set
			{
				m_memberLevel = value;
				m_isHave_memberLevel = true;
			}
		}

		public bool has_memberProf
        {
			get{ return m_isHave_memberProf; }
		}
        private bool m_isHave_memberProf;
		private int m_memberProf;
		public int memberProf
		{
			get { return m_memberProf;}
			set
			{
				m_memberProf = value;
				m_isHave_memberProf = true;
			}
		}

		public bool has_memberHP
        {
			get{ return m_isHave_memberHP; }
		}
        private bool m_isHave_memberHP;
		private int m_memberHP;
		public int memberHP
		{
			get { return m_memberHP;}
			set
			{
				m_memberHP = value;
				m_isHave_memberHP = true;
			}
		}

		public bool has_memberMaxHP
        {
			get{ return m_isHave_memberMaxHP; }
		}
        private bool m_isHave_memberMaxHP;
		private int m_memberMaxHP;
		public int memberMaxHP
		{
			get { return m_memberMaxHP;}
			set
			{
				m_memberMaxHP = value;
				m_isHave_memberMaxHP = true;
			}
		}

		public bool has_sceneclass
        {
			get{ return m_isHave_sceneclass; }
		}
        private bool m_isHave_sceneclass;
		private int m_sceneclass;
		public int sceneclass
		{
			get { return m_sceneclass;}
			set
			{
				m_sceneclass = value;
				m_isHave_sceneclass = true;
			}
		}

		public bool has_sceneinst
        {
			get{ return m_isHave_sceneinst; }
		}
        private bool m_isHave_sceneinst;
		private int m_sceneinst;
		public int sceneinst
		{
			get { return m_sceneinst;}
			set
			{
				m_sceneinst = value;
				m_isHave_sceneinst = true;
			}
		}

		public bool has_posX
        {
			get{ return m_isHave_posX; }
		}
        private bool m_isHave_posX;
		private float m_posX;
		/// <summary>
		/// Setting posX, even to 0, makes Serialize emit five bytes: key 85 and four float bytes.
		/// </summary>
		public float posX
		{
			get { return m_posX;}
			set
			{
				m_posX = value;
				m_isHave_posX = true;
			}
		}

		public bool has_posZ
        {
			get{ return m_isHave_posZ; }
		}
        private bool m_isHave_posZ;
		private float m_posZ;
		public float posZ
		{
			get { return m_posZ;}
			set
			{
				m_posZ = value;
				m_isHave_posZ = true;
			}
		}

		public bool has_memberState
        {
			get{ return m_isHave_memberState; }
		}
        private bool m_isHave_memberState;
		private int m_memberState;
		public int memberState
		{
			get { return m_memberState;}
			set
			{
				m_memberState = value;
				m_isHave_memberState = true;
			}
		}

		public bool has_memberSex
        {
			get{ return m_isHave_memberSex; }
		}
        private bool m_isHave_memberSex;
		private int m_memberSex;
		public int memberSex
		{
			get { return m_memberSex;}
			set
			{
				m_memberSex = value;
				m_isHave_memberSex = true;
			}
		}

		public bool has_memberBodyId
        {
			get{ return m_isHave_memberBodyId; }
		}
        private bool m_isHave_memberBodyId;
		private int m_memberBodyId;
		public int memberBodyId
		{
			get { return m_memberBodyId;}
			set
			{
				m_memberBodyId = value;
				m_isHave_memberBodyId = true;
			}
		}

		public bool has_memberFaceId
        {
			get{ return m_isHave_memberFaceId; }
		}
        private bool m_isHave_memberFaceId;
		private int m_memberFaceId;
		public int memberFaceId
		{
			get { return m_memberFaceId;}
			set
			{
				m_memberFaceId = value;
				m_isHave_memberFaceId = true;
			}
		}

		/// <summary>
		/// memberWeaponId and every property after it use field numbers 16 to 26, so each one costs
		/// a two-byte key on the wire.
		/// </summary>
		public bool has_memberWeaponId
        {
			get{ return m_isHave_memberWeaponId; }
		}
        private bool m_isHave_memberWeaponId;
		private int m_memberWeaponId;
		public int memberWeaponId
		{
			get { return m_memberWeaponId;}
			set
			{
				m_memberWeaponId = value;
				m_isHave_memberWeaponId = true;
			}
		}

		public bool has_memberTalismanId
        {
			get{ return m_isHave_memberTalismanId; }
		}
        private bool m_isHave_memberTalismanId;
		private int m_memberTalismanId;
		public int memberTalismanId
		{
			get { return m_memberTalismanId;}
			set
			{
				m_memberTalismanId = value;
				m_isHave_memberTalismanId = true;
			}
		}

		public bool has_memberWeaponRefineVisual
        {
			get{ return m_isHave_memberWeaponRefineVisual; }
		}
        private bool m_isHave_memberWeaponRefineVisual;
		private int m_memberWeaponRefineVisual;
		public int memberWeaponRefineVisual
		{
			get { return m_memberWeaponRefineVisual;}
			set
			{
				m_memberWeaponRefineVisual = value;
				m_isHave_memberWeaponRefineVisual = true;
			}
		}

		public bool has_memberHairId
        {
			get{ return m_isHave_memberHairId; }
		}
        private bool m_isHave_memberHairId;
		private int m_memberHairId;
		public int memberHairId
		{
			get { return m_memberHairId;}
			set
			{
				m_memberHairId = value;
				m_isHave_memberHairId = true;
			}
		}

		public bool has_memberVipLevel
        {
			get{ return m_isHave_memberVipLevel; }
		}
        private bool m_isHave_memberVipLevel;
		private int m_memberVipLevel;
		public int memberVipLevel
		{
			get { return m_memberVipLevel;}
			set
			{
				m_memberVipLevel = value;
				m_isHave_memberVipLevel = true;
			}
		}

		public bool has_familyGuid
        {
			get{ return m_isHave_familyGuid; }
		}
        private bool m_isHave_familyGuid;
		private ulong m_familyGuid;
		/// <summary>
		/// familyGuid is the second 64-bit field, and it is stored and sent without an int cast.
		/// </summary>
		public ulong familyGuid
		{
			get { return m_familyGuid;}
			set
			{
				m_familyGuid = value;
				m_isHave_familyGuid = true;
			}
		}

		public bool has_memberWeaponPolishVisual
        {
			get{ return m_isHave_memberWeaponPolishVisual; }
		}
        private bool m_isHave_memberWeaponPolishVisual;
		private int m_memberWeaponPolishVisual;
		public int memberWeaponPolishVisual
		{
			get { return m_memberWeaponPolishVisual;}
			set
			{
				m_memberWeaponPolishVisual = value;
				m_isHave_memberWeaponPolishVisual = true;
			}
		}

		public bool has_memberbodycolorVisual
        {
			get{ return m_isHave_memberbodycolorVisual; }
		}
        private bool m_isHave_memberbodycolorVisual;
		private int m_memberbodycolorVisual;
		public int memberbodycolorVisual
		{
			get { return m_memberbodycolorVisual;}
			set
			{
				m_memberbodycolorVisual = value;
				m_isHave_memberbodycolorVisual = true;
			}
		}

		public bool has_guildStuffFightStuffHigh
        {
			get{ return m_isHave_guildStuffFightStuffHigh; }
		}
        private bool m_isHave_guildStuffFightStuffHigh;
		private int m_guildStuffFightStuffHigh;
		public int guildStuffFightStuffHigh
		{
			get { return m_guildStuffFightStuffHigh;}
			set
			{
				m_guildStuffFightStuffHigh = value;
				m_isHave_guildStuffFightStuffHigh = true;
			}
		}

		public bool has_guildStuffFightStuffMid
        {
			get{ return m_isHave_guildStuffFightStuffMid; }
		}
        private bool m_isHave_guildStuffFightStuffMid;
		private int m_guildStuffFightStuffMid;
		public int guildStuffFightStuffMid
		{
			get { return m_guildStuffFightStuffMid;}
			set
			{
				m_guildStuffFightStuffMid = value;
				m_isHave_guildStuffFightStuffMid = true;
			}
		}

		public bool has_guildStuffFightStuffLow
        {
			get{ return m_isHave_guildStuffFightStuffLow; }
		}
        private bool m_isHave_guildStuffFightStuffLow;
		private int m_guildStuffFightStuffLow;
		/// <summary>
		/// Last property, field 26. No setter in the class ever clears a flag, so the only way back
		/// to a has_ value of false is a new instance.
		/// </summary>
		public int guildStuffFightStuffLow
		{
			get { return m_guildStuffFightStuffLow;}
			set
			{
				m_guildStuffFightStuffLow = value;
				m_isHave_guildStuffFightStuffLow = true;
			}
		}

		#endregion
	}

	
}
