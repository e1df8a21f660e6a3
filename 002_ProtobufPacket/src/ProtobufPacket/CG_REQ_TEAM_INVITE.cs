/*
 * Converts a request of five optional varint fields, a 64-bit guid and four ints numbered 1 to 5,
 * to and from protocol buffer bytes. Each field has a value and a presence flag that only its
 * setter raises, and Serialize writes just the raised ones. Read walks keys in whatever order they
 * arrive and assigns through the same setters, so a deserialized instance reports has_ for exactly
 * the fields present in the input. When an existing instance is passed in, fields missing from the
 * input keep their earlier values and flags.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_TEAM_INVITE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_REQ_TEAM_INVITE
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the value field after it. The flags start false, and only
		/// the matching property setter sets them true.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_targetId;
		private int m_targetId;
		private bool m_isHave_minLv;
		private int m_minLv;
		private bool m_isHave_maxLv;
		private int m_maxLv;
		private bool m_isHave_invitetype;
		private int m_invitetype;

		public static CG_REQ_TEAM_INVITE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_TEAM_INVITE());
		}

		public static CG_REQ_TEAM_INVITE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_TEAM_INVITE());
		}

		public static CG_REQ_TEAM_INVITE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REQ_TEAM_INVITE());
		}

		public static CG_REQ_TEAM_INVITE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_TEAM_INVITE());
		}

		public static CG_REQ_TEAM_INVITE Deserialize(byte[] buffer, CG_REQ_TEAM_INVITE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_TEAM_INVITE Deserialize(Stream stream, CG_REQ_TEAM_INVITE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_TEAM_INVITE DeserializeLengthDelimited(Stream stream, CG_REQ_TEAM_INVITE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_TEAM_INVITE DeserializeLength(Stream stream, int length, CG_REQ_TEAM_INVITE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_TEAM_INVITE Read(Stream stream, long limit, CG_REQ_TEAM_INVITE instance)
		{
			// Loops until the end of the stream when unbounded, or until Position reaches the
			// limit. EndOfStreamException and the limit check below handle a short body and an
			// overrun field.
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
						// The guid is kept as a full ulong; the int fields below are instead cast
						// from the 64-bit varint.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The unchecked cast keeps the low 32 bits. A -1 written as the ulong
						// 0xFFFFFFFFFFFFFFFF reads back as -1, while a larger value from another
						// writer is silently truncated.
						instance.targetId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.minLv = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.maxLv = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.invitetype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers, and known numbers with a different wire type that do not
				// match a case, reach this line and are skipped.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_TEAM_INVITE instance)
		{
			// Fields are written in ascending field number order. Read does not depend on that
			// order.
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_targetId)
			{
				// Each key is the field number shifted left by 3 with wire type 0: 16 for field 2,
				// 24 for 3, 32 for 4, and 40 for 5.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.targetId);
			}
			if (instance.has_minLv)
			{
				stream.WriteByte(24);
				// For example, minLv 10 becomes the bytes 18 0A, since 24 is 0x18.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.minLv);
			}
			if (instance.has_maxLv)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxLv);
			}
			if (instance.has_invitetype)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.invitetype);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_TEAM_INVITE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_TEAM_INVITE instance)
		{
			// Prefixes the body with its varint length. An instance with only guid 1 set becomes
			// 02 08 01.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_targetId { get { return m_isHave_targetId; } }
		public int targetId { get { return m_targetId; } set { m_targetId = value; m_isHave_targetId = true; } }
		public bool has_minLv { get { return m_isHave_minLv; } }
		public int minLv { get { return m_minLv; } set { m_minLv = value; m_isHave_minLv = true; } }
		public bool has_maxLv { get { return m_isHave_maxLv; } }
		public int maxLv { get { return m_maxLv; } set { m_maxLv = value; m_isHave_maxLv = true; } }
		public bool has_invitetype { get { return m_isHave_invitetype; } }
		/// <summary>
		/// Setting invitetype, like every setter here, marks the field present even when the value
		/// is 0.
		/// </summary>
		public int invitetype { get { return m_invitetype; } set { m_invitetype = value; m_isHave_invitetype = true; } }
	}
}
