/*
 * Carries a four-field message (a 64-bit id, two signed ints and a string) and converts it to and
 * from protocol buffer bytes. All Deserialize variants end in Read. Read assigns fields through
 * their properties, so each decoded field also raises its presence flag. Serialize writes the
 * fields in number order and includes only those marked present, except the string, which it
 * writes whenever it is non-null.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ADDFRIEND_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_ADDFRIEND
	{
		/// <summary>
		/// Presence flags start false and are raised only by the matching setters; no member clears
		/// them again.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_realAddFrienType;
		private int m_realAddFrienType;
		private bool m_isHave_checkSignCode;
		private int m_checkSignCode;
		private bool m_isHave_addfriendmsg;
		private string m_addfriendmsg;

		public static CG_ADDFRIEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ADDFRIEND());
		}

		public static CG_ADDFRIEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ADDFRIEND());
		}

		public static CG_ADDFRIEND DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ADDFRIEND());
		}

		public static CG_ADDFRIEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ADDFRIEND());
		}

		/// <summary>
		/// Reusing an instance merges into it: fields missing from the buffer keep whatever values
		/// and flags they already had.
		/// </summary>
		public static CG_ADDFRIEND Deserialize(byte[] buffer, CG_ADDFRIEND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ADDFRIEND Deserialize(Stream stream, CG_ADDFRIEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ADDFRIEND DeserializeLengthDelimited(Stream stream, CG_ADDFRIEND instance)
		{
			// The varint length prefix turns into an absolute end position; a body of 5 bytes read
			// from Position 1 must end exactly at 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ADDFRIEND DeserializeLength(Stream stream, int length, CG_ADDFRIEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ADDFRIEND Read(Stream stream, long limit, CG_ADDFRIEND instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// A bounded read that hits the end of the stream has fewer bytes than its
					// prefix promised, so it throws instead of returning a partial message.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 cannot occur in valid protocol buffer input, so it is
						// treated as a misaligned or damaged stream.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The varint is read as 64 bits and truncated to int, which returns a
						// negative value sent as its ten-byte sign-extended form to its original
						// sign.
						instance.realAddFrienType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.checkSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.addfriendmsg = ProtocolParser.ReadString(stream);
						continue;
				}
				// Keys with no matching case are stepped over by wire type, so extra fields in the
				// input do not stop decoding.
				ProtocolParser.SkipKey(stream, key);
			}
			// This catches a value that started inside the limit but ended past it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ADDFRIEND instance)
		{
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_realAddFrienType)
			{
				// Tag 16 is field 2 as a varint; the int is cast to ulong, so -1 takes ten bytes
				// while small positive values take one.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.realAddFrienType);
			}
			if (instance.has_checkSignCode)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.checkSignCode);
			}
			if (instance.addfriendmsg != null)
			{
				// Tag 34 is field 4 with the length-delimited wire type; the length is the UTF-8
				// byte count, so "éé" is prefixed with 4, not 2.
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.addfriendmsg));
			}
		}

		public static byte[] SerializeToBytes(CG_ADDFRIEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ADDFRIEND instance)
		{
			// Serializing to a buffer first yields the body length that must come before the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_realAddFrienType { get { return m_isHave_realAddFrienType; } }
		public int realAddFrienType { get { return m_realAddFrienType; } set { m_realAddFrienType = value; m_isHave_realAddFrienType = true; } }
		public bool has_checkSignCode { get { return m_isHave_checkSignCode; } }
		public int checkSignCode { get { return m_checkSignCode; } set { m_checkSignCode = value; m_isHave_checkSignCode = true; } }
		public bool has_addfriendmsg { get { return m_isHave_addfriendmsg; } }
		/// <summary>
		/// Setting addfriendmsg to null raises has_addfriendmsg but still leaves the field out of
		/// Serialize's output.
		/// </summary>
		public string addfriendmsg { get { return m_addfriendmsg; } set { m_addfriendmsg = value; m_isHave_addfriendmsg = true; } }
	}
}
