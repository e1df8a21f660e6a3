/*
 * Encodes and decodes a protobuf message of seventeen fields. Field 1 is an unsigned 64-bit guid,
 * eight fields are ints sent as 64-bit varints, and eight are strings sent as length-delimited
 * UTF-8. Every Deserialize overload goes through Read, which fills properties by field number;
 * each setter also sets that field's presence flag. Serialize walks the fields in ascending
 * number. It gates guid and the ints on their presence flags and gates each string on being
 * non-null. Fields 16 and 17 need two-byte keys, so Serialize writes those keys with WriteUInt32
 * instead of WriteByte.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SAVE_PERSONALSPACEINFO_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_SAVE_PERSONALSPACEINFO
	{
		/// <summary>
		/// Each value pairs with a presence flag set by its setter. Serialize reads the flags only
		/// for guid and the int fields.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_Level;
		private int m_Level;
		private bool m_isHave_Name;
		private string m_Name;
		private bool m_isHave_Prof;
		private int m_Prof;
		private bool m_isHave_Combat;
		private int m_Combat;
		private bool m_isHave_State;
		private int m_State;
		private bool m_isHave_TimeInfo;
		private int m_TimeInfo;
		private bool m_isHave_RelationPoint;
		private int m_RelationPoint;
		private bool m_isHave_TextSign;
		private string m_TextSign;
		private bool m_isHave_LittleHeadPicName;
		private string m_LittleHeadPicName;
		private bool m_isHave_MediumHeadPicName;
		private string m_MediumHeadPicName;
		private bool m_isHave_LargeHeadPicName;
		private string m_LargeHeadPicName;
		private bool m_isHave_VoiceSignName;
		private string m_VoiceSignName;
		private bool m_isHave_Birthday;
		private string m_Birthday;
		private bool m_isHave_Sex;
		private int m_Sex;
		private bool m_isHave_PersonalLocation;
		private string m_PersonalLocation;
		private bool m_isHave_Viplevel;
		private int m_Viplevel;

		public static CG_SAVE_PERSONALSPACEINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SAVE_PERSONALSPACEINFO());
		}

		public static CG_SAVE_PERSONALSPACEINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SAVE_PERSONALSPACEINFO());
		}

		public static CG_SAVE_PERSONALSPACEINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SAVE_PERSONALSPACEINFO());
		}

		public static CG_SAVE_PERSONALSPACEINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SAVE_PERSONALSPACEINFO());
		}

		public static CG_SAVE_PERSONALSPACEINFO Deserialize(byte[] buffer, CG_SAVE_PERSONALSPACEINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SAVE_PERSONALSPACEINFO Deserialize(Stream stream, CG_SAVE_PERSONALSPACEINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SAVE_PERSONALSPACEINFO DeserializeLengthDelimited(Stream stream, CG_SAVE_PERSONALSPACEINFO instance)
		{
			// Reading the prefix moves Position past it, so the limit is measured from the first
			// payload byte.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SAVE_PERSONALSPACEINFO DeserializeLength(Stream stream, int length, CG_SAVE_PERSONALSPACEINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SAVE_PERSONALSPACEINFO Read(Stream stream, long limit, CG_SAVE_PERSONALSPACEINFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Reached when a bounded read meets end of stream at a field boundary. For
					// example, a prefix of 20 followed by only 12 payload bytes.
					throw new EndOfStreamException();
				}
				// Keys for fields 16 and 17 span two bytes. ReadKey takes the byte already read
				// and pulls the rest from the stream.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Every int field follows this pattern: a varint read, then an int cast
						// that keeps the low 32 bits. Negative ints written by Serialize therefore
						// come back unchanged.
						instance.Level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Each string is length-delimited, meaning a varint byte count followed by
						// that many bytes.
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.Prof = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.Combat = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.State = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.TimeInfo = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.RelationPoint = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.TextSign = ProtocolParser.ReadString(stream);
						continue;
					case 10:
						instance.LittleHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 11:
						instance.MediumHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 12:
						instance.LargeHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 13:
						instance.VoiceSignName = ProtocolParser.ReadString(stream);
						continue;
					case 14:
						instance.Birthday = ProtocolParser.ReadString(stream);
						continue;
					case 15:
						instance.Sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PersonalLocation = ProtocolParser.ReadString(stream);
						continue;
					case 17:
						instance.Viplevel = (int)ProtocolParser.ReadUInt64(stream);
						// Viplevel, field 17, is the highest number handled here. Numbers 18 and
						// above fall through to SkipKey.
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SAVE_PERSONALSPACEINFO instance)
		{
			// Writes in ascending field order. For example, with only guid 1 and Level 30 set, the
			// output is 08 01 10 1E.
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_Level)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			}
			if (instance.Name != null)
			{
				// 26 is (3 << 3) | 2, the length-delimited key. WriteBytes puts the byte count
				// before the UTF-8 bytes, so "ab" becomes 1A 02 61 62.
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Name));
			}
			if (instance.has_Prof)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Prof);
			}
			if (instance.has_Combat)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Combat);
			}
			if (instance.has_State)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
			}
			if (instance.has_TimeInfo)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeInfo);
			}
			if (instance.has_RelationPoint)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RelationPoint);
			}
			if (instance.TextSign != null)
			{
				// 74, 82, 90, 98, 106 and 114 are the length-delimited keys for fields 9 to 14,
				// each (n << 3) | 2.
				stream.WriteByte(74);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TextSign));
			}
			if (instance.LittleHeadPicName != null)
			{
				stream.WriteByte(82);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LittleHeadPicName));
			}
			if (instance.MediumHeadPicName != null)
			{
				stream.WriteByte(90);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MediumHeadPicName));
			}
			if (instance.LargeHeadPicName != null)
			{
				stream.WriteByte(98);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LargeHeadPicName));
			}
			if (instance.VoiceSignName != null)
			{
				stream.WriteByte(106);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.VoiceSignName));
			}
			if (instance.Birthday != null)
			{
				stream.WriteByte(114);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Birthday));
			}
			if (instance.has_Sex)
			{
				// 120 is (15 << 3) | 0, the last key in this message that fits in one byte. From
				// field 16 on, keys are written as varints.
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Sex);
			}
			if (instance.PersonalLocation != null)
			{
				// 130 is (16 << 3) | 2, which exceeds 127, so WriteUInt32 emits it as the two-byte
				// varint 82 01. A single byte of 130 would be read as the start of a longer key.
				ProtocolParser.WriteUInt32(stream, 130);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PersonalLocation));
			}
			if (instance.has_Viplevel)
			{
				// 136 is (17 << 3) | 0, written as 88 01.
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Viplevel);
			}
		}

		public static byte[] SerializeToBytes(CG_SAVE_PERSONALSPACEINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SAVE_PERSONALSPACEINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the payload length alone. For a message with no fields written, it is
			// a single 0 byte.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		/// <summary>
		/// guid is the only unsigned field. It is written without a cast, so its full 64-bit range
		/// round-trips.
		/// </summary>
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_Level { get { return m_isHave_Level; } }
		public int Level { get { return m_Level; } set { m_Level = value; m_isHave_Level = true; } }
		public bool has_Name { get { return m_isHave_Name; } }
		/// <summary>
		/// has_Name reports only that the setter ran, while Serialize decides by null. An assigned
		/// null therefore counts as present but is not sent, and the same holds for every string
		/// property.
		/// </summary>
		public string Name { get { return m_Name; } set { m_Name = value; m_isHave_Name = true; } }
		public bool has_Prof { get { return m_isHave_Prof; } }
		public int Prof { get { return m_Prof; } set { m_Prof = value; m_isHave_Prof = true; } }
		public bool has_Combat { get { return m_isHave_Combat; } }
		public int Combat { get { return m_Combat; } set { m_Combat = value; m_isHave_Combat = true; } }
		public bool has_State { get { return m_isHave_State; } }
		public int State { get { return m_State; } set { m_State = value; m_isHave_State = true; } }
		public bool has_TimeInfo { get { return m_isHave_TimeInfo; } }
		public int TimeInfo { get { return m_TimeInfo; } set { m_TimeInfo = value; m_isHave_TimeInfo = true; } }
		public bool has_RelationPoint { get { return m_isHave_RelationPoint; } }
		public int RelationPoint { get { return m_RelationPoint; } set { m_RelationPoint = value; m_isHave_RelationPoint = true; } }
		public bool has_TextSign { get { return m_isHave_TextSign; } }
		public string TextSign { get { return m_TextSign; } set { m_TextSign = value; m_isHave_TextSign = true; } }
		public bool has_LittleHeadPicName { get { return m_isHave_LittleHeadPicName; } }
		public string LittleHeadPicName { get { return m_LittleHeadPicName; } set { m_LittleHeadPicName = value; m_isHave_LittleHeadPicName = true; } }
		public bool has_MediumHeadPicName { get { return m_isHave_MediumHeadPicName; } }
		public string MediumHeadPicName { get { return m_MediumHeadPicName; } set { m_MediumHeadPicName = value; m_isHave_MediumHeadPicName = true; } }
		public bool has_LargeHeadPicName { get { return m_isHave_LargeHeadPicName; } }
		public string LargeHeadPicName { get { return m_LargeHeadPicName; } set { m_LargeHeadPicName = value; m_isHave_LargeHeadPicName = true; } }
		public bool has_VoiceSignName { get { return m_isHave_VoiceSignName; } }
		public string VoiceSignName { get { return m_VoiceSignName; } set { m_VoiceSignName = value; m_isHave_VoiceSignName = true; } }
		public bool has_Birthday { get { return m_isHave_Birthday; } }
		public string Birthday { get { return m_Birthday; } set { m_Birthday = value; m_isHave_Birthday = true; } }
		public bool has_Sex { get { return m_isHave_Sex; } }
		public int Sex { get { return m_Sex; } set { m_Sex = value; m_isHave_Sex = true; } }
		public bool has_PersonalLocation { get { return m_isHave_PersonalLocation; } }
		public string PersonalLocation { get { return m_PersonalLocation; } set { m_PersonalLocation = value; m_isHave_PersonalLocation = true; } }
		public bool has_Viplevel { get { return m_isHave_Viplevel; } }
		public int Viplevel { get { return m_Viplevel; } set { m_Viplevel = value; m_isHave_Viplevel = true; } }
	}
}
