/*
 * Maps a six-field protobuf message that mixes varint integers and 32-bit floats to and from an
 * object. The Deserialize overloads choose where reading ends and hand off to Read, which
 * dispatches on field number. Read stores each value through a setter that also sets the field's
 * presence flag. Serialize writes only flagged fields, in field order, using varints for the
 * integer fields and four raw bytes for pos_x and pos_z. The float fields use BinaryReader and
 * BinaryWriter, which work in little-endian order and so match the protobuf fixed32 layout.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_COLLECT_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_COLLECT_INFO
	{
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_ownerGuid;
		private ulong m_ownerGuid;
		private bool m_isHave_collectid;
		private int m_collectid;
		/// <summary>
		/// pos_x and pos_z are the only fixed-width fields; the rest go on the wire as varints.
		/// </summary>
		private bool m_isHave_pos_x;
		private float m_pos_x;
		private bool m_isHave_pos_z;
		private float m_pos_z;
		private bool m_isHave_cotype;
		private int m_cotype;

		public static GC_COLLECT_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_COLLECT_INFO());
		}

		public static GC_COLLECT_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_COLLECT_INFO());
		}

		public static GC_COLLECT_INFO DeserializeLength(Stream stream, int length)
		{
			// The stream must expose Position; the read is bounded to exactly length bytes from
			// where it currently stands.
			return Read(stream, stream.Position + length, new GC_COLLECT_INFO());
		}

		public static GC_COLLECT_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_COLLECT_INFO());
		}

		public static GC_COLLECT_INFO Deserialize(byte[] buffer, GC_COLLECT_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_COLLECT_INFO Deserialize(Stream stream, GC_COLLECT_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_COLLECT_INFO DeserializeLengthDelimited(Stream stream, GC_COLLECT_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_COLLECT_INFO DeserializeLength(Stream stream, int length, GC_COLLECT_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_COLLECT_INFO Read(Stream stream, long limit, GC_COLLECT_INFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// In a bounded read, running out of data before the limit means the body was
					// truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Only the low 32 bits are kept, so -1 sent as 0xFFFFFFFFFFFFFFFF comes
						// back as -1.
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.ownerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.collectid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// A new BinaryReader reads exactly four little-endian bytes from the
						// stream. It is left undisposed, because disposing a BinaryReader built
						// this way would close the caller's stream.
						instance.pos_x = new BinaryReader(stream).ReadSingle();
						continue;
					case 5:
						instance.pos_z = new BinaryReader(stream).ReadSingle();
						continue;
					case 6:
						instance.cotype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a float or varint whose bytes ran past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_COLLECT_INFO instance)
		{
			if (instance.has_objId)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_ownerGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.ownerGuid);
			}
			if (instance.has_collectid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.collectid);
			}
			if (instance.has_pos_x)
			{
				// 37 is field 4 shifted left three bits (32) plus wire type 5 (fixed32); 45 below
				// is field 5 built the same way (40 + 5).
				stream.WriteByte(37);
				// BinaryWriter writes the float's four little-endian bytes straight to the stream.
				// It is not disposed, so the stream stays open.
				new BinaryWriter(stream).Write(instance.pos_x);
			}
			if (instance.has_pos_z)
			{
				stream.WriteByte(45);
				new BinaryWriter(stream).Write(instance.pos_z);
			}
			if (instance.has_cotype)
			{
				// 48 is field 6 times 8 with wire type 0.
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.cotype);
			}
		}

		public static byte[] SerializeToBytes(GC_COLLECT_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_COLLECT_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_ownerGuid { get { return m_isHave_ownerGuid; } }
		public ulong ownerGuid { get { return m_ownerGuid; } set { m_ownerGuid = value; m_isHave_ownerGuid = true; } }
		public bool has_collectid { get { return m_isHave_collectid; } }
		public int collectid { get { return m_collectid; } set { m_collectid = value; m_isHave_collectid = true; } }
		public bool has_pos_x { get { return m_isHave_pos_x; } }
		public float pos_x { get { return m_pos_x; } set { m_pos_x = value; m_isHave_pos_x = true; } }
		public bool has_pos_z { get { return m_isHave_pos_z; } }
		public float pos_z { get { return m_pos_z; } set { m_pos_z = value; m_isHave_pos_z = true; } }
		public bool has_cotype { get { return m_isHave_cotype; } }
		public int cotype { get { return m_cotype; } set { m_cotype = value; m_isHave_cotype = true; } }
	}
}
