/*
 * Decodes and encodes a message of nine optional scalar fields, numbered 1 to 9, that mixes ints,
 * one 64-bit unsigned value and four floats. Read dispatches on the field number and assigns
 * through the property setters, which also raise each field's presence flag. Serialize walks the
 * fields in number order and writes only those whose flag is set. Integers travel as varints and
 * floats as fixed 4-byte values, so each key byte written must carry the matching wire type for a
 * reader to find the field boundaries.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_DROPITEM_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_DROPITEM_INFO
	{
		/// <summary>
		/// Every value has a paired flag. A flag goes true only through its property setter and
		/// nothing in this class resets it, so a reused instance keeps earlier values that the new
		/// input lacks.
		/// </summary>
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_pos_x;
		private float m_pos_x;
		private bool m_isHave_pos_z;
		private float m_pos_z;
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_dropItemId;
		private int m_dropItemId;
		private bool m_isHave_count;
		private int m_count;
		private bool m_isHave_ownerGuid;
		private ulong m_ownerGuid;
		private bool m_isHave_npc_posx;
		private float m_npc_posx;
		private bool m_isHave_npc_posz;
		private float m_npc_posz;

		public static GC_DROPITEM_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_DROPITEM_INFO());
		}

		public static GC_DROPITEM_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_DROPITEM_INFO());
		}

		public static GC_DROPITEM_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_DROPITEM_INFO());
		}

		public static GC_DROPITEM_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_DROPITEM_INFO());
		}

		/// <summary>
		/// Fields absent from the buffer keep whatever the passed instance already held. Fields
		/// present overwrite it, because a scalar that appears twice keeps the last value read.
		/// </summary>
		public static GC_DROPITEM_INFO Deserialize(byte[] buffer, GC_DROPITEM_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_DROPITEM_INFO Deserialize(Stream stream, GC_DROPITEM_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_DROPITEM_INFO DeserializeLengthDelimited(Stream stream, GC_DROPITEM_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_DROPITEM_INFO DeserializeLength(Stream stream, int length, GC_DROPITEM_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_DROPITEM_INFO Read(Stream stream, long limit, GC_DROPITEM_INFO instance)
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
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A float is 4 raw bytes, which BinaryReader reads little-endian, matching
						// protobuf's 32-bit fixed layout. The reader is left undisposed because
						// disposing it would, by default, close the caller's stream.
						instance.pos_x = new BinaryReader(stream).ReadSingle();
						continue;
					case 3:
						instance.pos_z = new BinaryReader(stream).ReadSingle();
						continue;
					case 4:
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.dropItemId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.count = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						// This value is kept as the full 64 bits, unlike the int fields, which are
						// cut to 32 bits.
						instance.ownerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.npc_posx = new BinaryReader(stream).ReadSingle();
						continue;
					case 9:
						instance.npc_posz = new BinaryReader(stream).ReadSingle();
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_DROPITEM_INFO instance)
		{
			if (instance.has_objId)
			{
				// Each key byte is (field << 3) | wire type. 8 is field 1 as a varint, and 21 and
				// 29 are fields 2 and 3 with wire type 5 (32-bit). 32, 40, 48 and 56 are fields 4
				// to 7 as varints, and 69 and 77 are fields 8 and 9 as 32-bit values.
				stream.WriteByte(8);
				// A negative int is widened to ulong with sign extension, so it takes ten varint
				// bytes. Read's cast back to int restores the original value.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_pos_x)
			{
				stream.WriteByte(21);
				// BinaryWriter writes the float as 4 little-endian bytes straight to the stream.
				// Like the reader, it is not disposed, which leaves the stream open for the fields
				// that follow.
				new BinaryWriter(stream).Write(instance.pos_x);
			}
			if (instance.has_pos_z)
			{
				stream.WriteByte(29);
				new BinaryWriter(stream).Write(instance.pos_z);
			}
			if (instance.has_type)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_dropItemId)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dropItemId);
			}
			if (instance.has_count)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.count);
			}
			if (instance.has_ownerGuid)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, instance.ownerGuid);
			}
			if (instance.has_npc_posx)
			{
				stream.WriteByte(69);
				new BinaryWriter(stream).Write(instance.npc_posx);
			}
			if (instance.has_npc_posz)
			{
				stream.WriteByte(77);
				new BinaryWriter(stream).Write(instance.npc_posz);
			}
		}

		public static byte[] SerializeToBytes(GC_DROPITEM_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_DROPITEM_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// The whole message is buffered first because its byte count must be written before
			// it. A message holding only objId 5 is 2 bytes (key 8, varint 5), so the prefix 2
			// goes out ahead of them.
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_pos_x { get { return m_isHave_pos_x; } }
		public float pos_x { get { return m_pos_x; } set { m_pos_x = value; m_isHave_pos_x = true; } }
		public bool has_pos_z { get { return m_isHave_pos_z; } }
		public float pos_z { get { return m_pos_z; } set { m_pos_z = value; m_isHave_pos_z = true; } }
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_dropItemId { get { return m_isHave_dropItemId; } }
		public int dropItemId { get { return m_dropItemId; } set { m_dropItemId = value; m_isHave_dropItemId = true; } }
		public bool has_count { get { return m_isHave_count; } }
		public int count { get { return m_count; } set { m_count = value; m_isHave_count = true; } }
		public bool has_ownerGuid { get { return m_isHave_ownerGuid; } }
		public ulong ownerGuid { get { return m_ownerGuid; } set { m_ownerGuid = value; m_isHave_ownerGuid = true; } }
		public bool has_npc_posx { get { return m_isHave_npc_posx; } }
		public float npc_posx { get { return m_npc_posx; } set { m_npc_posx = value; m_isHave_npc_posx = true; } }
		public bool has_npc_posz { get { return m_isHave_npc_posz; } }
		public float npc_posz { get { return m_npc_posz; } set { m_npc_posz = value; m_isHave_npc_posz = true; } }
	}
}
