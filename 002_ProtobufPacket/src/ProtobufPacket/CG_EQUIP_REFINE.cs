/*
 * Carries four optional scalars, an int packtype and three ulong ids, each encoded as a varint
 * under fields 1 to 4. Setting a property records presence, and Serialize emits only the fields
 * whose presence flag is set, in field order. Read can merge into a supplied instance: fields
 * present in the input overwrite, and the others keep their earlier values and flags.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_EQUIP_REFINE_PAK carries it to the server. Fields as used by EquipRefine.
	/// </summary>
	[Serializable]
	public class CG_EQUIP_REFINE
	{
		/// <summary>
		/// Every value field is paired with a flag that starts false and becomes true on first
		/// assignment; this is what separates an unset 0 from a sent 0.
		/// </summary>
		private bool m_isHave_packtype;
		private int m_packtype;
		private bool m_isHave_equipguid;
		private ulong m_equipguid;
		private bool m_isHave_refinetool;
		private ulong m_refinetool;
		private bool m_isHave_blessingtool;
		private ulong m_blessingtool;

		public static CG_EQUIP_REFINE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_EQUIP_REFINE());
		}

		public static CG_EQUIP_REFINE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_EQUIP_REFINE());
		}

		public static CG_EQUIP_REFINE DeserializeLength(Stream stream, int length)
		{
			// Allocates a fresh instance, so no earlier flags carry over.
			return Read(stream, stream.Position + length, new CG_EQUIP_REFINE());
		}

		public static CG_EQUIP_REFINE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_EQUIP_REFINE());
		}

		public static CG_EQUIP_REFINE Deserialize(byte[] buffer, CG_EQUIP_REFINE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_EQUIP_REFINE Deserialize(Stream stream, CG_EQUIP_REFINE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_EQUIP_REFINE DeserializeLengthDelimited(Stream stream, CG_EQUIP_REFINE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit is measured from after the prefix, so a prefix of 0 reads nothing and
			// returns the instance unchanged.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_EQUIP_REFINE DeserializeLength(Stream stream, int length, CG_EQUIP_REFINE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_EQUIP_REFINE Read(Stream stream, long limit, CG_EQUIP_REFINE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// packtype is narrowed from 64 bits to int, and any higher bits in the
						// data are dropped.
						instance.packtype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.equipguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.refinetool = ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.blessingtool = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// A field numbered above 4 is skipped, so the instance receives only the four
				// known values.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_EQUIP_REFINE instance)
		{
			// Fields 1 to 4 use the keys 8, 16, 24 and 32; with only packtype = 1 and equipguid =
			// 2 set, the body is 8, 1, 16, 2.
			if (instance.has_packtype)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.packtype);
			}
			if (instance.has_equipguid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.equipguid);
			}
			if (instance.has_refinetool)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.refinetool);
			}
			if (instance.has_blessingtool)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.blessingtool);
			}
		}

		public static byte[] SerializeToBytes(CG_EQUIP_REFINE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_EQUIP_REFINE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is a varint, so bodies under 128 bytes get a one-byte prefix.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_packtype { get { return m_isHave_packtype; } }
		/// <summary>
		/// Assigning sets the flag even when the value equals the default 0.
		/// </summary>
		public int packtype { get { return m_packtype; } set { m_packtype = value; m_isHave_packtype = true; } }
		public bool has_equipguid { get { return m_isHave_equipguid; } }
		public ulong equipguid { get { return m_equipguid; } set { m_equipguid = value; m_isHave_equipguid = true; } }
		public bool has_refinetool { get { return m_isHave_refinetool; } }
		public ulong refinetool { get { return m_refinetool; } set { m_refinetool = value; m_isHave_refinetool = true; } }
		public bool has_blessingtool { get { return m_isHave_blessingtool; } }
		public ulong blessingtool { get { return m_blessingtool; } set { m_blessingtool = value; m_isHave_blessingtool = true; } }
	}
}
