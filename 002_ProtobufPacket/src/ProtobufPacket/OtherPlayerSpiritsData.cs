/*
 * Encodes and decodes a record in protocol buffer wire format with two int scalars, id (1) and
 * level (2), and two repeated nested records, additionAttrList (3) and additionLoveList (4). Read
 * walks the keys, sets the scalars through flagging setters and hands each nested entry to
 * OtherPlayerSpiritsAttr or OtherPlayerSpiritsLove. Their length-delimited readers consume exactly
 * that entry's bytes. Serialize mirrors this: it writes the flagged scalars, then every list
 * element as a key byte plus a length-prefixed body. OtherPlayerSpiritsMatrix nests this record in
 * the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_RET_VIEWOTHERROLEINFO, OtherPlayerSpiritsMatrix. Fields as used by
	/// OtherRoleSpirits.
	/// </summary>
	[Serializable]
	public class OtherPlayerSpiritsData
	{
		private bool m_isHave_id;
		private int m_id;
		private bool m_isHave_level;
		private int m_level;
		/// <summary>
		/// Starts empty rather than null. The setter accepts null, which Serialize treats the same
		/// as an empty list.
		/// </summary>
		private List<OtherPlayerSpiritsAttr> m_additionAttrList = new List<OtherPlayerSpiritsAttr>();
		private List<OtherPlayerSpiritsLove> m_additionLoveList = new List<OtherPlayerSpiritsLove>();

		public static OtherPlayerSpiritsData Deserialize(Stream stream)
		{
			return Read(stream, -1, new OtherPlayerSpiritsData());
		}

		public static OtherPlayerSpiritsData DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new OtherPlayerSpiritsData());
		}

		public static OtherPlayerSpiritsData DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new OtherPlayerSpiritsData());
		}

		public static OtherPlayerSpiritsData Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new OtherPlayerSpiritsData());
		}

		public static OtherPlayerSpiritsData Deserialize(byte[] buffer, OtherPlayerSpiritsData instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static OtherPlayerSpiritsData Deserialize(Stream stream, OtherPlayerSpiritsData instance)
		{
			return Read(stream, -1, instance);
		}

		public static OtherPlayerSpiritsData DeserializeLengthDelimited(Stream stream, OtherPlayerSpiritsData instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static OtherPlayerSpiritsData DeserializeLength(Stream stream, int length, OtherPlayerSpiritsData instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static OtherPlayerSpiritsData Read(Stream stream, long limit, OtherPlayerSpiritsData instance)
		{
			// Replaces lists that a caller set to null, so the Add calls below can run.
			if (instance.additionAttrList == null)
				instance.additionAttrList = new List<OtherPlayerSpiritsAttr>();
			if (instance.additionLoveList == null)
				instance.additionLoveList = new List<OtherPlayerSpiritsLove>();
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
						instance.id = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Each entry is read with its own length prefix, so the entry's fields
						// stay inside it. Entries are kept in the order they appear, and
						// interleaved 3 and 4 keys fill each list independently.
						instance.additionAttrList.Add(OtherPlayerSpiritsAttr.DeserializeLengthDelimited(stream));
						continue;
					case 4:
						// A failure inside a nested read propagates out of Read, and an instance
						// passed in by the caller keeps whatever was added before the failure.
						instance.additionLoveList.Add(OtherPlayerSpiritsLove.DeserializeLengthDelimited(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, OtherPlayerSpiritsData instance)
		{
			if (instance.has_id)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.id);
			}
			if (instance.has_level)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
			if (instance.additionAttrList != null)
			{
				foreach (OtherPlayerSpiritsAttr v in instance.additionAttrList)
				{
					// 26 is (3 << 3) | 2, field 3 as length-delimited, which is why each attribute
					// carries its own byte count.
					stream.WriteByte(26);
					OtherPlayerSpiritsAttr.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.additionLoveList != null)
			{
				foreach (OtherPlayerSpiritsLove v in instance.additionLoveList)
				{
					// 34 is (4 << 3) | 2. Example: one love entry with loveID = 1 emits 22 02 08
					// 01.
					stream.WriteByte(34);
					OtherPlayerSpiritsLove.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(OtherPlayerSpiritsData instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, OtherPlayerSpiritsData instance)
		{
			// The whole body, including every inner prefix, counts toward the outer length.
			// Example: id = 1 plus one attribute with attrType = 2 gives the body 08 01 1A 02 08
			// 02, six bytes, so 06 is written before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_id { get { return m_isHave_id; } }
		public int id { get { return m_id; } set { m_id = value; m_isHave_id = true; } }
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
		public List<OtherPlayerSpiritsAttr> additionAttrList { get { return m_additionAttrList; } set { m_additionAttrList = value; } }
		public List<OtherPlayerSpiritsLove> additionLoveList { get { return m_additionLoveList; } set { m_additionLoveList = value; } }
	}
}
