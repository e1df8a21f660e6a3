/*
 * Holds a record made of numeric fields and four strings, and converts it to and from protocol
 * buffers wire format with ProtocolParser. All Deserialize overloads feed Read, which fills the
 * instance field by field until the stream ends or a byte limit is reached. Serialize writes the
 * fields back in field-number order. Numeric fields are written only when their has_ flag is set,
 * while string fields are written whenever they are non-null, as UTF-8 bytes behind a varint
 * length.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_LOVEWALL_INFO. Fields as used by LoveWallData. Its fields are chosen
	/// here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class _LOVEWALL_LOVER
	{
		/// <summary>
		/// guid is read and written as an unsigned 64-bit varint with no cast.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_charName;
		/// <summary>
		/// String fields carry a flag too, but Serialize tests the string for null instead. A
		/// string set to null is therefore left out even though its has_ property reports true.
		/// </summary>
		private string m_charName;
		private bool m_isHave_profession;
		private int m_profession;
		private bool m_isHave_level;
		private int m_level;
		private bool m_isHave_vipLevel;
		private int m_vipLevel;
		private bool m_isHave_sex;
		private int m_sex;
		private bool m_isHave_roleSex;
		private int m_roleSex;
		private bool m_isHave_birthYear;
		private int m_birthYear;
		private bool m_isHave_location;
		private string m_location;
		private bool m_isHave_loveMsg;
		private string m_loveMsg;
		private bool m_isHave_headPic;
		private string m_headPic;

		public static _LOVEWALL_LOVER Deserialize(Stream stream)
		{
			return Read(stream, -1, new _LOVEWALL_LOVER());
		}

		public static _LOVEWALL_LOVER DeserializeLengthDelimited(Stream stream)
		{
			// Expects the varint length that SerializeLengthDelimited writes before the body.
			return DeserializeLengthDelimited(stream, new _LOVEWALL_LOVER());
		}

		public static _LOVEWALL_LOVER DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _LOVEWALL_LOVER());
		}

		public static _LOVEWALL_LOVER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _LOVEWALL_LOVER());
		}

		/// <summary>
		/// Reads to the end of the buffer, so any bytes after the record are parsed as further
		/// fields.
		/// </summary>
		public static _LOVEWALL_LOVER Deserialize(byte[] buffer, _LOVEWALL_LOVER instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _LOVEWALL_LOVER Deserialize(Stream stream, _LOVEWALL_LOVER instance)
		{
			return Read(stream, -1, instance);
		}

		public static _LOVEWALL_LOVER DeserializeLengthDelimited(Stream stream, _LOVEWALL_LOVER instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit is fixed after the prefix is consumed, and Read must land exactly on it.
			return Read(stream, stream.Position + length, instance);
		}

		public static _LOVEWALL_LOVER DeserializeLength(Stream stream, int length, _LOVEWALL_LOVER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _LOVEWALL_LOVER Read(Stream stream, long limit, _LOVEWALL_LOVER instance)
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
				// Field numbers here go up to 11, so every recognised key fits in the first byte.
				// ReadKey decodes the field number and wire type from it.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadString reads a varint length and then that many bytes as UTF-8 text.
						instance.charName = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						// The unsigned varint is cut to int, restoring negative values that
						// Serialize sign-extended.
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.vipLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.roleSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.birthYear = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.location = ProtocolParser.ReadString(stream);
						continue;
					case 10:
						instance.loveMsg = ProtocolParser.ReadString(stream);
						continue;
					case 11:
						instance.headPic = ProtocolParser.ReadString(stream);
						continue;
				}
				// Reached only for field numbers without a case, since every case ends in continue
				// or throw. SkipKey uses the key's wire type to step over the value.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that runs past the limit leaves the position beyond it and is reported here
			// rather than silently accepted.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _LOVEWALL_LOVER instance)
		{
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			// Key 18 is field 2 with wire type 2 (length-delimited), that is 2*8+2.
			if (instance.charName != null)
			{
				stream.WriteByte(18);
				// The length prefix counts UTF-8 bytes, not characters, so a name with non-ASCII
				// letters takes more bytes than it has characters.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.charName));
			}
			if (instance.has_profession)
			{
				stream.WriteByte(24);
				// Casting a negative int to ulong sign-extends it, giving a ten-byte varint that
				// Read cuts back to the same int.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
			if (instance.has_level)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.level);
			}
			if (instance.has_vipLevel)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.vipLevel);
			}
			if (instance.has_sex)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sex);
			}
			if (instance.has_roleSex)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.roleSex);
			}
			if (instance.has_birthYear)
			{
				// Key 64 is field 8, the last varint field. The keys 74, 82 and 90 that follow are
				// fields 9 to 11 with wire type 2.
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.birthYear);
			}
			if (instance.location != null)
			{
				stream.WriteByte(74);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.location));
			}
			if (instance.loveMsg != null)
			{
				stream.WriteByte(82);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.loveMsg));
			}
			if (instance.headPic != null)
			{
				stream.WriteByte(90);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.headPic));
			}
		}

		public static byte[] SerializeToBytes(_LOVEWALL_LOVER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies out only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _LOVEWALL_LOVER instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body length goes first as a varint so a reader knows where this record stops.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Setters mark a field present, and there is no member that clears the mark, so starting
		/// over means using a new instance.
		/// </summary>
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_charName { get { return m_isHave_charName; } }
		public string charName { get { return m_charName; } set { m_charName = value; m_isHave_charName = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
		public bool has_level { get { return m_isHave_level; } }
		public int level { get { return m_level; } set { m_level = value; m_isHave_level = true; } }
		public bool has_vipLevel { get { return m_isHave_vipLevel; } }
		public int vipLevel { get { return m_vipLevel; } set { m_vipLevel = value; m_isHave_vipLevel = true; } }
		public bool has_sex { get { return m_isHave_sex; } }
		public int sex { get { return m_sex; } set { m_sex = value; m_isHave_sex = true; } }
		public bool has_roleSex { get { return m_isHave_roleSex; } }
		public int roleSex { get { return m_roleSex; } set { m_roleSex = value; m_isHave_roleSex = true; } }
		public bool has_birthYear { get { return m_isHave_birthYear; } }
		public int birthYear { get { return m_birthYear; } set { m_birthYear = value; m_isHave_birthYear = true; } }
		public bool has_location { get { return m_isHave_location; } }
		public string location { get { return m_location; } set { m_location = value; m_isHave_location = true; } }
		public bool has_loveMsg { get { return m_isHave_loveMsg; } }
		public string loveMsg { get { return m_loveMsg; } set { m_loveMsg = value; m_isHave_loveMsg = true; } }
		public bool has_headPic { get { return m_isHave_headPic; } }
		public string headPic { get { return m_headPic; } set { m_headPic = value; m_isHave_headPic = true; } }
	}
}
