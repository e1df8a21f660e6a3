/*
 * Holds eight optional integer values of a refine request and converts them to and from protobuf
 * bytes through SilentOrbit's ProtocolParser. Each value sits in a pair of private fields, a
 * presence flag and the value, and the public setter sets both. Because of that, only values that
 * were assigned get written. Every Deserialize overload creates or takes an instance and funnels
 * into Read, and the overloads differ only in where Read stops. Field numbers 1 to 8 map to the
 * properties in declaration order.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LIVESHOW_REFINE_DATA_PAK carries it to the server. Fields as used by
	/// EquipRefine.
	/// </summary>
	[Serializable]
	public class CG_LIVESHOW_REFINE_DATA
	{
		/// <summary>
		/// Presence flag for field 1. It starts false and turns true on the first assignment, and
		/// nothing here resets it, so assigning 0 still marks the field for writing.
		/// </summary>
		private bool m_isHave_refineItemID;
		private int m_refineItemID;
		private bool m_isHave_refineItemLevel;
		private int m_refineItemLevel;
		private bool m_isHave_toolItemID;
		private int m_toolItemID;
		private bool m_isHave_blessItemID;
		private int m_blessItemID;
		private bool m_isHave_blessToggle;
		private int m_blessToggle;
		private bool m_isHave_tooltoggle;
		private int m_tooltoggle;
		private bool m_isHave_clickAtOnceToggle;
		private int m_clickAtOnceToggle;
		private bool m_isHave_action;
		private int m_action;

		public static CG_LIVESHOW_REFINE_DATA Deserialize(Stream stream)
		{
			// A limit of -1 makes Read consume the stream to its end, so any bytes after the
			// message are parsed as more fields.
			return Read(stream, -1, new CG_LIVESHOW_REFINE_DATA());
		}

		public static CG_LIVESHOW_REFINE_DATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LIVESHOW_REFINE_DATA());
		}

		public static CG_LIVESHOW_REFINE_DATA DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: with Position 10 and length 4, Read stops at 14 and throws
			// unless it lands exactly there.
			return Read(stream, stream.Position + length, new CG_LIVESHOW_REFINE_DATA());
		}

		public static CG_LIVESHOW_REFINE_DATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LIVESHOW_REFINE_DATA());
		}

		public static CG_LIVESHOW_REFINE_DATA Deserialize(byte[] buffer, CG_LIVESHOW_REFINE_DATA instance)
		{
			// The MemoryStream is disposed once Read returns; the instance passed in is the one
			// filled and returned.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LIVESHOW_REFINE_DATA Deserialize(Stream stream, CG_LIVESHOW_REFINE_DATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LIVESHOW_REFINE_DATA DeserializeLengthDelimited(Stream stream, CG_LIVESHOW_REFINE_DATA instance)
		{
			// The length prefix is a varint. A prefix of 5 in one byte at position 0 leaves
			// Position at 1, so the limit becomes 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LIVESHOW_REFINE_DATA DeserializeLength(Stream stream, int length, CG_LIVESHOW_REFINE_DATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LIVESHOW_REFINE_DATA Read(Stream stream, long limit, CG_LIVESHOW_REFINE_DATA instance)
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
				// Only the field number picks the property; if a field appears twice, the later
				// value is kept.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is cast to int unchecked, so the ten-byte encoding of a
						// negative int written by Serialize reads back as the same negative
						// number.
						instance.refineItemID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.refineItemLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.toolItemID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.blessItemID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.blessToggle = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.tooltoggle = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.clickAtOnceToggle = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.action = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers above 8, whose payload is skipped according to
				// the key's wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LIVESHOW_REFINE_DATA instance)
		{
			// Each tag byte is the field number shifted left three bits, with wire type 0
			// (varint). So 8 is field 1, 16 is field 2, and so on up to 64 for field 8. Fields go
			// out in ascending order, and unset ones are omitted.
			if (instance.has_refineItemID)
			{
				stream.WriteByte(8);
				// A negative value cast to ulong sets all 64 bits, so -1 takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.refineItemID);
			}
			if (instance.has_refineItemLevel)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.refineItemLevel);
			}
			if (instance.has_toolItemID)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.toolItemID);
			}
			if (instance.has_blessItemID)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.blessItemID);
			}
			if (instance.has_blessToggle)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.blessToggle);
			}
			if (instance.has_tooltoggle)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.tooltoggle);
			}
			if (instance.has_clickAtOnceToggle)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.clickAtOnceToggle);
			}
			if (instance.has_action)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.action);
			}
		}

		public static byte[] SerializeToBytes(CG_LIVESHOW_REFINE_DATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LIVESHOW_REFINE_DATA instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// With no field set the buffer is empty, so only the single length byte 0 is written.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_refineItemID { get { return m_isHave_refineItemID; } }
		public int refineItemID { get { return m_refineItemID; } set { m_refineItemID = value; m_isHave_refineItemID = true; } }
		public bool has_refineItemLevel { get { return m_isHave_refineItemLevel; } }
		public int refineItemLevel { get { return m_refineItemLevel; } set { m_refineItemLevel = value; m_isHave_refineItemLevel = true; } }
		public bool has_toolItemID { get { return m_isHave_toolItemID; } }
		public int toolItemID { get { return m_toolItemID; } set { m_toolItemID = value; m_isHave_toolItemID = true; } }
		public bool has_blessItemID { get { return m_isHave_blessItemID; } }
		public int blessItemID { get { return m_blessItemID; } set { m_blessItemID = value; m_isHave_blessItemID = true; } }
		public bool has_blessToggle { get { return m_isHave_blessToggle; } }
		public int blessToggle { get { return m_blessToggle; } set { m_blessToggle = value; m_isHave_blessToggle = true; } }
		public bool has_tooltoggle { get { return m_isHave_tooltoggle; } }
		public int tooltoggle { get { return m_tooltoggle; } set { m_tooltoggle = value; m_isHave_tooltoggle = true; } }
		public bool has_clickAtOnceToggle { get { return m_isHave_clickAtOnceToggle; } }
		public int clickAtOnceToggle { get { return m_clickAtOnceToggle; } set { m_clickAtOnceToggle = value; m_isHave_clickAtOnceToggle = true; } }
		public bool has_action { get { return m_isHave_action; } }
		public int action { get { return m_action; } set { m_action = value; m_isHave_action = true; } }
	}
}
