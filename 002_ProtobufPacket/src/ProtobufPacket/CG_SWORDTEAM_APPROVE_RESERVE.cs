/*
 * Encodes a message carrying a ulong approver as field 1 and an int isAgree as field 2. Each is
 * stored next to a presence flag that its setter sets. Read decodes varint keys, fills known
 * fields through the setters and skips the rest. Serialize writes only the fields marked present,
 * so a default instance encodes to nothing. The length-delimited variants add a varint length in
 * front of the body on write and consume it on read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SWORDTEAM_APPROVE_RESERVE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_SWORDTEAM_APPROVE_RESERVE
	{
		private bool m_isHave_approver;
		private ulong m_approver;
		private bool m_isHave_isAgree;
		/// <summary>
		/// isAgree is an int rather than a bool, so any int value survives the round trip; negative
		/// values take ten bytes on the wire.
		/// </summary>
		private int m_isAgree;

		public static CG_SWORDTEAM_APPROVE_RESERVE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SWORDTEAM_APPROVE_RESERVE());
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SWORDTEAM_APPROVE_RESERVE());
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SWORDTEAM_APPROVE_RESERVE());
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SWORDTEAM_APPROVE_RESERVE());
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE Deserialize(byte[] buffer, CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE Deserialize(Stream stream, CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE DeserializeLengthDelimited(Stream stream, CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			// length is held as a long, so Position plus the prefix is computed in 64 bits.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SWORDTEAM_APPROVE_RESERVE DeserializeLength(Stream stream, int length, CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SWORDTEAM_APPROVE_RESERVE Read(Stream stream, long limit, CG_SWORDTEAM_APPROVE_RESERVE instance)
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
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// approver keeps all 64 bits, matching the ulong that Serialize writes.
						instance.approver = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A value written from -1 comes back as -1 after the 64-bit varint is
						// truncated to int.
						instance.isAgree = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			if (instance.has_approver)
			{
				stream.WriteByte(8);
				// With approver 1 and isAgree 1 the body is 08 01 10 01, four bytes long.
				ProtocolParser.WriteUInt64(stream, instance.approver);
			}
			if (instance.has_isAgree)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isAgree);
			}
		}

		public static byte[] SerializeToBytes(CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SWORDTEAM_APPROVE_RESERVE instance)
		{
			// For that four-byte body the output is 04 08 01 10 01.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_approver { get { return m_isHave_approver; } }
		public ulong approver { get { return m_approver; } set { m_approver = value; m_isHave_approver = true; } }
		/// <summary>
		/// This stays false after Read when field 2 is absent, so callers can tell a missing
		/// isAgree from an explicit 0.
		/// </summary>
		public bool has_isAgree { get { return m_isHave_isAgree; } }
		public int isAgree { get { return m_isAgree; } set { m_isAgree = value; m_isHave_isAgree = true; } }
	}
}
