/*
 * Encodes and decodes a protobuf message with a user id (field 1, unsigned 64-bit varint) and a
 * user name (field 2, UTF-8 string). Every Deserialize overload ends in Read, which assigns fields
 * through their setters and so also sets their presence flags. Serialize writes the id, then the
 * name. The id is written only when its flag is set, but the name is written whenever it is
 * non-null. SerializeLengthDelimited wraps that output with a byte-count prefix for framing
 * several messages in one stream.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SWORDTEAM_JOIN_OTHERPLAYER_PAK carries it to the server. Fields as used by
	/// MessagePacket, Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_SWORDTEAM_JOIN_OTHERPLAYER
	{
		private bool m_isHave_userGuid;
		private ulong m_userGuid;
		/// <summary>
		/// Set by the userName setter, but Serialize decides whether to write the name from null,
		/// not from this flag.
		/// </summary>
		private bool m_isHave_userName;
		private string m_userName;

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SWORDTEAM_JOIN_OTHERPLAYER());
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SWORDTEAM_JOIN_OTHERPLAYER());
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SWORDTEAM_JOIN_OTHERPLAYER());
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SWORDTEAM_JOIN_OTHERPLAYER());
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER Deserialize(byte[] buffer, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER Deserialize(Stream stream, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER DeserializeLengthDelimited(Stream stream, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			// The length varint comes first, and the limit starts counting just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SWORDTEAM_JOIN_OTHERPLAYER DeserializeLength(Stream stream, int length, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SWORDTEAM_JOIN_OTHERPLAYER Read(Stream stream, long limit, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			// Without a limit the loop ends only when ReadByte returns -1; with one, it stops at
			// the offset.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A bounded read that hits the end early means the message was cut short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A duplicate field 1 replaces the earlier value.
						instance.userGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Reads back the length-prefixed UTF-8 bytes that Serialize writes for
						// field 2.
						instance.userName = ProtocolParser.ReadString(stream);
						continue;
				}
				// Unknown fields are skipped so that messages with extra fields still decode.
				ProtocolParser.SkipKey(stream, key);
			}
			// Rejects a read that finished beyond the limit because the last value crossed it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			// Fields are written in number order, guid first and then name.
			if (instance.has_userGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.userGuid);
			}
			if (instance.userName != null)
			{
				// 18 is field 2 with the length-delimited wire type (2 << 3 | 2).
				stream.WriteByte(18);
				// The length counts UTF-8 bytes, not characters: "é" encodes as two bytes, so its
				// length is written as 2.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.userName));
			}
		}

		public static byte[] SerializeToBytes(CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SWORDTEAM_JOIN_OTHERPLAYER instance)
		{
			// With userGuid 1 and userName "ab" the payload is 08 01 12 02 61 62, six bytes, so 06
			// is written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_userGuid { get { return m_isHave_userGuid; } }
		public ulong userGuid { get { return m_userGuid; } set { m_userGuid = value; m_isHave_userGuid = true; } }
		public bool has_userName { get { return m_isHave_userName; } }
		public string userName { get { return m_userName; } set { m_userName = value; m_isHave_userName = true; } }
	}
}
