/*
 * Encodes and decodes a request with two optional signed 32-bit values: jobID as field 1 and
 * authority as field 2, both varints written through ulong. Every deserialize overload reaches
 * Read, bounded by the end of the stream or an exact byte limit. Serialize writes each field only
 * when its has_ flag is set. Each setter raises its own flag, and Read uses the setters, so a
 * decoded instance marks just the fields it received.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GUILD_CHANGE_AUTHORITY_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Guild.
	/// </summary>
	[Serializable]
	public class CG_GUILD_CHANGE_AUTHORITY
	{
		/// <summary>
		/// Raised by the jobID setter and not reset, so a reused instance keeps sending jobID.
		/// </summary>
		private bool m_isHave_jobID;
		private int m_jobID;
		/// <summary>
		/// Tracks authority separately, so either field can be sent without the other.
		/// </summary>
		private bool m_isHave_authority;
		private int m_authority;

		public static CG_GUILD_CHANGE_AUTHORITY Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GUILD_CHANGE_AUTHORITY());
		}

		public static CG_GUILD_CHANGE_AUTHORITY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_GUILD_CHANGE_AUTHORITY());
		}

		public static CG_GUILD_CHANGE_AUTHORITY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_GUILD_CHANGE_AUTHORITY());
		}

		public static CG_GUILD_CHANGE_AUTHORITY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GUILD_CHANGE_AUTHORITY());
		}

		public static CG_GUILD_CHANGE_AUTHORITY Deserialize(byte[] buffer, CG_GUILD_CHANGE_AUTHORITY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GUILD_CHANGE_AUTHORITY Deserialize(Stream stream, CG_GUILD_CHANGE_AUTHORITY instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GUILD_CHANGE_AUTHORITY DeserializeLengthDelimited(Stream stream, CG_GUILD_CHANGE_AUTHORITY instance)
		{
			// The varint prefix is consumed before Position is read, so the limit begins after the
			// prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GUILD_CHANGE_AUTHORITY DeserializeLength(Stream stream, int length, CG_GUILD_CHANGE_AUTHORITY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GUILD_CHANGE_AUTHORITY Read(Stream stream, long limit, CG_GUILD_CHANGE_AUTHORITY instance)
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
				// Fields may arrive in either order. Each case assigns its own property and
				// continues the loop.
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The 64-bit value is truncated to int, which reverses the sign-extended
						// cast in Serialize.
						instance.jobID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A second field 2 overwrites the earlier authority, so the last one wins.
						instance.authority = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers other than 0, 1 and 2 are skipped by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A bounded read must stop exactly on the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILD_CHANGE_AUTHORITY instance)
		{
			if (instance.has_jobID)
			{
				// 8 is (1 << 3) | 0, meaning field 1 as a varint.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.jobID);
			}
			if (instance.has_authority)
			{
				// 16 is (2 << 3) | 0, meaning field 2 as a varint. With jobID 1 and authority 3
				// the body is 8, 1, 16, 3.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.authority);
			}
		}

		public static byte[] SerializeToBytes(CG_GUILD_CHANGE_AUTHORITY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILD_CHANGE_AUTHORITY instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body length is written as a varint ahead of the payload, so 4 body bytes get the
			// prefix byte 4.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_jobID { get { return m_isHave_jobID; } }
		public int jobID { get { return m_jobID; } set { m_jobID = value; m_isHave_jobID = true; } }
		public bool has_authority { get { return m_isHave_authority; } }
		public int authority { get { return m_authority; } set { m_authority = value; m_isHave_authority = true; } }
	}
}
