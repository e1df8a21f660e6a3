/*
 * Describes a fellow as twenty-two optional protocol buffer fields. The fields are a guid, a data
 * id, a name, experience, level, star and growth stats, four zz and four point values, a list of
 * skill ids, pay points, an illusion pet id and level, and a trade time. All Deserialize overloads
 * go through Read, which makes sure the skill list exists and then fills properties by field
 * number, appending each skill id entry. Serialize writes flagged scalars, non-null strings and
 * each list element in field order. Fields 16 to 22 need two-byte keys and are written through
 * WriteUInt32 rather than WriteByte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_CHATLINK_DOWNLOAD, GC_UPDATE_FELLOW. Fields as used by Fellow.
	/// </summary>
	[Serializable]
	public class _FELLOW
	{
		/// <summary>
		/// Each scalar has a presence flag that starts false and is raised only by its setter.
		/// Serialize consults the flags to decide which scalars to write.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_dataid;
		private int m_dataid;
		private bool m_isHave_name;
		private string m_name;
		private bool m_isHave_exp;
		private long m_exp;
		private bool m_isHave_level;
		private int m_level;
		private bool m_isHave_astrology;
		private int m_astrology;
		private bool m_isHave_starlevel;
		private int m_starlevel;
		private bool m_isHave_growthrate;
		private float m_growthrate;
		private bool m_isHave_closevalue;
		private int m_closevalue;
		private bool m_isHave_zzdouzhi;
		private int m_zzdouzhi;
		private bool m_isHave_zzjianti;
		private int m_zzjianti;
		private bool m_isHave_zzlingdong;
		private int m_zzlingdong;
		private bool m_isHave_zzzhongxin;
		private int m_zzzhongxin;
		/// <summary>
		/// The skill list has no presence flag. It starts empty and can be replaced through its
		/// setter, including with null.
		/// </summary>
		private List<int> m_skillid = new List<int>();
		private bool m_isHave_pointdouzhi;
		private int m_pointdouzhi;
		private bool m_isHave_pointjianti;
		private int m_pointjianti;
		private bool m_isHave_pointzhongxin;
		private int m_pointzhongxin;
		private bool m_isHave_pointlingdong;
		private int m_pointlingdong;
		private bool m_isHave_paypoint;
		private int m_paypoint;
		private bool m_isHave_illusionPetID;
		private int m_illusionPetID;
		private bool m_isHave_illusionPetLv;
		private int m_illusionPetLv;
		private bool m_isHave_cantradetime;
		private long m_cantradetime;

		public static _FELLOW Deserialize(Stream stream)
		{
			return Read(stream, -1, new _FELLOW());
		}

		public static _FELLOW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _FELLOW());
		}

		public static _FELLOW DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _FELLOW());
		}

		public static _FELLOW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _FELLOW());
		}

		/// <summary>
		/// Reusing an instance merges. Scalars are overwritten only when present, and skill ids
		/// append to the existing list: 3 ids already held plus 2 in the buffer gives 5.
		/// </summary>
		public static _FELLOW Deserialize(byte[] buffer, _FELLOW instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _FELLOW Deserialize(Stream stream, _FELLOW instance)
		{
			return Read(stream, -1, instance);
		}

		public static _FELLOW DeserializeLengthDelimited(Stream stream, _FELLOW instance)
		{
			// The varint prefix sets the absolute stop position. Reading stops there or throws if
			// a field overruns it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _FELLOW DeserializeLength(Stream stream, int length, _FELLOW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _FELLOW Read(Stream stream, long limit, _FELLOW instance)
		{
			// The setter accepts null, so the list is recreated here before any field 14 entry is
			// added to it.
			if (instance.skillid == null)
				instance.skillid = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// For fields 16 and up the key spans two varint bytes; field 16 as a varint is
				// 0x80 0x01. ReadKey takes the first byte already read and pulls the rest from the
				// stream.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The guid is taken as the full unsigned 64-bit varint, with no cast.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.dataid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.name = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// Experience is signed 64-bit, so the cast from ulong restores negatives
						// bit for bit.
						instance.exp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.astrology = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.starlevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						// Growth rate is four little-endian bytes (fixed32), matching key 69 on
						// the write side.
						instance.growthrate = new BinaryReader(stream).ReadSingle();
						continue;
					case 9:
						instance.closevalue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.zzdouzhi = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.zzjianti = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.zzlingdong = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.zzzhongxin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 14:
						// Each occurrence of field 14 carries one id and is appended, so wire
						// order becomes list order.
						instance.skillid.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 15:
						instance.pointdouzhi = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.pointjianti = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.pointzhongxin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.pointlingdong = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.paypoint = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.illusionPetID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.illusionPetLv = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 22:
						instance.cantradetime = (long)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that overruns the limit ends the loop with Position past it, for example a
			// name ending at 40 with a limit of 38, and that throws here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _FELLOW instance)
		{
			if (instance.has_guid)
			{
				// 8, 16, 32 and 40 follow the rule field * 8 + wire type, with wire type 0 for
				// varints.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_dataid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dataid);
			}
			// The name is written whenever it is non-null, independent of has_name. 26 = 3 * 8 +
			// 2, a length-prefixed string.
			if (instance.name != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
			if (instance.has_exp)
			{
				stream.WriteByte(32);
				// A negative exp is reinterpreted as ulong and costs ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.exp);
			}
			if (instance.has_level)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
			if (instance.has_astrology)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.astrology);
			}
			if (instance.has_starlevel)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.starlevel);
			}
			if (instance.has_growthrate)
			{
				// 69 = 8 * 8 + 5, field 8 as fixed32.
				stream.WriteByte(69);
				new BinaryWriter(stream).Write(instance.growthrate);
			}
			if (instance.has_closevalue)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.closevalue);
			}
			if (instance.has_zzdouzhi)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzdouzhi);
			}
			if (instance.has_zzjianti)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzjianti);
			}
			if (instance.has_zzlingdong)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzlingdong);
			}
			if (instance.has_zzzhongxin)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.zzzhongxin);
			}
			// Each skill id is written with its own key 112 (14 * 8) plus a varint, never packed.
			// An empty list writes nothing.
			if (instance.skillid != null)
			{
				foreach (int v in instance.skillid)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.has_pointdouzhi)
			{
				// 120 = 15 * 8 is the last key in this message that fits in one byte.
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pointdouzhi);
			}
			if (instance.has_pointjianti)
			{
				// 128 = 16 * 8 no longer fits in a single varint byte, so the key goes out as the
				// two bytes 0x80 0x01 through WriteUInt32. The same holds for 136 to 176 below.
				ProtocolParser.WriteUInt32(stream, 128);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pointjianti);
			}
			if (instance.has_pointzhongxin)
			{
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pointzhongxin);
			}
			if (instance.has_pointlingdong)
			{
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pointlingdong);
			}
			if (instance.has_paypoint)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.paypoint);
			}
			if (instance.has_illusionPetID)
			{
				ProtocolParser.WriteUInt32(stream, 160);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.illusionPetID);
			}
			if (instance.has_illusionPetLv)
			{
				ProtocolParser.WriteUInt32(stream, 168);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.illusionPetLv);
			}
			if (instance.has_cantradetime)
			{
				// 176 = 22 * 8. A negative trade time is written as a ten-byte varint.
				ProtocolParser.WriteUInt32(stream, 176);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.cantradetime);
			}
		}

		public static byte[] SerializeToBytes(_FELLOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _FELLOW instance)
		{
			// The body is serialized first because its byte count must precede it on the wire.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The scalar flags are read-only and raised by the setters, so assigning 0 still marks a
		/// field for writing.
		/// </summary>
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_dataid { get { return m_isHave_dataid; } }
		public int dataid { get { return m_dataid; } set { m_dataid = value; m_isHave_dataid = true; } }
		public bool has_name { get { return m_isHave_name; } }
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
		public bool has_exp { get { return m_isHave_exp; } }
		public long exp { get { return m_exp; } set { m_exp = value; m_isHave_exp = true; } }
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
		public bool has_astrology { get { return m_isHave_astrology; } }
		public int astrology { get { return m_astrology; } set { m_astrology = value; m_isHave_astrology = true; } }
		public bool has_starlevel { get { return m_isHave_starlevel; } }
		public int starlevel { get { return m_starlevel; } set { m_starlevel = value; m_isHave_starlevel = true; } }
		public bool has_growthrate { get { return m_isHave_growthrate; } }
		public float growthrate { get { return m_growthrate; } set { m_growthrate = value; m_isHave_growthrate = true; } }
		public bool has_closevalue { get { return m_isHave_closevalue; } }
		public int closevalue { get { return m_closevalue; } set { m_closevalue = value; m_isHave_closevalue = true; } }
		public bool has_zzdouzhi { get { return m_isHave_zzdouzhi; } }
		public int zzdouzhi { get { return m_zzdouzhi; } set { m_zzdouzhi = value; m_isHave_zzdouzhi = true; } }
		public bool has_zzjianti { get { return m_isHave_zzjianti; } }
		public int zzjianti { get { return m_zzjianti; } set { m_zzjianti = value; m_isHave_zzjianti = true; } }
		public bool has_zzlingdong { get { return m_isHave_zzlingdong; } }
		public int zzlingdong { get { return m_zzlingdong; } set { m_zzlingdong = value; m_isHave_zzlingdong = true; } }
		public bool has_zzzhongxin { get { return m_isHave_zzzhongxin; } }
		public int zzzhongxin { get { return m_zzzhongxin; } set { m_zzzhongxin = value; m_isHave_zzzhongxin = true; } }
		/// <summary>
		/// Assigning the list sets no flag. Serialize only checks it for null, and Read replaces a
		/// null list before use.
		/// </summary>
		public List<int> skillid { get { return m_skillid; } set { m_skillid = value; } }
		public bool has_pointdouzhi { get { return m_isHave_pointdouzhi; } }
		public int pointdouzhi { get { return m_pointdouzhi; } set { m_pointdouzhi = value; m_isHave_pointdouzhi = true; } }
		public bool has_pointjianti { get { return m_isHave_pointjianti; } }
		public int pointjianti { get { return m_pointjianti; } set { m_pointjianti = value; m_isHave_pointjianti = true; } }
		public bool has_pointzhongxin { get { return m_isHave_pointzhongxin; } }
		public int pointzhongxin { get { return m_pointzhongxin; } set { m_pointzhongxin = value; m_isHave_pointzhongxin = true; } }
		public bool has_pointlingdong { get { return m_isHave_pointlingdong; } }
		public int pointlingdong { get { return m_pointlingdong; } set { m_pointlingdong = value; m_isHave_pointlingdong = true; } }
		public bool has_paypoint { get { return m_isHave_paypoint; } }
		public int paypoint { get { return m_paypoint; } set { m_paypoint = value; m_isHave_paypoint = true; } }
		public bool has_illusionPetID { get { return m_isHave_illusionPetID; } }
		public int illusionPetID { get { return m_illusionPetID; } set { m_illusionPetID = value; m_isHave_illusionPetID = true; } }
		public bool has_illusionPetLv { get { return m_isHave_illusionPetLv; } }
		public int illusionPetLv { get { return m_illusionPetLv; } set { m_illusionPetLv = value; m_isHave_illusionPetLv = true; } }
		public bool has_cantradetime { get { return m_isHave_cantradetime; } }
		public long cantradetime { get { return m_cantradetime; } set { m_cantradetime = value; m_isHave_cantradetime = true; } }
	}
}
