/*
 * Holds a role's combat attributes, identity and server-level values as optional fields, and
 * converts them to and from protocol buffers wire format with ProtocolParser. All Deserialize
 * overloads reach Read, which maps field numbers 1 to 33 onto properties, rejects 0 and skips any
 * other. Serialize writes the set fields back in the same order. Most values are int varints, five
 * are longs cast through ulong, two are UTF-8 strings with a length prefix, and the last two are
 * four-byte floats. Field numbers from 16 up need keys of two bytes, so that part of Serialize
 * writes keys through WriteUInt32 instead of WriteByte.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_RET_SELFROLEVIEWINFO, GC_RET_VIEWOTHERROLEINFO. Fields as used by
	/// OtherRoleAttrInfoLogic.
	/// </summary>
	[Serializable]
	public class _ROLEVIEWINFO
	{
		/// <summary>
		/// Each flag is raised by its setter or by Read, and it decides whether Serialize writes
		/// the paired value.
		/// </summary>
		private bool m_isHave_CurHp;
		/// <summary>
		/// Hit point and mana values are longs. On the wire they are unsigned varints, so a
		/// negative value is sign-extended to ten bytes and restored by the long cast in Read.
		/// </summary>
		private long m_CurHp;
		private bool m_isHave_MaxHp;
		private long m_MaxHp;
		private bool m_isHave_CurMP;
		private long m_CurMP;
		private bool m_isHave_MaxMp;
		private long m_MaxMp;
		private bool m_isHave_attack;
		private int m_attack;
		private bool m_isHave_defense;
		private int m_defense;
		private bool m_isHave_hit;
		private int m_hit;
		private bool m_isHave_dodge;
		private int m_dodge;
		private bool m_isHave_critical;
		private int m_critical;
		private bool m_isHave_decritical;
		private int m_decritical;
		private bool m_isHave_cridamageadd;
		private int m_cridamageadd;
		private bool m_isHave_cridamagedec;
		private int m_cridamagedec;
		private bool m_isHave_damageinc;
		private int m_damageinc;
		private bool m_isHave_damagedec;
		private int m_damagedec;
		private bool m_isHave_dizzyattack;
		private int m_dizzyattack;
		private bool m_isHave_charmattack;
		private int m_charmattack;
		private bool m_isHave_lethargyattack;
		private int m_lethargyattack;
		private bool m_isHave_haltattcak;
		private int m_haltattcak;
		private bool m_isHave_dizzydef;
		private int m_dizzydef;
		private bool m_isHave_charmdef;
		private int m_charmdef;
		private bool m_isHave_lethargydef;
		private int m_lethargydef;
		private bool m_isHave_haltdef;
		private int m_haltdef;
		private bool m_isHave_roleGuid;
		/// <summary>
		/// Kept as ulong end to end, so it needs no cast in either direction.
		/// </summary>
		private ulong m_roleGuid;
		private bool m_isHave_profession;
		private int m_profession;
		private bool m_isHave_Level;
		private int m_Level;
		private bool m_isHave_GuildName;
		/// <summary>
		/// Both string fields are sent when non-null, regardless of their has_ flag.
		/// </summary>
		private string m_GuildName;
		private bool m_isHave_FamilyName;
		private string m_FamilyName;
		private bool m_isHave_curExp;
		/// <summary>
		/// A long like the hit point fields, with the same sign-extension round trip.
		/// </summary>
		private long m_curExp;
		private bool m_isHave_PkKillNum;
		private int m_PkKillNum;
		private bool m_isHave_combatValue;
		private int m_combatValue;
		private bool m_isHave_ServerLevel;
		private int m_ServerLevel;
		private bool m_isHave_ServerLevelReduction;
		/// <summary>
		/// The two float fields travel as wire type 5, four fixed bytes, rather than as varints.
		/// </summary>
		private float m_ServerLevelReduction;
		private bool m_isHave_ServerLevelBonus;
		private float m_ServerLevelBonus;

		public static _ROLEVIEWINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new _ROLEVIEWINFO());
		}

		public static _ROLEVIEWINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _ROLEVIEWINFO());
		}

		public static _ROLEVIEWINFO DeserializeLength(Stream stream, int length)
		{
			// The limit is the current position plus length, and Read must finish exactly there or
			// it throws.
			return Read(stream, stream.Position + length, new _ROLEVIEWINFO());
		}

		public static _ROLEVIEWINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _ROLEVIEWINFO());
		}

		public static _ROLEVIEWINFO Deserialize(byte[] buffer, _ROLEVIEWINFO instance)
		{
			// The MemoryStream is disposed once Read returns, and Read keeps no reference to it.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _ROLEVIEWINFO Deserialize(Stream stream, _ROLEVIEWINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static _ROLEVIEWINFO DeserializeLengthDelimited(Stream stream, _ROLEVIEWINFO instance)
		{
			// The prefix is a varint byte count, and the limit is measured from just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _ROLEVIEWINFO DeserializeLength(Stream stream, int length, _ROLEVIEWINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _ROLEVIEWINFO Read(Stream stream, long limit, _ROLEVIEWINFO instance)
		{
			// With a negative limit, the loop stops only when ReadByte reports the end of the
			// stream.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A limit that lies past the end of the stream shows up here as
					// EndOfStreamException instead of at the limit check below.
					throw new EndOfStreamException();
				}
				// For fields above 15, the first key byte is 128 or more, and ReadKey reads the
				// rest of the key from the stream. For example, bytes 85 02 decode to field 32,
				// wire type 5.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The unsigned varint is reinterpreted as long, so values written from
						// negative longs come back unchanged.
						instance.CurHp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.MaxHp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.CurMP = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.MaxMp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						// Int fields are cut from 64 bits, which undoes the sign extension
						// Serialize applies to negative ints.
						instance.attack = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.defense = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.hit = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.dodge = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.critical = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.decritical = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.cridamageadd = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.cridamagedec = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.damageinc = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 14:
						instance.damagedec = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 15:
						instance.dizzyattack = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.charmattack = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.lethargyattack = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.haltattcak = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.dizzydef = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.charmdef = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.lethargydef = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 22:
						instance.haltdef = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 23:
						// Read without a cast, matching the ulong property.
						instance.roleGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 25:
						instance.Level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						// ReadString reads a varint length and then that many UTF-8 bytes.
						instance.GuildName = ProtocolParser.ReadString(stream);
						continue;
					case 27:
						instance.FamilyName = ProtocolParser.ReadString(stream);
						continue;
					case 28:
						instance.curExp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 29:
						instance.PkKillNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 30:
						instance.combatValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 31:
						instance.ServerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						// ReadSingle takes exactly four bytes in little-endian order, which is the
						// fixed32 layout that key 261 announces. The BinaryReader wraps the stream
						// only for this one read.
						instance.ServerLevelReduction = new BinaryReader(stream).ReadSingle();
						continue;
					case 33:
						instance.ServerLevelBonus = new BinaryReader(stream).ReadSingle();
						continue;
				}
				// Fields without a case are stepped over according to their wire type, so newer
				// fields do not stop parsing.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that crossed the limit leaves the position past it, and the whole read fails
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _ROLEVIEWINFO instance)
		{
			if (instance.has_CurHp)
			{
				// Keys up to field 15 fit in one byte: field number times eight plus wire type 0,
				// so 8 is field 1.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurHp);
			}
			if (instance.has_MaxHp)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxHp);
			}
			if (instance.has_CurMP)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurMP);
			}
			if (instance.has_MaxMp)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxMp);
			}
			if (instance.has_attack)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.attack);
			}
			if (instance.has_defense)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.defense);
			}
			if (instance.has_hit)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.hit);
			}
			if (instance.has_dodge)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dodge);
			}
			if (instance.has_critical)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.critical);
			}
			if (instance.has_decritical)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.decritical);
			}
			if (instance.has_cridamageadd)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.cridamageadd);
			}
			if (instance.has_cridamagedec)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.cridamagedec);
			}
			if (instance.has_damageinc)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.damageinc);
			}
			if (instance.has_damagedec)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.damagedec);
			}
			if (instance.has_dizzyattack)
			{
				// 120 is field 15, the largest varint key that fits in a single byte.
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dizzyattack);
			}
			if (instance.has_charmattack)
			{
				// From field 16 the key is 128 or more, so WriteUInt32 emits it as a two-byte
				// varint, 80 01 here. A single byte 128 would be read back as the start of a
				// longer key.
				ProtocolParser.WriteUInt32(stream, 128);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.charmattack);
			}
			if (instance.has_lethargyattack)
			{
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.lethargyattack);
			}
			if (instance.has_haltattcak)
			{
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.haltattcak);
			}
			if (instance.has_dizzydef)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dizzydef);
			}
			if (instance.has_charmdef)
			{
				ProtocolParser.WriteUInt32(stream, 160);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.charmdef);
			}
			if (instance.has_lethargydef)
			{
				ProtocolParser.WriteUInt32(stream, 168);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.lethargydef);
			}
			if (instance.has_haltdef)
			{
				ProtocolParser.WriteUInt32(stream, 176);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.haltdef);
			}
			if (instance.has_roleGuid)
			{
				// Key 184 is field 23. The guid is already ulong and is written without a cast.
				ProtocolParser.WriteUInt32(stream, 184);
				ProtocolParser.WriteUInt64(stream, instance.roleGuid);
			}
			if (instance.has_profession)
			{
				ProtocolParser.WriteUInt32(stream, 192);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
			if (instance.has_Level)
			{
				ProtocolParser.WriteUInt32(stream, 200);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			}
			if (instance.GuildName != null)
			{
				// 210 is 26*8+2, that is field 26 with wire type 2, sent as the bytes D2 01.
				ProtocolParser.WriteUInt32(stream, 210);
				// The length prefix written by WriteBytes counts UTF-8 bytes, not characters.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.GuildName));
			}
			if (instance.FamilyName != null)
			{
				// 218 is 27*8+2, the same length-delimited layout for field 27.
				ProtocolParser.WriteUInt32(stream, 218);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.FamilyName));
			}
			if (instance.has_curExp)
			{
				ProtocolParser.WriteUInt32(stream, 224);
				// Key 224 is field 28. A negative long is cast to ulong with its bits kept,
				// producing a ten-byte varint.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.curExp);
			}
			if (instance.has_PkKillNum)
			{
				ProtocolParser.WriteUInt32(stream, 232);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PkKillNum);
			}
			if (instance.has_combatValue)
			{
				ProtocolParser.WriteUInt32(stream, 240);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.combatValue);
			}
			if (instance.has_ServerLevel)
			{
				// 248 is field 31, the last int varint field.
				ProtocolParser.WriteUInt32(stream, 248);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ServerLevel);
			}
			if (instance.has_ServerLevelReduction)
			{
				// 261 is 32*8+5, wire type 5 for a fixed 32-bit value. It is sent as 85 02 and
				// followed by the four little-endian bytes that BinaryWriter writes for a float.
				ProtocolParser.WriteUInt32(stream, 261);
				new BinaryWriter(stream).Write(instance.ServerLevelReduction);
			}
			if (instance.has_ServerLevelBonus)
			{
				// 269 is 33*8+5, the same fixed four-byte layout for field 33.
				ProtocolParser.WriteUInt32(stream, 269);
				new BinaryWriter(stream).Write(instance.ServerLevelBonus);
			}
		}

		public static byte[] SerializeToBytes(_ROLEVIEWINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// Returns only the bytes written, in the order Serialize produced them.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _ROLEVIEWINFO instance)
		{
			// The body is built in memory first because its byte count must be written before it.
			byte[] buffer = SerializeToBytes(instance);
			// Written as a varint, which is what DeserializeLengthDelimited reads back through
			// ReadUInt32.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Each has_ getter mirrors the flag its setter raises. Setting a value to 0 still counts
		/// as present and gets serialized.
		/// </summary>
		public bool has_CurHp { get { return m_isHave_CurHp; } }
		public long CurHp { get { return m_CurHp; } set { m_CurHp = value; m_isHave_CurHp = true; } }
		public bool has_MaxHp { get { return m_isHave_MaxHp; } }
		public long MaxHp { get { return m_MaxHp; } set { m_MaxHp = value; m_isHave_MaxHp = true; } }
		public bool has_CurMP { get { return m_isHave_CurMP; } }
		public long CurMP { get { return m_CurMP; } set { m_CurMP = value; m_isHave_CurMP = true; } }
		public bool has_MaxMp { get { return m_isHave_MaxMp; } }
		public long MaxMp { get { return m_MaxMp; } set { m_MaxMp = value; m_isHave_MaxMp = true; } }
		public bool has_attack { get { return m_isHave_attack; } }
		public int attack { get { return m_attack; } set { m_attack = value; m_isHave_attack = true; } }
		public bool has_defense { get { return m_isHave_defense; } }
		public int defense { get { return m_defense; } set { m_defense = value; m_isHave_defense = true; } }
		public bool has_hit { get { return m_isHave_hit; } }
		public int hit { get { return m_hit; } set { m_hit = value; m_isHave_hit = true; } }
		public bool has_dodge { get { return m_isHave_dodge; } }
		public int dodge { get { return m_dodge; } set { m_dodge = value; m_isHave_dodge = true; } }
		public bool has_critical { get { return m_isHave_critical; } }
		public int critical { get { return m_critical; } set { m_critical = value; m_isHave_critical = true; } }
		public bool has_decritical { get { return m_isHave_decritical; } }
		public int decritical { get { return m_decritical; } set { m_decritical = value; m_isHave_decritical = true; } }
		public bool has_cridamageadd { get { return m_isHave_cridamageadd; } }
		public int cridamageadd { get { return m_cridamageadd; } set { m_cridamageadd = value; m_isHave_cridamageadd = true; } }
		public bool has_cridamagedec { get { return m_isHave_cridamagedec; } }
		public int cridamagedec { get { return m_cridamagedec; } set { m_cridamagedec = value; m_isHave_cridamagedec = true; } }
		public bool has_damageinc { get { return m_isHave_damageinc; } }
		public int damageinc { get { return m_damageinc; } set { m_damageinc = value; m_isHave_damageinc = true; } }
		public bool has_damagedec { get { return m_isHave_damagedec; } }
		public int damagedec { get { return m_damagedec; } set { m_damagedec = value; m_isHave_damagedec = true; } }
		public bool has_dizzyattack { get { return m_isHave_dizzyattack; } }
		public int dizzyattack { get { return m_dizzyattack; } set { m_dizzyattack = value; m_isHave_dizzyattack = true; } }
		public bool has_charmattack { get { return m_isHave_charmattack; } }
		public int charmattack { get { return m_charmattack; } set { m_charmattack = value; m_isHave_charmattack = true; } }
		public bool has_lethargyattack { get { return m_isHave_lethargyattack; } }
		public int lethargyattack { get { return m_lethargyattack; } set { m_lethargyattack = value; m_isHave_lethargyattack = true; } }
		public bool has_haltattcak { get { return m_isHave_haltattcak; } }
		public int haltattcak { get { return m_haltattcak; } set { m_haltattcak = value; m_isHave_haltattcak = true; } }
		public bool has_dizzydef { get { return m_isHave_dizzydef; } }
		public int dizzydef { get { return m_dizzydef; } set { m_dizzydef = value; m_isHave_dizzydef = true; } }
		public bool has_charmdef { get { return m_isHave_charmdef; } }
		public int charmdef { get { return m_charmdef; } set { m_charmdef = value; m_isHave_charmdef = true; } }
		public bool has_lethargydef { get { return m_isHave_lethargydef; } }
		public int lethargydef { get { return m_lethargydef; } set { m_lethargydef = value; m_isHave_lethargydef = true; } }
		public bool has_haltdef { get { return m_isHave_haltdef; } }
		public int haltdef { get { return m_haltdef; } set { m_haltdef = value; m_isHave_haltdef = true; } }
		public bool has_roleGuid { get { return m_isHave_roleGuid; } }
		public ulong roleGuid { get { return m_roleGuid; } set { m_roleGuid = value; m_isHave_roleGuid = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
		public bool has_Level { get { return m_isHave_Level; } }
		public int Level { get { return m_Level; } set { m_Level = value; m_isHave_Level = true; } }
		/// <summary>
		/// Reports true after any assignment, including null, yet Serialize leaves a null name out,
		/// so a round trip drops the flag.
		/// </summary>
		public bool has_GuildName { get { return m_isHave_GuildName; } }
		public string GuildName { get { return m_GuildName; } set { m_GuildName = value; m_isHave_GuildName = true; } }
		public bool has_FamilyName { get { return m_isHave_FamilyName; } }
		public string FamilyName { get { return m_FamilyName; } set { m_FamilyName = value; m_isHave_FamilyName = true; } }
		public bool has_curExp { get { return m_isHave_curExp; } }
		public long curExp { get { return m_curExp; } set { m_curExp = value; m_isHave_curExp = true; } }
		public bool has_PkKillNum { get { return m_isHave_PkKillNum; } }
		public int PkKillNum { get { return m_PkKillNum; } set { m_PkKillNum = value; m_isHave_PkKillNum = true; } }
		public bool has_combatValue { get { return m_isHave_combatValue; } }
		public int combatValue { get { return m_combatValue; } set { m_combatValue = value; m_isHave_combatValue = true; } }
		public bool has_ServerLevel { get { return m_isHave_ServerLevel; } }
		public int ServerLevel { get { return m_ServerLevel; } set { m_ServerLevel = value; m_isHave_ServerLevel = true; } }
		/// <summary>
		/// The float setters raise the flag that selects the keys 261 and 269 in Serialize.
		/// </summary>
		public bool has_ServerLevelReduction { get { return m_isHave_ServerLevelReduction; } }
		public float ServerLevelReduction { get { return m_ServerLevelReduction; } set { m_ServerLevelReduction = value; m_isHave_ServerLevelReduction = true; } }
		public bool has_ServerLevelBonus { get { return m_isHave_ServerLevelBonus; } }
		public float ServerLevelBonus { get { return m_ServerLevelBonus; } set { m_ServerLevelBonus = value; m_isHave_ServerLevelBonus = true; } }
	}
}
