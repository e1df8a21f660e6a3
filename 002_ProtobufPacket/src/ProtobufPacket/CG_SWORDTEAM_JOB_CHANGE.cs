/*
 * Serializes and parses a two-field protobuf message: an unsigned 64-bit id in field 1 and a
 * signed 32-bit number in field 2, both varints. Every deserialize entry point passes through
 * Read, which dispatches on field number. Fields that Read does not meet are left untouched, so a
 * passed-in instance keeps its old values for them. Serialize emits only the fields whose presence
 * flags are set, in field-number order, and the length-delimited variant prefixes that output with
 * its byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SWORDTEAM_JOB_CHANGE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.TeamAndRelive.
	/// </summary>
	[Serializable]
	public class CG_SWORDTEAM_JOB_CHANGE
	{
		/// <summary>
		/// Each value is paired with a presence flag, which only the matching property setter sets
		/// and nothing clears.
		/// </summary>
		private bool m_isHave_approver;
		private ulong m_approver;
		private bool m_isHave_jobID;
		/// <summary>
		/// Stored as an int but carried on the wire as a 64-bit varint, so negative values survive
		/// a round trip.
		/// </summary>
		private int m_jobID;

		public static CG_SWORDTEAM_JOB_CHANGE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SWORDTEAM_JOB_CHANGE());
		}

		public static CG_SWORDTEAM_JOB_CHANGE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SWORDTEAM_JOB_CHANGE());
		}

		public static CG_SWORDTEAM_JOB_CHANGE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SWORDTEAM_JOB_CHANGE());
		}

		public static CG_SWORDTEAM_JOB_CHANGE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SWORDTEAM_JOB_CHANGE());
		}

		public static CG_SWORDTEAM_JOB_CHANGE Deserialize(byte[] buffer, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SWORDTEAM_JOB_CHANGE Deserialize(Stream stream, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SWORDTEAM_JOB_CHANGE DeserializeLengthDelimited(Stream stream, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			// The length prefix is read as a varint, and the limit counts from the position just
			// after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SWORDTEAM_JOB_CHANGE DeserializeLength(Stream stream, int length, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SWORDTEAM_JOB_CHANGE Read(Stream stream, long limit, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			// A negative limit consumes the stream until it ends; a non-negative limit stops at
			// that absolute offset.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Inside a bounded read, hitting the end before the limit means the message
					// was truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.approver = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Truncating to the low 32 bits restores negative values: -1 arrives as
						// 0xFFFFFFFFFFFFFFFF and casts back to -1.
						instance.jobID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers other than 1 and 2 are skipped according to their wire type, so
				// extra fields do not stop parsing.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that crossed the limit leaves Position past it, which this check rejects.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			if (instance.has_approver)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.approver);
			}
			if (instance.has_jobID)
			{
				// 16 is field 2 with the varint wire type (2 << 3 | 0).
				stream.WriteByte(16);
				// The cast sign-extends, so a negative jobID takes ten varint bytes while a jobID
				// of 5 takes one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.jobID);
			}
		}

		public static byte[] SerializeToBytes(CG_SWORDTEAM_JOB_CHANGE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SWORDTEAM_JOB_CHANGE instance)
		{
			// For approver 1 and jobID 5 the payload is 08 01 10 05, so the prefix byte written
			// here is 04.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_approver { get { return m_isHave_approver; } }
		public ulong approver { get { return m_approver; } set { m_approver = value; m_isHave_approver = true; } }
		public bool has_jobID { get { return m_isHave_jobID; } }
		public int jobID { get { return m_jobID; } set { m_jobID = value; m_isHave_jobID = true; } }
	}
}
