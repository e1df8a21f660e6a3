/*
 * Carries a character's base attributes as eleven optional protocol buffer fields, with static
 * methods to read and write them. The attributes are ids, a guid, a name, position, facing, level,
 * health and move speed. The Deserialize overloads all end in Read, which dispatches on field
 * number and sets properties through their setters. Serialize writes each field that is marked
 * present, in field order. Integers travel as varints, while the four float fields travel as
 * 4-byte fixed32 values read and written with BinaryReader and BinaryWriter. Both sides must
 * therefore agree on that wire type for fields 5, 6, 7 and 11.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_CREATE_ZOMBIEPLAYER.
	/// </summary>
	[Serializable]
	public class _CHARBASEATTR
	{
		/// <summary>
		/// Each value has a presence flag that starts false and is raised by its setter. Nothing in
		/// the class lowers it again.
		/// </summary>
		private bool m_isHave_serverId;
		private int m_serverId;
		private bool m_isHave_dataId;
		private int m_dataId;
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_name;
		private string m_name;
		private bool m_isHave_posX;
		private float m_posX;
		private bool m_isHave_posZ;
		private float m_posZ;
		private bool m_isHave_faceDir;
		private float m_faceDir;
		private bool m_isHave_level;
		private int m_level;
		private bool m_isHave_curHp;
		private int m_curHp;
		private bool m_isHave_maxHp;
		private int m_maxHp;
		private bool m_isHave_moveSpeed;
		private float m_moveSpeed;

		public static _CHARBASEATTR Deserialize(Stream stream)
		{
			return Read(stream, -1, new _CHARBASEATTR());
		}

		public static _CHARBASEATTR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _CHARBASEATTR());
		}

		public static _CHARBASEATTR DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _CHARBASEATTR());
		}

		public static _CHARBASEATTR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _CHARBASEATTR());
		}

		/// <summary>
		/// The MemoryStream wraps the caller's array, and the read stops at the array's end because
		/// the limit passed is -1.
		/// </summary>
		public static _CHARBASEATTR Deserialize(byte[] buffer, _CHARBASEATTR instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _CHARBASEATTR Deserialize(Stream stream, _CHARBASEATTR instance)
		{
			return Read(stream, -1, instance);
		}

		public static _CHARBASEATTR DeserializeLengthDelimited(Stream stream, _CHARBASEATTR instance)
		{
			// The varint length prefix fixes where Read must stop. A body shorter than the prefix
			// claims ends in EndOfStreamException.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _CHARBASEATTR DeserializeLength(Stream stream, int length, _CHARBASEATTR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _CHARBASEATTR Read(Stream stream, long limit, _CHARBASEATTR instance)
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
						// The varint is read as 64 bits and truncated to int, which restores
						// negative ids bit for bit.
						instance.serverId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.dataId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.name = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						// A float is read as four little-endian bytes straight after its key,
						// matching the fixed32 wire type that Serialize writes.
						instance.posX = new BinaryReader(stream).ReadSingle();
						continue;
					case 6:
						instance.posZ = new BinaryReader(stream).ReadSingle();
						continue;
					case 7:
						instance.faceDir = new BinaryReader(stream).ReadSingle();
						continue;
					case 8:
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.curHp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.maxHp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.moveSpeed = new BinaryReader(stream).ReadSingle();
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reaching this point with Position past the limit means the last field straddled the
			// boundary, for example a name ending at 30 with a limit of 28.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _CHARBASEATTR instance)
		{
			if (instance.has_serverId)
			{
				// 8 is field 1 as a varint (1 * 8 + 0). 16 and 24 below are fields 2 and 3 in the
				// same form.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.serverId);
			}
			if (instance.has_dataId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.dataId);
			}
			if (instance.has_guid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			// The name is sent whenever it is non-null, independent of has_name. An empty string
			// still produces key 34 followed by length 0.
			if (instance.name != null)
			{
				// 34 = 4 * 8 + 2, field 4 with a length prefix.
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
			if (instance.has_posX)
			{
				// 45 = 5 * 8 + 5, field 5 as fixed32. 53 and 61 follow the same pattern for fields
				// 6 and 7.
				stream.WriteByte(45);
				new BinaryWriter(stream).Write(instance.posX);
			}
			if (instance.has_posZ)
			{
				stream.WriteByte(53);
				new BinaryWriter(stream).Write(instance.posZ);
			}
			if (instance.has_faceDir)
			{
				stream.WriteByte(61);
				new BinaryWriter(stream).Write(instance.faceDir);
			}
			if (instance.has_level)
			{
				// 64, 72 and 80 are fields 8, 9 and 10 as varints. Negative health values are
				// sign-extended to ten bytes.
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
			if (instance.has_curHp)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.curHp);
			}
			if (instance.has_maxHp)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxHp);
			}
			if (instance.has_moveSpeed)
			{
				// 93 = 11 * 8 + 5, the fixed32 key for move speed.
				stream.WriteByte(93);
				new BinaryWriter(stream).Write(instance.moveSpeed);
			}
		}

		public static byte[] SerializeToBytes(_CHARBASEATTR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _CHARBASEATTR instance)
		{
			// The serialized body's size is written as a varint before the bytes themselves, which
			// is the form DeserializeLengthDelimited expects.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The presence flags are read-only. Assigning a property, even to 0, is what makes
		/// Serialize emit that field.
		/// </summary>
		public bool has_serverId { get { return m_isHave_serverId; } }
		public int serverId { get { return m_serverId; } set { m_serverId = value; m_isHave_serverId = true; } }
		public bool has_dataId { get { return m_isHave_dataId; } }
		public int dataId { get { return m_dataId; } set { m_dataId = value; m_isHave_dataId = true; } }
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_name { get { return m_isHave_name; } }
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
		public bool has_posX { get { return m_isHave_posX; } }
		public float posX { get { return m_posX; } set { m_posX = value; m_isHave_posX = true; } }
		public bool has_posZ { get { return m_isHave_posZ; } }
		public float posZ { get { return m_posZ; } set { m_posZ = value; m_isHave_posZ = true; } }
		public bool has_faceDir { get { return m_isHave_faceDir; } }
		public float faceDir { get { return m_faceDir; } set { m_faceDir = value; m_isHave_faceDir = true; } }
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
		public bool has_curHp { get { return m_isHave_curHp; } }
		public int curHp { get { return m_curHp; } set { m_curHp = value; m_isHave_curHp = true; } }
		public bool has_maxHp { get { return m_isHave_maxHp; } }
		public int maxHp { get { return m_maxHp; } set { m_maxHp = value; m_isHave_maxHp = true; } }
		public bool has_moveSpeed { get { return m_isHave_moveSpeed; } }
		public float moveSpeed { get { return m_moveSpeed; } set { m_moveSpeed = value; m_isHave_moveSpeed = true; } }
	}
}
