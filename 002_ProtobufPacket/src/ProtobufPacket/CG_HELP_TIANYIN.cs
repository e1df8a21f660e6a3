/*
 * Encodes and decodes a message of five varint fields. Fields 1 to 4 are the signed 32-bit
 * sceneclassid, sceneinstid, posX and posZ, and field 5 is the unsigned 64-bit diePlayerGuid.
 * Every Deserialize overload ends in Read. Read accepts fields in any order, keeps the last value
 * when a field repeats, and skips unknown numbers. Serialize writes the fields that have been set,
 * in field order. Each property setter also sets its matching presence flag, and Serialize checks
 * that flag.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_HELP_TIANYIN_PAK carries it to the server. Fields as used by ChatLinkItem.
	/// </summary>
	[Serializable]
	public class CG_HELP_TIANYIN
	{
		/// <summary>
		/// Every m_isHave_ flag is set only by its property's setter. A field left at its default
		/// is therefore omitted on the wire.
		/// </summary>
		private bool m_isHave_sceneclassid;
		private int m_sceneclassid;
		private bool m_isHave_sceneinstid;
		private int m_sceneinstid;
		private bool m_isHave_posX;
		private int m_posX;
		private bool m_isHave_posZ;
		private int m_posZ;
		private bool m_isHave_diePlayerGuid;
		private ulong m_diePlayerGuid;

		/// <summary>
		/// Reads until the stream ends. Any bytes after this message would be parsed as more
		/// fields.
		/// </summary>
		public static CG_HELP_TIANYIN Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_HELP_TIANYIN());
		}

		public static CG_HELP_TIANYIN DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_HELP_TIANYIN());
		}

		public static CG_HELP_TIANYIN DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_HELP_TIANYIN());
		}

		public static CG_HELP_TIANYIN Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_HELP_TIANYIN());
		}

		public static CG_HELP_TIANYIN Deserialize(byte[] buffer, CG_HELP_TIANYIN instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_HELP_TIANYIN Deserialize(Stream stream, CG_HELP_TIANYIN instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_HELP_TIANYIN DeserializeLengthDelimited(Stream stream, CG_HELP_TIANYIN instance)
		{
			// The limit is Position after the prefix plus the prefixed length. A prefix of 20 read
			// at position 0 gives a limit of 21.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_HELP_TIANYIN DeserializeLength(Stream stream, int length, CG_HELP_TIANYIN instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_HELP_TIANYIN Read(Stream stream, long limit, CG_HELP_TIANYIN instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// An end of stream between fields is normal only when there is no limit.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// A field that appears twice overwrites its earlier value. Field numbers above 5
				// fall through to SkipKey.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each int field is read as a 64-bit varint and cast, keeping the low 32
						// bits. A sign-extended negative value comes back unchanged.
						instance.sceneclassid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.sceneinstid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.posX = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.posZ = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.diePlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This rejects a read whose last value ended past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_HELP_TIANYIN instance)
		{
			if (instance.has_sceneclassid)
			{
				// Keys 8, 16, 24, 32 and 40 are field numbers 1 to 5 shifted left by 3, with wire
				// type 0.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneclassid);
			}
			if (instance.has_sceneinstid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sceneinstid);
			}
			if (instance.has_posX)
			{
				stream.WriteByte(24);
				// A negative coordinate such as -5 is sign-extended to 64 bits. It takes ten
				// varint bytes, while 5 takes one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.posX);
			}
			if (instance.has_posZ)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.posZ);
			}
			if (instance.has_diePlayerGuid)
			{
				stream.WriteByte(40);
				// The unsigned guid is written without a cast, so all 64 bits go out.
				ProtocolParser.WriteUInt64(stream, instance.diePlayerGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_HELP_TIANYIN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// If nothing is set, the result is a zero-length array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_HELP_TIANYIN instance)
		{
			// The body is built first so that its byte count can go in the prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_sceneclassid { get { return m_isHave_sceneclassid; } }
		public int sceneclassid { get { return m_sceneclassid; } set { m_sceneclassid = value; m_isHave_sceneclassid = true; } }
		public bool has_sceneinstid { get { return m_isHave_sceneinstid; } }
		public int sceneinstid { get { return m_sceneinstid; } set { m_sceneinstid = value; m_isHave_sceneinstid = true; } }
		public bool has_posX { get { return m_isHave_posX; } }
		public int posX { get { return m_posX; } set { m_posX = value; m_isHave_posX = true; } }
		public bool has_posZ { get { return m_isHave_posZ; } }
		public int posZ { get { return m_posZ; } set { m_posZ = value; m_isHave_posZ = true; } }
		public bool has_diePlayerGuid { get { return m_isHave_diePlayerGuid; } }
		public ulong diePlayerGuid { get { return m_diePlayerGuid; } set { m_diePlayerGuid = value; m_isHave_diePlayerGuid = true; } }
	}
}
