/*
 * Encodes and decodes a message with one optional unsigned 64-bit value, memberGuid, on protobuf
 * field 1. All Deserialize overloads lead into Read, which applies what it finds to a new or
 * caller-supplied instance. Serialize writes key 8 and the varint only when memberGuid has been
 * set, so a fresh instance produces an empty body.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_TEAM_INVITEFOLLOW_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_TEAM_INVITEFOLLOW
	{
		/// <summary>
		/// The presence flag, not the value, decides whether the field is written.
		/// </summary>
		private bool m_isHave_memberGuid;
		private ulong m_memberGuid;

		public static CG_TEAM_INVITEFOLLOW Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_TEAM_INVITEFOLLOW());
		}

		public static CG_TEAM_INVITEFOLLOW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_TEAM_INVITEFOLLOW());
		}

		public static CG_TEAM_INVITEFOLLOW DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_TEAM_INVITEFOLLOW());
		}

		public static CG_TEAM_INVITEFOLLOW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_TEAM_INVITEFOLLOW());
		}

		public static CG_TEAM_INVITEFOLLOW Deserialize(byte[] buffer, CG_TEAM_INVITEFOLLOW instance)
		{
			// The array is wrapped in a MemoryStream and read to its end with no limit.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_TEAM_INVITEFOLLOW Deserialize(Stream stream, CG_TEAM_INVITEFOLLOW instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_TEAM_INVITEFOLLOW DeserializeLengthDelimited(Stream stream, CG_TEAM_INVITEFOLLOW instance)
		{
			// A prefix of 0 gives a limit equal to the current position, so nothing is read and
			// the instance comes back unchanged.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_TEAM_INVITEFOLLOW DeserializeLength(Stream stream, int length, CG_TEAM_INVITEFOLLOW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_TEAM_INVITEFOLLOW Read(Stream stream, long limit, CG_TEAM_INVITEFOLLOW instance)
		{
			// With no limit, the loop ends only at the end of the stream.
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
						// A repeated field 1 overwrites the earlier value, so the last one wins.
						instance.memberGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field number is skipped according to its wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position beyond the limit means a value ran past the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_TEAM_INVITEFOLLOW instance)
		{
			if (instance.has_memberGuid)
			{
				// 8 is field 1 with the varint wire type: (1 << 3) | 0.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.memberGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_TEAM_INVITEFOLLOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_TEAM_INVITEFOLLOW instance)
		{
			// The body is serialized to an array first so that its length can be written ahead of
			// it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_memberGuid { get { return m_isHave_memberGuid; } }
		/// <summary>
		/// Any assignment, including 0, marks memberGuid as present.
		/// </summary>
		public ulong memberGuid { get { return m_memberGuid; } set { m_memberGuid = value; m_isHave_memberGuid = true; } }
	}
}
