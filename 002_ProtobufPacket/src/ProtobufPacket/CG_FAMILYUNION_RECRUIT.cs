/*
 * Encodes and decodes a four-field protobuf message with SilentOrbit's ProtocolParser. Every
 * Deserialize overload ends in Read, which either consumes the whole stream or stops at an exact
 * byte limit taken from a caller length or a varint length prefix. Serialize writes each scalar
 * only after its setter has run, plus every entry of a non-null list, and SerializeToBytes and
 * SerializeLengthDelimited build on it. Each scalar setter raises a presence flag that nothing in
 * the class lowers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FAMILYUNION_RECRUIT_PAK carries it to the server. Fields as used by
	/// FamilyRecruitLogic.
	/// </summary>
	[Serializable]
	public class CG_FAMILYUNION_RECRUIT
	{
		/// <summary>
		/// Each m_isHave_ flag turns true on the first set of its property, even to 0 or false, and
		/// decides whether Serialize emits that field.
		/// </summary>
		private bool m_isHave_recuitCombat;
		private int m_recuitCombat;
		private bool m_isHave_openRecuit;
		private bool m_openRecuit;
		/// <summary>
		/// Starts empty, so Serialize writes nothing for field 3 until entries are added.
		/// </summary>
		private List<bool> m_recuitProfession = new List<bool>();
		private bool m_isHave_recuitType;
		private int m_recuitType;

		public static CG_FAMILYUNION_RECRUIT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FAMILYUNION_RECRUIT());
		}

		public static CG_FAMILYUNION_RECRUIT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FAMILYUNION_RECRUIT());
		}

		public static CG_FAMILYUNION_RECRUIT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FAMILYUNION_RECRUIT());
		}

		public static CG_FAMILYUNION_RECRUIT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FAMILYUNION_RECRUIT());
		}

		public static CG_FAMILYUNION_RECRUIT Deserialize(byte[] buffer, CG_FAMILYUNION_RECRUIT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FAMILYUNION_RECRUIT Deserialize(Stream stream, CG_FAMILYUNION_RECRUIT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FAMILYUNION_RECRUIT DeserializeLengthDelimited(Stream stream, CG_FAMILYUNION_RECRUIT instance)
		{
			// The prefix is a varint; a prefix of 5 read at position 0 leaves position 1, so Read
			// must stop at limit 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FAMILYUNION_RECRUIT DeserializeLength(Stream stream, int length, CG_FAMILYUNION_RECRUIT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FAMILYUNION_RECRUIT Read(Stream stream, long limit, CG_FAMILYUNION_RECRUIT instance)
		{
			// The list setter accepts null, and without this check a field-3 entry would throw.
			// Reusing an instance appends to its existing entries rather than replacing them.
			if (instance.recuitProfession == null)
				instance.recuitProfession = new List<bool>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// -1 means end of stream: normal when reading to the end, but with a limit it
				// means the message was cut short.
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
						// Read as a 64-bit varint and truncated to the low 32 bits, so a -1 that
						// Serialize wrote sign-extended comes back as -1.
						instance.recuitCombat = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.openRecuit = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						// One bool per tag occurrence; a list of [true, false] arrives as two
						// separate field-3 entries.
						instance.recuitProfession.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 4:
						instance.recuitType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that straddles the limit leaves the position past it: with limit 10, a
			// 4-byte field starting at 8 ends at 12 and throws here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FAMILYUNION_RECRUIT instance)
		{
			if (instance.has_recuitCombat)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.recuitCombat);
			}
			if (instance.has_openRecuit)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.openRecuit);
			}
			if (instance.recuitProfession != null)
			{
				// Unpacked encoding: each element gets its own tag byte 24 (field 3, varint), so
				// [true, false] is written as 24 1 24 0.
				foreach (bool v in instance.recuitProfession)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteBool(stream, v);
				}
			}
			if (instance.has_recuitType)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.recuitType);
			}
		}

		public static byte[] SerializeToBytes(CG_FAMILYUNION_RECRUIT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FAMILYUNION_RECRUIT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_recuitCombat { get { return m_isHave_recuitCombat; } }
		public int recuitCombat { get { return m_recuitCombat; } set { m_recuitCombat = value; m_isHave_recuitCombat = true; } }
		public bool has_openRecuit { get { return m_isHave_openRecuit; } }
		public bool openRecuit { get { return m_openRecuit; } set { m_openRecuit = value; m_isHave_openRecuit = true; } }
		public List<bool> recuitProfession { get { return m_recuitProfession; } set { m_recuitProfession = value; } }
		public bool has_recuitType { get { return m_isHave_recuitType; } }
		public int recuitType { get { return m_recuitType; } set { m_recuitType = value; m_isHave_recuitType = true; } }
	}
}
