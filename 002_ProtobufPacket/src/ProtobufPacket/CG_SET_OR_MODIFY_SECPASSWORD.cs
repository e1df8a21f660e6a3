/*
 * Moves an integer option, two strings and a 64-bit identifier between object fields and protobuf
 * bytes. Read loops over keys, routes fields 1 to 4 through the property setters so each one read
 * is also flagged present, and skips anything else. The public Deserialize overloads only choose
 * the stream, the instance and whether a byte limit applies. Serialize writes fields in number
 * order. It gates the integer and the identifier on their flags and both strings on being
 * non-null, so an empty string is still written as a zero-length field.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SET_OR_MODIFY_SECPASSWORD_PAK carries it to the server. Fields as used by
	/// SecPasswordLogic.
	/// </summary>
	[Serializable]
	public class CG_SET_OR_MODIFY_SECPASSWORD
	{
		private bool m_isHave_optiontype;
		private int m_optiontype;
		/// <summary>
		/// newPassword and oldPassword have the same shape. Either can be sent without the other,
		/// since each is written under its own null check.
		/// </summary>
		private bool m_isHave_newPassword;
		private string m_newPassword;
		private bool m_isHave_oldPassword;
		private string m_oldPassword;
		private bool m_isHave_PlayerGuid;
		private ulong m_PlayerGuid;

		/// <summary>
		/// Reads until the stream reports end of data, so the stream must hold this message and
		/// nothing after it.
		/// </summary>
		public static CG_SET_OR_MODIFY_SECPASSWORD Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SET_OR_MODIFY_SECPASSWORD());
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SET_OR_MODIFY_SECPASSWORD());
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD DeserializeLength(Stream stream, int length)
		{
			// Reads exactly length bytes from the current position, so other data may follow in
			// the stream.
			return Read(stream, stream.Position + length, new CG_SET_OR_MODIFY_SECPASSWORD());
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SET_OR_MODIFY_SECPASSWORD());
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD Deserialize(byte[] buffer, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			// The MemoryStream wraps the caller's array and is disposed once Read returns.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD Deserialize(Stream stream, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD DeserializeLengthDelimited(Stream stream, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SET_OR_MODIFY_SECPASSWORD DeserializeLength(Stream stream, int length, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SET_OR_MODIFY_SECPASSWORD Read(Stream stream, long limit, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			// In bounded mode the loop stops on reaching the limit. In unbounded mode it stops
			// only at the end-of-stream break.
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
						// The option value is read as a 64-bit varint and then truncated to 32
						// bits.
						instance.optiontype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadString reads a varint byte count and then that many UTF-8 bytes.
						instance.newPassword = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.oldPassword = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.PlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			if (instance.has_optiontype)
			{
				// 8 is field 1 as a varint.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.optiontype);
			}
			if (instance.newPassword != null)
			{
				// 18 is field 2 length-delimited, computed as (2 << 3) | 2. The 26 below is field
				// 3 encoded the same way.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.newPassword));
			}
			if (instance.oldPassword != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.oldPassword));
			}
			if (instance.has_PlayerGuid)
			{
				// 32 is field 4 as a varint. The ulong is written without a cast, so large
				// identifiers keep all 64 bits.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, instance.PlayerGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SET_OR_MODIFY_SECPASSWORD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length prefix is a varint of the body size. For example, a 12-byte body gets the
			// single prefix byte 0x0C.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_optiontype { get { return m_isHave_optiontype; } }
		public int optiontype { get { return m_optiontype; } set { m_optiontype = value; m_isHave_optiontype = true; } }
		public bool has_newPassword { get { return m_isHave_newPassword; } }
		public string newPassword { get { return m_newPassword; } set { m_newPassword = value; m_isHave_newPassword = true; } }
		public bool has_oldPassword { get { return m_isHave_oldPassword; } }
		public string oldPassword { get { return m_oldPassword; } set { m_oldPassword = value; m_isHave_oldPassword = true; } }
		public bool has_PlayerGuid { get { return m_isHave_PlayerGuid; } }
		public ulong PlayerGuid { get { return m_PlayerGuid; } set { m_PlayerGuid = value; m_isHave_PlayerGuid = true; } }
	}
}
