/*
 * Converts a friend entry of thirty-one optional fields to and from the Protocol Buffers wire
 * format. The Deserialize overloads choose a stream and a byte limit and pass them to Read. Read's
 * switch maps field numbers 1 to 31 onto the property setters, so each decoded field also raises
 * its has_ flag. Serialize writes the present fields in ascending field-number order. It writes
 * numbers when their has_ flag is set and strings when they are non-null. Keys for fields 1 to 15
 * are single bytes, while fields 16 to 31 need two-byte varint keys.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ADDFRIEND_Handler.ReceivePacket. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class GC_ADDFRIEND
	{
		/// <summary>
		/// Each value has a presence flag that only its setter raises. No code here clears these
		/// flags.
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
		/// <summary>
		/// Field 8 is unsigned 32-bit and is read and written as uint with no narrowing.
		/// </summary>
		private bool m_isHave_RelationPoint;
		private uint m_RelationPoint;
		private bool m_isHave_TextSign;
		private string m_TextSign;
		private bool m_isHave_LittleHeadPicName;
		private string m_LittleHeadPicName;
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
		private bool m_isHave_DelFriendTime;
		private int m_DelFriendTime;
		private bool m_isHave_BodyId;
		private int m_BodyId;
		private bool m_isHave_FaceId;
		private int m_FaceId;
		private bool m_isHave_HairId;
		private int m_HairId;
		private bool m_isHave_WeaponId;
		private int m_WeaponId;
		private bool m_isHave_TalismanId;
		private int m_TalismanId;
		private bool m_isHave_PlayerSex;
		private int m_PlayerSex;
		private bool m_isHave_WeaponRefineVisual;
		private int m_WeaponRefineVisual;
		private bool m_isHave_MediumHeadPicName;
		private string m_MediumHeadPicName;
		private bool m_isHave_loverName;
		private string m_loverName;
		/// <summary>
		/// Field 27 keeps a full 64-bit value, like guid, so it passes through Read and Serialize
		/// without a cast.
		/// </summary>
		private bool m_isHave_loverGuid;
		private ulong m_loverGuid;
		private bool m_isHave_MasterMissionCount;
		private int m_MasterMissionCount;
		private bool m_isHave_addType;
		private int m_addType;
		private bool m_isHave_addfriendmsg;
		private string m_addfriendmsg;
		/// <summary>
		/// Field 31 is the highest field number in this message. Its key, 250, is the largest key
		/// written here.
		/// </summary>
		private bool m_isHave_checkSignCode;
		private string m_checkSignCode;

		public static GC_ADDFRIEND Deserialize(Stream stream)
		{
			// Unbounded read until end of stream. The loop never checks Position on this path.
			return Read(stream, -1, new GC_ADDFRIEND());
		}

		public static GC_ADDFRIEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ADDFRIEND());
		}

		public static GC_ADDFRIEND DeserializeLength(Stream stream, int length)
		{
			// The stream must report Position, because the limit is the current position plus
			// length. Read must finish exactly on that limit or it throws.
			return Read(stream, stream.Position + length, new GC_ADDFRIEND());
		}

		public static GC_ADDFRIEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ADDFRIEND());
		}

		public static GC_ADDFRIEND Deserialize(byte[] buffer, GC_ADDFRIEND instance)
		{
			// Fields that the buffer does not contain keep the values and flags the instance
			// already had.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ADDFRIEND Deserialize(Stream stream, GC_ADDFRIEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ADDFRIEND DeserializeLengthDelimited(Stream stream, GC_ADDFRIEND instance)
		{
			// A varint byte count comes first and bounds the body. For example, a prefix of 5 at
			// position 20 gives a limit of 26 once the single prefix byte has been read.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ADDFRIEND DeserializeLength(Stream stream, int length, GC_ADDFRIEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ADDFRIEND Read(Stream stream, long limit, GC_ADDFRIEND instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Reading one byte at a time lets the loop tell a clean end of data (-1) from the
				// start of a key.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Inside a limit, an early end of data means the message was truncated.
					throw new EndOfStreamException();
				}
				// Keys for fields 16 to 31 span two bytes. ReadKey is given the stream so it can
				// consume the second byte.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field 0 never occurs in valid input, so decoding aborts instead of skipping
					// it.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// 64-bit identifier, stored without narrowing. If field 1 appears twice,
						// the later value wins.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Varints are read as 64 bits and cast to int unchecked. A value of
						// 4294967297 becomes 1, and -1 sent as ten bytes comes back as -1.
						instance.Level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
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
						// Read as 32 bits to match the uint property and the WriteUInt32 in
						// Serialize.
						instance.RelationPoint = ProtocolParser.ReadUInt32(stream);
						continue;
					case 9:
						instance.TextSign = ProtocolParser.ReadString(stream);
						continue;
					case 10:
						instance.LittleHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 11:
						instance.LargeHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 12:
						instance.VoiceSignName = ProtocolParser.ReadString(stream);
						continue;
					case 13:
						instance.Birthday = ProtocolParser.ReadString(stream);
						continue;
					case 14:
						instance.Sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 15:
						instance.PersonalLocation = ProtocolParser.ReadString(stream);
						continue;
					case 16:
						instance.Viplevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.DelFriendTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// Fields 18 to 24 are plain int varints decoded the same way as the
						// earlier numeric fields. Only their keys are two bytes long.
						instance.BodyId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.FaceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.HairId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.WeaponId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 22:
						instance.TalismanId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 23:
						instance.PlayerSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.WeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 25:
						instance.MediumHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.loverName = ProtocolParser.ReadString(stream);
						continue;
					case 27:
						instance.loverGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 28:
						instance.MasterMissionCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 29:
						instance.addType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 30:
						instance.addfriendmsg = ProtocolParser.ReadString(stream);
						continue;
					case 31:
						instance.checkSignCode = ProtocolParser.ReadString(stream);
						continue;
				}
				// Only field numbers outside 1 to 31 reach here. The wire type tells SkipKey how
				// many bytes to pass over so decoding stays aligned.
				ProtocolParser.SkipKey(stream, key);
			}
			// A bounded read must stop exactly on the limit. A value that overran it triggers this
			// exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ADDFRIEND instance)
		{
			if (instance.has_guid)
			{
				// 8 is field 1 with wire type 0 (1 × 8 + 0). The guid is written at full 64-bit
				// width.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_Level)
			{
				stream.WriteByte(16);
				// A negative Level is sign-extended by the cast and becomes a ten-byte varint,
				// which Read narrows back.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			}
			// Strings are written when non-null, whatever their has_ flag says. Assigning null
			// raises has_Name but writes nothing.
			if (instance.Name != null)
			{
				// 26 is field 3 with wire type 2 (3 × 8 + 2). The UTF-8 bytes follow with a
				// byte-count prefix.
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
				// Field 8 as a varint (key 64), written at 32-bit width to match its uint type.
				ProtocolParser.WriteUInt32(stream, instance.RelationPoint);
			}
			if (instance.TextSign != null)
			{
				stream.WriteByte(74);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TextSign));
			}
			if (instance.LittleHeadPicName != null)
			{
				stream.WriteByte(82);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LittleHeadPicName));
			}
			if (instance.LargeHeadPicName != null)
			{
				stream.WriteByte(90);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LargeHeadPicName));
			}
			if (instance.VoiceSignName != null)
			{
				stream.WriteByte(98);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.VoiceSignName));
			}
			if (instance.Birthday != null)
			{
				stream.WriteByte(106);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Birthday));
			}
			if (instance.has_Sex)
			{
				// 112 is field 14 as a varint (14 × 8).
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Sex);
			}
			if (instance.PersonalLocation != null)
			{
				// 122 is field 15 with wire type 2 (15 × 8 + 2). It is the last key that fits in a
				// single byte below 128.
				stream.WriteByte(122);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.PersonalLocation));
			}
			if (instance.has_Viplevel)
			{
				// From field 16 on the key needs a varint. 128 (16 × 8) is written as the bytes 80
				// 01, and each later key adds 8 for the next field.
				ProtocolParser.WriteUInt32(stream, 128);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Viplevel);
			}
			if (instance.has_DelFriendTime)
			{
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.DelFriendTime);
			}
			if (instance.has_BodyId)
			{
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BodyId);
			}
			if (instance.has_FaceId)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FaceId);
			}
			if (instance.has_HairId)
			{
				ProtocolParser.WriteUInt32(stream, 160);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HairId);
			}
			if (instance.has_WeaponId)
			{
				ProtocolParser.WriteUInt32(stream, 168);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponId);
			}
			if (instance.has_TalismanId)
			{
				ProtocolParser.WriteUInt32(stream, 176);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TalismanId);
			}
			if (instance.has_PlayerSex)
			{
				ProtocolParser.WriteUInt32(stream, 184);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerSex);
			}
			if (instance.has_WeaponRefineVisual)
			{
				ProtocolParser.WriteUInt32(stream, 192);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponRefineVisual);
			}
			if (instance.MediumHeadPicName != null)
			{
				// 202 is field 25 with wire type 2 (25 × 8 + 2) and is written as CA 01.
				ProtocolParser.WriteUInt32(stream, 202);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MediumHeadPicName));
			}
			if (instance.loverName != null)
			{
				ProtocolParser.WriteUInt32(stream, 210);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.loverName));
			}
			if (instance.has_loverGuid)
			{
				// 216 is field 27 as a varint. The value is written at full 64 bits without a
				// cast.
				ProtocolParser.WriteUInt32(stream, 216);
				ProtocolParser.WriteUInt64(stream, instance.loverGuid);
			}
			if (instance.has_MasterMissionCount)
			{
				ProtocolParser.WriteUInt32(stream, 224);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MasterMissionCount);
			}
			if (instance.has_addType)
			{
				ProtocolParser.WriteUInt32(stream, 232);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.addType);
			}
			if (instance.addfriendmsg != null)
			{
				ProtocolParser.WriteUInt32(stream, 242);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.addfriendmsg));
			}
			if (instance.checkSignCode != null)
			{
				// 250 is field 31 with wire type 2 (31 × 8 + 2) and is written as the two bytes FA
				// 01.
				ProtocolParser.WriteUInt32(stream, 250);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.checkSignCode));
			}
		}

		public static byte[] SerializeToBytes(GC_ADDFRIEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ADDFRIEND instance)
		{
			// The body is serialized in memory first because its byte count has to be written as
			// the varint prefix before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Each has_ property exposes its flag. Without it, an unset field would look the same as
		/// one holding 0 or null.
		/// </summary>
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_Level { get { return m_isHave_Level; } }
		public int Level { get { return m_Level; } set { m_Level = value; m_isHave_Level = true; } }
		public bool has_Name { get { return m_isHave_Name; } }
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
		public uint RelationPoint { get { return m_RelationPoint; } set { m_RelationPoint = value; m_isHave_RelationPoint = true; } }
		public bool has_TextSign { get { return m_isHave_TextSign; } }
		public string TextSign { get { return m_TextSign; } set { m_TextSign = value; m_isHave_TextSign = true; } }
		public bool has_LittleHeadPicName { get { return m_isHave_LittleHeadPicName; } }
		public string LittleHeadPicName { get { return m_LittleHeadPicName; } set { m_LittleHeadPicName = value; m_isHave_LittleHeadPicName = true; } }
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
		public bool has_DelFriendTime { get { return m_isHave_DelFriendTime; } }
		public int DelFriendTime { get { return m_DelFriendTime; } set { m_DelFriendTime = value; m_isHave_DelFriendTime = true; } }
		public bool has_BodyId { get { return m_isHave_BodyId; } }
		public int BodyId { get { return m_BodyId; } set { m_BodyId = value; m_isHave_BodyId = true; } }
		public bool has_FaceId { get { return m_isHave_FaceId; } }
		public int FaceId { get { return m_FaceId; } set { m_FaceId = value; m_isHave_FaceId = true; } }
		public bool has_HairId { get { return m_isHave_HairId; } }
		public int HairId { get { return m_HairId; } set { m_HairId = value; m_isHave_HairId = true; } }
		public bool has_WeaponId { get { return m_isHave_WeaponId; } }
		public int WeaponId { get { return m_WeaponId; } set { m_WeaponId = value; m_isHave_WeaponId = true; } }
		public bool has_TalismanId { get { return m_isHave_TalismanId; } }
		public int TalismanId { get { return m_TalismanId; } set { m_TalismanId = value; m_isHave_TalismanId = true; } }
		public bool has_PlayerSex { get { return m_isHave_PlayerSex; } }
		public int PlayerSex { get { return m_PlayerSex; } set { m_PlayerSex = value; m_isHave_PlayerSex = true; } }
		public bool has_WeaponRefineVisual { get { return m_isHave_WeaponRefineVisual; } }
		public int WeaponRefineVisual { get { return m_WeaponRefineVisual; } set { m_WeaponRefineVisual = value; m_isHave_WeaponRefineVisual = true; } }
		public bool has_MediumHeadPicName { get { return m_isHave_MediumHeadPicName; } }
		public string MediumHeadPicName { get { return m_MediumHeadPicName; } set { m_MediumHeadPicName = value; m_isHave_MediumHeadPicName = true; } }
		public bool has_loverName { get { return m_isHave_loverName; } }
		public string loverName { get { return m_loverName; } set { m_loverName = value; m_isHave_loverName = true; } }
		public bool has_loverGuid { get { return m_isHave_loverGuid; } }
		public ulong loverGuid { get { return m_loverGuid; } set { m_loverGuid = value; m_isHave_loverGuid = true; } }
		public bool has_MasterMissionCount { get { return m_isHave_MasterMissionCount; } }
		public int MasterMissionCount { get { return m_MasterMissionCount; } set { m_MasterMissionCount = value; m_isHave_MasterMissionCount = true; } }
		public bool has_addType { get { return m_isHave_addType; } }
		public int addType { get { return m_addType; } set { m_addType = value; m_isHave_addType = true; } }
		public bool has_addfriendmsg { get { return m_isHave_addfriendmsg; } }
		public string addfriendmsg { get { return m_addfriendmsg; } set { m_addfriendmsg = value; m_isHave_addfriendmsg = true; } }
		public bool has_checkSignCode { get { return m_isHave_checkSignCode; } }
		public string checkSignCode { get { return m_checkSignCode; } set { m_checkSignCode = value; m_isHave_checkSignCode = true; } }
	}
}
