/*
 * Holds one message of seven optional scalars and seventeen repeated lists, and converts it to and
 * from protocol-buffer bytes. Every public Deserialize variant passes an end bound to the private
 * Read loop, which fills the instance field by field: -1 means read to the end of the stream, and
 * any other value is the stream position where reading must stop exactly. Serialize walks the same
 * fields in field-number order. It writes a scalar only when its has_ flag is set, and writes one
 * keyed entry per list element. SerializeToBytes and SerializeLengthDelimited buffer that output
 * before returning or prefixing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by SwordTeam.
	/// </summary>
	[Serializable]
	public class GC_SWORDTEAM_RET_OTHERINFO
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the value field that follows it. Only the matching
		/// property setter sets it and nothing in this class clears it, so once true it stays true
		/// for the life of the instance.
		/// </summary>
		private bool m_isHave_swordteamGuid;
		private ulong m_swordteamGuid;
		private bool m_isHave_swordteamName;
		private string m_swordteamName;
		private bool m_isHave_swordteamChiefGuid;
		private ulong m_swordteamChiefGuid;
		private bool m_isHave_creatDay;
		private int m_creatDay;
		private bool m_isHave_swordteamScore;
		private int m_swordteamScore;
		private bool m_isHave_nGroup;
		private int m_nGroup;
		private bool m_isHave_nPlaceInGroup;
		private int m_nPlaceInGroup;
		/// <summary>
		/// Repeated fields start empty, so Add works without a null check. The public setters can
		/// still assign null, which Read replaces with an empty list and Serialize skips.
		/// </summary>
		private List<ulong> m_memberGuid = new List<ulong>();
		private List<string> m_memberName = new List<string>();
		private List<int> m_memberVIP = new List<int>();
		private List<int> m_memberLevel = new List<int>();
		private List<int> m_memberJob = new List<int>();
		private List<int> m_memberLastLogout = new List<int>();
		private List<int> m_memberProf = new List<int>();
		private List<int> m_memberState = new List<int>();
		private List<int> m_combatval = new List<int>();
		private List<int> m_PlayerSex = new List<int>();
		private List<int> m_BodyId = new List<int>();
		private List<int> m_FaceId = new List<int>();
		private List<int> m_HairId = new List<int>();
		private List<int> m_WeaponId = new List<int>();
		private List<int> m_TalismanId = new List<int>();
		private List<int> m_WeaponRefineVisual = new List<int>();
		private List<int> m_BodyColorEffectVisual = new List<int>();

		/// <summary>
		/// Reads until the stream ends (limit -1), so the stream must hold this message and nothing
		/// after it.
		/// </summary>
		public static GC_SWORDTEAM_RET_OTHERINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SWORDTEAM_RET_OTHERINFO());
		}

		/// <summary>
		/// Expects a varint byte count before the message body, which is the form
		/// SerializeLengthDelimited writes.
		/// </summary>
		public static GC_SWORDTEAM_RET_OTHERINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SWORDTEAM_RET_OTHERINFO());
		}

		/// <summary>
		/// The end bound is the stream's current Position plus length, so the stream must support
		/// Position, and reading stops exactly at that bound.
		/// </summary>
		public static GC_SWORDTEAM_RET_OTHERINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SWORDTEAM_RET_OTHERINFO());
		}

		public static GC_SWORDTEAM_RET_OTHERINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SWORDTEAM_RET_OTHERINFO());
		}

		/// <summary>
		/// The buffer is wrapped in a MemoryStream and read to its end. When an existing instance
		/// is passed, repeated fields append to its lists and scalars overwrite its values.
		/// </summary>
		public static GC_SWORDTEAM_RET_OTHERINFO Deserialize(byte[] buffer, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SWORDTEAM_RET_OTHERINFO Deserialize(Stream stream, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SWORDTEAM_RET_OTHERINFO DeserializeLengthDelimited(Stream stream, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			// ReadUInt32 consumes the varint prefix first, so Position already points at the body
			// when the limit is computed. For example, a one-byte prefix 02 read at position 10
			// leaves Position at 11 and gives limit 13.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SWORDTEAM_RET_OTHERINFO DeserializeLength(Stream stream, int length, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SWORDTEAM_RET_OTHERINFO Read(Stream stream, long limit, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			// Lists set to null through the public setters are replaced before any Add. Non-null
			// lists are kept as they are, so deserializing into a reused instance accumulates
			// elements.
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
			if (instance.combatval == null)
				instance.combatval = new List<int>();
			if (instance.PlayerSex == null)
				instance.PlayerSex = new List<int>();
			if (instance.BodyId == null)
				instance.BodyId = new List<int>();
			if (instance.FaceId == null)
				instance.FaceId = new List<int>();
			if (instance.HairId == null)
				instance.HairId = new List<int>();
			if (instance.WeaponId == null)
				instance.WeaponId = new List<int>();
			if (instance.TalismanId == null)
				instance.TalismanId = new List<int>();
			if (instance.WeaponRefineVisual == null)
				instance.WeaponRefineVisual = new List<int>();
			if (instance.BodyColorEffectVisual == null)
				instance.BodyColorEffectVisual = new List<int>();
			// With no limit the loop ends only at end of stream. With a limit it stops once
			// Position reaches the limit.
			while (limit < 0 || stream.Position < limit)
			{
				// A -1 here means the stream ended between fields. That is normal completion when
				// reading to the end, but truncation when a limit promised more bytes.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey receives the already-consumed first key byte and reads any continuation
				// bytes itself. Fields 16 and above need two key bytes; field 16 with varint type
				// is 0x80 0x01.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is not valid in protocol buffers, so a zero key means the
					// stream is misaligned or corrupt.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.swordteamGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.swordteamName = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.swordteamChiefGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Integers travel as 64-bit varints and are truncated to int, which
						// restores negatives written by Serialize: -1 goes out as
						// 0xFFFFFFFFFFFFFFFF and casts back to -1. A later occurrence of the same
						// scalar field overwrites an earlier one.
						instance.creatDay = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.swordteamScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.nGroup = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.nPlaceInGroup = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						// From field 8 onward each key occurrence appends one element. Nothing
						// here keeps the seventeen lists the same length.
						instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.memberName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 10:
						instance.memberVIP.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 12:
						instance.memberJob.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.memberLastLogout.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 15:
						instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.combatval.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 17:
						instance.PlayerSex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 18:
						instance.BodyId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 19:
						instance.FaceId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 20:
						instance.HairId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 21:
						instance.WeaponId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 22:
						instance.TalismanId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 23:
						instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 24:
						instance.BodyColorEffectVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Only field numbers outside 0 to 24 reach this call, because every handled case
				// ends in continue or throw, so unknown fields are skipped rather than rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field whose bytes straddle the limit leaves Position beyond it, and this check
			// reports that after the loop.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			// Each key byte is field number times 8 plus wire type: 8 is field 1 as varint, and 18
			// is field 2 as length-delimited (2*8+2). A scalar never assigned is omitted even
			// though its field holds zero.
			if (instance.has_swordteamGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.swordteamGuid);
			}
			// The name is written whenever it is non-null, whatever its has_ flag says. Assigning
			// null raises the flag but writes nothing, while an empty string is still written as a
			// zero-length entry.
			if (instance.swordteamName != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.swordteamName));
			}
			if (instance.has_swordteamChiefGuid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.swordteamChiefGuid);
			}
			if (instance.has_creatDay)
			{
				stream.WriteByte(32);
				// Casting a negative int to ulong sign-extends it, so a negative value costs ten
				// varint bytes; Read's int cast restores it.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.creatDay);
			}
			if (instance.has_swordteamScore)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.swordteamScore);
			}
			if (instance.has_nGroup)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nGroup);
			}
			if (instance.has_nPlaceInGroup)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nPlaceInGroup);
			}
			// An empty or null list writes nothing, so Read leaves that list empty on the
			// receiving side.
			if (instance.memberGuid != null)
			{
				foreach (ulong v in instance.memberGuid)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.memberName != null)
			{
				foreach (string v in instance.memberName)
				{
					// 74 is field 9 with wire type 2. Each string goes out as its UTF-8 bytes
					// after a length prefix, with one key per element.
					stream.WriteByte(74);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.memberVIP != null)
			{
				foreach (int v in instance.memberVIP)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberLevel != null)
			{
				foreach (int v in instance.memberLevel)
				{
					stream.WriteByte(88);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberJob != null)
			{
				foreach (int v in instance.memberJob)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberLastLogout != null)
			{
				foreach (int v in instance.memberLastLogout)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberProf != null)
			{
				foreach (int v in instance.memberProf)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.memberState != null)
			{
				foreach (int v in instance.memberState)
				{
					stream.WriteByte(120);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combatval != null)
			{
				foreach (int v in instance.combatval)
				{
					// From field 16 the key, 16*8 = 128, no longer fits in a single varint byte.
					// It is therefore written as a varint (0x80 0x01) rather than with WriteByte.
					ProtocolParser.WriteUInt32(stream, 128);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.PlayerSex != null)
			{
				foreach (int v in instance.PlayerSex)
				{
					ProtocolParser.WriteUInt32(stream, 136);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.BodyId != null)
			{
				foreach (int v in instance.BodyId)
				{
					ProtocolParser.WriteUInt32(stream, 144);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.FaceId != null)
			{
				foreach (int v in instance.FaceId)
				{
					ProtocolParser.WriteUInt32(stream, 152);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.HairId != null)
			{
				foreach (int v in instance.HairId)
				{
					ProtocolParser.WriteUInt32(stream, 160);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.WeaponId != null)
			{
				foreach (int v in instance.WeaponId)
				{
					ProtocolParser.WriteUInt32(stream, 168);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.TalismanId != null)
			{
				foreach (int v in instance.TalismanId)
				{
					ProtocolParser.WriteUInt32(stream, 176);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.WeaponRefineVisual != null)
			{
				foreach (int v in instance.WeaponRefineVisual)
				{
					ProtocolParser.WriteUInt32(stream, 184);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.BodyColorEffectVisual != null)
			{
				foreach (int v in instance.BodyColorEffectVisual)
				{
					// 192 is field 24 as varint, the highest field number Read handles.
					ProtocolParser.WriteUInt32(stream, 192);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		/// <summary>
		/// Serializes into a growable MemoryStream and returns a copy of its contents.
		/// </summary>
		public static byte[] SerializeToBytes(GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The body is serialized first so its byte count is known, and the count goes out as a
		/// varint before the body. A message holding only swordteamGuid = 5 is 08 05, so the output
		/// is 02 08 05.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GC_SWORDTEAM_RET_OTHERINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Reports whether the setter has ever run. Reading the value without checking this flag
		/// gives whatever the field holds, which is zero until it is assigned.
		/// </summary>
		public bool has_swordteamGuid { get { return m_isHave_swordteamGuid; } }
		/// <summary>
		/// Any assignment, zero included, marks the field present and makes Serialize write it.
		/// </summary>
		public ulong swordteamGuid { get { return m_swordteamGuid; } set { m_swordteamGuid = value; m_isHave_swordteamGuid = true; } }
		public bool has_swordteamName { get { return m_isHave_swordteamName; } }
		public string swordteamName { get { return m_swordteamName; } set { m_swordteamName = value; m_isHave_swordteamName = true; } }
		public bool has_swordteamChiefGuid { get { return m_isHave_swordteamChiefGuid; } }
		public ulong swordteamChiefGuid { get { return m_swordteamChiefGuid; } set { m_swordteamChiefGuid = value; m_isHave_swordteamChiefGuid = true; } }
		public bool has_creatDay { get { return m_isHave_creatDay; } }
		public int creatDay { get { return m_creatDay; } set { m_creatDay = value; m_isHave_creatDay = true; } }
		public bool has_swordteamScore { get { return m_isHave_swordteamScore; } }
		public int swordteamScore { get { return m_swordteamScore; } set { m_swordteamScore = value; m_isHave_swordteamScore = true; } }
		public bool has_nGroup { get { return m_isHave_nGroup; } }
		public int nGroup { get { return m_nGroup; } set { m_nGroup = value; m_isHave_nGroup = true; } }
		public bool has_nPlaceInGroup { get { return m_isHave_nPlaceInGroup; } }
		public int nPlaceInGroup { get { return m_nPlaceInGroup; } set { m_nPlaceInGroup = value; m_isHave_nPlaceInGroup = true; } }
		/// <summary>
		/// List setters raise no flag; a repeated field counts as present only through the elements
		/// in its list.
		/// </summary>
		public List<ulong> memberGuid { get { return m_memberGuid; } set { m_memberGuid = value; } }
		public List<string> memberName { get { return m_memberName; } set { m_memberName = value; } }
		public List<int> memberVIP { get { return m_memberVIP; } set { m_memberVIP = value; } }
		public List<int> memberLevel { get { return m_memberLevel; } set { m_memberLevel = value; } }
		public List<int> memberJob { get { return m_memberJob; } set { m_memberJob = value; } }
		public List<int> memberLastLogout { get { return m_memberLastLogout; } set { m_memberLastLogout = value; } }
		public List<int> memberProf { get { return m_memberProf; } set { m_memberProf = value; } }
		public List<int> memberState { get { return m_memberState; } set { m_memberState = value; } }
		public List<int> combatval { get { return m_combatval; } set { m_combatval = value; } }
		public List<int> PlayerSex { get { return m_PlayerSex; } set { m_PlayerSex = value; } }
		public List<int> BodyId { get { return m_BodyId; } set { m_BodyId = value; } }
		public List<int> FaceId { get { return m_FaceId; } set { m_FaceId = value; } }
		public List<int> HairId { get { return m_HairId; } set { m_HairId = value; } }
		public List<int> WeaponId { get { return m_WeaponId; } set { m_WeaponId = value; } }
		public List<int> TalismanId { get { return m_TalismanId; } set { m_TalismanId = value; } }
		public List<int> WeaponRefineVisual { get { return m_WeaponRefineVisual; } set { m_WeaponRefineVisual = value; } }
		public List<int> BodyColorEffectVisual { get { return m_BodyColorEffectVisual; } set { m_BodyColorEffectVisual = value; } }
	}
}
