/*
 * Carries four optional fields (two integers, a string and a 64-bit identifier) to and from
 * protobuf wire bytes. Every deserialization overload enters Read. Read dispatches each key by
 * field number 1 to 4 into the matching property setter, which also marks that field present.
 * Serialize emits the fields in field-number order. The integers and the identifier are written
 * only when flagged present, and the string whenever it is non-null. SerializeLengthDelimited
 * builds the full body first so that its length can go in front.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SECPASSWORD_RELEASELOCK_PAK carries it to the server. Fields as used by
	/// SecPasswordLogic.
	/// </summary>
	[Serializable]
	public class CG_SECPASSWORD_RELEASELOCK
	{
		/// <summary>
		/// Each value field has a companion flag. The flags start false and are turned on only by
		/// the property setters.
		/// </summary>
		private bool m_isHave_optiontype;
		private int m_optiontype;
		private bool m_isHave_releastype;
		private int m_releastype;
		/// <summary>
		/// Set by the Password setter. Serialize decides on null instead, so assigning null sets
		/// this flag and still writes nothing.
		/// </summary>
		private bool m_isHave_Password;
		private string m_Password;
		private bool m_isHave_PlayerGuid;
		private ulong m_PlayerGuid;

		public static CG_SECPASSWORD_RELEASELOCK Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SECPASSWORD_RELEASELOCK());
		}

		public static CG_SECPASSWORD_RELEASELOCK DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SECPASSWORD_RELEASELOCK());
		}

		public static CG_SECPASSWORD_RELEASELOCK DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SECPASSWORD_RELEASELOCK());
		}

		public static CG_SECPASSWORD_RELEASELOCK Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SECPASSWORD_RELEASELOCK());
		}

		public static CG_SECPASSWORD_RELEASELOCK Deserialize(byte[] buffer, CG_SECPASSWORD_RELEASELOCK instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SECPASSWORD_RELEASELOCK Deserialize(Stream stream, CG_SECPASSWORD_RELEASELOCK instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SECPASSWORD_RELEASELOCK DeserializeLengthDelimited(Stream stream, CG_SECPASSWORD_RELEASELOCK instance)
		{
			// The prefix bounds the message body, which lets several messages sit back to back in
			// one stream.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SECPASSWORD_RELEASELOCK DeserializeLength(Stream stream, int length, CG_SECPASSWORD_RELEASELOCK instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SECPASSWORD_RELEASELOCK Read(Stream stream, long limit, CG_SECPASSWORD_RELEASELOCK instance)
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
				// Keys may arrive in any order. A repeated key overwrites the earlier value, since
				// each case assigns through the setter.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Only the low 32 bits of the varint are kept, so 4294967297 arrives as 1.
						// The same holds for releastype.
						instance.optiontype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.releastype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.Password = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// The identifier is read as the full 64-bit varint, with no cast.
						instance.PlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Skipping relies on the key's wire type, so an unknown field of any type is
				// passed over without being stored.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SECPASSWORD_RELEASELOCK instance)
		{
			if (instance.has_optiontype)
			{
				// Keys are (field << 3) | wireType. Here 8, 16 and 32 are fields 1, 2 and 4 as
				// varints, and 26 is field 3 length-delimited.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.optiontype);
			}
			if (instance.has_releastype)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.releastype);
			}
			if (instance.Password != null)
			{
				stream.WriteByte(26);
				// The string is written as its UTF-8 byte length followed by the bytes, so an
				// empty non-null string still produces key 26 and length 0.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Password));
			}
			if (instance.has_PlayerGuid)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.PlayerGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_SECPASSWORD_RELEASELOCK instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SECPASSWORD_RELEASELOCK instance)
		{
			// The body is built in a separate MemoryStream first because its length must be known
			// before the prefix is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_optiontype { get { return m_isHave_optiontype; } }
		public int optiontype { get { return m_optiontype; } set { m_optiontype = value; m_isHave_optiontype = true; } }
		public bool has_releastype { get { return m_isHave_releastype; } }
		public int releastype { get { return m_releastype; } set { m_releastype = value; m_isHave_releastype = true; } }
		public bool has_Password { get { return m_isHave_Password; } }
		public string Password { get { return m_Password; } set { m_Password = value; m_isHave_Password = true; } }
		public bool has_PlayerGuid { get { return m_isHave_PlayerGuid; } }
		public ulong PlayerGuid { get { return m_PlayerGuid; } set { m_PlayerGuid = value; m_isHave_PlayerGuid = true; } }
	}
}
