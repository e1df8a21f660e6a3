/*
 * Converts a kick request holding a single 64-bit member id, field 1, between an object and
 * protocol buffer bytes. All Deserialize overloads delegate to Read, which takes either no limit
 * or an absolute end position from a given or prefixed length. Read fills the id through its
 * setter, which also raises the presence flag that Serialize checks before writing. A freshly
 * created instance has no flag raised and serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_TEAM_KICK_MEMBER_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_REQ_TEAM_KICK_MEMBER
	{
		/// <summary>
		/// Goes true on the first assignment to teamMemberGuid and is never reset. It controls
		/// whether Serialize writes field 1.
		/// </summary>
		private bool m_isHave_teamMemberGuid;
		private ulong m_teamMemberGuid;

		public static CG_REQ_TEAM_KICK_MEMBER Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_TEAM_KICK_MEMBER());
		}

		public static CG_REQ_TEAM_KICK_MEMBER DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_TEAM_KICK_MEMBER());
		}

		public static CG_REQ_TEAM_KICK_MEMBER DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REQ_TEAM_KICK_MEMBER());
		}

		public static CG_REQ_TEAM_KICK_MEMBER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_TEAM_KICK_MEMBER());
		}

		public static CG_REQ_TEAM_KICK_MEMBER Deserialize(byte[] buffer, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_TEAM_KICK_MEMBER Deserialize(Stream stream, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_TEAM_KICK_MEMBER DeserializeLengthDelimited(Stream stream, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			// The length prefix is a varint. Adding it to Position fixes where this message's body
			// must end.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_TEAM_KICK_MEMBER DeserializeLength(Stream stream, int length, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_TEAM_KICK_MEMBER Read(Stream stream, long limit, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of input before the limit throws EndOfStreamException, while end of input
				// with no limit just ends the loop.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The byte already read is the start of the key, so it is passed to ReadKey rather
				// than read again.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// If the input holds field 1 more than once, the final occurrence is the
						// one kept.
						instance.teamMemberGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Anything other than field 1 is skipped by wire type, leaving the instance
				// untouched.
				ProtocolParser.SkipKey(stream, key);
			}
			// For example, with a limit of 2 and a field whose varint ends at position 3, Position
			// passes the limit and this exception is thrown.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			if (instance.has_teamMemberGuid)
			{
				// Writes key 8, which is field 1 as a varint, followed by the id. An id of 128
				// gives 08 80 01.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.teamMemberGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_TEAM_KICK_MEMBER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_TEAM_KICK_MEMBER instance)
		{
			// A 3-byte body, such as the 128 example, goes out as 03 followed by those three
			// bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_teamMemberGuid { get { return m_isHave_teamMemberGuid; } }
		/// <summary>
		/// Any assignment, even 0, flags the id as present.
		/// </summary>
		public ulong teamMemberGuid { get { return m_teamMemberGuid; } set { m_teamMemberGuid = value; m_isHave_teamMemberGuid = true; } }
	}
}
