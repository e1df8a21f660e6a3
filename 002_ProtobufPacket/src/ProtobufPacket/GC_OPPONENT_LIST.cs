/*
 * Converts a message of one scalar cost and fifteen repeated lists between its object form and
 * protocol buffer wire bytes. Every Deserialize overload ends in Read, which stops at stream end,
 * after a varint length prefix, or after a byte count the caller gives. Serialize writes fields 1
 * to 16 in order, and the byte-array and length-delimited serializers wrap it. Repeated fields are
 * appended to the existing lists, while needCost is overwritten by each occurrence and marked
 * present. Nothing here checks that the fifteen lists hold the same number of entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_OPPONENT_LIST_Handler.ReceivePacket. Fields as used by PVEData.
	/// </summary>
	[Serializable]
	public class GC_OPPONENT_LIST
	{
		/// <summary>
		/// Presence flag raised by the needCost setter, including when Read assigns the value.
		/// Serialize writes field 1 only when this flag is set.
		/// </summary>
		private bool m_isHave_needCost;
		private int m_needCost;
		/// <summary>
		/// The lists start empty so Read and callers can add to them at once. A setter may still
		/// replace a list with null.
		/// </summary>
		private List<ulong> m_playerGuid = new List<ulong>();
		private List<string> m_name = new List<string>();
		private List<int> m_profession = new List<int>();
		private List<int> m_sex = new List<int>();
		private List<int> m_level = new List<int>();
		private List<int> m_combatNum = new List<int>();
		private List<int> m_rankPos = new List<int>();
		private List<int> m_bodyId = new List<int>();
		private List<int> m_faceid = new List<int>();
		private List<int> m_hairid = new List<int>();
		private List<int> m_weaponId = new List<int>();
		private List<int> m_talismanId = new List<int>();
		private List<int> m_WeaponRefineVisual = new List<int>();
		private List<int> m_WeaponPolishvisual = new List<int>();
		private List<int> m_BodyColorvisual = new List<int>();

		public static GC_OPPONENT_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_OPPONENT_LIST());
		}

		public static GC_OPPONENT_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_OPPONENT_LIST());
		}

		public static GC_OPPONENT_LIST DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute, so the stream must report Position. At Position 20 with a
			// length of 6, Read must end at exactly 26.
			return Read(stream, stream.Position + length, new GC_OPPONENT_LIST());
		}

		public static GC_OPPONENT_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_OPPONENT_LIST());
		}

		public static GC_OPPONENT_LIST Deserialize(byte[] buffer, GC_OPPONENT_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_OPPONENT_LIST Deserialize(Stream stream, GC_OPPONENT_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_OPPONENT_LIST DeserializeLengthDelimited(Stream stream, GC_OPPONENT_LIST instance)
		{
			// The varint prefix gives the body size. For example, 200 arrives as C8 01, and Read
			// then stops 200 bytes past the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_OPPONENT_LIST DeserializeLength(Stream stream, int length, GC_OPPONENT_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_OPPONENT_LIST Read(Stream stream, long limit, GC_OPPONENT_LIST instance)
		{
			// Read recreates any list a caller set to null, so the Add calls below cannot hit a
			// null list. needCost needs no such step.
			if (instance.playerGuid == null)
				instance.playerGuid = new List<ulong>();
			if (instance.name == null)
				instance.name = new List<string>();
			if (instance.profession == null)
				instance.profession = new List<int>();
			if (instance.sex == null)
				instance.sex = new List<int>();
			if (instance.level == null)
				instance.level = new List<int>();
			if (instance.combatNum == null)
				instance.combatNum = new List<int>();
			if (instance.rankPos == null)
				instance.rankPos = new List<int>();
			if (instance.bodyId == null)
				instance.bodyId = new List<int>();
			if (instance.faceid == null)
				instance.faceid = new List<int>();
			if (instance.hairid == null)
				instance.hairid = new List<int>();
			if (instance.weaponId == null)
				instance.weaponId = new List<int>();
			if (instance.talismanId == null)
				instance.talismanId = new List<int>();
			if (instance.WeaponRefineVisual == null)
				instance.WeaponRefineVisual = new List<int>();
			if (instance.WeaponPolishvisual == null)
				instance.WeaponPolishvisual = new List<int>();
			if (instance.BodyColorvisual == null)
				instance.BodyColorvisual = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey receives the stream as well as the first byte so that multi-byte keys
				// can be finished. For field 16 the first byte read above is 0x80.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field 0 cannot occur in valid protocol buffer data, so it signals a
					// misaligned read rather than an unknown field.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each field-1 occurrence overwrites needCost, so the last one in the
						// stream wins.
						instance.needCost = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Three GUIDs arrive as three separate field-2 entries and land in the
						// list in stream order.
						instance.playerGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						// Truncating the 64-bit varint to int undoes the sign extension in
						// Serialize, so a -1 written as ten bytes comes back as -1.
						instance.profession.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.sex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.combatNum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.rankPos.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.bodyId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.faceid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.hairid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 12:
						instance.weaponId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.talismanId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.WeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 15:
						instance.WeaponPolishvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.BodyColorvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// SkipKey uses the key's wire type to know how much to pass over. Field numbers
				// above 16 end up here.
				ProtocolParser.SkipKey(stream, key);
			}
			// If a field's data ran past a bounded limit, Position ends beyond it. For example, a
			// limit of 10 with a string ending at 12 throws here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_OPPONENT_LIST instance)
		{
			if (instance.has_needCost)
			{
				// Key 8 is field 1 with varint wire type. needCost is omitted unless its setter
				// has run, even when the value is 0.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.needCost);
			}
			if (instance.playerGuid != null)
			{
				foreach (ulong v in instance.playerGuid)
				{
					// Key 16 is field 2 as a varint (2 << 3 | 0). Each element gets its own key,
					// so the list is written unpacked and an empty list writes nothing.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.name != null)
			{
				foreach (string v in instance.name)
				{
					// Key 26 is field 3, length-delimited (3 << 3 | 2), so each string is written
					// as a varint byte count followed by its UTF-8 bytes. A null element makes
					// Encoding.UTF8.GetBytes throw.
					stream.WriteByte(26);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.profession != null)
			{
				foreach (int v in instance.profession)
				{
					stream.WriteByte(32);
					// The ulong cast sign-extends negative values, so each one takes ten varint
					// bytes. Keys 32 to 120 continue as field << 3 for fields 4 to 15.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.sex != null)
			{
				foreach (int v in instance.sex)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.level != null)
			{
				foreach (int v in instance.level)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.combatNum != null)
			{
				foreach (int v in instance.combatNum)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.rankPos != null)
			{
				foreach (int v in instance.rankPos)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.bodyId != null)
			{
				foreach (int v in instance.bodyId)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.faceid != null)
			{
				foreach (int v in instance.faceid)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.hairid != null)
			{
				foreach (int v in instance.hairid)
				{
					stream.WriteByte(88);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.weaponId != null)
			{
				foreach (int v in instance.weaponId)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.talismanId != null)
			{
				foreach (int v in instance.talismanId)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.WeaponRefineVisual != null)
			{
				foreach (int v in instance.WeaponRefineVisual)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.WeaponPolishvisual != null)
			{
				foreach (int v in instance.WeaponPolishvisual)
				{
					stream.WriteByte(120);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.BodyColorvisual != null)
			{
				foreach (int v in instance.BodyColorvisual)
				{
					// Field 16 gives key 16 << 3 = 128, which no longer fits in one varint byte.
					// It is therefore written through WriteUInt32 as the two-byte varint 80 01
					// instead of through WriteByte.
					ProtocolParser.WriteUInt32(stream, 128);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_OPPONENT_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_OPPONENT_LIST instance)
		{
			// Serializing into a buffer first lets the length go before the body, since the length
			// is unknown until the body is built.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_needCost { get { return m_isHave_needCost; } }
		public int needCost { get { return m_needCost; } set { m_needCost = value; m_isHave_needCost = true; } }
		/// <summary>
		/// Setters replace the whole list, null included. Serialize skips a null list and Read
		/// recreates it.
		/// </summary>
		public List<ulong> playerGuid { get { return m_playerGuid; } set { m_playerGuid = value; } }
		public List<string> name { get { return m_name; } set { m_name = value; } }
		public List<int> profession { get { return m_profession; } set { m_profession = value; } }
		public List<int> sex { get { return m_sex; } set { m_sex = value; } }
		public List<int> level { get { return m_level; } set { m_level = value; } }
		public List<int> combatNum { get { return m_combatNum; } set { m_combatNum = value; } }
		public List<int> rankPos { get { return m_rankPos; } set { m_rankPos = value; } }
		public List<int> bodyId { get { return m_bodyId; } set { m_bodyId = value; } }
		public List<int> faceid { get { return m_faceid; } set { m_faceid = value; } }
		public List<int> hairid { get { return m_hairid; } set { m_hairid = value; } }
		public List<int> weaponId { get { return m_weaponId; } set { m_weaponId = value; } }
		public List<int> talismanId { get { return m_talismanId; } set { m_talismanId = value; } }
		public List<int> WeaponRefineVisual { get { return m_WeaponRefineVisual; } set { m_WeaponRefineVisual = value; } }
		public List<int> WeaponPolishvisual { get { return m_WeaponPolishvisual; } set { m_WeaponPolishvisual = value; } }
		public List<int> BodyColorvisual { get { return m_BodyColorvisual; } set { m_BodyColorvisual = value; } }
	}
}
