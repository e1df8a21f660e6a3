/*
 * Holds a message made of twelve single values (guild id, level, name, chief id, vitality,
 * contribute, scene, two notices, demise member, demise time, quick-join setting) and sixteen
 * repeated lists, mapped to field numbers 1 through 28. Read first ensures every list exists, then
 * sends each key to a scalar setter or to a list Add. Serialize writes fields in ascending
 * field-number order: scalars when their flag is set or their string is non-null, and lists one
 * element at a time. Keys for field 16 and above no longer fit in one byte, so the writer switches
 * from WriteByte to WriteUInt32 at that point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by Guild.
	/// </summary>
	[Serializable]
	public class GC_GUILD_RET_INFO
	{
		/// <summary>
		/// Each m_isHave flag is set only by its property's setter; for the three strings,
		/// Serialize tests for null rather than the flag.
		/// </summary>
		private bool m_isHave_guildGuid;
		private ulong m_guildGuid;
		private bool m_isHave_guildLevel;
		private int m_guildLevel;
		private bool m_isHave_guildName;
		private string m_guildName;
		private bool m_isHave_guildChiefGuid;
		private ulong m_guildChiefGuid;
		private bool m_isHave_guildVitality;
		private int m_guildVitality;
		private bool m_isHave_guildContribute;
		private int m_guildContribute;
		private bool m_isHave_guildScene;
		private int m_guildScene;
		private bool m_isHave_guildNotice;
		private string m_guildNotice;
		private bool m_isHave_guildActivityNotice;
		private string m_guildActivityNotice;
		/// <summary>
		/// Each repeated field is a separate list, and nothing here checks that memberGuid,
		/// memberName and the other lists end up with equal counts, so any matching of counts
		/// depends on the sender.
		/// </summary>
		private List<ulong> m_memberGuid = new List<ulong>();
		private List<string> m_memberName = new List<string>();
		private List<int> m_memberVIP = new List<int>();
		private List<int> m_memberLevel = new List<int>();
		private List<int> m_memberJob = new List<int>();
		private List<int> m_memberLastLogout = new List<int>();
		private List<int> m_memberProf = new List<int>();
		private List<int> m_memberState = new List<int>();
		private List<int> m_memberContirbute = new List<int>();
		private List<int> m_memberHisContirbute = new List<int>();
		private List<int> m_combatval = new List<int>();
		private List<int> m_sex = new List<int>();
		private List<int> m_guildwarjoin = new List<int>();
		private List<int> m_guildAuthority = new List<int>();
		private List<string> m_guildjobName = new List<string>();
		private List<int> m_guildAttrAddition = new List<int>();
		/// <summary>
		/// These last three scalars use field numbers 26 to 28 and come after all of the lists.
		/// </summary>
		private bool m_isHave_demiseMemberGuid;
		private ulong m_demiseMemberGuid;
		private bool m_isHave_demiseTime;
		private ulong m_demiseTime;
		private bool m_isHave_acceptQuickJoin;
		private int m_acceptQuickJoin;

		public static GC_GUILD_RET_INFO Deserialize(Stream stream)
		{
			// Without a limit, a second message that follows in the same stream would be merged
			// into this one: scalars would be overwritten and lists extended.
			return Read(stream, -1, new GC_GUILD_RET_INFO());
		}

		public static GC_GUILD_RET_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILD_RET_INFO());
		}

		public static GC_GUILD_RET_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILD_RET_INFO());
		}

		public static GC_GUILD_RET_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILD_RET_INFO());
		}

		public static GC_GUILD_RET_INFO Deserialize(byte[] buffer, GC_GUILD_RET_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILD_RET_INFO Deserialize(Stream stream, GC_GUILD_RET_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILD_RET_INFO DeserializeLengthDelimited(Stream stream, GC_GUILD_RET_INFO instance)
		{
			// When the stream ends at a key boundary before the limit computed here, Read throws
			// EndOfStreamException instead of returning a partial message.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILD_RET_INFO DeserializeLength(Stream stream, int length, GC_GUILD_RET_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILD_RET_INFO Read(Stream stream, long limit, GC_GUILD_RET_INFO instance)
		{
			// Every list that a caller set to null is recreated here; this block must stay before
			// the loop, because the cases below call Add without checking for null.
			if (instance.memberGuid == null)
				instance.memberGuid = new List<ulong>();
			if (instance.memberName == null)
				instance.memberName = new List<string>();
			if (instance.memberVIP == null)
				instance.memberVIP = new List<int>();
			if (instance.memberLevel == null)
				instance.memberLevel = new List<int>();
			if (instance.memberJob == null)
				instance.memberJob = new List<int>();
			if (instance.memberLastLogout == null)
				instance.memberLastLogout = new List<int>();
			if (instance.memberProf == null)
				instance.memberProf = new List<int>();
			if (instance.memberState == null)
				instance.memberState = new List<int>();
			if (instance.memberContirbute == null)
				instance.memberContirbute = new List<int>();
			if (instance.memberHisContirbute == null)
				instance.memberHisContirbute = new List<int>();
			if (instance.combatval == null)
				instance.combatval = new List<int>();
			if (instance.sex == null)
				instance.sex = new List<int>();
			if (instance.guildwarjoin == null)
				instance.guildwarjoin = new List<int>();
			if (instance.guildAuthority == null)
				instance.guildAuthority = new List<int>();
			if (instance.guildjobName == null)
				instance.guildjobName = new List<string>();
			if (instance.guildAttrAddition == null)
				instance.guildAttrAddition = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// Keys for fields 16 to 28 are two-byte varints; ReadKey takes the first byte and
				// reads the second because the first has its high bit set.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Scalar cases assign through the setters, which raise the presence flags;
						// if the same field appears again, the later value replaces the earlier
						// one.
						instance.guildGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.guildLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.guildName = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.guildChiefGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.guildVitality = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.guildContribute = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.guildScene = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.guildNotice = ProtocolParser.ReadString(stream);
						continue;
					case 9:
						instance.guildActivityNotice = ProtocolParser.ReadString(stream);
						continue;
					case 10:
						// Each field-10 key carries one guid and adds one element, so list order
						// follows the order of the keys in the bytes.
						instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.memberName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 12:
						// The int lists use the same 64-bit varint and (int) cast as the int
						// scalars, so -1 written by Serialize reads back as -1.
						instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 15:
						instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 17:
						instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 18:
						instance.memberContirbute.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 19:
						instance.memberHisContirbute.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 20:
						instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 21:
						instance.sex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 22:
						instance.guildwarjoin.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 23:
						instance.guildAuthority.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 24:
						// Field 24 is one of only two repeated string fields, the other being
						// memberName; each key adds one decoded UTF-8 string.
						instance.guildjobName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 25:
						instance.guildAttrAddition.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 26:
						instance.demiseMemberGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 27:
						// demiseTime is kept as the raw unsigned 64-bit value, with no cast.
						instance.demiseTime = ProtocolParser.ReadUInt64(stream);
						continue;
					case 28:
						instance.acceptQuickJoin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers above 28, and any others without a case, are skipped by wire type,
				// so unknown fields do not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILD_RET_INFO instance)
		{
			if (instance.has_guildGuid)
			{
				// Keys here are field number << 3 | wire type, with wire type 0 for varints and 2
				// for strings: 8 is field 1, varint.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guildGuid);
			}
			if (instance.has_guildLevel)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildLevel);
			}
			if (instance.guildName != null)
			{
				// 26 is 3 << 3 | 2, the length-delimited key for the name; an assigned empty
				// string still writes the key and a zero length.
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.guildName));
			}
			if (instance.has_guildChiefGuid)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.guildChiefGuid);
			}
			if (instance.has_guildVitality)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildVitality);
			}
			if (instance.has_guildContribute)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildContribute);
			}
			if (instance.has_guildScene)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guildScene);
			}
			if (instance.guildNotice != null)
			{
				// 66 is 8 << 3 | 2 and 74 is 9 << 3 | 2, the keys for the two notice strings.
				stream.WriteByte(66);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.guildNotice));
			}
			if (instance.guildActivityNotice != null)
			{
				stream.WriteByte(74);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.guildActivityNotice));
			}
			if (instance.memberGuid != null)
			{
				foreach (ulong v in instance.memberGuid)
				{
					// 80 is field 10 << 3; each element gets its own key byte, and an empty list
					// writes nothing at all.
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.memberName != null)
			{
				foreach (string v in instance.memberName)
				{
					// 90 is 11 << 3 | 2; each name is written as its UTF-8 byte count followed by
					// the bytes.
					stream.WriteByte(90);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.memberVIP != null)
			{
				foreach (int v in instance.memberVIP)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberLevel != null)
			{
				foreach (int v in instance.memberLevel)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberJob != null)
			{
				foreach (int v in instance.memberJob)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberLastLogout != null)
			{
				foreach (int v in instance.memberLastLogout)
				{
					// 120 is field 15 << 3, the last key that fits in one byte; the next key, 128,
					// has the high bit set.
					stream.WriteByte(120);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberProf != null)
			{
				foreach (int v in instance.memberProf)
				{
					// 128 is field 16 << 3, and as a varint it takes the two bytes 0x80 0x01.
					// WriteByte(128) would write a lone byte whose continuation bit makes the
					// reader treat the value's first byte as part of the key.
					ProtocolParser.WriteUInt32(stream, 128);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberState != null)
			{
				foreach (int v in instance.memberState)
				{
					// 136 is 17 << 3, encoded as 0x88 0x01; fields 18 to 23 follow the same
					// two-byte pattern.
					ProtocolParser.WriteUInt32(stream, 136);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberContirbute != null)
			{
				foreach (int v in instance.memberContirbute)
				{
					ProtocolParser.WriteUInt32(stream, 144);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberHisContirbute != null)
			{
				foreach (int v in instance.memberHisContirbute)
				{
					ProtocolParser.WriteUInt32(stream, 152);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combatval != null)
			{
				foreach (int v in instance.combatval)
				{
					ProtocolParser.WriteUInt32(stream, 160);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.sex != null)
			{
				foreach (int v in instance.sex)
				{
					ProtocolParser.WriteUInt32(stream, 168);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.guildwarjoin != null)
			{
				foreach (int v in instance.guildwarjoin)
				{
					ProtocolParser.WriteUInt32(stream, 176);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.guildAuthority != null)
			{
				foreach (int v in instance.guildAuthority)
				{
					ProtocolParser.WriteUInt32(stream, 184);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.guildjobName != null)
			{
				foreach (string v in instance.guildjobName)
				{
					// 194 is 24 << 3 | 2, the string key for field 24, encoded as 0xC2 0x01.
					ProtocolParser.WriteUInt32(stream, 194);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.guildAttrAddition != null)
			{
				foreach (int v in instance.guildAttrAddition)
				{
					ProtocolParser.WriteUInt32(stream, 200);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_demiseMemberGuid)
			{
				// Fields 26 to 28 come last, so the ascending field-number order of the output is
				// kept.
				ProtocolParser.WriteUInt32(stream, 208);
				ProtocolParser.WriteUInt64(stream, instance.demiseMemberGuid);
			}
			if (instance.has_demiseTime)
			{
				ProtocolParser.WriteUInt32(stream, 216);
				ProtocolParser.WriteUInt64(stream, instance.demiseTime);
			}
			if (instance.has_acceptQuickJoin)
			{
				// 224 is 28 << 3, the highest key this message writes.
				ProtocolParser.WriteUInt32(stream, 224);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.acceptQuickJoin);
			}
		}

		public static byte[] SerializeToBytes(GC_GUILD_RET_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// The array holds only what Serialize wrote, so an instance with no flags set,
				// null strings and empty lists gives zero bytes.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILD_RET_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the body's byte count as a varint: a 300-byte body is preceded by 0xAC
			// 0x02.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Each has_ property only reports its flag, and no member clears it.
		/// </summary>
		public bool has_guildGuid { get { return m_isHave_guildGuid; } }
		public ulong guildGuid { get { return m_guildGuid; } set { m_guildGuid = value; m_isHave_guildGuid = true; } }
		public bool has_guildLevel { get { return m_isHave_guildLevel; } }
		public int guildLevel { get { return m_guildLevel; } set { m_guildLevel = value; m_isHave_guildLevel = true; } }
		public bool has_guildName { get { return m_isHave_guildName; } }
		public string guildName { get { return m_guildName; } set { m_guildName = value; m_isHave_guildName = true; } }
		public bool has_guildChiefGuid { get { return m_isHave_guildChiefGuid; } }
		public ulong guildChiefGuid { get { return m_guildChiefGuid; } set { m_guildChiefGuid = value; m_isHave_guildChiefGuid = true; } }
		public bool has_guildVitality { get { return m_isHave_guildVitality; } }
		public int guildVitality { get { return m_guildVitality; } set { m_guildVitality = value; m_isHave_guildVitality = true; } }
		public bool has_guildContribute { get { return m_isHave_guildContribute; } }
		public int guildContribute { get { return m_guildContribute; } set { m_guildContribute = value; m_isHave_guildContribute = true; } }
		public bool has_guildScene { get { return m_isHave_guildScene; } }
		public int guildScene { get { return m_guildScene; } set { m_guildScene = value; m_isHave_guildScene = true; } }
		public bool has_guildNotice { get { return m_isHave_guildNotice; } }
		public string guildNotice { get { return m_guildNotice; } set { m_guildNotice = value; m_isHave_guildNotice = true; } }
		public bool has_guildActivityNotice { get { return m_isHave_guildActivityNotice; } }
		public string guildActivityNotice { get { return m_guildActivityNotice; } set { m_guildActivityNotice = value; m_isHave_guildActivityNotice = true; } }
		/// <summary>
		/// The list setters store the given reference, null included, and raise no presence flag;
		/// Read and Serialize both handle a null list.
		/// </summary>
		public List<ulong> memberGuid { get { return m_memberGuid; } set { m_memberGuid = value; } }
		public List<string> memberName { get { return m_memberName; } set { m_memberName = value; } }
		public List<int> memberVIP { get { return m_memberVIP; } set { m_memberVIP = value; } }
		public List<int> memberLevel { get { return m_memberLevel; } set { m_memberLevel = value; } }
		public List<int> memberJob { get { return m_memberJob; } set { m_memberJob = value; } }
		public List<int> memberLastLogout { get { return m_memberLastLogout; } set { m_memberLastLogout = value; } }
		public List<int> memberProf { get { return m_memberProf; } set { m_memberProf = value; } }
		public List<int> memberState { get { return m_memberState; } set { m_memberState = value; } }
		public List<int> memberContirbute { get { return m_memberContirbute; } set { m_memberContirbute = value; } }
		public List<int> memberHisContirbute { get { return m_memberHisContirbute; } set { m_memberHisContirbute = value; } }
		public List<int> combatval { get { return m_combatval; } set { m_combatval = value; } }
		public List<int> sex { get { return m_sex; } set { m_sex = value; } }
		public List<int> guildwarjoin { get { return m_guildwarjoin; } set { m_guildwarjoin = value; } }
		public List<int> guildAuthority { get { return m_guildAuthority; } set { m_guildAuthority = value; } }
		public List<string> guildjobName { get { return m_guildjobName; } set { m_guildjobName = value; } }
		public List<int> guildAttrAddition { get { return m_guildAttrAddition; } set { m_guildAttrAddition = value; } }
		public bool has_demiseMemberGuid { get { return m_isHave_demiseMemberGuid; } }
		public ulong demiseMemberGuid { get { return m_demiseMemberGuid; } set { m_demiseMemberGuid = value; m_isHave_demiseMemberGuid = true; } }
		public bool has_demiseTime { get { return m_isHave_demiseTime; } }
		public ulong demiseTime { get { return m_demiseTime; } set { m_demiseTime = value; m_isHave_demiseTime = true; } }
		public bool has_acceptQuickJoin { get { return m_isHave_acceptQuickJoin; } }
		public int acceptQuickJoin { get { return m_acceptQuickJoin; } set { m_acceptQuickJoin = value; m_isHave_acceptQuickJoin = true; } }
	}
}
